using UnityEngine;

/// <summary>
/// Shows or hides its object on the flag LayoutSetup sends for its key.
/// </summary>
public class LayoutListener : MonoBehaviour 
{
	public string message = "Control";
	public string key;

	void Awake()
	{
		Messenger<string,bool>.AddListener(message, OnMessage);
	}

	void OnDestroy()
	{
		Messenger<string,bool>.RemoveListener(message, OnMessage);
	}

	void OnMessage(string var, bool value)
	{
		if(var == key)
		{
			gameObject.SetActive(value);
		}
	}
}
