using UnityEngine;

/// <summary>
/// The route: only the current point is shown; passing the last one wins the mission.
/// </summary>
public class MnGPS : Singleton<MnGPS>
{
    public Transform[] points;

    public Transform curPoint;

    public Transform gpsArrow;

    private int index;

    private void Start()
    {
        this.ShowPoint();
    }

    public void NextPoint()
    {
        this.index++;
        this.ShowPoint();
        if (this.index == this.points.Length) {
            this.gpsArrow.gameObject.SetActive(false);
            Singleton<MnScorePanel>.ins.SetWinPanel();
        }
    }

    private void ShowPoint()
    {
        for (int i = 0; i < this.points.Length; i++) {
            this.points[i].gameObject.SetActive(i == this.index);
        }
        if (this.index < this.points.Length) {
            this.curPoint = this.points[this.index];
        }
    }
}
