using UnityEngine;

public class AudioSourceX : MonoBehaviour 
{
	public AudioSource source;

	public void SetClip(AudioClip clip)
	{
		source.clip = clip;
	}

	public void Play()
	{
		source.Play();
	}

	public void Stop()
	{
		source.Stop();
	}

	/// <summary>
	/// Turning it off also stops what is playing.
	/// </summary>
	public void Enable(bool value)
	{
		enabled = value;

		if(!value)
		{
			Stop();
		}
	}
}
