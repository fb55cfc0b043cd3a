/*
 * Shows or hides the settings UI object when asked.
 */
using UnityEngine;

public class MnSettings : Singleton<MnSettings>
{
    public GameObject uiSettings;

    public void UiSettings(bool value)
    {
        uiSettings.SetActive(value);
    }
}
