using System;
using System.Runtime.Serialization;
using UnityEngine;

/// <summary>
/// The Facebook login flag and profile picture stored as one serialised blob under the key
/// "SaveProfile".
/// </summary>
[Serializable]
public class SaveProfile : ISerializable
{
    public bool fbLog;

    public byte[] picture;

    public SaveProfile()
    {
        this.fbLog = false;
    }

    public SaveProfile(SerializationInfo info, StreamingContext context)
    {
        GetValue.MyGetObject<bool>(info, ref this.fbLog, "fbLog");
        GetValue.MyGetObject<byte[]>(info, ref this.picture, "picture");
    }

    public void SetProfilePicture(Texture2D texture)
    {
        this.picture = texture.EncodeToPNG();
    }

    public void Save()
    {
        byte[] value = StSerializer.SerializeObj(this);
        StPlayerPrefs.Set("SaveProfile", value);
    }

    public SaveProfile Load()
    {
        byte[] data = StPlayerPrefs.Get("SaveProfile");
        SaveProfile saveProfile = (SaveProfile)StSerializer.DeserializeObj(data);
        if (data != null) {
            this.fbLog = saveProfile.fbLog;
            this.picture = saveProfile.picture;
        }
        return this;
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
        info.AddValue("fbLog", this.fbLog);
        info.AddValue("picture", this.picture);
    }
}
