using System;
using System.IO;
using UnityEngine;

/// <summary>The game as the host starts it, in this process: the repo's folders, a fresh
/// PlayerPrefs file, the scenes the host registers, the start scene loaded. Frames run with the
/// input set by the caller.</summary>
public sealed class GameRun : IDisposable
{
    public readonly string Prefs;
    readonly string oldRoot = Resources.RootPath;

    public GameRun(string scene = "field", string prefs = null)
    {
        Engine.Reset();
        GlobalMembersGamemain.G_GameMode = 0;	// the new field starts the game from its first mode
        PoolObj<ChrObj>.Clear();
        Array.Clear(chrdata.grp_buffer, 0, chrdata.grp_buffer.Length);	// the groups are read again from Resources
        Prefs = prefs ?? Path.GetTempFileName();
        Program.Start(Program.FindRoot(), scene, Prefs);
    }

    public void Dispose()
    {
        Input.ClearAll();
        globals.lang = LANG.ENGLISH;
        Resources.RootPath = oldRoot;
        File.Delete(Prefs);
    }

    /// <summary>Runs frames while the game mode stays mode (0: any), up to max or until until();
    /// with ok set, Fire1 is pressed every other frame. Returns the number of frames run.</summary>
    public static int Run(uint mode, int max, Func<bool> until = null, bool ok = false)
    {
        int f = 0;
        for (; f < max && (mode == 0 || GlobalMembersGamemain.G_GameMode == mode) && (until == null || !until()); f++)
        {
            if (ok) Input.SetButton("Fire1", (f & 1) == 0);
            Engine.Frame();
        }
        return f;
    }

    /// <summary>Holds the named buttons (and axes, as "Horizontal=-1") for frames frames.</summary>
    public static void Hold(int frames, params string[] inputs)
    {
        Input.ClearAll();
        foreach (string s in inputs)
        {
            int eq = s.IndexOf('=');
            if (eq > 0) Input.SetAxis(s.Substring(0, eq), float.Parse(s.Substring(eq + 1), System.Globalization.CultureInfo.InvariantCulture));
            else Input.SetButton(s, true);
        }
        for (int i = 0; i < frames; i++) Engine.Frame();
        Input.ClearAll();
    }

    /// <summary>The title's start on a chosen stage (story mode, loop 0, play 0 for 1P or 1 for
    /// 2P), then stage play until the players move.</summary>
    public static void Stage(int stage, int play = 0)
    {
        Run(0, 3000, () => GlobalMembersGamemain.G_GameMode == 5);
        GlobalMembersGamemain.G_GameInfo.stage = stage;
        GlobalMembersGamemain.G_GameInfo.play = play;
        GlobalMembersGamemain.G_GameInfo.mode = GlobalMembersGamemain.G_GameInfo.level = GlobalMembersGamemain.G_GameInfo.loop = 0;
        GlobalMembersGm_stgplay.game_stgplay_init();
        Run(6, 3000, () => GlobalMembersGm_stgplay.G_stg_mode == 5);
    }

    /// <summary>Each player, on the last life, walks from the start into the standing enemy (down,
    /// then right) until stage play asks "continue?".</summary>
    public static void LoseLastLife()
    {
        GlobalMembersGamemain.G_GameInfo.retry_REQ[0] = GlobalMembersGamemain.G_GameInfo.retry_REQ[1] = 1;
        Hold(37, "Vertical=-1", "Vertical2=-1");
        Hold(60, "Horizontal=1", "Horizontal2=1");
        Run(6, 2000, () => GlobalMembersGm_stgplay.G_stg_mode == 9);
    }

    /// <summary>A menu key: input held for 2 frames, then 12 frames without it.</summary>
    public static void Press(string input) { Hold(2, input); Hold(12); }

    /// <summary>Runs run() and gives back what it printed.</summary>
    public static string Output(Action run)
    {
        TextWriter old = Console.Out;
        var w = new StringWriter();
        Console.SetOut(w);
        try { run(); }
        finally { Console.SetOut(old); }
        return w.ToString();
    }

    /// <summary>Runs until the title menu takes keys (game mode 5, cursor shown).</summary>
    public static void ToTitleMenu()
    {
        Run(0, 3000, () => GlobalMembersGamemain.G_GameMode == 5 && GlobalMembersGm_title.G_TtlCtrl.cond == 9);
    }
}
