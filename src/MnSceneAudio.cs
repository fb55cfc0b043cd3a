/*
 * Applies this scene's music and effects flags through the mixer, each allowed only when the
 * player's saved setting for it is on.
 */
using UnityEngine;

public class MnSceneAudio : Singleton<MnSceneAudio>
{
    public bool music;

    public bool effects;

    public void Start()
    {
        this.SetNow();
    }

    public void SetNow()
    {
        // Music is switched both on the mixer and on the shared music source; effects below only
        // on the mixer.
        if (Singleton<MnPlayer>.ins.savePlayer.music) {
            Singleton<MnMixer>.ins.SetMixer("music", this.music);
            Singleton<MnGeneralAudio>.ins.musicSource.Enable(this.music);
        } else {
            Singleton<MnMixer>.ins.SetMixer("music", false);
            Singleton<MnGeneralAudio>.ins.musicSource.Enable(false);
        }
        if (Singleton<MnPlayer>.ins.savePlayer.effects) {
            Singleton<MnMixer>.ins.SetMixer("effects", this.effects);
        } else {
            Singleton<MnMixer>.ins.SetMixer("effects", false);
        }
    }
}
