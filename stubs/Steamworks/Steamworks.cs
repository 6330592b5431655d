// Stand-in for the Steam client library (Steamworks) and its SteamManager script: no Steam client
// runs here. The answers come from settings: the environment variables STEAM_PERSONA,
// STEAM_NICKNAME and STEAM_LANGUAGE (defaults "player", the persona, and "english").
using System;

public class SteamManager : UnityEngine.MonoBehaviour
{
    public static bool Initialized { get { return true; } }
}

namespace Steamworks
{
    public struct CSteamID
    {
        public ulong m_SteamID;
        public CSteamID(ulong id) { m_SteamID = id; }
    }

    internal static class SteamSettings
    {
        internal static string Get(string name, string fallback)
        {
            string v = Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }
    }

    public static class SteamFriends
    {
        public static string GetPersonaName() { return SteamSettings.Get("STEAM_PERSONA", "player"); }
        public static string GetPlayerNickname(CSteamID steamIDPlayer) { return SteamSettings.Get("STEAM_NICKNAME", GetPersonaName()); }
    }

    public static class SteamUser
    {
        public static CSteamID GetSteamID() { return new CSteamID(1); }
    }

    public static class SteamApps
    {
        public static string GetCurrentGameLanguage() { return SteamSettings.Get("STEAM_LANGUAGE", "english"); }
    }
}
