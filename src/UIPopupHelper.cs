using UnityEngine;

/// <summary>
/// Holds the option picked in a popup list.
/// </summary>
public class UIPopupHelper : MonoBehaviour 
{
	public string value;

	public void Set(string var)
	{
		value = var;
	}
}
