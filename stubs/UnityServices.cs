// Stand-in for the Unity engine's services (UnityEngine): prefs kept in memory, application,
// audio, quality levels, device input read from values the host sets, textures and events.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only; Unity writes prefs to platform storage.
		/// </summary>
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static int GetInt(string key, int defaultValue = 0) { return prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return prefs.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		public static string version = "1.0";
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel;

		/// <summary>
		/// Only records the index; Unity loads the scene.
		/// </summary>
		public static void LoadLevel(int index) { loadedLevel = index; }
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public class AudioClip : Object
	{
		public float length;

		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, length = (float)lengthSamples / frequency };
		}
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		bool playing;
		float startTime;

		public bool isPlaying { get { return playing && clip != null && Time.unscaledTime < startTime + clip.length; } }

		public void Play() { playing = true; startTime = Time.unscaledTime; }
		public void Stop() { playing = false; }
	}

	public static class QualitySettings
	{
		public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		static int level = 3;

		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index) { level = index; }
	}

	public static class Input
	{
		public static Vector3 acceleration;
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// An axis never set reads 0 here; Unity throws for an axis not set up.
		/// </summary>
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
	}

	public class Sprite : Object { }

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }

		// Not PNG: the raw RGBA bytes of a blank picture.
		public byte[] EncodeToPNG() { return new byte[width * height * 4]; }
	}
}

namespace UnityEngine.Audio
{
	public class AudioMixer : Object
	{
		Dictionary<string, float> values = new Dictionary<string, float>();

		/// <summary>
		/// Takes any name and returns true; Unity returns false for a parameter the mixer does not
		/// expose.
		/// </summary>
		public bool SetFloat(string name, float value) { values[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return values.TryGetValue(name, out value); }
	}
}

namespace UnityEngine.Events
{
	public class UnityEvent<T0>
	{
		Action<T0> calls;

		public void AddListener(Action<T0> call) { calls += call; }
		public void Invoke(T0 arg0) { calls?.Invoke(arg0); }
	}
}
