/*
 * On Awake, after the singleton base setup, logs the app version joined with the platform name and
 * passes it to the analytics client.
 */
using UnityEngine;

public class MnAnalytics : Singleton<MnAnalytics>
{	
	private string version;

	internal void Awake()
	{
		base.Awake();
		SetVersion(Application.version + " " + Application.platform.ToString());
	}

	void Start ()
	{
	}

	void OnLevelWasLoaded()
	{
	}
  
	void OnDestroy()
	{
	}

	void SetVersion(string value)
	{
        version = value;
        MnDebug.Log(version);
        SA.Analytics.Google.Manager.Client.SetApplicationVersion(version);
	}
}
