using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Quality changes are asked for in the popup and applied only when accepted.
/// </summary>
public class MnQuality : Singleton<MnQuality>
{
    public event Action onQualityChange;

    public event Action onQualityCancel;

    public int GetQualityLevel(string value)
    {
        return Array.IndexOf(QualitySettings.names, value);
    }

    public void SetQualityLevel(int level)
    {
        List<EventDelegate> accepts = new List<EventDelegate>();
        List<EventDelegate> cancels = new List<EventDelegate>();
        EventDelegate.Set(accepts, delegate {
            QualitySettings.SetQualityLevel(level);
            if (this.onQualityChange != null) {
                this.onQualityChange();
            }
        });
        EventDelegate.Set(cancels, delegate {
            if (this.onQualityCancel != null) {
                this.onQualityCancel();
            }
        });
        Singleton<MnPopup>.ins.Show(accepts, cancels);
        Singleton<MnPopup>.ins.infoLabel.text = Localization.Get("QualityWillChange");
        Singleton<MnPopup>.ins.acceptLabel.text = Localization.Get("Accept");
    }
}
