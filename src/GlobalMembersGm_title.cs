/*
 * Runs the title screen as a state machine that advances one step per call to game_title, with all
 * of its state kept in the shared G_TtlCtrl. Its cond field moves from loading the background and
 * sprites, through a logo animation and a five-item main menu, to a stage chooser or an options
 * screen. Each path ends in a fade-out that hands control to game_story_init, game_stgplay_init,
 * game_select_init, game_name_init or game_clear_save_init. Sprite parts live in the eleven ctb
 * slots: _SetTtlSPR fills a slot, the _Clr helpers free slots, and _UpdateTtlParts animates and
 * draws them while cond is between 3 and 20. game_title_init must run first, because it builds the
 * slots and the hidden prefab objects that later states switch on and off.
 */
using System;
using UnityEngine;
using Uniject.Impl;

public static class GlobalMembersGm_title
{
	/// <summary>
	/// Atrno values for the lives count shown on the options screen, indexed by cur_left. The seven
	/// entries match the 0..6 range that the left and right keys keep cur_left in.
	/// </summary>
	public static int[] G_TTL_LeftNum = new int[]
	{
		8,
		9,
		10,
		11,
		12,
		39,
		40
	};

	/// <summary>
	/// Shared title state: cond is the current step, and ctb holds the eleven sprite slots that
	/// every helper below indexes directly.
	/// </summary>
	public static TITLE_CTRL G_TtlCtrl = new TITLE_CTRL();
	private static int[] G_DebModeKey = new int[]
	{
		9,
		2,
		17,
		15,
		7,
		8,
		8,
		6,
		10
	};

	/// <summary>
	/// Per-call refresh of everything drawn on the title. System and effect objects update first,
	/// then each slot whose status bit 0 is set is animated, has its position re-applied and is
	/// drawn. Empty slots are skipped.
	/// </summary>
	public static void _UpdateTtlParts()
	{
		GlobalMembersGm_sysobj.UpdateSysHana(0);
		GlobalMembersGm_efcobj.UpdateEfcObjAnm12();
		GlobalMembersGm_efcobj.UpdateEfcObjAnm3();
		GlobalMembersGm_efcobj.UpdateEfcObjDelChk();
		GlobalMembersGm_efcobj.UpdateEfcObjDisp();
		for (int i = 0; i < 0xB; i++)
		{
			if ((G_TtlCtrl.ctb[i].status & 1) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_TtlCtrl.ctb[i], null);
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_TtlCtrl.ctb[i], null);
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_TtlCtrl.ctb[i]);
				sprctb.SprDraw(ref G_TtlCtrl.ctb[i]);
			}
		}
	}

	/// <summary>
	/// Frees every active slot from 0 to 10. Slots whose status bit 0 is clear are left alone, so
	/// calling this twice does no harm.
	/// </summary>
	public static void _ClrTtlUsePartsAll()
	{
		for (int i = 0; i < 0xB; i++)
		{
			if ((G_TtlCtrl.ctb[i].status & 1) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_TtlCtrl.ctb[i]);
			}
		}
	}

	/// <summary>
	/// Starts a sprite in slot sprix using the shared grpno, so it only gives the intended graphics
	/// after state 2 has set grpno to GRP_ID_SYSTITLE. Any part already in that slot is overwritten
	/// without being freed first.
	/// </summary>
	public static void _SetTtlSPR(int sprix, int atrno, int layer, float dx, float dy)
	{
		CHR_CTB_SETPARA chr_CTB_SETPARA = new CHR_CTB_SETPARA();
		chr_CTB_SETPARA.grpno = (short)G_TtlCtrl.grpno;
		chr_CTB_SETPARA.atrno = (short)atrno;
		chr_CTB_SETPARA.dx = dx;
		chr_CTB_SETPARA.dy = dy;
		chr_CTB_SETPARA.layer = layer;
		chr_CTB_SETPARA.local = 1048576U;
		chr_CTB_SETPARA.hpnow = 1;
		chr_CTB_SETPARA.hpmax = 1;
		GlobalMembersChrctrl.InitChrCtrl(ref chr_CTB_SETPARA, ref G_TtlCtrl.ctb[sprix]);
	}

	/// <summary>
	/// Frees the active slots from sprsx to sprex, both ends included, so (1, 10) keeps slot 0, the
	/// logo.
	/// </summary>
	public static void _ClrTtlPartsCnt(int sprsx, int sprex)
	{
		for (int i = sprsx; i <= sprex; i++)
		{
			if ((G_TtlCtrl.ctb[i].status & 1) != 0)
			{
				GlobalMembersChrctrl.DelChrCtrl(ref G_TtlCtrl.ctb[i]);
			}
		}
	}

	/// <summary>
	/// Frees one slot if its status bit 0 marks it active.
	/// </summary>
	public static void _ClrTtlPartsOne(int sprix)
	{
		if ((G_TtlCtrl.ctb[sprix].status & 1) != 0)
		{
			GlobalMembersChrctrl.DelChrCtrl(ref G_TtlCtrl.ctb[sprix]);
		}
	}

	/// <summary>
	/// Must run before game_title. It creates fresh slot objects, zeroes the step counters, takes
	/// the starting stage from testmen.stage, and builds the prefab objects with their sprites
	/// switched off. It then loads the saved vibration, lives and language choices into the working
	/// copies that the options screen edits.
	/// </summary>
	public static void game_title_init()
	{
		for (int i = 0; i < 0xB; i++)
		{
			G_TtlCtrl.ctb[i] = new CHR_CTB();
		}
		G_TtlCtrl.cond = 0;
		G_TtlCtrl.conds = 0;
		G_TtlCtrl.cur_main = 0;
		G_TtlCtrl.cur_vib = 0;
		G_TtlCtrl.cur_left = 0;
		G_TtlCtrl.cur_line = 0;
		G_TtlCtrl.cur_stage = testmen.stage;
		G_TtlCtrl.keywait = 0;
		G_TtlCtrl.waittime = 0;
		G_TtlCtrl.loopix = 0;
		G_TtlCtrl.wait = 0;
		G_TtlCtrl.deb_ix = 0;

		// One suffix per gomanSpr entry, appended to globals.manual_name to form each prefab path
		// under Resources.
		string[] manual_end = new string[] { "j", "", "j", "j", "j" };
		for (int i = 0; i < G_TtlCtrl.gomanSpr.Length; i++)
		{
			string path = "Prefab/" + globals.manual_name + manual_end[i];

			G_TtlCtrl.gomanSpr[i] = UnityEngine.Object.Instantiate((UnityEngine.GameObject)Resources.Load(path));
			util.SpriteRenderSwitch(G_TtlCtrl.gomanSpr[i], false);
			util.SetSpriteZ(G_TtlCtrl.gomanSpr[i], sprctb.Layer2Prio(14));
		}
		G_TtlCtrl.goLangMen = UnityEngine.Object.Instantiate((UnityEngine.GameObject)Resources.Load("Prefab/language"));
		G_TtlCtrl.ptnLangMen = G_TtlCtrl.goLangMen.GetComponent<sprptn>();
		util.SetSpriteZ(G_TtlCtrl.goLangMen, sprctb.Layer2Prio(14));
		G_TtlCtrl.goLangChild = GameObjectExtensions.GetChildren(G_TtlCtrl.goLangMen, true);
		util.SpriteRenderSwitch(G_TtlCtrl.goLangMen, false);
		for (int j = 0; j < G_TtlCtrl.goLangChild.Length; j++)
		{
			util.SpriteRenderSwitch(G_TtlCtrl.goLangChild[j], false);
		}
		GlobalMembersGamemain.G_GameMode = (uint)GMODE.GMODE_TITLE;
		// Any nonzero saved vibration value becomes 1, so cur_vib is only ever 0 or 1 for the
		// comparisons in states 17 and 18.
		if (GlobalMembersGamemain.game_get_vib() == 0)
		{
			G_TtlCtrl.cur_vib = 0;
		}
		else
		{
			G_TtlCtrl.cur_vib = 1;
		}
		G_TtlCtrl.cur_lang = GlobalMembersGamemain.game_get_lang();
		UnityEngine.Debug.Log("G_TtlCtrl.cur_lang = " + G_TtlCtrl.cur_lang);
		G_TtlCtrl.cur_left = GlobalMembersGamemain.game_get_left();
	}

	/// <summary>
	/// Advances the title by one step on each call. States that wait for a fade, a load or an
	/// animation simply break until their check passes. Every key-driven state first clears and
	/// rebuilds sprites in a setup state, then reads input in the next one.
	/// </summary>
	public static void game_title()
	{
		_VECTOR_2D pos = new _VECTOR_2D();
		switch (G_TtlCtrl.cond)
		{
		// Starts the background load with the loading indicator on. State 1 polls until the read
		// finishes, and state 2 waits until both sprite groups are ready before fading in.
		case 0:
			GlobalMembersBgctrl.bg_off(0);
			GlobalMembersBgctrl.bg_load(0, 0, 49);
			GlobalMembersFadedisp.allfade_end();
			GlobalMembersGamemain.SetSysNowloadON();
			GlobalMembersGm_sound.SndAllClear();
			GlobalMembersGm_efcobj.SetEfcObjInit();
			G_TtlCtrl.cond = 1;
			break;
		case 1:
		{
			if (GlobalMembersBgctrl.bg_getstatus(0) == (int)BGSTS.BGSTS_READEND)
			{
				G_TtlCtrl.cond = 2;
			}
			break;
		}
		case 2:
			if (chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSNAME))
			{
				if (chrdata.IsSpriteReady(GRP_ID.GRP_ID_SYSTITLE))
				{
					GlobalMembersGamemain.SetSysNowloadOFF();
					G_TtlCtrl.grpno = (int)GRP_ID.GRP_ID_SYSTITLE;
					GlobalMembersBgctrl.bg_on(0);
					GlobalMembersFadedisp.allfade_set(0);
					GlobalMembersFadedisp.allfadein_black();
					GlobalMembersFadedisp.allfadein_start();
					G_TtlCtrl.cond = 3;
				}
			}
			break;
		case 3:
			// Once the fade-in is done, waittime is set to 1800 calls of idle time. State 9 counts
			// this down to leave the title on its own.
			if (GlobalMembersFadedisp.allfade_check() == 0)
			{
				G_TtlCtrl.waittime = 0x708;
				G_TtlCtrl.cond = 4;
			}
			break;
		case 4:
			_SetTtlSPR(0, 29, 0xC, 128f, 96f);
			G_TtlCtrl.cond = 5;
			break;
		case 5:
			// Title music starts only after the logo animation in slot 0 has ended.
			if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_TtlCtrl.ctb[0]) != 0)
			{
				GlobalMembersGm_sound.SndBgmPlay((int)BGM_NO.BGM_NO_TITLE);
				G_TtlCtrl.cond = 6;
			}
			break;
		// Shared return point for the menus: hides every prefab sprite and frees slots 1 to 10,
		// keeping the logo, before the menu items are laid out again.
		case 6:
		{
			for (int i = 0; i < G_TtlCtrl.gomanSpr.Length; i++)
			{
				util.SpriteRenderSwitch(G_TtlCtrl.gomanSpr[i], false);
			}
			util.SpriteRenderSwitch(G_TtlCtrl.goLangMen, false);
			for (int j = 0; j < G_TtlCtrl.goLangChild.Length; j++)
			{
				util.SpriteRenderSwitch(G_TtlCtrl.goLangChild[j], false);
			}
			_ClrTtlPartsCnt(1, 10);
			G_TtlCtrl.wait = 0;
			G_TtlCtrl.loopix = 0;
			G_TtlCtrl.cond = 7;
			break;
		}
		case 7:
		{
			// wait is tested before it is decremented, so with wait set to 10 the next item
			// appears on the eleventh call. On first entry wait is 0, so item 0 appears at once.
			if (G_TtlCtrl.wait-- <= 0)
			{
				if (G_TtlCtrl.loopix < 5)
				{
					// The five items go into slots 5 to 9, using atrno equal to their index, at y
					// = 232 + 40 * index. For example, item 2 sits at y 312.
					_SetTtlSPR(5 + G_TtlCtrl.loopix, G_TtlCtrl.loopix, 0xD, 132f, 0xE8 + 0x28 * G_TtlCtrl.loopix);
					G_TtlCtrl.wait = 0xA;
					G_TtlCtrl.loopix++;
				}
				else
				{
					G_TtlCtrl.wait = 0x1E;
					G_TtlCtrl.cond = 8;
				}
			}
			break;
		}
		case 8:
		{
			if (G_TtlCtrl.wait-- <= 0)
			{
				// Slot 1 is the cursor, placed on the row given by cur_main with the same y
				// formula as the items.
				_SetTtlSPR(1, 13, 0xC, 132f, 0xE8 + 0x28 * G_TtlCtrl.cur_main);
				G_TtlCtrl.cond = 9;
			}
			break;
		}
		case 9:
		{
			// waittime reaching 0 is the idle timeout. It is left at 0 so that states 19 and 21
			// can tell a timeout from a menu choice, which always leaves waittime above 0.
			G_TtlCtrl.waittime--;
			if (G_TtlCtrl.waittime <= 0)
			{
				G_TtlCtrl.waittime = 0;
				G_TtlCtrl.cond = 0x13;
				break;
			}
			if (G_TtlCtrl.keywait > 0)
			{
				G_TtlCtrl.keywait -= 1;
			}
			// Any button press restarts the idle countdown at 1800.
			if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.ALL, 1) != 0)
			{
				G_TtlCtrl.waittime = 0x708;
			}
			// keywait blocks cursor moves for 8 calls after each move. Moving up from row 0 wraps
			// to row 4, and moving down from row 4 wraps to row 0.
			if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.UP, 2) != 0 && G_TtlCtrl.keywait == 0)
			{
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
				G_TtlCtrl.keywait = 8;
				G_TtlCtrl.cur_main--;
				if (G_TtlCtrl.cur_main < 0)
				{
					G_TtlCtrl.cur_main = 4;
				}
				pos.x = 132f;
				pos.y = 0xE8 + 0x28 * G_TtlCtrl.cur_main;
				GlobalMembersChrctrl.SetChrPos(ref G_TtlCtrl.ctb[1], pos);
			}
			else
			{
				if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.DN, 2) != 0 && G_TtlCtrl.keywait == 0)
				{
					GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
					G_TtlCtrl.keywait = 8;
					G_TtlCtrl.cur_main++;
					if (G_TtlCtrl.cur_main > 4)
					{
						G_TtlCtrl.cur_main = 0;
					}
					pos.x = 132f;
					pos.y = 0xE8 + 0x28 * G_TtlCtrl.cur_main;
					GlobalMembersChrctrl.SetChrPos(ref G_TtlCtrl.ctb[1], pos);
					// Leaving here means the confirm check below is not made on a call that moved
					// the cursor down.
					break;
				}
				if (GlobalMembersPadctrl.PadChkKey2(0, globals.pad_ok, 1) != 0 || GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.SUBMIT, 1) != 0)
				{
					// Items 0 and 1 go to stage choice only when stage select or hell mode is
					// open. Otherwise they go straight to the test menu's stage (0 on a normal start).
					if (G_TtlCtrl.cur_main == 0 || G_TtlCtrl.cur_main == 1)
					{
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
						if (GlobalMembersGamemain.game_get_stgselect() == 0 && GlobalMembersGamemain.game_get_hellmode() == 0)
						{
							G_TtlCtrl.cur_stage = testmen.stage;
							G_TtlCtrl.cond = 0x13;
							break;
						}
						// State 11 opens the stage chooser.
						G_TtlCtrl.cond = 0xB;
						break;
					}
					else if (G_TtlCtrl.cur_main == 2 || G_TtlCtrl.cur_main == 3)
					{
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
						G_TtlCtrl.cond = 0x13;
						break;
					}
					else if (G_TtlCtrl.cur_main == 4)
					{
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
						// Item 4 leads to the options screen, built in states 15 to 17.
						G_TtlCtrl.cond = 0xF;
						break;
					}
				}
			}
			break;
		}
		case 11:
			_ClrTtlPartsCnt(1, 10);
			// Clears the main menu and starts the stage chooser header in slot 5. State 12 waits
			// for its animation to end before drawing the stage row.
			_SetTtlSPR(5, 28, 0xC, 132f, 260f);
			G_TtlCtrl.cond = 0xC;
			break;
		case 12:
			if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_TtlCtrl.ctb[5]) != 0)
			{
				G_TtlCtrl.cond = 0xD;
			}
			break;
		case 13:
			// Redraws the stage row: slot 8 shows atrno 17 + cur_stage, slot 3 is the left arrow
			// shown when cur_stage is above 0, and slot 4 is the right arrow shown when the logic
			// in state 14 could still move right.
			_ClrTtlPartsOne(8);
			_ClrTtlPartsCnt(3, 4);
			_SetTtlSPR(8, 17 + G_TtlCtrl.cur_stage, 0xC, 132f, 325f);
			if (G_TtlCtrl.cur_stage > 0)
			{
				_SetTtlSPR(3, 26, 0xC, 28f, 325f);
			}
			if (GlobalMembersGamemain.game_get_hellmode() != 0 && G_TtlCtrl.cur_stage < 8)
			{
				_SetTtlSPR(4, 27, 0xC, 236f, 325f);
			}
			else if (GlobalMembersGamemain.game_get_stgselect() > 0 && G_TtlCtrl.cur_stage < GlobalMembersGamemain.game_get_stgselect())
			{
				_SetTtlSPR(4, 27, 0xC, 236f, 325f);
			}
			G_TtlCtrl.cond = 0xE;
			break;
		case 14:
			if (G_TtlCtrl.keywait > 0)
			{
				G_TtlCtrl.keywait -= 1;
			}
			if (GlobalMembersPadctrl.PadChkKey2(0, globals.pad_ok, 1) != 0 || GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.SUBMIT, 1) != 0)
			{
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
				G_TtlCtrl.cond = 0x13;
			}
			else if (GlobalMembersPadctrl.PadChkKey2(0, globals.pad_cancel, 1) != 0 || GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.CANCEL, 1) != 0)
			{
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSCANCEL);
				// Cancel resets the stage to 0 and goes back to the main menu. Confirm keeps
				// cur_stage for state 21.
				G_TtlCtrl.cur_stage = 0;
				G_TtlCtrl.cond = 6;
			}
			else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.LT, 2) != 0 && G_TtlCtrl.keywait == 0)
			{
				int moved = 0;
				if (G_TtlCtrl.cur_stage > 0)
				{
					// With hell mode on and no stage select unlocked, only stages 0 and 8 can be
					// chosen, so left always jumps back to 0. Otherwise the stage steps down and
					// is clamped to the unlocked maximum. For example, from 8 with stgselect 3, it
					// goes to 7 and is then clamped to 3.
					if (GlobalMembersGamemain.game_get_hellmode() != 0 && GlobalMembersGamemain.game_get_stgselect() == 0)
					{
						G_TtlCtrl.cur_stage = 0;
					}
					else
					{
						int selMax = GlobalMembersGamemain.game_get_stgselect();
						G_TtlCtrl.cur_stage--;
						if (G_TtlCtrl.cur_stage > selMax)
						{
							G_TtlCtrl.cur_stage = selMax;
						}
					}
					moved = 1;
				}
				if (moved != 0)
				{
					GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
					G_TtlCtrl.keywait = 8;
					// Going back to state 13 rebuilds the stage row for the new value.
					G_TtlCtrl.cond = 0xD;
				}
			}
			else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.RT, 2) != 0 && G_TtlCtrl.keywait == 0)
			{
				int moved = 0;
				// Mirrors the left key. With hell mode only, right jumps from 0 straight to 8.
				// Otherwise the stage steps up to the unlocked maximum and then, with hell mode
				// on, jumps to 8. For example, with stgselect 3 and hell mode on, stage 3 goes to
				// 8.
				if (GlobalMembersGamemain.game_get_hellmode() != 0 && GlobalMembersGamemain.game_get_stgselect() == 0)
				{
					if (G_TtlCtrl.cur_stage < 8)
					{
						G_TtlCtrl.cur_stage = 8;
						moved = 1;
					}
				}
				else if (GlobalMembersGamemain.game_get_hellmode() != 0 || GlobalMembersGamemain.game_get_stgselect() != 0)
				{
					int selMax = GlobalMembersGamemain.game_get_stgselect();
					int limit;
					if (GlobalMembersGamemain.game_get_hellmode() != 0)
					{
						limit = 8;
					}
					else
					{
						limit = selMax;
					}
					if (G_TtlCtrl.cur_stage < limit)
					{
						if (G_TtlCtrl.cur_stage < selMax)
						{
							G_TtlCtrl.cur_stage++;
							moved = 1;
						}
						else if (G_TtlCtrl.cur_stage < limit)
						{
							G_TtlCtrl.cur_stage = limit;
							moved = 1;
						}
					}
				}
				if (moved != 0)
				{
					GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
					G_TtlCtrl.keywait = 8;
					G_TtlCtrl.cond = 0xD;
				}
			}
			break;
		case 15:
		{
			// Options setup, step one: clears the menu and shows only the gomanSpr entry whose
			// index equals the saved language.
			_ClrTtlPartsCnt(1, 10);
			for (int k = 0; k < G_TtlCtrl.gomanSpr.Length; k++)
			{
				util.SpriteRenderSwitch(G_TtlCtrl.gomanSpr[k], k == (int)GlobalMembersGamemain.game_get_lang());
			}
			G_TtlCtrl.cond = 0x10;
			break;
		}
		case 16:
		{
			// Shows the language widget and places its children 80 units apart, centred on x 132.
			// Child 0 is at x 92 and child 1 is at x 172. The selected one is fully opaque and the
			// rest are at half alpha.
			util.PutGoSprite(G_TtlCtrl.goLangMen, 132f, 376f, 0, 0, sprctb.Layer2Prio(0xE));
			G_TtlCtrl.ptnLangMen.ChangeSprite((int)GlobalMembersGamemain.game_get_lang());
			util.SpriteRenderSwitch(G_TtlCtrl.goLangMen, true);
			for (int l = 0; l < G_TtlCtrl.goLangChild.Length; l++)
			{
				util.SpriteRenderSwitch(G_TtlCtrl.goLangChild[l], true);
				util.PutGoSprite(G_TtlCtrl.goLangChild[l], 132 + l * 80 - 40, 416f, 0, 0, sprctb.Layer2Prio(0xE));
				util.SetSpriteAlpha(G_TtlCtrl.goLangChild[l], (l == (int)GlobalMembersGamemain.game_get_lang()) ? 1f : 0.5f);
			}
			G_TtlCtrl.cond = 0x11;
			break;
		}
		case 17:
			// Rebuilds every options sprite from the working values. Row 0 is vibration, with two
			// choices at x 94 and 170. Row 1 is lives, with the value in slot 10 and arrows in
			// slots 3 and 4 shown only when a step is possible within 0..6. Row 2 is language.
			// Slot 1 is the cursor, moved to the current row.
			_ClrTtlPartsCnt(1, 4);
			_ClrTtlPartsCnt(5, 10);
			_SetTtlSPR(6, 6, 0xD, 132f, 216f);
			if (G_TtlCtrl.cur_vib == 0)
			{
				_SetTtlSPR(7, 30, 0xD, 94f, 256f);
				_SetTtlSPR(8, 36, 0xD, 170f, 256f);
			}
			else
			{
				_SetTtlSPR(7, 35, 0xD, 94f, 256f);
				_SetTtlSPR(8, 31, 0xD, 170f, 256f);
			}
			_SetTtlSPR(9, 7, 0xD, 132f, 296f);
			_SetTtlSPR(10, G_TTL_LeftNum[G_TtlCtrl.cur_left], 0xD, 132f, 336f);
			if (G_TtlCtrl.cur_left > 0)
			{
				_SetTtlSPR(3, 26, 0xD, 107f, 336f);
			}
			if (G_TtlCtrl.cur_left < 6)
			{
				_SetTtlSPR(4, 27, 0xD, 157f, 336f);
			}
			if (G_TtlCtrl.cur_line == 0)
			{
				if (G_TtlCtrl.cur_vib == 0)
				{
					_SetTtlSPR(1, 14, 0xC, 94f, 256f);
				}
				else
				{
					_SetTtlSPR(1, 14, 0xC, 170f, 256f);
				}
			}
			else if (G_TtlCtrl.cur_line == 1)
			{
				_SetTtlSPR(1, 15, 0xC, 132f, 336f);
			}
			else
			{
				// The loop only finds the language child matching cur_lang, so the cursor uses
				// that child's x from the same formula as state 16.
				for (int m = 0; m < G_TtlCtrl.goLangChild.Length; m++)
				{
					if (m == (int)G_TtlCtrl.cur_lang)
					{
						_SetTtlSPR(1, 14, 0xC, 132 + m * 80 - 40, 416f);
					}
				}
			}
			G_TtlCtrl.cond = 0x12;
			break;
		case 18:
		{
			// Runs every call while the options screen is open, so the manual sprite and widget
			// frame follow the saved language and the child alphas follow the one being edited.
			for (int n = 0; n < G_TtlCtrl.gomanSpr.Length; n++)
			{
				util.SpriteRenderSwitch(G_TtlCtrl.gomanSpr[n], n == (int)GlobalMembersGamemain.game_get_lang());
			}
			G_TtlCtrl.ptnLangMen.ChangeSprite((int)GlobalMembersGamemain.game_get_lang());
			for (int j = 0; j < G_TtlCtrl.goLangChild.Length; j++)
			{
				util.SetSpriteAlpha(G_TtlCtrl.goLangChild[j], (j == (int)G_TtlCtrl.cur_lang) ? 1f : 0.5f);
			}
			if (GlobalMembersPadctrl.PadChkKey2(0, globals.pad_ok, 1) != 0 || GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.SUBMIT, 1) != 0)
			{
				GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSOK);
				// Settings are written and the title restarts through a fade-out only when
				// something actually differs from the saved values. Otherwise OK just returns to
				// the main menu.
				if (GlobalMembersGamemain.game_get_vib() != G_TtlCtrl.cur_vib || GlobalMembersGamemain.game_get_left() != G_TtlCtrl.cur_left || GlobalMembersGamemain.game_get_lang() != G_TtlCtrl.cur_lang)
				{
					if (G_TtlCtrl.cur_vib == 0)
					{
						GlobalMembersGamemain.game_set_vib(0);
					}
					else
					{
						GlobalMembersGamemain.game_set_vib(1);
					}
					GlobalMembersGamemain.game_set_left(G_TtlCtrl.cur_left);
					GlobalMembersGamemain.game_set_lang(G_TtlCtrl.cur_lang);
					GlobalMembersFadedisp.allfade_set(0);
					GlobalMembersFadedisp.allfadeout_start();
					G_TtlCtrl.cond = 10;
				}
				else
				{
					G_TtlCtrl.cond = 6;
				}
			}
			else
			{
				if (GlobalMembersPadctrl.PadChkKey2(0, globals.pad_cancel, 1) != 0 || GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.CANCEL, 1) != 0)
				{
					GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_SYSCANCEL);
					// Cancel drops all edits by reloading the working copies from the saved
					// values.
					if (GlobalMembersGamemain.game_get_vib() == 0)
					{
						G_TtlCtrl.cur_vib = 0;
					}
					else
					{
						G_TtlCtrl.cur_vib = 1;
					}
					G_TtlCtrl.cur_left = GlobalMembersGamemain.game_get_left();
					G_TtlCtrl.cond = 6;
					G_TtlCtrl.cur_lang = GlobalMembersGamemain.game_get_lang();
				}
				else if (G_TtlCtrl.cur_line == 0)
				{
					// Each row handles its own keys, and any change goes back to state 17 to
					// redraw. Row 0 moves down only. Its left and right keys act only when they
					// change the vibration choice.
					int changed = 0;
					if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.DN, 1) != 0)
					{
						G_TtlCtrl.cur_line = 1;
						changed = 1;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.LT, 1) != 0 && G_TtlCtrl.cur_vib == 1)
					{
						G_TtlCtrl.cur_vib = 0;
						changed = 1;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.RT, 1) != 0 && G_TtlCtrl.cur_vib == 0)
					{
						G_TtlCtrl.cur_vib = 1;
						changed = 1;
					}
					if (changed != 0)
					{
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
						G_TtlCtrl.cond = 0x11;
					}
				}
				else if (G_TtlCtrl.cur_line == 1)
				{
					int changed = 0;
					if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.DN, 1) != 0)
					{
						G_TtlCtrl.cur_line = 2;
						changed = 1;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.UP, 1) != 0)
					{
						G_TtlCtrl.cur_line = 0;
						changed = 1;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.LT, 2) != 0 && G_TtlCtrl.cur_left > 0)
					{
						G_TtlCtrl.cur_left--;
						changed = 1;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.RT, 2) != 0 && G_TtlCtrl.cur_left < 6)
					{
						G_TtlCtrl.cur_left++;
						changed = 1;
					}
					if (changed != 0)
					{
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
						G_TtlCtrl.cond = 0x11;
					}
				}
				else
				{
					int changed = 0;
					if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.UP, 1) != 0)
					{
						G_TtlCtrl.cur_line = 1;
						changed = 1;
					}
					else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.LT, 2) != 0)
					{
						// The language is bounded by OPTION_LANG_JPN below and OPTION_LANG_ENG
						// above, both included.
						if (G_TtlCtrl.cur_lang != OPTION_LANG.OPTION_LANG_JPN)
						{
							G_TtlCtrl.cur_lang -= 1;
							changed = 1;
						}
					}
					else if (GlobalMembersPadctrl.PadChkKey2(0, (int)BTN.RT, 2) != 0 && G_TtlCtrl.cur_lang < OPTION_LANG.OPTION_LANG_ENG)
					{
						G_TtlCtrl.cur_lang += 1;
						changed = 1;
					}
					if (changed != 0)
					{
						GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_CURSOR);
						G_TtlCtrl.cond = 0x11;
					}
				}
			}
			break;
		}
		case 10:
			// Waits for the fade-out (check value 3), hides all prefab sprites, frees every slot
			// and hands off to game_clear_save_init. Returning here skips the part update at the
			// end.
			if (GlobalMembersFadedisp.allfade_check() == 3)
			{
				for (int i = 0; i < G_TtlCtrl.gomanSpr.Length; i++)
				{
					util.SpriteRenderSwitch(G_TtlCtrl.gomanSpr[i], false);
				}
				util.SpriteRenderSwitch(G_TtlCtrl.goLangMen, false);
				for (int j = 0; j < G_TtlCtrl.goLangChild.Length; j++)
				{
					util.SpriteRenderSwitch(G_TtlCtrl.goLangChild[j], false);
				}
				GlobalMembersGm_efcobj.SetEfcObjReset();
				_ClrTtlUsePartsAll();
				GlobalMembersFadedisp.allfade_end();
				GlobalMembersBgctrl.bg_off(0);
				GlobalMembersGm_saveload.game_clear_save_init();
				return;
			}
			break;
		case 19:
			// A nonzero waittime means a menu choice rather than a timeout, and only then is the
			// music faded.
			if (G_TtlCtrl.waittime != 0)
			{
				GlobalMembersGm_sound.SndBgmFadeStop();
			}
			GlobalMembersFadedisp.allfade_set(0);
			GlobalMembersFadedisp.allfadeout_start();
			G_TtlCtrl.cond = 20;
			break;
		case 20:
			if (GlobalMembersFadedisp.allfade_check() == 3)
			{
				G_TtlCtrl.cond = 21;
			}
			break;
		case 21:
			GlobalMembersGm_efcobj.SetEfcObjReset();
			GlobalMembersBgctrl.bg_off(0);
			_ClrTtlUsePartsAll();
			// A timeout goes to game_name_init(3). A menu choice fills G_GameInfo and starts the
			// chosen mode.
			if (G_TtlCtrl.waittime == 0)
			{
				GlobalMembersGm_name.game_name_init(3);
			}
			else
			{
				GlobalMembersFadedisp.allfade_end();
				GlobalMembersGamemain.game_saveflg_off();
				// Stage slot 8 starts at stage 0 with level 1 and loop 1. Every other slot starts
				// at that stage with level 0 and loop 0.
				if (G_TtlCtrl.cur_stage == 8)
				{
					GlobalMembersGamemain.G_GameInfo.stage = 0;
					GlobalMembersGamemain.G_GameInfo.level = 1;
					GlobalMembersGamemain.G_GameInfo.loop = 1;
				}
				else
				{
					GlobalMembersGamemain.G_GameInfo.stage = G_TtlCtrl.cur_stage;
					GlobalMembersGamemain.G_GameInfo.level = 0;
					GlobalMembersGamemain.G_GameInfo.loop = 0;
				}
				// Items 0 and 1 start the story with play 0 or 1. Stage 0 goes through
				// game_story_init, and any other stage goes straight to game_stgplay_init. Items 2
				// and 3 start time mode the same way, with the select cursor reset to -1.
				if (G_TtlCtrl.cur_main == 0)
				{
					GlobalMembersGamemain.G_GameInfo.play = 0;
					GlobalMembersGamemain.G_GameInfo.mode = (int)GM_MODE.GM_MODE_STORY;
					if (GlobalMembersGamemain.G_GameInfo.stage == 0)
					{
						if (GlobalMembersGamemain.game_get_loop() == 0)
						{
							GlobalMembersGm_story.game_story_init(1);
						}
						else
						{
							GlobalMembersGm_story.game_story_init(8);
						}
					}
					else
					{
						GlobalMembersGm_stgplay.game_stgplay_init();
					}
				}
				else if (G_TtlCtrl.cur_main == 1)
				{
					GlobalMembersGamemain.G_GameInfo.play = 1;
					GlobalMembersGamemain.G_GameInfo.mode = (int)GM_MODE.GM_MODE_STORY;
					if (GlobalMembersGamemain.G_GameInfo.stage == 0)
					{
						GlobalMembersGm_story.game_story_init(2);
					}
					else
					{
						GlobalMembersGm_stgplay.game_stgplay_init();
					}
				}
				else if (G_TtlCtrl.cur_main == 2)
				{
					GlobalMembersGm_select.G_select_curx = -1;
					GlobalMembersGm_select.G_select_cury = -1;
					GlobalMembersGamemain.G_GameInfo.play = 0;
					GlobalMembersGamemain.G_GameInfo.mode = (int)GM_MODE.GM_MODE_TIME;
					GlobalMembersGm_select.game_select_init();
				}
				else
				{
					GlobalMembersGm_select.G_select_curx = -1;
					GlobalMembersGm_select.G_select_cury = -1;
					GlobalMembersGamemain.G_GameInfo.play = 1;
					GlobalMembersGamemain.G_GameInfo.mode = (int)GM_MODE.GM_MODE_TIME;
					GlobalMembersGm_select.game_select_init();
				}
			}
			break;
		}
		// Parts are refreshed only in states 3 to 20, after the sprite groups are ready and before
		// state 21 frees all slots.
		if (21 > G_TtlCtrl.cond && G_TtlCtrl.cond > 2)
		{
			_UpdateTtlParts();
		}
	}
}
