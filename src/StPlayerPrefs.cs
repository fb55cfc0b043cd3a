/*
 * Set encodes the bytes as base64 text and Get decodes it, since PlayerPrefs holds only strings,
 * ints and floats.
 */
using System;
using UnityEngine;

/// <summary>
/// Byte arrays kept in PlayerPrefs as base64 strings.
/// </summary>
public static class StPlayerPrefs
{
    public static void Set(string key, byte[] value)
    {
        PlayerPrefs.SetString(key, Convert.ToBase64String(value));
    }

    public static byte[] Get(string key)
    {
        // A key never stored gives null, not an empty array.
        if (!PlayerPrefs.HasKey(key)) {
            return null;
        }
        return Convert.FromBase64String(PlayerPrefs.GetString(key));
    }

    public static void DeleteAll()
    {
        PlayerPrefs.DeleteAll();
    }
}
