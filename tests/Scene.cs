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
	}

	/// <summary>Adds T on a new object, with its fields set before Awake runs.</summary>
	protected static T Add<T>(System.Action<T> setup = null, string tag = "Singleton") where T : Component, new()
	{
		GameObject go = new GameObject(typeof(T).Name) { tag = tag };
		go.SetActive(false);
		T c = go.AddComponent<T>();
		setup?.Invoke(c);
		go.SetActive(true);
		return c;
	}
}
