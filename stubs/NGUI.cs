// Stand-in for the NGUI widgets the game uses: labels, sprites, an alpha tween, event delegates
// and Localization, which reads the game's Localization.csv beside the build.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text;
}

public class UISprite : MonoBehaviour
{
	public float fillAmount = 1;
	public Color color;
}

public class UI2DSprite : MonoBehaviour { }

// Moves value from `from` to `to` over duration seconds on PlayForward, back on PlayReverse.
public class TweenAlpha : MonoBehaviour
{
	public float from = 1, to = 1, duration = 1;
	float factor;
	int direction;

	public float value { get { return Mathf.Lerp(from, to, factor); } }

	public void PlayForward() { direction = 1; }
	public void PlayReverse() { direction = -1; }

	void Update() { factor = Mathf.Clamp01(factor + direction * Time.unscaledDeltaTime / duration); }
}

public class EventDelegate
{
	public delegate void Callback();
	Callback callback;

	public EventDelegate(Callback call) { callback = call; }

	public static EventDelegate Set(List<EventDelegate> list, Callback call)
	{
		list.Clear();
		EventDelegate d = new EventDelegate(call);
		list.Add(d);
		return d;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list != null) foreach (EventDelegate d in list.ToList()) d.callback();
	}
}

public static class Localization
{
	static Dictionary<string, string> texts;

	// Lines of "KEY,English"; a key that is missing comes back as itself.
	public static string Get(string key)
	{
		texts ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Localization.csv"))
			.Skip(1).Select(l => l.Split(',', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1]);
		return texts.TryGetValue(key, out string text) ? text : key;
	}
}
