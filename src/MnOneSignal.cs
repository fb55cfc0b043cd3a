/*
 * Starts the OneSignal push service with an app ID and project number.
 */
using UnityEngine;

public class MnOneSignal : Singleton<MnOneSignal>
{
    private void Start()
    {
        OneSignal.Init("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER");
    }
}
