using System;
using System.Text.RegularExpressions;
using UnityEngine;
using XInputDotNetPure;
using Xunit;
using static GlobalMembersGamemain;
using static GlobalMembersGm_stgplay;

// Pad 1 plugged in during 1P stage play (tools/mkdata.py: a standing enemy at (1120,784), the
// boss strip at x 1536). The stand-in prints one line per motor change.
[Collection("engine")]
public class VibrationTests : IDisposable
{
	readonly GameRun game = new GameRun();

	public void Dispose() { GamePad.States[0] = new GamePadState(); GlobalMembersSavedata.config.vibeoff = 0; game.Dispose(); }

	// the motor values sent, in order
	static string[] Rumble(string output)
	{
		var m = Regex.Matches(output, @"SetVibration One ([\d.]+) ");
		var v = new string[m.Count];
		for (int i = 0; i < v.Length; i++) v[i] = m[i].Groups[1].Value;
		return v;
	}

	static bool Level(string v, int row) { float f = float.Parse(v, System.Globalization.CultureInfo.InvariantCulture); return f >= globals.vib_ratio[row, 0] && f <= globals.vib_ratio[row, 1]; }

	[Fact]
	public void DamageAndQuakesRumbleUntilTheyEndPauseOrLoadAndNotWhenTheOptionIsOff()
	{
		GamePad.States[0].IsConnected = true;
		GameRun.Stage(0);

		string[] quake = Rumble(GameRun.Output(() => { game_earth_set(2); GameRun.Hold(10); GameRun.Hold(2, "Start"); GameRun.Hold(10); }));
		Assert.True(Level(quake[0], 3));	// the strong motor at 255
		Assert.Equal("0", quake[quake.Length - 1]);	// pause stops it
		GameRun.Hold(2, "Start");
		string[] end = Rumble(GameRun.Output(() => { game_earth_set(1); GameRun.Hold(60); }));
		Assert.True(Level(end[0], 2));
		Assert.Equal("0", end[end.Length - 1]);	// the quake's end stops it

		string[] hit = Rumble(GameRun.Output(() => { GameRun.Hold(37, "Vertical=-1"); GameRun.Hold(53, "Horizontal=1"); GameRun.Hold(30); }));
		Assert.True(Level(hit[0], 1));	// damage: the weak motor, 15 frames
		Assert.Equal("0", hit[hit.Length - 1]);

		string[] load = Rumble(GameRun.Output(() => { game_earth_set(2); GameRun.Hold(5); game_stgplay_init(); GameRun.Run(6, 3000, () => G_stg_mode == 5); }));
		Assert.True(load.Length < 8 && load[load.Length - 1] == "0");	// the stage load stops it at once

		GlobalMembersSavedata.config.vibeoff = 1;
		Assert.Empty(Rumble(GameRun.Output(() => { game_earth_set(2); GameRun.Hold(60); })));
	}
}
