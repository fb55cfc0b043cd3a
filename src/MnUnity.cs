/*
 * Initializes Unity Ads at start and shows placements by name, pausing all audio while an ad
 * plays. Each show passes a result callback that routes Failed, Skipped and Finished to handlers
 * that all end in OnClosedUnityAds, which resumes audio. Plain ads share one ShowOptions built
 * during callback registration. Rewarded ads build their own so the callback can capture the
 * reward amount.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class MnUnity : Singleton<MnUnity>
{
    [NonSerialized]
    private bool isInited;

    [NonSerialized]
    private bool isRegistered;

    /// <summary>
    /// Built once in RegisterCallbacks(true), which Init calls, and reused by every ShowAd call.
    /// </summary>
    [NonSerialized]
    private ShowOptions defaultCallbacks;

    private void Start()
    {
        this.Init();
    }

    private void OnDestroy()
    {
        this.RegisterCallbacks(false);
    }

    public static bool IsAdReady(string zone)
    {
        return Advertisement.IsReady(zone);
    }

    public void ShowAd(string value)
    {
        // When the placement is not ready nothing happens, and audio is not paused.
        if (!MnUnity.IsAdReady(value)) {
            return;
        }
        MnDebug.Log("ShowInterstitialAd");
        this.OnStartedUnityAds();
        Advertisement.Show(value, this.defaultCallbacks);
    }

    public void ShowAdRewarded(int reward)
    {
        if (!MnUnity.IsAdReady("rewardedVideo")) {
            return;
        }
        ShowOptions showOptions = new ShowOptions();
        // A fresh ShowOptions per call lets the closure capture this reward; money is added only
        // on Finished, after OnShowResult has already resumed audio.
        showOptions.resultCallback = delegate(ShowResult result) {
            this.OnShowResult(result);
            if (result == ShowResult.Finished) {
                Singleton<MnPlayer>.ins.AddMoney(reward, true);
            }
        };
        this.OnStartedUnityAds();
        Advertisement.Show("rewardedVideo", showOptions);
    }

    private void Init()
    {
        if (this.isInited) {
            return;
        }
        this.isInited = true;
        MnDebug.Log("MnUnity.Init");
        // The second argument is the SDK's test-mode setting, taken from MnDebug's debugMode flag.
        Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", Singleton<MnDebug>.ins.debugMode);
        this.RegisterCallbacks(true);
    }

    private void RegisterCallbacks(bool value)
    {
        if (this.isRegistered == value) {
            return;
        }
        this.isRegistered = value;
        // Turning registration off only flips the flag and keeps the saved ShowOptions.
        if (value) {
            this.defaultCallbacks = new ShowOptions();
            this.defaultCallbacks.resultCallback = delegate(ShowResult result) {
                this.OnShowResult(result);
            };
        }
    }

    private void OnShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Failed:
                this.OnFailedUnityAds();
                break;
            case ShowResult.Skipped:
                this.OnSkippedUnityAds();
                break;
            case ShowResult.Finished:
                this.OnFinishedUnityAds();
                break;
        }
    }

    private void OnStartedUnityAds()
    {
        MnDebug.Log("OnStartedUnityAds");
        // Paused here just before Show, and each of the three results resumes it through
        // OnClosedUnityAds.
        AudioListener.pause = true;
    }

    private void OnFailedUnityAds()
    {
        MnDebug.Log("OnFailedUnityAds");
        this.OnClosedUnityAds();
    }

    private void OnSkippedUnityAds()
    {
        MnDebug.Log("OnSkippedUnityAds");
        this.OnClosedUnityAds();
    }

    private void OnFinishedUnityAds()
    {
        MnDebug.Log("OnFinishedUnityAds");
        this.OnClosedUnityAds();
    }

    private void OnClosedUnityAds()
    {
        MnDebug.Log("OnClosedUnityAds");
        AudioListener.pause = false;
    }
}
