/*
 * Runs the story scenes as a per-frame state machine. game_story_init picks a mode and resets
 * G_GmStory. Each game_story call then moves cond through init, loading the event graphics group,
 * showing pages, fading out, waiting for the BGM and starting the next game mode. While pages
 * show, _GmStoryDispMain steps submode through background load, fade-in, typing the text and
 * waiting for a key or a timer. Page data comes from G_StoryList by language, mode and page; ctb
 * slot 0 holds the key cursor and slots from 1 hold the page's parts, all drawn by _GmStoryObjDisp
 * after each step.
 */
using System;
using S2e = GlobalMembersGm_story2e;
using S2j = GlobalMembersGm_story2j;
using S2kr = GlobalMembersGm_story2kr;
using S2ck = GlobalMembersGm_story2ck;
using S2ch = GlobalMembersGm_story2ch;


public static class GlobalMembersGm_story
{
	// [globals.lang][GMSTORY_MODE], languages in the order of G_StuffList
	public static GMSTORY_INFO[][][] G_StoryList =
	{
		new GMSTORY_INFO[][]{S2e.G_1PTitleStory, S2e.G_1POpStory, S2e.G_2POpStory, S2e.G_1PEdStory1, S2e.G_1PEdStory2, S2e.G_2PEdStory1PWIN, S2e.G_2PEdStory2PWIN, S2e.G_2PEdStoryDRAW, S2e.G_1POpStory_hell},
		new GMSTORY_INFO[][]{S2j.G_1PTitleStory, S2j.G_1POpStory, S2j.G_2POpStory, S2j.G_1PEdStory1, S2j.G_1PEdStory2, S2j.G_2PEdStory1PWIN, S2j.G_2PEdStory2PWIN, S2j.G_2PEdStoryDRAW, S2j.G_1POpStory_hell},
		new GMSTORY_INFO[][]{S2kr.G_1PTitleStory, S2kr.G_1POpStory, S2kr.G_2POpStory, S2kr.G_1PEdStory1, S2kr.G_1PEdStory2, S2kr.G_2PEdStory1PWIN, S2kr.G_2PEdStory2PWIN, S2kr.G_2PEdStoryDRAW, S2kr.G_1POpStory_hell},
		new GMSTORY_INFO[][]{S2ck.G_1PTitleStory, S2ck.G_1POpStory, S2ck.G_2POpStory, S2ck.G_1PEdStory1, S2ck.G_1PEdStory2, S2ck.G_2PEdStory1PWIN, S2ck.G_2PEdStory2PWIN, S2ck.G_2PEdStoryDRAW, S2ck.G_1POpStory_hell},
		new GMSTORY_INFO[][]{S2ch.G_1PTitleStory, S2ch.G_1POpStory, S2ch.G_2POpStory, S2ch.G_1PEdStory1, S2ch.G_1PEdStory2, S2ch.G_2PEdStory1PWIN, S2ch.G_2PEdStory2PWIN, S2ch.G_2PEdStoryDRAW, S2ch.G_1POpStory_hell}
	};
	/// <summary>
	/// Shared story state: cond is the outer state, submode the state within the current page, and
	/// page the index into the mode's table; texix, mojiwait and pagewait are the text and timing
	/// counters.
	/// </summary>
	public static GMSTORY_CTRL G_GmStory = new GMSTORY_CTRL();

	/// <summary>
	/// Creates info.atrct parts from the loaded group in ctb slots 1 onward, leaving slot 0 for the
	/// cursor; one parameter block is reused and only atrno changes between parts. A negative atrct
	/// creates none.
	/// </summary>
	public static void _GmStorySetObj(GMSTORY_INFO info)
	{
		CHR_CTB_SETPARA para;
		para = new CHR_CTB_SETPARA();
		for (int i = 0; i < info.atrct; i++)
		{
			para.grpno = (short)G_GmStory.grpno;
			para.atrno = info.atrno[i];
			para.dx = 20;
			para.dy = 0;
			para.layer = 12;
			para.local = 1048576;
			para.hpnow = 1;
			para.hpmax = 1;
			GlobalMembersChrctrl.InitChrCtrl(ref para, ref G_GmStory.ctb[1 + i]);
		}
	}

	/// <summary>
	/// Switches each of the page's parts to its setno entry; it is called when a key press skips
	/// the typing.
	/// </summary>
	public static void _GmStoryChgObj(GMSTORY_INFO info)
	{
		for (int i = 0; i < info.atrct; i++)
		{
			GlobalMembersChrctrl.ChgChrAtr(ref G_GmStory.ctb[1 + i], info.setno[i]);
		}
	}

	/// <summary>
	/// Deletes the part slots 1 through GMSTORY_IX_PART8 and leaves the cursor in slot 0.
	/// </summary>
	public static void _GmStoryClrObj()
	{
		for (int i = 1; i <= (int)GMSTORY_IX.GMSTORY_IX_PART8; i++)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_GmStory.ctb[i]);
		}
	}

	public static void _GmStoryClrCur()
	{
		GlobalMembersChrctrl.DelChrCtrl(ref G_GmStory.ctb[0]);
	}

	/// <summary>
	/// Puts the key-wait cursor, attribute 167 of group 0, into slot 0 at 604, 412.
	/// </summary>
	public static void _GmStorySetCur()
	{
		CHR_CTB_SETPARA para;
		para = new CHR_CTB_SETPARA();
		para.grpno = 0;
		para.atrno = 167;
		para.dx = 604;
		para.dy = 412;
		para.layer = 12;
		para.local = 1048576;
		para.hpnow = 1;
		para.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref para, ref G_GmStory.ctb[0]);
	}

	/// <summary>
	/// Each frame, animates, positions and draws every slot whose status bit 1 is set, the cursor
	/// included; deleted or never-set slots are skipped.
	/// </summary>
	public static void _GmStoryObjDisp()
	{
		CHR_CTB pctb = new CHR_CTB();
		for (int i = 0; i < (int)GMSTORY_IX.GMSTORY_IX_CNT; i++)
		{
			pctb = G_GmStory.ctb[i];
			if ((pctb.status & 1) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref pctb, null);
				GlobalMembersChrctrl.ChrAnimeExec3(ref pctb, null);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref pctb);
				sprctb.SprDraw(ref pctb);
			}
		}
	}

	/// <summary>
	/// Clears fades, sound and background 0, turns the loading flag on, and moves on to waiting for
	/// graphics.
	/// </summary>
	public static void _GmStoryInit()
	{
		GlobalMembersFadedisp.allfade_end();
		GlobalMembersGamemain.SetSysNowloadON();
		GlobalMembersGm_sound.SndAllClear();
		GlobalMembersBgctrl.bg_off(0);
		G_GmStory.cond = (int)GMSTORY.GMSTORY_LOADGRP;
	}

	/// <summary>
	/// Polls each frame until the event sprite group is ready; its ID then becomes the grpno that
	/// _GmStorySetObj uses, and the loading flag is turned off.
	/// </summary>
	public static void _GmStoryLoadGrp()
	{
		if (chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSEVENT))
		{
			G_GmStory.grpno = (int)GRP_ID.GRP_ID_SYSEVENT;
			GlobalMembersGamemain.SetSysNowloadOFF();
			G_GmStory.cond = (int)GMSTORY.GMSTORY_DISPMAIN;
		}
	}

	public static void _GmStoryDispMain()
	{
		GMSTORY_INFO work;
		int c;
		// Re-read on every call from language, mode and page, so a page change takes effect on the
		// next frame.
		work = G_StoryList[(int)globals.lang][G_GmStory.mode][G_GmStory.page];
		switch (G_GmStory.submode)
		{
			case (int)GMS_STS.GMS_STS_BGLOAD:
				G_GmStory.pagewait++;
				// A page with bgno -1 has no background, so it skips loading and fade-in. Because
				// the BGM is only started in the fade-in state, such a page never starts its bgm
				// either.
				if (work.bgno == -1)
				{
					GlobalMembersBgctrl.bg_off(0);
					GlobalMembersFadedisp.allfade_end();
					G_GmStory.submode = (int)GMS_STS.GMS_STS_TEXTINIT;
				}
				else
				{
					GlobalMembersBgctrl.bg_load(0, 0, work.bgno);
					G_GmStory.submode = (int)GMS_STS.GMS_STS_BGWAIT;
				}
				break;
			case (int)GMS_STS.GMS_STS_BGWAIT:
				G_GmStory.pagewait++;
				if (GlobalMembersBgctrl.bg_getstatus(0) == (int)BGSTS.BGSTS_READEND)
				{
					GlobalMembersBgctrl.bg_on(0);
					// Any nonzero fade value selects fade type 1.
					GlobalMembersFadedisp.allfade_set(work.fade == 0 ? 0 : 1);
					GlobalMembersFadedisp.allfadein_black();
					GlobalMembersFadedisp.allfadein_start();
					G_GmStory.submode = (int)GMS_STS.GMS_STS_FADEIN;
				}
				break;
			case (int)GMS_STS.GMS_STS_FADEIN:
				G_GmStory.pagewait++;
				if (GlobalMembersFadedisp.allfade_check() == 0)
				{
					if (work.bgm != -1)
					{
						GlobalMembersGm_sound.SndBgmPlay(work.bgm);
					}
					G_GmStory.submode = (int)GMS_STS.GMS_STS_TEXTINIT;
				}
				break;
			case (int)GMS_STS.GMS_STS_TEXTINIT:
				G_GmStory.pagewait++;
				// atrct -1: the page takes the parts of the pages before it away
				if (work.atrct < 0)
				{
					_GmStoryClrObj();
				}
				// With a negative atrct the loop in _GmStorySetObj runs zero times, so such a page
				// only clears the parts.
				_GmStorySetObj(work);
				G_GmStory.texix = 0;
				G_GmStory.mojiwait = 0;
				G_GmStory.submode = (int)GMS_STS.GMS_STS_TEXTMAIN;
				break;
			case (int)GMS_STS.GMS_STS_TEXTMAIN:
				G_GmStory.pagewait++;
				// On a bit-1 page a press changes the parts and sets c, which keeps the loop below
				// running until the whole text is shown in this one frame.
				if ((work.type & 1) != 0 && (GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0 || GlobalMembersPadctrl.PadChkKey(0, (int)BTN.FIRE3, 1) != 0))
				{
					_GmStoryChgObj(work);
					c = 1;
				}
				else
				{
					c = 0;
				}
				// mojiwait goes from 0 to 1 and back on every pass, so each pass reveals one more
				// character. With no key, a 5-character text shows 1 to 5 characters over 5 frames
				// and reaches KEYWAIT on the 6th.
				do
				{
					G_GmStory.mojiwait++;
					if (G_GmStory.mojiwait > 0)
					{
						G_GmStory.mojiwait = 0;
						if (G_GmStory.texix >= work.text.Length)
						{
							c = 0;
							if ((work.type & 1) != 0)
							{
								_GmStorySetCur();
							}
							G_GmStory.submode = (int)GMS_STS.GMS_STS_KEYWAIT;
						}
						else
						{
							G_GmStory.texix++;
							G_GmStory.msgtmp = work.text.Substring(0, G_GmStory.texix);
						}
					}
				} while (c != 0);
				DrawMessage();
				break;
			case (int)GMS_STS.GMS_STS_KEYWAIT:
				G_GmStory.pagewait++;
				c = 0;
				// Bit-1 pages wait for a press and remove the cursor. Other pages advance once
				// pagewait passes work.wait; pagewait counts from its last reset through every
				// state, so with wait 120 the page advances on the frame pagewait reaches 121.
				if ((work.type & 1) != 0)
				{
					if (GlobalMembersPadctrl.PadChkKey(0, globals.pad_ok, 1) != 0 || GlobalMembersPadctrl.PadChkKey(0, (int)BTN.FIRE3, 1) != 0)
					{
						_GmStoryClrCur();
						c = 1;
					}
				}
				else if (G_GmStory.pagewait > work.wait)
				{
					G_GmStory.pagewait = 0;
					c = 1;
				}
				if (c != 0)
				{
					// Bit 4 ends the whole story. Otherwise page grows with no bound check, so
					// only reaching a page with bit 4 keeps it inside the mode's table.
					if ((work.type & 4) != 0)
					{
						GlobalMembersFadedisp.allfade_set(0);
						GlobalMembersFadedisp.allfadeout_start();
						G_GmStory.cond = (int)GMSTORY.GMSTORY_FADEOUT;
					}
					else
					{
						G_GmStory.page++;
						work = G_StoryList[(int)globals.lang][G_GmStory.mode][G_GmStory.page];
						// Bit 2 is read from the newly selected page, which then starts with a
						// fade-out, part clearing and a fresh background load.
						if ((work.type & 2) != 0)
						{
							GlobalMembersFadedisp.allfade_set(0);
							GlobalMembersFadedisp.allfadeout_start();
							G_GmStory.submode = (int)GMS_STS.GMS_STS_FADEOUT;
						}
						else
						{
							G_GmStory.submode = (int)GMS_STS.GMS_STS_TEXTINIT;
						}
					}
				}
				DrawMessage();
				break;
			case (int)GMS_STS.GMS_STS_FADEOUT:
				G_GmStory.pagewait++;
				// The old page stays until allfade_check returns 3; then its parts are deleted and
				// the cycle restarts at BGLOAD for the new page.
				if (GlobalMembersFadedisp.allfade_check() == 3)
				{
					_GmStoryClrObj();
					G_GmStory.submode = (int)GMS_STS.GMS_STS_BGLOAD;
				}
				break;
		}
	}

	/// <summary>
	/// Once allfade_check returns 3, deletes every slot, turns the background off, and starts the
	/// BGM fade and its wait.
	/// </summary>
	public static void _GmStoryFadeOut()
	{
		if (GlobalMembersFadedisp.allfade_check() == 3)
		{
			GlobalMembersBgctrl.bg_off(0);
			for (int i = 0; i < (int)GMSTORY_IX.GMSTORY_IX_CNT; i++)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_GmStory.ctb[i]);
			}
			// black screen for the end-check notices that follow an ending
			GlobalMembersFadedisp.allfade_end();
			GlobalMembersGm_sound.SndBgmFadeStop();
			GlobalMembersGamemain.game_bgmwait_set();
			G_GmStory.cond = (int)GMSTORY.GMSTORY_BGMWAIT;
		}
	}

	/// <summary>
	/// Modes from GMSTORY_MODE_ED1 through GMSTORY_MODE_EDDRAW count as endings and go on to the
	/// end checks; this depends on their order in the enum.
	/// </summary>
	public static void _GmStoryBgmWait()
	{
		GlobalMembersGamemain.game_bgmwait_update();
		if (GlobalMembersGamemain.game_bgmwait_get() == 0)
		{
			if (G_GmStory.mode >= (int)GMSTORY_MODE.GMSTORY_MODE_ED1 && G_GmStory.mode <= (int)GMSTORY_MODE.GMSTORY_MODE_EDDRAW)
			{
				G_GmStory.cond = (int)GMSTORY.GMSTORY_ENDCHK;
			}
			else
			{
				G_GmStory.cond = (int)GMSTORY.GMSTORY_END;
			}
		}
	}

	/// <summary>
	/// Starts the next game mode: the title after the demo, stage play after the three opening
	/// modes, and game_stuff_init after any other mode.
	/// </summary>
	public static void _GmStoryEnd()
	{
		if (G_GmStory.mode == (int)GMSTORY_MODE.GMSTORY_MODE_DEMO)
		{
			GlobalMembersGm_title.game_title_init();
		}
		else if (G_GmStory.mode == (int)GMSTORY_MODE.GMSTORY_MODE_OP1 || G_GmStory.mode == (int)GMSTORY_MODE.GMSTORY_MODE_OP2 || G_GmStory.mode == (int)GMSTORY_MODE.GMSTORY_MODE_OP1HELL)
		{
			GlobalMembersGm_stgplay.game_stgplay_init();
		}
		else
		{
			GlobalMembersGm_stuff.game_stuff_init();
		}
	}

	/// <summary>
	/// Must run before the first game_story call; it resets every counter, gives each slot a fresh
	/// CHR_CTB and makes story the current game mode.
	/// </summary>
	public static void game_story_init(int mode)
	{
		G_GmStory.cond = (int)GMSTORY.GMSTORY_INIT;
		G_GmStory.submode = 0;
		G_GmStory.page = 0;
		G_GmStory.texix = 0;
		G_GmStory.mojiwait = 0;
		G_GmStory.pagewait = 0;
		G_GmStory.mode = mode;
		for (int i = 0; i < (int)GMSTORY_IX.GMSTORY_IX_CNT; i++)
		{
			G_GmStory.ctb[i] = new CHR_CTB();
		}
		GlobalMembersGamemain.G_GameMode = (int)GMODE.GMODE_STORY;
	}

	public static void game_story()
	{
		if (G_GmStory.cond == (int)GMSTORY.GMSTORY_DISPMAIN)
		{
			// Skipping is only checked while text types or waits. It jumps straight to the outer
			// fade-out, which the switch below handles in this same frame.
			if (G_GmStory.submode == (int)GMS_STS.GMS_STS_TEXTMAIN || G_GmStory.submode == (int)GMS_STS.GMS_STS_KEYWAIT)
			{
				// the demo is left on any key
				if (GlobalMembersPadctrl.PadChkKey(0, globals.pad_cancel, 1) != 0 || GlobalMembersPadctrl.PadChkKey(0, (int)BTN.L1, 1) != 0 || GlobalMembersPadctrl.PadChkKey(0, (int)BTN.START, 1) != 0 || (G_GmStory.mode == (int)GMSTORY_MODE.GMSTORY_MODE_DEMO && GlobalMembersPadctrl.PadChkKey(0, (int)BTN.ALL, 1) != 0))
				{
					GlobalMembersFadedisp.allfade_set(0);
					GlobalMembersFadedisp.allfadeout_start();
					G_GmStory.cond = (int)GMSTORY.GMSTORY_FADEOUT;
				}
			}
		}
		switch ((GMSTORY)G_GmStory.cond)
		{
			case GMSTORY.GMSTORY_INIT:
				_GmStoryInit();
				break;
			case GMSTORY.GMSTORY_LOADGRP:
				_GmStoryLoadGrp();
				break;
			case GMSTORY.GMSTORY_DISPMAIN:
				_GmStoryDispMain();
				break;
			case GMSTORY.GMSTORY_FADEOUT:
				_GmStoryFadeOut();
				break;
			case GMSTORY.GMSTORY_BGMWAIT:
				_GmStoryBgmWait();
				break;
			case GMSTORY.GMSTORY_END:
				_GmStoryEnd();
				// Returns so nothing is drawn once the next mode has been set up.
				return;
			case GMSTORY.GMSTORY_ENDCHK:
				GlobalMembersGm_stgplay._GmStgMapEndChk();
				break;
			case GMSTORY.GMSTORY_ENDCHK1:
				GlobalMembersGm_stgplay._GmStgMapEndChk1();
				break;
			case GMSTORY.GMSTORY_ENDCHKSTG:
				GlobalMembersGm_stgplay._GmStgMapEndChkStg();
				break;
			case GMSTORY.GMSTORY_ENDCHKSTG1:
				GlobalMembersGm_stgplay._GmStgMapEndChkStg1();
				break;
		}
		// Drawing runs after every state except END, the end-check states included.
		_GmStoryObjDisp();
	}

	private static void DrawMessage()
	{
		// The font kind is the language plus one while the text is drawn, then set back to 0 for
		// other text.
		font.fontkd_set((int)globals.lang + 1);
		gamestr.DrawG(G_GmStory.msgtmp, 0, 36f, 40f, UnityEngine.Color.white, 6);
		font.fontkd_set(0);
	}
}
