/*
 * Holds mission progress, the next mission index plus an unlock flag and a score per mission, and
 * stores it as serialized bytes under the SaveMission key. Serialization is custom: GetObjectData
 * writes three named values and the special constructor reads them back by the same names, so the
 * keys must match in both. Load fills the current instance from storage and returns it.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
public class SaveMission : ISerializable
{
    public int nextMission;

    public bool[] unlocked;

    public int[] score;

    public SaveMission()
    {
        // Arrays are sized by DefaultValues.missions, all locked and zero until Load replaces
        // them.
        this.unlocked = new bool[DefaultValues.missions];
        this.score = new int[DefaultValues.missions];
    }

    /// <summary>
    /// Called by the serializer; it allocates no arrays itself, so their size comes from the saved
    /// data.
    /// </summary>
    public SaveMission(SerializationInfo info, StreamingContext context)
    {
        GetValue.MyGetInt(info, ref this.nextMission, "nextMission");
        GetValue.MyGetObject<bool[]>(info, ref this.unlocked, "unlocked");
        GetValue.MyGetObject<int[]>(info, ref this.score, "score");
    }

    public void Save()
    {
        byte[] value = StSerializer.SerializeObj(this);
        StPlayerPrefs.Set("SaveMission", value);
    }

    public SaveMission Load()
    {
        byte[] data = StPlayerPrefs.Get("SaveMission");
        SaveMission saveMission = (SaveMission)StSerializer.DeserializeObj(data);
        // With no stored data the fields keep their current values; loaded arrays replace the
        // defaults, so their length is whatever was saved.
        if (data != null) {
            this.nextMission = saveMission.nextMission;
            this.unlocked = saveMission.unlocked;
            this.score = saveMission.score;
        }
        // Returning this allows new SaveMission().Load() in one expression.
        return this;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("nextMission", this.nextMission);
        info.AddValue("unlocked", this.unlocked);
        info.AddValue("score", this.score);
    }
}
