/*
 * Tests saving and loading, Facebook login and logout, interstitial and rewarded ads, start-up
 * analytics and push setup, and menu windows. Flags set beforehand, such as loginFails and
 * Advertisement.nextResult, decide whether a call succeeds. Results are read from MnPlayer, saved
 * prefs and singleton fields.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ServicesTests : Scene
{
	// Loading with nothing saved keeps the values the player has; what is saved loads back.
	[Fact]
	public void WhatIsSavedLoadsBack()
	{
		MnPlayer first = Add<MnPlayer>(p => { p.savePlayer.money = 40; p.saveProfile.picture = new byte[] { 7 }; p.saveMission.score[2] = 9; });
		Assert.Equal(40, first.savePlayer.money);
		first.Save();

		// A second MnPlayer loads what the first saved. Control was never set, so it is expected
		// at the default SteeringWheel.
		MnPlayer again = Add<MnPlayer>();

		Assert.Equal(40, again.savePlayer.money);
		Assert.Equal(new byte[] { 7 }, again.saveProfile.picture);
		Assert.Equal(9, again.saveMission.score[2]);
		Assert.Equal("SteeringWheel", again.savePlayer.control);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void FacebookLoginStoresTheProfileAndAFailedOneChangesNothing(bool fails)
	{
		Add<MnActions>();
		MnPlayer player = Add<MnPlayer>();
		SPFacebook facebook = SA.Common.Pattern.Singleton<SPFacebook>.Instance;
		// With loginFails set, the login must leave the profile flag, the default name Player and
		// the picture untouched.
		facebook.loginFails = fails;
		facebook.userInfo.Name = "Ada";

		Add<MnFacebook>().Login();

		Assert.Equal(!fails, player.saveProfile.fbLog);
		Assert.Equal(fails ? "Player" : "Ada", player.savePlayer.pName);
		Assert.Equal(!fails, player.saveProfile.picture != null);
		Assert.Equal(!fails, new SaveProfile().Load().fbLog);
	}

	[Fact]
	public void FacebookLogoutClearsTheFlagOncePerLogout()
	{
		int refreshes = 0;
		Add<MnActions>().onRefresh += () => refreshes++;
		MnPlayer player = Add<MnPlayer>();
		MnFacebook facebook = Add<MnFacebook>();
		facebook.Login();
		// Counting restarts after login, so only the two logouts are counted, one refresh each,
		// even the second.
		refreshes = 0;

		facebook.Logout();
		facebook.Logout();

		Assert.Equal(2, refreshes);
		Assert.False(player.saveProfile.fbLog);
		Assert.False(new SaveProfile().Load().fbLog);
		Assert.Equal(0, PlayerPrefs.GetInt("LoginFacebook"));
	}

	[Fact]
	public void InterstitialsShowOnlyWhenReadyWithSoundPaused()
	{
		bool paused = false;
		// The handler ORs, so a single close while sound is paused is enough.
		UM_AdManager.OnInterstitialClosed += () => paused |= AudioListener.pause;
		MnUltimate ultimate = Add<MnUltimate>();
		MnFbAudience audience = Add<MnFbAudience>();
		MnAdvertisement ads = Add<MnAdvertisement>();

		// Before loading, nothing shows. After loading, the Ultimate ad is used first and sound is
		// paused until it closes; the Facebook Audience ad stays ready for the third call.
		ads.ShowInterstitialAd();
		Assert.False(paused);
		ads.LoadInterstitialAd();
		Assert.True(ultimate.readyInterstitial && audience.readyInterstitial);
		ads.ShowInterstitialAd();
		Assert.True(paused);
		Assert.False(AudioListener.pause);
		Assert.False(ultimate.readyInterstitial);
		Assert.True(audience.readyInterstitial);
		ads.ShowInterstitialAd();
		Assert.False(audience.readyInterstitial);
	}

	[Fact]
	public void TheLateInterstitialCallsRunAfterTheirDelay()
	{
		MnUltimate ultimate = Add<MnUltimate>();
		MnFbAudience audience = Add<MnFbAudience>();
		ultimate.LoadInterstitialAdLate(1);
		audience.LoadInterstitialAdLate(1);
		// Each late call waits its 1 s delay: 0.5 s is too early, and 1.1 s in total is past it.
		Engine.Step(0.5f);
		Assert.False(ultimate.readyInterstitial || audience.readyInterstitial);
		Engine.Step(0.6f);
		Assert.True(ultimate.readyInterstitial && audience.readyInterstitial);

		ultimate.ShowInterstitialAdLate(1);
		audience.ShowInterstitialAdLate(1);
		Engine.Step(1.1f);
		Assert.False(ultimate.readyInterstitial || audience.readyInterstitial);
	}

	[Theory]
	[InlineData(ShowResult.Finished, 100)]
	[InlineData(ShowResult.Skipped, 0)]
	[InlineData(ShowResult.Failed, 0)]
	public void TheRewardedVideoPaysOnlyWhenFinished(ShowResult result, int money)
	{
		Add<MnDebug>();
		Add<MnActions>();
		MnPlayer player = Add<MnPlayer>();
		Add<MnGeneralAudio>(g => { g.musics = new AudioClip[0]; g.musicSource = Source(); g.coinShot = Source(); });
		MnUnity unity = Add<MnUnity>();
		Engine.Step(0.02f);
		// The result set here decides the outcome of the show calls, so only Finished leaves 100;
		// sound ends unpaused in every case.
		Advertisement.nextResult = result;

		unity.ShowAd("video");
		unity.ShowAdRewarded(100);

		Assert.Equal(money, player.savePlayer.money);
		Assert.False(AudioListener.pause);
	}

	[Fact]
	public void StartUpSendsTheVersionAndStartsPush()
	{
		Add<MnAnalytics>();
		Add<MnOneSignal>();
		Engine.Step(0.02f);

		// Application.version and platform are 1.0 and Android in the stub, giving the combined
		// string.
		Assert.Equal("1.0 Android", SA.Analytics.Google.Manager.Client.applicationVersion);
		Assert.Equal("YOUR_ONESIGNAL_APP_ID", OneSignal.appId);
		Assert.Equal("YOUR_GOOGLE_PROJECT_NUMBER", OneSignal.googleProjectNumber);
	}

	[Fact]
	public void TheSettingsStoreAndVehicleWindowsOpenAndClose()
	{
		// Wire gives each window field its own inactive object, so only the calls decide what is
		// shown.
		MnSettings settings = Add<MnSettings>(Wire);
		MnStore store = Add<MnStore>(Wire);

		settings.UiSettings(true);
		store.UiStore(true);
		store.UiAllVehicles(true);
		Assert.True(settings.uiSettings.activeSelf && store.uiStore.activeSelf && store.uiAllVehicles.activeSelf);
		store.UiAllVehicles(false);
		Assert.False(store.uiAllVehicles.activeSelf);
	}
}
