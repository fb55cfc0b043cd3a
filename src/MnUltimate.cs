/*
 * Drives interstitial ads through UM_AdManager with load and show flags like the Audience Network
 * wrapper's, but takes the initialized state from UM_AdManager.IsInited. Init subscribes to the
 * manager's static load, fail and close events, sets the ad unit IDs and then asks for a load.
 * Showing pauses all audio and marks the ad as used at once, and the close event resumes audio.
 * Destroying the component removes the event handlers.
 */
using System;
using UnityEngine;

public class MnUltimate : Singleton<MnUltimate>
{
    [NonSerialized]
    public bool readyInterstitial;

    [NonSerialized]
    private bool loadingInterstitial;

    [NonSerialized]
    private bool isRegistered;

    private void Start()
    {
    }

    private void OnDestroy()
    {
        this.RegisterCallbacks(false);
    }

    public void LoadInterstitialAdLate(float value)
    {
        MnDebug.Log("LoadInterstitialAdLate");
        // Invoke finds the method by name, so renaming LoadInterstitialAd would break this delay
        // without a compile error.
        base.Invoke("LoadInterstitialAd", value);
    }

    public void LoadInterstitialAd()
    {
        // Init subscribes, initializes the manager and calls back in here, and the load proceeds
        // only if IsInited is true by then.
        if (!UM_AdManager.IsInited) {
            this.Init();
            return;
        }
        if (this.readyInterstitial) {
            return;
        }
        if (this.loadingInterstitial) {
            return;
        }
        MnDebug.Log("LoadInterstitialAd");
        // Set before the request so further calls return early until the loaded or failed handler
        // clears it.
        this.loadingInterstitial = true;
        UM_AdManager.LoadInterstitialAd();
    }

    public void ShowInterstitialAdLate(float value)
    {
        MnDebug.Log("ShowInterstitialAdLate");
        base.Invoke("ShowInterstitialAd", value);
    }

    public void ShowInterstitialAd()
    {
        if (!this.readyInterstitial) {
            return;
        }
        MnDebug.Log("ShowInterstitialAd");
        // Audio resumes in HandleOnInterstitialClosed.
        AudioListener.pause = true;
        UM_AdManager.ShowInterstitialAd();
        // Cleared right after Show rather than at close, so a second Show call before the ad
        // closes does nothing.
        this.readyInterstitial = false;
    }

    private void Init()
    {
        if (UM_AdManager.IsInited) {
            return;
        }
        MnDebug.Log("UM_AdManager.Init");
        // Handlers are subscribed before the manager is set up and before the first load, so the
        // first load result reaches them.
        this.RegisterCallbacks(true);
        UM_AdManager.Init();
        string intersticialID = "YOUR_ADMOB_INTERSTITIAL_UNIT_ID";
        string intersticialTest = "YOUR_ADMOB_SECOND_INTERSTITIAL_UNIT_ID";
        GoogleMobileAd.SetInterstisialsUnitID(intersticialTest, intersticialID, intersticialTest);
        this.LoadInterstitialAd();
    }

    private void RegisterCallbacks(bool value)
    {
        // Prevents double subscription on repeated calls and makes OnDestroy a no-op when nothing
        // was subscribed.
        if (this.isRegistered == value) {
            return;
        }
        this.isRegistered = value;
        if (value) {
            UM_AdManager.OnInterstitialLoaded += this.HandleOnInterstitialLoaded;
            UM_AdManager.OnInterstitialLoadFail += this.HandleOnInterstitialLoadFail;
            UM_AdManager.OnInterstitialClosed += this.HandleOnInterstitialClosed;
        } else {
            // Removing by method group works because delegates for the same instance and
            // method compare equal.
            UM_AdManager.OnInterstitialLoaded -= this.HandleOnInterstitialLoaded;
            UM_AdManager.OnInterstitialLoadFail -= this.HandleOnInterstitialLoadFail;
            UM_AdManager.OnInterstitialClosed -= this.HandleOnInterstitialClosed;
        }
    }

    private void HandleOnInterstitialClosed()
    {
        MnDebug.Log("HandleOnInterstitialClosed");
        this.readyInterstitial = false;
        AudioListener.pause = false;
    }

    private void HandleOnInterstitialLoadFail()
    {
        MnDebug.Log("HandleOnInterstitialLoadFail");
        // Clearing both flags lets the next LoadInterstitialAd call retry.
        this.loadingInterstitial = false;
        this.readyInterstitial = false;
    }

    private void HandleOnInterstitialLoaded()
    {
        MnDebug.Log("HandleOnInterstitialLoaded");
        this.loadingInterstitial = false;
        this.readyInterstitial = true;
    }
}
