/*
 * Binds the settings widgets to the player's saved preferences. Widgets are refilled from the save
 * on Awake, Start and every enable, and each change handler writes its widget's value back and
 * saves. Saving also refreshes scene audio when a scene audio object exists. A quality change
 * waits for the quality manager's change or cancel callback before saving, and a game reset asks
 * for confirmation, then wipes saved data and reloads.
 */
using UnityEngine;
using System.Collections.Generic;

public class SettingsWindow : MonoBehaviour 
{
	public ToggleObjects music;
	public ToggleObjects effects;
	public ToggleObjects facebook;
	public UIPopupHelper cam;
	public UIPopupHelper control;
	public UIPopupHelper layout;
	public UIPopupHelper quality;

	void Awake()
	{
		SetSaved();
	}

	void Start () 
	{
		SetSaved();
	}

	void OnEnable () 
	{
		SetSaved();
	}

	void OnLocalize()
	{
	}

	void SetSaved () 
	{
		Debug.Log("SetSaved");

		music.SetStatus( Singleton<MnPlayer>.ins.savePlayer.music );
		effects.SetStatus( Singleton<MnPlayer>.ins.savePlayer.effects );
		// The Facebook status comes from the profile save, not the player save.
		facebook.SetStatus( Singleton<MnPlayer>.ins.saveProfile.fbLog );

		cam.Set( Singleton<MnPlayer>.ins.savePlayer.cam );
		control.Set( Singleton<MnPlayer>.ins.savePlayer.control );
		layout.Set( Singleton<MnPlayer>.ins.savePlayer.layout );
		quality.Set( Singleton<MnPlayer>.ins.savePlayer.quality );
	}
	
	public void Music()
	{
		Singleton<MnPlayer>.ins.savePlayer.music = music.status;
		Save();
	}
	
	public void Effects()
	{
		Singleton<MnPlayer>.ins.savePlayer.effects = effects.status;
		Save();
	}
	
	/// <summary>
	/// Toggles login based on the current profile flag. This handler writes nothing to the save
	/// itself.
	/// </summary>
	public void Facebook()
	{
		if( Singleton<MnPlayer>.ins.saveProfile.fbLog )
		{
			Singleton<MnFacebook>.ins.Logout();	
		}
		else
		{
			Singleton<MnFacebook>.ins.Login();
		}
	}

	public void Cam()
	{
		Singleton<MnPlayer>.ins.savePlayer.cam = cam.value;
		Save();
	}

	public void Control()
	{
		Singleton<MnPlayer>.ins.savePlayer.control = control.value;
		Save();
	}

	public void Layout()
	{
		Singleton<MnPlayer>.ins.savePlayer.layout = layout.value;
		Save();
	}

	public void Quality()
	{
		// Choosing the saved value again does nothing. Otherwise both handlers are attached before
		// SetQualityLevel runs, so either callback is caught whenever it is raised.
		if(quality.value != Singleton<MnPlayer>.ins.savePlayer.quality)
		{
			Singleton<MnQuality>.ins.onQualityChange 	+= OnQualityChange;
			Singleton<MnQuality>.ins.onQualityCancel 	+= OnQualityCancel;
			
			Singleton<MnQuality>.ins.SetQualityLevel( Singleton<MnQuality>.ins.GetQualityLevel(quality.value));
		}
	}

	/// <summary>
	/// Unsubscribes both handlers so later quality changes do not fire them again.
	/// </summary>
	void OnQualityChange ()
	{
		Debug.Log("QualitySet");
		Singleton<MnQuality>.ins.onQualityChange -= OnQualityChange;
		Singleton<MnQuality>.ins.onQualityCancel -= OnQualityCancel;
		
		PlayerPrefs.SetInt("QualitySet", 1);
		Singleton<MnPlayer>.ins.savePlayer.quality = quality.value;
		Save();
	}
	

	void OnQualityCancel ()
	{
		Singleton<MnQuality>.ins.onQualityCancel -= OnQualityCancel;
		Singleton<MnQuality>.ins.onQualityChange -= OnQualityChange;
		// Resets the widget to the saved quality so it matches the saved setting again.
		quality.value = Singleton<MnPlayer>.ins.savePlayer.quality;
	}

	public void ResetGame () 
	{
		List<EventDelegate> accepts = new List<EventDelegate>();
		// Only an accept callback is passed and the cancel argument is null. The popup labels are
		// set after Show.
		EventDelegate.Set(accepts, delegate() 
		{
			ResetNow();
        });
        Singleton<MnPopup>.ins.Show(accepts, null);
		Singleton<MnPopup>.ins.infoLabel.text = Localization.Get("AllSaveFilesWillRemoved");
		Singleton<MnPopup>.ins.acceptLabel.text = Localization.Get("Accept");
    }
	
	/// <summary>
	/// Singletons are destroyed before prefs are wiped and scene 1 reloads, so none keeps stale
	/// state. The ResetGame flag is set after DeleteAll, so it survives the wipe.
	/// </summary>
	void ResetNow()
	{
		DeleteAllSingleton();

		StPlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("ResetGame", 1);
		
		Application.LoadLevel( 1 );
	}

	public void DeleteAllSingleton()
	{
		// Every object tagged Singleton is destroyed, whatever component it holds.
		GameObject[] go = GameObject.FindGameObjectsWithTag("Singleton"); 
		foreach (GameObject var in go)
		{      
			GameObject.Destroy(var);
		}
	}

	public void SetupAll()
	{
		// The null check lets saving work in scenes that have no scene audio.
		if(Singleton<MnSceneAudio>.ins != null)
		{
			Singleton<MnSceneAudio>.ins.SetNow();
		}
	}

	public void Save()
	{
		SetupAll();
		Singleton<MnPlayer>.ins.Save();
	}
}
