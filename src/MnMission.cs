using UnityEngine;

/// <summary>
/// The running mission: its reward figures, the seconds left and the penalties taken.
/// </summary>
public class MnMission : Singleton<MnMission>
{
    public float cash;

    public float cashSecond;

    public float time;

    public int penalty;

    private void Update()
    {
        // The clock stops at zero, so the mission is lost only once.
        if (this.time <= 0) {
            return;
        }
        this.time -= Time.deltaTime;
        if (this.time <= 0) {
            this.time = 0;
            Singleton<MnScorePanel>.ins.SetLosePanel();
        }
    }
}
