using UnityEngine;

public class ParkSensor : MonoBehaviour 
{
	public Transform front;
	public Transform back;
	public float range = 2;
	public LayerMask mask;

	public float ratioFront;
	public float ratioBack;

	void Update()
	{
		ratioFront = GetRatio(front);
		ratioBack = GetRatio(back);
	}

	/// <summary>
	/// 0 with nothing in range, up to 1 as the obstacle comes close.
	/// </summary>
	float GetRatio(Transform point)
	{
		RaycastHit hit;

		if(Physics.Raycast(point.position, point.forward, out hit, range, mask))
		{
			return 1 - hit.distance / range;
		}

		return 0;
	}
}
