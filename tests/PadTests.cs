using System;
using System.Collections.Generic;
using UnityEngine;
using XInputDotNetPure;
using Xunit;

// padman on an object as the program has it, input through the engine stand-in, one frame a step.
[Collection("engine")]
public class PadTests
{
	public PadTests()
	{
		Engine.Reset();
		Array.Clear(GamePad.States, 0, GamePad.States.Length);
		new GameObject("padman").AddComponent<padman>();
		Engine.Frame();
	}

	[Fact]
	public void HeldPressedAndRepeating()
	{
		Input.SetButton("Fire1", true);
		var trg = new List<int>();
		var rep = new List<int>();
		for (int f = 1; f <= 28; f++)
		{
			Engine.Frame();
			Assert.Equal(1, GlobalMembersPadctrl.PadChkKey(0, 0, GlobalMembersPadctrl.PAD_CHK_ON));
			if (GlobalMembersPadctrl.PadChkKey(0, 0, GlobalMembersPadctrl.PAD_CHK_TRG) != 0) trg.Add(f);
			// Mode 2 repeats. It fires on the first held frame, again after 21 more frames, then
			// every 6 frames, which gives 1, 22, 28 over 28 frames.
			if (GlobalMembersPadctrl.PadChkKey(0, 0, 2) != 0) rep.Add(f);
		}
		Assert.Equal(new[] { 1 }, trg);
		Assert.Equal(new[] { 1, 22, 28 }, rep);
		Assert.Equal(1, GlobalMembersPadctrl.PadChkKey(0, 18, 0));
		// The same check on pad 1 stays 0, because Fire1 belongs only to pad 0.
		Assert.Equal(0, GlobalMembersPadctrl.PadChkKey(1, 18, 0));
		Input.SetButton("Fire1", false);
		Engine.Frame();
		Assert.Equal(0, GlobalMembersPadctrl.PadChkKey(0, 0, 0));
	}

	[Fact]
	public void MenusTakeOnlyThePadOfPlay()
	{
		Input.SetButton("Fire2_2", true);
		Engine.Frame();
		Assert.Equal(0, GlobalMembersPadctrl.PadChkKey2(0, globals.pad_cancel, 1));
		Assert.Equal(1, GlobalMembersPadctrl.PadChkKey2(1, globals.pad_cancel, 1));
	}
}
