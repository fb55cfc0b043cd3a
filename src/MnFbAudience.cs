/*
 * Wraps one Audience Network interstitial in a small state machine. isInited gates creation,
 * loadingInterstitial blocks overlapping loads, and readyInterstitial marks an ad that can be
 * shown. The first LoadInterstitialAd call creates the ad and wires its callbacks, and the load
 * callbacks then move the flags. Showing pauses all audio until the ad reports it will close, and
 * destroying the component disposes the ad.
 */
using System;
using AudienceNetwork;
using UnityEngine;

public class MnFbAudience : Singleton<MnFbAudience>
{
    /// <summary>
    /// Set by the load callback and cleared on failure or close, so it stays true while a shown ad
    /// is still on screen.
    /// </summary>
    [NonSerialized]
    public bool readyInterstitial;

    [NonSerialized]
    private bool loadingInterstitial;

    [NonSerialized]
    private bool isInited;

    [NonSerialized]
    private InterstitialAd interstitialAd;

    [NonSerialized]
    private bool isRegistered;

    [NonSerialized]
    private string idInterstitial = "00";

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
        // Before setup this call only runs Init, which sets isInited and then calls back into this
        // method to start the first load.
        if (!this.isInited) {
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
        // Set before LoadAd so repeated calls are dropped until a load callback clears it.
        this.loadingInterstitial = true;
        this.interstitialAd.LoadAd();
    }

    public void ShowInterstitialAdLate(float value)
    {
        MnDebug.Log("ShowInterstitialAdLate");
        base.Invoke("ShowInterstitialAd", value);
    }

    public void ShowInterstitialAd()
    {
        MnDebug.Log("ShowInterstitialAd");
        if (!this.readyInterstitial) {
            return;
        }
        // Audio is paused before Show and resumed only in InterstitialAdWillClose.
        AudioListener.pause = true;
        this.interstitialAd.Show();
    }

    private void Init()
    {
        if (this.isInited) {
            return;
        }
        // isInited is set first so the nested LoadInterstitialAd call passes its guard instead of
        // returning into Init again.
        this.isInited = true;
        MnDebug.Log("MnFbAudience.Init");
        this.idInterstitial = "YOUR_AUDIENCE_NETWORK_PLACEMENT_ID";
        this.interstitialAd = new InterstitialAd(this.idInterstitial);
        // Callbacks are wired before the first load so its result is not lost.
        this.RegisterCallbacks(true);
        this.LoadInterstitialAd();
    }

    private void RegisterCallbacks(bool value)
    {
        // The guard makes repeated calls no-ops, and OnDestroy before Init leaves the
        // never-created ad untouched.
        if (this.isRegistered == value) {
            return;
        }
        this.isRegistered = value;
        if (value) {
            this.interstitialAd.Register(base.gameObject);
            // Delegates are assigned, not added, so each slot holds a single handler; the error
            // text is discarded.
            this.interstitialAd.InterstitialAdDidLoad = delegate {
                this.InterstitialAdDidLoad();
            };
            this.interstitialAd.InterstitialAdDidFailWithError = delegate(string error) {
                this.InterstitialAdDidFailWithError();
            };
            this.interstitialAd.InterstitialAdWillLogImpression = delegate {
                this.InterstitialAdWillLogImpression();
            };
            this.interstitialAd.InterstitialAdDidClick = delegate {
                this.InterstitialAdDidClick();
            };
            this.interstitialAd.InterstitialAdWillClose = delegate {
                this.InterstitialAdWillClose();
            };
        } else {
            this.interstitialAd.Dispose();
        }
    }

    private void InterstitialAdDidLoad()
    {
        MnDebug.Log("InterstitialAdDidLoad");
        this.loadingInterstitial = false;
        this.readyInterstitial = true;
    }

    private void InterstitialAdDidFailWithError()
    {
        MnDebug.Log("InterstitialAdDidFailWithError");
        // Clearing both flags lets the next LoadInterstitialAd call retry.
        this.loadingInterstitial = false;
        this.readyInterstitial = false;
    }

    private void InterstitialAdWillLogImpression()
    {
        MnDebug.Log("InterstitialAdWillLogImpression");
    }

    private void InterstitialAdDidClick()
    {
        MnDebug.Log("InterstitialAdDidClick");
    }

    private void InterstitialAdWillClose()
    {
        MnDebug.Log("InterstitialAdWillClose");
        this.readyInterstitial = false;
        AudioListener.pause = false;
    }
}
