using UnityEngine;

public class MnControlUI : Singleton<MnControlUI>
{
    public GameObject controlUI;

    public GameObject pauseUI;

    public void PauseButton()
    {
        Time.timeScale = 0;
        this.pauseUI.SetActive(true);
    }
}
