/*
 * Shows a charged-shot effect per player: a pool of 61 sprite chips per player plus effect objects
 * streaming in one of eight directions. tame_disp_init must run first to create the chips.
 * tame_disp_start arms a player's G_TameCtrl entry, and tame_disp_set, called every frame, waits
 * out a delay and then spawns and moves chips. tame_disp_stop halts spawning and lets live chips
 * expire, while tame_disp_cancel hides them at once. tame_disp_clear destroys the chip objects, so
 * init must run again afterwards.
 */
using System;

public static class GlobalMembersGm_cannon
{
	public static SPR_UV_RECT[] G_TameVtex = new SPR_UV_RECT[]{new SPR_UV_RECT(0.0f, 0.0f, 0.25f, 0.25f), new SPR_UV_RECT(0.0f, 0.5f, 0.25f, 0.75f), new SPR_UV_RECT(0.75f, 0.75f, 1.0f, 1.0f), new SPR_UV_RECT(0.0f, 0.5f, 0.25f, 0.75f), new SPR_UV_RECT(0.0f, 0.0f, 0.25f, 0.25f), new SPR_UV_RECT(0.0f, 0.5f, 0.25f, 0.75f), new SPR_UV_RECT(0.75f, 0.75f, 1.0f, 1.0f), new SPR_UV_RECT(0.0f, 0.5f, 0.25f, 0.75f)};
	/// <summary>
	/// Sprite pattern for each direction 0–7, the same index used by G_TameFlip and the speed
	/// tables.
	/// </summary>
	public static int[] tame_ptn = new int[]{0, 1, 2, 1, 0, 1, 2, 1};
	/// <summary>
	/// Only entries 3 and 7 have bit 0x00010000 set, and tame_disp_set passes that bit as the first
	/// SetSpriteFlip flag, so those two directions draw mirrored.
	/// </summary>
	public static uint[] G_TameFlip = new uint[]{294912, 294912, 294912, 360448, 294912, 294912, 294912, 360448};
	public static float[] G_TameScaleIni = new float[]{7.0f, 4.0f, 2.0f};
	/// <summary>
	/// Effect object velocity, indexed [random 0–2, direction]. Each row turns in 45-degree steps
	/// starting from (0, negative y), and the magnitude shrinks from row to row.
	/// </summary>
	public static _VECTOR_2D[,] G_TameSpeedVal1 = new _VECTOR_2D[,]{
		{new _VECTOR_2D(0, -20), new _VECTOR_2D(16, -16), new _VECTOR_2D(20, 0), new _VECTOR_2D(16, 16), new _VECTOR_2D(0, 20), new _VECTOR_2D(-16, 16), new _VECTOR_2D(-20, 0), new _VECTOR_2D(-16, -16)},
		{new _VECTOR_2D(0, -16), new _VECTOR_2D(12, -12), new _VECTOR_2D(16, 0), new _VECTOR_2D(12, 12), new _VECTOR_2D(0, 16), new _VECTOR_2D(-12, 12), new _VECTOR_2D(-16, 0), new _VECTOR_2D(-12, -12)},
		{new _VECTOR_2D(0, -12), new _VECTOR_2D(8, -8), new _VECTOR_2D(12, 0), new _VECTOR_2D(8, 8), new _VECTOR_2D(0, 12), new _VECTOR_2D(-8, 8), new _VECTOR_2D(-12, 0), new _VECTOR_2D(-8, -8)}};
	public static _VECTOR_2D[,] G_TameSpeedVal2 = new _VECTOR_2D[,]{
		{new _VECTOR_2D(0, -40), new _VECTOR_2D(32, -32), new _VECTOR_2D(40, 0), new _VECTOR_2D(32, 32), new _VECTOR_2D(0, 40), new _VECTOR_2D(-32, 32), new _VECTOR_2D(-40, 0), new _VECTOR_2D(-32, -32)},
		{new _VECTOR_2D(0, -32), new _VECTOR_2D(24, -24), new _VECTOR_2D(32, 0), new _VECTOR_2D(24, 24), new _VECTOR_2D(0, 32), new _VECTOR_2D(-24, 24), new _VECTOR_2D(-32, 0), new _VECTOR_2D(-24, -24)},
		{new _VECTOR_2D(0, -24), new _VECTOR_2D(16, -16), new _VECTOR_2D(24, 0), new _VECTOR_2D(16, 16), new _VECTOR_2D(0, 24), new _VECTOR_2D(-16, 16), new _VECTOR_2D(-24, 0), new _VECTOR_2D(-16, -16)}};
	public static TAME_CTRL[] G_TameCtrl = new TAME_CTRL[2];
	public static void tame_disp_init()
	{
		sprstorm.Setup();
		
		TAME_CHIP ch;
		int gm, cs;
		UnityEngine.GameObject prefab = (UnityEngine.GameObject)UnityEngine.Resources.Load("Prefab/spr_storm");
		// Covers entries 0 through game_get_play() inclusive, so that value must stay at most 1 to
		// fit the two-entry G_TameCtrl.
		for (gm = 0; gm <= GlobalMembersGamemain.game_get_play(); gm++)
		{
			G_TameCtrl[gm] = new TAME_CTRL();
			G_TameCtrl[gm].status = 0;
			for (cs = 0; cs < 61; cs++)
			{
				G_TameCtrl[gm].chip[cs] = new TAME_CHIP();
				ch = G_TameCtrl[gm].chip[cs];
				ch.goSprite = UnityEngine.Object.Instantiate(prefab);
				util.SpriteRenderSwitch(ch.goSprite, false);
				ch.ptn = ch.goSprite.GetComponent<sprstorm>();
				ch.sts = 0;
				ch.frame = 0;
			}
		}
	}
	
	/// <summary>
	/// Destroys every chip's GameObject and nulls the reference, so tame_disp_init must run again
	/// before the effect is restarted.
	/// </summary>
	public static void tame_disp_clear()
	{
		TAME_CHIP ch;
		int pbcp_loop = 0;
		while (pbcp_loop <= GlobalMembersGamemain.game_get_play())
		{
			int pbcp_cloop = 0;
			while (pbcp_cloop < 61)
			{ // 解放
				ch = G_TameCtrl[pbcp_loop].chip[pbcp_cloop];
				UnityEngine.Object.Destroy(ch.goSprite); ch.goSprite = null;
				ch.sprno = 0;
				ch.sts = 0;
				ch.frame = 0;

				pbcp_cloop++;
			}

			pbcp_loop++;
		}
	}
	
	public static void tame_disp_start(_VECTOR_2D pos, int dir, int play)
	{
		TAME_CHIP ch;
		
		// The 40-update delay holds off spawning. The spawn square is placed from the player's
		// dir_blzz, while dir only picks table entries.
		G_TameCtrl[play].status = 1;
		G_TameCtrl[play].frame = 0;
		G_TameCtrl[play].chip_ix = 0;
		G_TameCtrl[play].dir = (short)dir;
		G_TameCtrl[play].delay = 40;
		
		switch ((PAD_V08)GlobalMembersGm_sayo.G_Sayo[play].dir_blzz)
		{
			case PAD_V08.PAD_V08_UP:
				// Each case subtracts 64 to centre the 0–127 random spread, then steps 400 against
				// the direction. For example, UP with pos (500, 300) gives stpos (436, 636). Any
				// other dir_blzz value leaves stpos unchanged.
				G_TameCtrl[play].stpos.x = pos.x - 64;
				G_TameCtrl[play].stpos.y = pos.y - 64 + 400;
				break;
			case PAD_V08.PAD_V08_RU:
				G_TameCtrl[play].stpos.x = pos.x - 64 - 400;
				G_TameCtrl[play].stpos.y = pos.y - 64 + 400;
				break;
			case PAD_V08.PAD_V08_RT:
				G_TameCtrl[play].stpos.x = pos.x - 64 - 400;
				G_TameCtrl[play].stpos.y = pos.y - 64;
				break;
			case PAD_V08.PAD_V08_RD:
				G_TameCtrl[play].stpos.x = pos.x - 64 - 400;
				G_TameCtrl[play].stpos.y = pos.y - 64 - 400;
				break;
			case PAD_V08.PAD_V08_DW:
				G_TameCtrl[play].stpos.x = pos.x - 64;
				G_TameCtrl[play].stpos.y = pos.y - 64 - 400;
				break;
			case PAD_V08.PAD_V08_LD:
				G_TameCtrl[play].stpos.x = pos.x - 64 + 400;
				G_TameCtrl[play].stpos.y = pos.y - 64 - 400;
				break;
			case PAD_V08.PAD_V08_LT:
				G_TameCtrl[play].stpos.x = pos.x - 64 + 400;
				G_TameCtrl[play].stpos.y = pos.y - 64;
				break;
			case PAD_V08.PAD_V08_LU:
				G_TameCtrl[play].stpos.x = pos.x - 64 + 400;
				G_TameCtrl[play].stpos.y = pos.y - 64 + 400;
				break;
		}
		int pbcp_loop = 0;
		while (pbcp_loop < 61)
		{
			ch = G_TameCtrl[play].chip[pbcp_loop];
			util.SpriteRenderSwitch(ch.goSprite, false);
			ch.sts = 0;
			ch.frame = 0;

			pbcp_loop++;
		}
	}
	
	/// <summary>
	/// Stops spawning only: tame_disp_set keeps moving live chips and sets status to 0 once none
	/// remain.
	/// </summary>
	public static void tame_disp_stop(int play)
	{
		G_TameCtrl[play].status = 2;
	}
	
	/// <summary>
	/// Per-frame step for one player. It does nothing while idle or while the start delay counts
	/// down, spawns while status is 1, and advances live chips in status 1 or 2.
	/// </summary>
	public static void tame_disp_set(int play)
	{
		CHR_CTB cctb;
		TAME_CTRL tpt;
		TAME_CHIP sppt;
		int i;
		SPR_PARAM sprpara = new SPR_PARAM();
		_VECTOR_2D pos = new _VECTOR_2D();
		
		tpt = G_TameCtrl[play];
		if (tpt.status == 0)
		{
			return;
		}
		if (tpt.delay > 0)
		{
			tpt.delay--;
			return;
		}
		
		if (tpt.status == 1)
		{
			if (GlobalMembersGamemain.G_SyncCnt % 2 == 0)
			{
				for (i = 0; i < 1; i++)
				{
					sppt = tpt.chip[tpt.chip_ix];
					sppt.sts = 1;
					sppt.frame = 0;
					sppt.size = util.GetRandInt(0, 2);
					// Chip positions are kept in screen space: a random point in the 128-pixel
					// spawn square minus the stage scroll offset.
					sppt.pos_x = sprpara.pos.x = tpt.stpos.x + util.GetRandInt(0, 127);
					sppt.pos_y = sprpara.pos.y = tpt.stpos.y + util.GetRandInt(0, 127);
					sppt.pos_x -= GlobalMembersGm_stgplay.G_GmStg.screen.x;
					sppt.pos_y -= GlobalMembersGm_stgplay.G_GmStg.screen.y;
					sprpara.sts = G_TameFlip[tpt.dir];
					sprpara.pri = 0;
					
					util.SpriteRenderSwitch(sppt.goSprite, true);
					sppt.ptn.ChangeSprite(tame_ptn[ tpt.dir]);
					util.SetSpriteFlip(sppt.goSprite, (sprpara.sts & 0x00010000) != 0, false);
					sppt.prio = sprctb.Layer2Prio(5);
					util.PutGoSprite(sppt.goSprite, sppt.pos_x, sppt.pos_y, 0, 0, sppt.prio);
					// chip_ix runs through the pool as a ring, wrapping from 60 back to 0 and
					// reusing the oldest slot.
					tpt.chip_ix++;
					if (tpt.chip_ix >= 61)
						tpt.chip_ix = 0;
				}
			}
			if (GlobalMembersGamemain.G_SyncCnt % 5 == 0)
			{
				// rnd picks both the attribute (50–52) and the speed row, so attribute 50 gets the
				// fastest velocity.
				int rnd = util.GetRandInt(0, 2);
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)(50 + rnd);
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 7;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = tpt.stpos.x + util.GetRandInt(0, 127);
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = tpt.stpos.y + util.GetRandInt(0, 127);
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.hpnow = 1;
				GlobalMembersGm_efcobj.G_EfcCtbSetpara.hpmax = 1;
				// A nonzero ctbix asks SetEfcObj to return the slot it filled, and that slot is
				// then given the velocity.
				int ctbix = 1;
				GlobalMembersGm_efcobj.SetEfcObj(ref ctbix);
				cctb = GlobalMembersGm_efcobj.GetEfcCtbPT(ctbix);
				float x = G_TameSpeedVal1[rnd, tpt.dir].x;
				float y = G_TameSpeedVal1[rnd, tpt.dir].y;
				cctb.anmctb[0].cash_x = x;
				cctb.anmctb[0].cash_y = y;
				cctb.anmctb[1].cash_x = x;
				cctb.anmctb[1].cash_y = y;
				cctb.anmctb[2].cash_x = x;
				cctb.anmctb[2].cash_y = y;
			}
		}
		
		int tame_flag = 0;
		
		for (i = 0; i < 61; i++)
		{
			sppt = tpt.chip[i];
			if (sppt.sts == 0)
				continue;
			
			tame_flag = 1;
			sppt.frame++;
			// A chip expires after 60 updates, counting the update in which it was spawned, or on
			// its first update if its size is 0.
			if (sppt.frame >= 60 || sppt.size == 0)
			{
				util.SpriteRenderSwitch(sppt.goSprite, false);
				sppt.sts = 0;
			}
			else
			{
				pos.x = G_TameScaleIni[sppt.size];
				pos.y = pos.x;
				util.GoSpriteScale(sppt.goSprite, pos.x, pos.y);
				sppt.pos_x += G_TameSpeedVal2[1, tpt.dir].x;
				sppt.pos_y += G_TameSpeedVal2[1, tpt.dir].y;
				util.PutGoSprite(sppt.goSprite, sppt.pos_x, sppt.pos_y, 0, 0, sppt.prio);
			}
		}
		// Status 2 becomes idle only when this pass found no live chip.
		if (tame_flag == 0 && tpt.status == 2)
			tpt.status = 0;
	}
	
	/// <summary>
	/// Returns 1 while any player's effect is running or still draining after a stop, and 0
	/// otherwise.
	/// </summary>
	public static int ChkCanonFire()
	{
		int chk = 0;
		int i;

		for (i = 0; i <= GlobalMembersGamemain.game_get_play(); i++)
		{
			if (G_TameCtrl[i].status != 0)
				chk |= 1;
		}
		
		return chk;
	}
	/*・タメショットのキャンセルを行う */
	public static void tame_disp_cancel( int play )
	{
		// Unlike tame_disp_stop, this resets the control block and hides every chip immediately,
		// leaving nothing to drain.
		int	cnt=0;
		
		G_TameCtrl[play].status = 0;
		G_TameCtrl[play].frame = 0;
		G_TameCtrl[play].chip_ix = 0;
		G_TameCtrl[play].dir = 0;
		G_TameCtrl[play].delay = 0;
		
		for( cnt=0; cnt<61; cnt++ )
		{
			TAME_CHIP ch = G_TameCtrl[play].chip[cnt];
			util.SpriteRenderSwitch(ch.goSprite, false);
			ch.sts = 0;
			ch.frame = 0;
		}
	}
}
