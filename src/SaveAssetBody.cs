using System;

/// <summary>
/// A car's wear: damage and fuel, each from 0 to 1.
/// </summary>
[Serializable]
public class SaveAssetBody
{
	public float damage;
	public float fuel;
}
