// The start: does what the engine's player does for this game. Registers the scenes, points
// Resources, StreamingAssets and PlayerPrefs at the repo's folders, loads the start scene and runs
// frames, feeding the player's input from a script (see README).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using XInputDotNetPure;

public static class Program
{
    public static int Main(string[] args)
    {
        string scene = "field", script = null, root = FindRoot(), prefs = null;
        int frames = 0;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--scene": scene = args[++i]; break;
                case "--prefs": prefs = args[++i]; break;
                case "--frames": frames = int.Parse(args[++i]); break;
                case "--root": root = args[++i]; break;
                default: script = args[i]; break;
            }
        }
        Start(root, scene, prefs ?? Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? Path.Combine(root, "playerprefs.txt"));
        if (script != null)
            foreach (string line in File.ReadAllLines(script))
                RunLine(line);
        for (int i = 0; i < frames; i++) Engine.Frame();
        return 0;
    }

    /// <summary>Points Resources and StreamingAssets at root's folders and PlayerPrefs at the prefs
    /// file, registers the scenes and loads the start scene.</summary>
    public static void Start(string root, string scene, string prefs)
    {
        Resources.RootPath = Path.Combine(root, "Resources");
        Application.streamingAssetsPath = Path.Combine(root, "StreamingAssets");
        PlayerPrefs.FilePath = prefs;
        Scenes.Register();
        SceneManager.LoadScene(scene);
    }

    /// <summary>One script line: a frame count, then what is held during those frames.</summary>
    static void RunLine(string line)
    {
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#")) return;
        Input.ClearAll();
        for (int p = 0; p < GamePad.States.Length; p++)
            GamePad.States[p] = new GamePadState { IsConnected = GamePad.States[p].IsConnected };
        for (int w = 1; w < words.Length; w++)
        {
            string word = words[w];
            int eq = word.IndexOf('=');
            if (word.StartsWith("click:")) GUI.Click(word.Substring(6));
            else if (word == "focus:off" || word == "focus:on") Engine.Focus(word == "focus:on");
            else if (word.StartsWith("pad")) SetPad(word);
            else if (eq > 0) Input.SetAxis(word.Substring(0, eq), float.Parse(word.Substring(eq + 1), CultureInfo.InvariantCulture));
            else Input.SetButton(word, true);
        }
        int count = int.Parse(words[0]);
        for (int i = 0; i < count; i++) Engine.Frame();
    }

    /// <summary>pad1 plugs pad 1 in; pad1:A holds its A button; pad1:off unplugs it.</summary>
    static void SetPad(string word)
    {
        int colon = word.IndexOf(':');
        int index = int.Parse(colon < 0 ? word.Substring(3) : word.Substring(3, colon - 3)) - 1;
        GamePadState s = GamePad.States[index];
        s.IsConnected = true;
        switch (colon < 0 ? "" : word.Substring(colon + 1))
        {
            case "off": s.IsConnected = false; break;
            case "A": s.Buttons.A = ButtonState.Pressed; break;
            case "B": s.Buttons.B = ButtonState.Pressed; break;
            case "X": s.Buttons.X = ButtonState.Pressed; break;
            case "Y": s.Buttons.Y = ButtonState.Pressed; break;
            case "LB": s.Buttons.LeftShoulder = ButtonState.Pressed; break;
            case "RB": s.Buttons.RightShoulder = ButtonState.Pressed; break;
            case "Start": s.Buttons.Start = ButtonState.Pressed; break;
            case "Back": s.Buttons.Back = ButtonState.Pressed; break;
            case "Up": s.DPad.Up = ButtonState.Pressed; break;
            case "Down": s.DPad.Down = ButtonState.Pressed; break;
            case "Left": s.DPad.Left = ButtonState.Pressed; break;
            case "Right": s.DPad.Right = ButtonState.Pressed; break;
        }
        GamePad.States[index] = s;
    }

    /// <summary>The repo folder: the nearest folder above the program that holds Resources/.</summary>
    public static string FindRoot()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (dir != null && !Directory.Exists(Path.Combine(dir, "Resources"))) dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
        return dir ?? Directory.GetCurrentDirectory();
    }
}
