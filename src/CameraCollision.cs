/*
 * Pulls the camera forward along local z when obstacles are close and eases it back to its local
 * origin once they are clear. FixedUpdate stores the nearest raycast hit over all dirs, and Update
 * moves the camera based on that stored value.
 */
using UnityEngine;

public class CameraCollision : MonoBehaviour 
{
	public float curDistance;
	public LayerMask mask;
	public Transform[] dirs;

	public float moveSpeed = 2;
	
	public float rayDistance = 5;
	public float minDistance = 1.0f;

	void FixedUpdate()
	{
		curDistance = GetMinimum(dirs);
	}

	void Update()
	{

		// Between minDistance and 1.5 times minDistance (for example 1 to 1.5) the camera holds
		// still, which stops it moving back and forth.
		if(curDistance < minDistance)
		{
			transform.localPosition += new Vector3(0, 0, Time.deltaTime * moveSpeed * 2);
		}

		else if(curDistance > minDistance * 1.5f)
		{
			transform.localPosition = Vector3.MoveTowards(transform.localPosition, Vector3.zero, Time.deltaTime * moveSpeed);
		}
	}

	public float GetMinimum(Transform[] points)
	{
		// The search starts at rayDistance, so an empty array or a set of rays with no hits
		// returns rayDistance.
		float value = rayDistance;

		foreach(Transform var in points)
		{
			float dist = GetDistance(var);

			if(value > dist)
			{
				value = dist;
			}
		}

		return value;
	}

	public float GetDistance(Transform point)
	{
		RaycastHit hit;

		if(Physics.Raycast(point.position, point.forward, out hit, rayDistance, mask))
		{
			return hit.distance;
		}

		return rayDistance;
	}


}
