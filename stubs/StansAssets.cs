// Stand-in for Stan's Assets plug-ins: Facebook sign-in (answers at once: Login succeeds unless
// loginFails is set, the user's name is the one the host sets), Google Analytics (keeps the version)
// and Ultimate Mobile interstitials (load at once; Show closes at once). No service is reached.
using System;
using UnityEngine;

namespace SA.Common.Pattern
{
	public static class Singleton<T> where T : new()
	{
		public static T Instance = new T();
	}
}

namespace SA.Analytics.Google
{
	public class Client
	{
		public string applicationVersion;

		public void SetApplicationVersion(string version) { applicationVersion = version; }
	}

	public static class Manager
	{
		public static Client Client = new Client();
	}
}

public enum FB_ProfileImageSize { small, normal, large }

public class FB_Result
{
	public bool IsSucceeded;
}

public class FB_LoginResult : FB_Result { }

public class FB_UserInfo
{
	public string Name;
	public event Action<FB_UserInfo> OnProfileImageLoaded;

	public void LoadProfileImage(FB_ProfileImageSize size) { OnProfileImageLoaded?.Invoke(this); }
	public Texture2D GetProfileImage(FB_ProfileImageSize size) { return new Texture2D(8 << (int)size, 8 << (int)size); }
}

public class SPFacebook
{
	public static event Action<FB_LoginResult> OnAuthCompleteAction;
	public static event Action OnLogOut;
	public static event Action<FB_Result> OnUserDataRequestCompleteAction;
	public bool IsInited, IsLoggedIn, loginFails;
	public FB_UserInfo userInfo = new FB_UserInfo();

	public void Init() { IsInited = true; }

	public void Login()
	{
		IsLoggedIn = !loginFails;
		OnAuthCompleteAction?.Invoke(new FB_LoginResult { IsSucceeded = IsLoggedIn });
	}

	public void Logout()
	{
		IsLoggedIn = false;
		OnLogOut?.Invoke();
	}

	public void LoadUserData() { OnUserDataRequestCompleteAction?.Invoke(new FB_Result { IsSucceeded = IsLoggedIn }); }
}

public static class UM_AdManager
{
	public static bool IsInited;
	public static event Action OnInterstitialLoaded, OnInterstitialLoadFail, OnInterstitialClosed;

	public static void Init() { IsInited = true; }
	public static void LoadInterstitialAd() { OnInterstitialLoaded?.Invoke(); }
	public static void ShowInterstitialAd() { OnInterstitialClosed?.Invoke(); }
}

public static class GoogleMobileAd
{
	public static string[] interstitialUnitIds;

	public static void SetInterstisialsUnitID(string android, string ios, string wp8) { interstitialUnitIds = new[] { android, ios, wp8 }; }
}
