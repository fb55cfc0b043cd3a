using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A yes/no popup; each answer hides it and runs its own list.
/// </summary>
public class MnPopup : Singleton<MnPopup>
{
    public GameObject popup;

    public UILabel infoLabel;

    public UILabel acceptLabel;

    private List<EventDelegate> accepts;

    private List<EventDelegate> cancels;

    public void Show(List<EventDelegate> accepts, List<EventDelegate> cancels)
    {
        this.accepts = accepts;
        this.cancels = cancels;
        this.popup.SetActive(true);
    }

    public void Accept()
    {
        this.popup.SetActive(false);
        EventDelegate.Execute(this.accepts);
    }

    public void Cancel()
    {
        this.popup.SetActive(false);
        EventDelegate.Execute(this.cancels);
    }
}
