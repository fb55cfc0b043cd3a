/*
 * Connects the player's Facebook account to the saved profile through a chain of one-shot
 * callbacks. Login leads to OnAuth, which on a logged-in result stores the flag and requests user
 * data. OnUserDataLoaded then copies the name and requests the profile image, and
 * ProfileImageLoaded stores the picture, saves and refreshes. Logout runs OnLogout, which clears
 * the flag and the saved login marker. Every handler unsubscribes itself before doing anything
 * else, so each runs once per request.
 */
using UnityEngine;

public class MnFacebook : Singleton<MnFacebook>
{
    private void Start()
    {
        SA.Common.Pattern.Singleton<SPFacebook>.Instance.Init();
    }

    public void Login()
    {
        // The handler is attached before the request, so a result raised during Login still
        // reaches OnAuth, which detaches it again.
        SPFacebook.OnAuthCompleteAction += this.OnAuth;
        SA.Common.Pattern.Singleton<SPFacebook>.Instance.Login();
    }

    public void Logout()
    {
        // OnLogout unsubscribes itself when it fires, so it runs once per logout.
        SPFacebook.OnLogOut += this.OnLogout;
        SA.Common.Pattern.Singleton<SPFacebook>.Instance.Logout();
    }

    private void LoadUserData()
    {
        SPFacebook.OnUserDataRequestCompleteAction += this.OnUserDataLoaded;
        SA.Common.Pattern.Singleton<SPFacebook>.Instance.LoadUserData();
    }

    private void LoadProfileImage()
    {
        SA.Common.Pattern.Singleton<SPFacebook>.Instance.userInfo.OnProfileImageLoaded += this.ProfileImageLoaded;
        SA.Common.Pattern.Singleton<SPFacebook>.Instance.userInfo.LoadProfileImage(FB_ProfileImageSize.normal);
    }

    public void LikePage()
    {
    }

    public void Share()
    {
    }

    private void OnAuth(FB_LoginResult result)
    {
        SPFacebook.OnAuthCompleteAction -= this.OnAuth;
        // On a failed login the profile is left as it was, and the action refresh below is skipped
        // too.
        if (!result.IsSucceeded) {
            return;
        }
        // The stored flag comes from the SDK's IsLoggedIn rather than from the result, and only a
        // true value starts the user-data load.
        Singleton<MnPlayer>.ins.saveProfile.fbLog = SA.Common.Pattern.Singleton<SPFacebook>.Instance.IsLoggedIn;
        if (Singleton<MnPlayer>.ins.saveProfile.fbLog) {
            // The LoginFacebook preference is 1 here and is set back to 0 in OnLogout.
            PlayerPrefs.SetInt("LoginFacebook", 1);
            this.LoadUserData();
        }
        Singleton<MnActions>.ins.Refresh();
        MnDebug.Log("OnAuth: " + Singleton<MnPlayer>.ins.saveProfile.fbLog);
    }

    private void OnLogout()
    {
        SPFacebook.OnLogOut -= this.OnLogout;
        PlayerPrefs.SetInt("LoginFacebook", 0);
        Singleton<MnPlayer>.ins.saveProfile.fbLog = false;
        Singleton<MnPlayer>.ins.Save();
        Singleton<MnActions>.ins.Refresh();
        MnDebug.Log("OnLogout");
    }

    private void OnUserDataLoaded(FB_Result result)
    {
        SPFacebook.OnUserDataRequestCompleteAction -= this.OnUserDataLoaded;
        if (result.IsSucceeded) {
            // The name is copied only on success, and the image request follows only then, so a
            // failed load ends the chain here.
            Singleton<MnPlayer>.ins.savePlayer.pName = SA.Common.Pattern.Singleton<SPFacebook>.Instance.userInfo.Name;
            this.LoadProfileImage();
        }
        MnDebug.Log("OnUserDataLoaded: " + result.IsSucceeded);
    }

    private void ProfileImageLoaded(FB_UserInfo userInfo)
    {
        SA.Common.Pattern.Singleton<SPFacebook>.Instance.userInfo.OnProfileImageLoaded -= this.ProfileImageLoaded;
        Singleton<MnPlayer>.ins.saveProfile.SetProfilePicture(userInfo.GetProfileImage(FB_ProfileImageSize.normal));
        // Save runs here, after the picture is stored, as the last step of the login chain.
        Singleton<MnPlayer>.ins.Save();
        Singleton<MnActions>.ins.Refresh();
        MnDebug.Log("ProfileImageLoaded");
    }
}
