/*
 * Keeps the player's three save objects: all load when the object wakes, and Save writes all three
 * back together. AddMoney and a new best score in SetLeaderboard both call Save.
 */
using UnityEngine;

/// <summary>
/// The player's saved data, loaded when the scene starts.
/// </summary>
public class MnPlayer : Singleton<MnPlayer>
{
    public SavePlayer savePlayer = new SavePlayer();

    public SaveProfile saveProfile = new SaveProfile();

    public SaveMission saveMission = new SaveMission();

    internal void Awake()
    {
        // Sets Singleton's ins before loading, so other managers reach this one through it.
        base.Awake();
        this.savePlayer.Load();
        this.saveProfile.Load();
        this.saveMission.Load();
    }

    public void Save()
    {
        this.savePlayer.Save();
        this.saveProfile.Save();
        this.saveMission.Save();
    }

    public void AddMoney(int amount, bool sound)
    {
        this.savePlayer.money += amount;
        if (sound) {
            Singleton<MnGeneralAudio>.ins.coinShot.Play();
        }
        this.Save();
        // Runs after the save, so onRefresh listeners read the new amount.
        Singleton<MnActions>.ins.Refresh();
    }

    /// <summary>
    /// Keeps only the best score of each mission.
    /// </summary>
    public void SetLeaderboard(int mission, int score)
    {
        if (score > this.saveMission.score[mission]) {
            this.saveMission.score[mission] = score;
            this.Save();
        }
    }
}
