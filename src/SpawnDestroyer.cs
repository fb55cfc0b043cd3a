/*
 * Deactivates traffic cars that enter this trigger, through the object holding their parent
 * TrafficOptimizer.
 */
using UnityEngine;

public class SpawnDestroyer : MonoBehaviour 
{
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "TrafficCar")
		{
			other.transform.GetComponentInParent<TrafficOptimizer>().gameObject.SetActive(false);
			MnDebug.Log("SpawnDestroyer!!!");
		}
	}
}
