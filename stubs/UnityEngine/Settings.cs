// Stand-in for the engine's Mathf, Random, Time, Screen, QualitySettings, Application and Cursor.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static int Abs(int value) { return Math.Abs(value); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
        public static int Clamp(int value, int min, int max) { return value < min ? min : value > max ? max : value; }
        public static float Clamp01(float value) { return Clamp(value, 0f, 1f); }
        /// <summary>t is clamped to 0..1.</summary>
        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
    }

    public static class Random
    {
        static System.Random rng = new System.Random(0);

        /// <summary>The generator starts from seed 0 (and again at Engine.Reset), so runs repeat.</summary>
        public static void InitState(int seed) { rng = new System.Random(seed); }

        /// <summary>max is excluded (min when max &lt;= min).</summary>
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }

        /// <summary>Both ends included.</summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (rng.Next(0, 0x1000001) / (float)0x1000000);
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return 1f / 60f; } }
        public static int frameCount { get; private set; }

        internal static void Reset() { frameCount = 0; }

        internal static void Advance() { frameCount++; }
    }

    public struct Resolution
    {
        public int refreshRate { get; internal set; }
    }

    /// <summary>The size the game draws for, on a 60 Hz display.</summary>
    public static class Screen
    {
        public static int width { get { return 640; } }
        public static int height { get { return 448; } }
        public static Resolution currentResolution { get { return new Resolution { refreshRate = 60 }; } }
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public static class Application
    {
        public static string streamingAssetsPath { get; set; } = "StreamingAssets";
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }
}
