// Stand-in for the Audience Network SDK's interstitial: no ads are served; LoadAd loads at once
// and Show logs an impression and closes at once.
using System;
using UnityEngine;

namespace AudienceNetwork
{
	public class InterstitialAd
	{
		public string placementId;
		public bool disposed;
		public Action InterstitialAdDidLoad, InterstitialAdWillLogImpression, InterstitialAdDidClick, InterstitialAdWillClose;
		public Action<string> InterstitialAdDidFailWithError;
		GameObject owner;

		public InterstitialAd(string placementId) { this.placementId = placementId; }

		public void Register(GameObject gameObject) { owner = gameObject; }
		public void LoadAd() { InterstitialAdDidLoad?.Invoke(); }
		public void Dispose() { disposed = true; }

		public void Show()
		{
			InterstitialAdWillLogImpression?.Invoke();
			InterstitialAdWillClose?.Invoke();
		}
	}
}
