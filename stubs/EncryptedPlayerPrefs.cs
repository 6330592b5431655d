// Stand-in for the outside save-store helper EncryptedPlayerPrefs: the values are kept through
// PlayerPrefs as they are; no key or cipher is made up for it.
using UnityEngine;

public static class EncryptedPlayerPrefs
{
    public static void SaveInt(string key, int value, bool save)
    {
        PlayerPrefs.SetInt(key, value);
        if (save) PlayerPrefs.Save();
    }

    public static int LoadInt(string key, int defaultValue) { return PlayerPrefs.GetInt(key, defaultValue); }

    public static void DeleteKey(string key, bool save)
    {
        PlayerPrefs.DeleteKey(key);
        if (save) PlayerPrefs.Save();
    }

    public static void Save() { PlayerPrefs.Save(); }
}
