/*
 * Registers itself as the GPS arrow and turns each frame toward the current GPS point.
 */
using UnityEngine;

public class GpsArrow : MonoBehaviour
{
	void Start ()
	{
		Singleton<MnGPS>.ins.gpsArrow = transform;
	}
	
	void Update ()
	{
		transform.LookAt(Singleton<MnGPS>.ins.curPoint);
	}
}
