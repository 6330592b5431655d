// Stand-in for the engine's immediate-mode GUI: nothing is drawn; the host clicks buttons by text.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        static readonly List<string> clicks = new List<string>();

        public static Color color { get; set; } = Color.white;

        /// <summary>Host side: the next OnGUI pass sees a click on the first button with this text.</summary>
        public static void Click(string text) { clicks.Add(text); }

        /// <summary>Clicks not taken by the OnGUI pass are dropped.</summary>
        internal static void Clear() { clicks.Clear(); }

        public static bool Button(Rect position, string text) { return clicks.Remove(text); }

        public static void Label(Rect position, string text) { }

        public static void DrawTexture(Rect position, Texture image) { }
    }
}
