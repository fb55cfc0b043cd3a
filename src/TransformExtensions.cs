using UnityEngine;

public static class TransformExtensions
{
	/// <summary>
	/// Puts the local position, rotation and scale back to identity.
	/// </summary>
	public static void Reset(this Transform transform)
	{
		transform.localPosition = Vector3.zero;
		transform.localRotation = Quaternion.identity;
		transform.localScale = Vector3.one;
	}
}
