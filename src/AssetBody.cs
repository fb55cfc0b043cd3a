using UnityEngine;

/// <summary>
/// A car's prefab data; speed, acceleration and steerSpeed go from 0 to 1.
/// </summary>
public class AssetBody : MonoBehaviour 
{
	/// <summary>
	/// The licence a car needs; each value is the index of its badge.
	/// </summary>
	public enum Tier
	{
		C,
		B,
		A
	}

	public int id;
	public string assetName;
	public float speed;
	public float acceleration;
	public float steerSpeed;
	public Tier tier;
}
