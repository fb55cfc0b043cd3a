using System.Runtime.Serialization;

/// <summary>
/// Reads a saved field, leaving the value as it was when the saved data lacks that name.
/// </summary>
public static class GetValue
{
    public static void MyGetInt(SerializationInfo info, ref int value, string name)
    {
        MyGetObject<int>(info, ref value, name);
    }

    public static void MyGetObject<T>(SerializationInfo info, ref T value, string name)
    {
        foreach (SerializationEntry entry in info) {
            if (entry.Name == name) {
                value = (T)entry.Value;
                return;
            }
        }
    }
}
