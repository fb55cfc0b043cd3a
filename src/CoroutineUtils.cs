using System.Collections;
using UnityEngine;

public static class CoroutineUtils
{
	/// <summary>
	/// Waits on real time, so it runs on while the game is paused.
	/// </summary>
	public static IEnumerator WaitForUnscaledSeconds(float seconds)
	{
		float end = Time.realtimeSinceStartup + seconds;
		while(Time.realtimeSinceStartup < end)
		{
			yield return null;
		}
	}
}
