/*
 * Counts traffic penalties and advances the GPS route when the player's own car body enters marker
 * triggers. The EffectsBody found on the root in Start decides ownership, so the bodies of other
 * cars change nothing.
 */
using UnityEngine;

public class BodyTrigger : MonoBehaviour 
{
	EffectsBody effectsBody;

	void Start () 
	{
		effectsBody = transform.root.GetComponent<EffectsBody>();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name == "StopObj")
		{
			// A dot product below -0.25 means the marker faces against the body, at an angle wider
			// than about 104 degrees, so entering with the flow costs no penalty.
			if(Vector3.Dot(other.transform.forward, this.transform.forward) < -0.25f)
			{
				RedLightPass();
			}
		}

		else if(other.gameObject.name == "WayObj")
		{
			if(Vector3.Dot(other.transform.forward, this.transform.forward) < -0.25f)
			{
				WrongWay();
			}
		}

		else if(other.gameObject.tag == "gpsPoint")
		{
			GpsPoint();
		}
	}

	void RedLightPass()
	{
		if(effectsBody.isMine)
		{
			MnDebug.Log("RedLightPass");
			Singleton<MnMission>.ins.penalty ++;
		}
	}

	void WrongWay()
	{
		if(effectsBody.isMine)
		{
			MnDebug.Log("WrongWay");
			Singleton<MnMission>.ins.penalty ++;
		}
	}

	void GpsPoint()
	{
		if(effectsBody.isMine)
		{
			MnDebug.Log("PointGPS");
			Singleton<MnGPS>.ins.NextPoint();
		}
	}
}
