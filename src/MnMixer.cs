using UnityEngine.Audio;

public class MnMixer : Singleton<MnMixer>
{
    public AudioMixer mixer;

    /// <summary>
    /// A channel on plays at 0 dB; off, it is turned down to -80 dB.
    /// </summary>
    public void SetMixer(string value, bool on)
    {
        this.mixer.SetFloat(value, on ? 0f : -80f);
    }
}
