// Stand-in for the string-keyed Messenger plug-in: listeners by event name; a broadcast with no
// listener does nothing.
using System.Collections.Generic;

public delegate void Callback<T, U>(T arg1, U arg2);

public static class Messenger<T, U>
{
	static Dictionary<string, Callback<T, U>> listeners = new Dictionary<string, Callback<T, U>>();

	public static void AddListener(string eventType, Callback<T, U> handler)
	{
		listeners.TryGetValue(eventType, out Callback<T, U> current);
		listeners[eventType] = current + handler;
	}

	public static void RemoveListener(string eventType, Callback<T, U> handler)
	{
		if (listeners.TryGetValue(eventType, out Callback<T, U> current)) listeners[eventType] = current - handler;
	}

	public static void Broadcast(string eventType, T arg1, U arg2)
	{
		if (listeners.TryGetValue(eventType, out Callback<T, U> current)) current?.Invoke(arg1, arg2);
	}
}
