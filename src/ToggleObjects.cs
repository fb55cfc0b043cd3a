using UnityEngine;

/// <summary>
/// An on/off switch that shows one set of objects for each state.
/// </summary>
public class ToggleObjects : MonoBehaviour 
{
	public bool status;
	public GameObject[] onObjects;
	public GameObject[] offObjects;

	public void SetStatus(bool value)
	{
		status = value;

		foreach(GameObject var in onObjects)
		{
			var.SetActive(status);
		}

		foreach(GameObject var in offObjects)
		{
			var.SetActive(!status);
		}
	}

	public void OnClick()
	{
		SetStatus(!status);
	}
}
