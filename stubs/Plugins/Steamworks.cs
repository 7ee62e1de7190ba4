// Stand-in of the Steamworks.NET wrapper and its SteamManager script. There is no Steam client
// here, so SteamManager.Initialized is false and the calls answer as Steam does when offline.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    public static bool Initialized { get { return false; } }
}

namespace Steamworks
{
    public static class SteamFriends
    {
        public static string GetPersonaName() { return ""; }
    }
    public static class SteamUserStats
    {
        public static bool SetAchievement(string nombre) { return false; }
        public static bool GetAchievement(string nombre, out bool conseguido) { conseguido = false; return false; }
        public static bool StoreStats() { return false; }
    }
}
