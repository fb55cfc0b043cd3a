using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Test helper: empties the stand-in engine before each test and builds objects as a scene would.
/// </summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		AudioListener.pause = false;
		UM_AdManager.IsInited = false;
		SA.Common.Pattern.Singleton<SPFacebook>.Instance.loginFails = false;
		StMission.id = 1;
	}

	/// <summary>Adds T on a new object, with its fields set before Awake runs.</summary>
	protected static T Add<T>(Action<T> setup = null, Transform parent = null) where T : Component, new()
	{
		GameObject go = new GameObject(typeof(T).Name) { tag = "Singleton" };
		go.SetActive(false);
		go.transform.parent = parent;
		T c = go.AddComponent<T>();
		setup?.Invoke(c);
		go.SetActive(true);
		return c;
	}

	protected static AudioSourceX Source()
	{
		return Add<AudioSourceX>(x => x.source = x.gameObject.AddComponent<AudioSource>());
	}

	/// <summary>The score panel with every object and label it shows, and the singletons it calls.</summary>
	protected static MnScorePanel ScorePanel()
	{
		Add<MnActions>();
		Add<MnPlayer>();
		Add<MnAssets>();
		Add<MnUltimate>();
		Add<MnFbAudience>();
		Add<MnAdvertisement>();
		Add<MnGeneralAudio>(g => { g.musics = new AudioClip[0]; g.musicSource = Source(); g.coinShot = Source(); g.coinLoop = Source(); });
		Add<MnControlUI>(c => { c.controlUI = new GameObject("Controls"); c.pauseUI = new GameObject("Pause"); });
		return Add<MnScorePanel>(Wire);
	}

	/// <summary>Gives each object, label, toggle and popup field of c its own, as the inspector would.</summary>
	protected static void Wire(Component c)
	{
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (f.FieldType == typeof(GameObject)) f.SetValue(c, new GameObject(f.Name) { activeSelf = false });
			if (f.FieldType == typeof(UILabel)) f.SetValue(c, c.gameObject.AddComponent<UILabel>());
			if (f.FieldType == typeof(UIPopupHelper)) f.SetValue(c, c.gameObject.AddComponent<UIPopupHelper>());
			if (f.FieldType == typeof(ToggleObjects))
			{
				ToggleObjects t = c.gameObject.AddComponent<ToggleObjects>();
				t.onObjects = new[] { new GameObject("On") };
				t.offObjects = new GameObject[0];
				f.SetValue(c, t);
			}
		}
	}

	protected static Collider Trigger(string name, float yaw = 0, string tag = "Untagged")
	{
		Collider c = new GameObject(name) { tag = tag }.AddComponent<Collider>();
		c.transform.rotation = Quaternion.Euler(0, yaw, 0);
		return c;
	}
}
