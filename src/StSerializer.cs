using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// Turns save objects into bytes and back; null stays null.
/// </summary>
public static class StSerializer
{
    public static byte[] SerializeObj(object value)
    {
        if (value == null) {
            return null;
        }
        using (MemoryStream stream = new MemoryStream()) {
            new BinaryFormatter().Serialize(stream, value);
            return stream.ToArray();
        }
    }

    public static object DeserializeObj(byte[] data)
    {
        if (data == null) {
            return null;
        }
        using (MemoryStream stream = new MemoryStream(data)) {
            return new BinaryFormatter().Deserialize(stream);
        }
    }
}
