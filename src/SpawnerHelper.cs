/*
 * Passes amount and refresh time settings to a traffic spawner, and offers a position reset hook.
 */
using UnityEngine;

public class SpawnerHelper : MonoBehaviour 
{
	public TSTrafficSpawner tsTrafficSpawner;

	public void SetAmount (int value) 
	{
		tsTrafficSpawner.Amount = value;
	}

	public void SetRefreshTime (float value) 
	{
		tsTrafficSpawner.refreshTime = value;
	}

	public void ResetPos()
	{
        transform.Reset();
	}
}
