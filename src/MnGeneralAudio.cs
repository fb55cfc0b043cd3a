/*
 * Plays background music by picking a random clip whenever the music source is enabled and idle,
 * checking once a second.
 */
using System;
using System.Collections;
using UnityEngine;

public class MnGeneralAudio : Singleton<MnGeneralAudio>
{
    public AudioClip[] musics;

    public AudioSourceX musicSource;

    public AudioSourceX coinShot;

    public AudioSourceX coinLoop;

    private void Start()
    {
        base.StartCoroutine(this.RandomMusic());
    }

    private IEnumerator RandomMusic()
    {
        if (this.musics.Length > 0) {
            while (true) {
                if (this.musicSource.enabled && !this.musicSource.source.isPlaying) {
                    // Random.Range with int bounds excludes the upper bound, so any index from 0
                    // to Length - 1 can be picked, and a clip may repeat.
                    this.musicSource.SetClip(this.musics[UnityEngine.Random.Range(0, this.musics.Length)]);
                    this.musicSource.Play();
                }
                yield return base.StartCoroutine(CoroutineUtils.WaitForUnscaledSeconds(1f));
            }
        }
        // Reached only when musics is empty, since the loop above never exits.
        yield return null;
    }
}
