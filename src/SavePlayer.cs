using System;
using System.Runtime.Serialization;

/// <summary>
/// The player's settings, car and money stored as one serialised blob under the key "SavePlayer".
/// </summary>
[Serializable]
public class SavePlayer : ISerializable
{
    public string control;

    public string layout;

    public string cam;

    public string quality;

    public bool music;

    public bool effects;

    public int lastCar;

    public int money;

    public string pName;

    public SavePlayer()
    {
        this.control = "SteeringWheel";
        this.layout = "Right";
        this.cam = "Far";
        this.quality = "Good";
        this.music = true;
        this.effects = true;
        this.pName = "Player";
    }

    public SavePlayer(SerializationInfo info, StreamingContext context)
    {
        GetValue.MyGetObject<string>(info, ref this.control, "control");
        GetValue.MyGetObject<string>(info, ref this.layout, "layout");
        GetValue.MyGetObject<string>(info, ref this.cam, "cam");
        GetValue.MyGetObject<string>(info, ref this.quality, "quality");
        GetValue.MyGetObject<bool>(info, ref this.music, "music");
        GetValue.MyGetObject<bool>(info, ref this.effects, "effects");
        GetValue.MyGetInt(info, ref this.lastCar, "lastCar");
        GetValue.MyGetInt(info, ref this.money, "money");
        GetValue.MyGetObject<string>(info, ref this.pName, "pName");
    }

    public void Save()
    {
        byte[] value = StSerializer.SerializeObj(this);
        StPlayerPrefs.Set("SavePlayer", value);
    }

    public SavePlayer Load()
    {
        byte[] data = StPlayerPrefs.Get("SavePlayer");
        SavePlayer savePlayer = (SavePlayer)StSerializer.DeserializeObj(data);
        if (data != null) {
            this.control = savePlayer.control;
            this.layout = savePlayer.layout;
            this.cam = savePlayer.cam;
            this.quality = savePlayer.quality;
            this.music = savePlayer.music;
            this.effects = savePlayer.effects;
            this.lastCar = savePlayer.lastCar;
            this.money = savePlayer.money;
            this.pName = savePlayer.pName;
        }
        return this;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("control", this.control);
        info.AddValue("layout", this.layout);
        info.AddValue("cam", this.cam);
        info.AddValue("quality", this.quality);
        info.AddValue("music", this.music);
        info.AddValue("effects", this.effects);
        info.AddValue("lastCar", this.lastCar);
        info.AddValue("money", this.money);
        info.AddValue("pName", this.pName);
    }
}
