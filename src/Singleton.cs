using UnityEngine;

/// <summary>
/// One manager of a kind per scene: Awake makes this instance the one that ins points at.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T ins;

	protected void Awake()
	{
		ins = this as T;
	}
}
