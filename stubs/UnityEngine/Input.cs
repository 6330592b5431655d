// Stand-in for the engine's Input: buttons and axes answer the state the host set for the frame.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Input
    {
        static readonly Dictionary<string, bool> buttons = new Dictionary<string, bool>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        /// <summary>Host side: holds (or releases) a virtual button until changed.</summary>
        public static void SetButton(string name, bool down) { buttons[name] = down; }

        /// <summary>Host side: sets a virtual axis (-1..1) until changed.</summary>
        public static void SetAxis(string name, float value) { axes[name] = value; }

        /// <summary>Host side: releases every button and centres every axis.</summary>
        public static void ClearAll() { buttons.Clear(); axes.Clear(); }

        public static bool GetButton(string buttonName) { return buttons.TryGetValue(buttonName, out bool down) && down; }

        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }

        /// <summary>The value as set: there is no smoothing here, so raw and smoothed are the same.</summary>
        public static float GetAxisRaw(string axisName) { return GetAxis(axisName); }
    }
}
