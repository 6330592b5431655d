/// <summary>
/// Executes individual animation-script commands against whichever character the caller has loaded
/// into the shared globals G_sctb (sprite), G_cctb (character), G_actb (script cursor and
/// counters), G_sprix and G_anmix, so those must be set before any handler runs. Transform commands
/// change position, offset, rotation or scale, then call spr_resetpos_anm and raise ATR_ST_POS_CHG
/// so the new values reach the sprite. The conditional handlers test game or character state and
/// either swap the character's attribute through ChgChrAtr and return RET_LOOP_REPAIR, or jump by
/// writing G_actb.idx and return RET_LOOP_CONTINUE. Movement commands can cache a step in
/// cash_x/cash_y that later cash commands replay, and MoveSetPos applies the same turn-and-step
/// logic to explicitly passed data.
/// </summary>
public static class GlobalMembersChrctrl_sub
{
	/// <summary>
	/// Returned by the conditional handlers when no attribute change took place, including when
	/// they only moved G_actb.idx.
	/// </summary>
	private const int RET_LOOP_CONTINUE = 0;
	/// <summary>
	/// Returned whenever ChgChrAtr has been called, by chr_anmcmd_atrchg, chr_anmcmd_if_wall,
	/// chr_anmcmd_if_dir and the jmp_flag == 0 branch of the other if_ handlers.
	/// </summary>
	private const int RET_LOOP_REPAIR = 2;
	/// <summary>
	/// Number of vertex colours in G_sctb.col that the colour commands walk; colset, coladd and
	/// vtexcol_reset all loop to this bound.
	/// </summary>
	private const int SPR_VTX_MAX = 4;
	/// <summary>
	/// Bit in G_sctb.sts raised by chr_anmcmd_chgtex after it swaps the sprite number; this class
	/// only sets it.
	/// </summary>
	private const uint SPR_STS_CHGTEX = 0x00040000;
	/// <summary>
	/// Bit in G_cctb.status cleared by chr_anmcmd_shadow_off and set by chr_anmcmd_shadow_chg.
	/// </summary>
	private const int ATR_ST_SHADOW = 0x0002;
	/// <summary>
	/// Bit in G_cctb.status OR-ed in after every position, offset, rotation or scale change; the
	/// flip and colour commands do not set it.
	/// </summary>
	private const int ATR_ST_POS_CHG = 0x0008;
	/// <summary>
	/// Bit positions in G_cctb.hitchk read and then cleared by chr_anmcmd_if_wall, one for each
	/// side.
	/// </summary>
	private const int FH_HIT_SIDE_R = 4;
	private const int FH_HIT_SIDE_L = 5;
	/// <summary>
	/// Inclusive G_cctb.grpno range, 97 to 112, for which chr_anmcmd_sprdel leaves animations
	/// running instead of calling ChrAnmAllOFF.
	/// </summary>
	private const int sayo1_n_grp = 97;
	private const int sayo2_ultimateD_grp = 112;

	/// <summary>
	/// Command with no effect; it lets a script slot hold a command that does nothing.
	/// </summary>
	public static void chr_anmcmd_non()
	{
	}
	/// <summary>
	/// Keeps the renderer and bit 0x00008000 of G_sctb.sts in step, so later toggles start from the
	/// true visible state.
	/// </summary>
	public static void chr_anmcmd_disp_on()
	{
		util.SpriteRenderSwitch(GlobalMembersChrctrl.G_sctb.goSprite, true);
		GlobalMembersChrctrl.G_sctb.sts |= 0x00008000;
	}
	public static void chr_anmcmd_disp_off()
	{
		util.SpriteRenderSwitch(GlobalMembersChrctrl.G_sctb.goSprite, false);
		GlobalMembersChrctrl.G_sctb.sts &= ~((uint)0x00008000);
	}
	/// <summary>
	/// Flips the bit first and then reads it back, so the render switch always follows the new
	/// value; if visible, the bit goes to 0 and rendering is switched off.
	/// </summary>
	public static void chr_anmcmd_disp_onoff()
	{
		GlobalMembersChrctrl.G_sctb.sts ^= 0x00008000;
		util.SpriteRenderSwitch(GlobalMembersChrctrl.G_sctb.goSprite, (GlobalMembersChrctrl.G_sctb.sts & 0x00008000) != 0 ? true : false);
	}
	/// <summary>
	/// Finishes the current animation for this sprite: it marks bit G_sprix in end_f[G_anmix], so
	/// G_sprix 3 sets 0x0008, then clears the script cursor and both loop counters.
	/// </summary>
	public static void chr_anmcmd_end()
	{
		RDebug.Log("chr_anmcmd_end:");
		GlobalMembersChrctrl.G_cctb.end_f[GlobalMembersChrctrl.G_anmix] |= (ushort)(1 << GlobalMembersChrctrl.G_sprix);
		RDebug.Log("chr_anmcmd_end:" + GlobalMembersChrctrl.G_anmix.ToString() + " " + GlobalMembersChrctrl.G_cctb.end_f[GlobalMembersChrctrl.G_anmix].ToString());
		// anmno -1 together with idx 0 and pic 0 leaves no animation selected, and both loop
		// counters are cleared so a later animation does not inherit them.
		GlobalMembersChrctrl.G_actb.anmno = -1;
		GlobalMembersChrctrl.G_actb.idx = 0;
		GlobalMembersChrctrl.G_actb.pic = 0;
		GlobalMembersChrctrl.G_actb.loop_cnt = 0;
		GlobalMembersChrctrl.G_actb.loop_cnt1 = 0;
	}
	public static void chr_anmcmd_sprdel(ANMC_SPR_DEL set_data)
	{
		// パラメータ受け渡し
		RDebug.Log("chr_anmcmd_sprdel:" + set_data.AtrIdx.ToString());
		// Characters whose grpno is between 97 and 112 inclusive keep their other animations
		// running when this command fires; all other groups have them switched off first.
		if (GlobalMembersChrctrl.G_cctb.grpno >= sayo1_n_grp && GlobalMembersChrctrl.G_cctb.grpno <= sayo2_ultimateD_grp)
		{
			RDebug.Log("chr_anmcmd_sprdel:skip ChrAnmAllOFF" + set_data.AtrIdx.ToString());
		}
		else
		{
			GlobalMembersChrctrl.ChrAnmAllOFF(ref GlobalMembersChrctrl.G_cctb);
		}
		// The dead pattern id is stored before status bit 0x0040 is set, so whatever reacts to
		// that bit finds dead_atr already filled.
		GlobalMembersChrctrl.G_cctb.dead_atr = (short)(set_data.AtrIdx); // 死亡パターンＩＤ
		GlobalMembersChrctrl.G_cctb.status |= 0x0040; // 死亡移行ＯＮ
	}
	// キャラクタテクスチャ差し替え
	public static void chr_anmcmd_chgtex(ANMC_CHAR_TEX set_data)
	{
		// Marks the texture change, takes the new half size from the command and replaces the
		// sprite number of only the current sprite slot with dmy[0].
		GlobalMembersChrctrl.G_sctb.sts |= SPR_STS_CHGTEX;
		GlobalMembersChrctrl.G_sctb.half_size.x = set_data.half_x;
		GlobalMembersChrctrl.G_sctb.half_size.y = set_data.half_y;
		GlobalMembersChrctrl.G_cctb.sprno[GlobalMembersChrctrl.G_sprix] = set_data.dmy[0];
	}
	// カラー設定
	public static void chr_anmcmd_colset(ANMC_COL_SET set_data)
	{
		RDebug.Log("chr_anmcmd_colset:" + set_data.col[0].ToString() + ", " + set_data.col[1].ToString() + ", " + set_data.col[2].ToString() + ", " + set_data.col[3].ToString());
		// Writes one colour to all four vertices; each channel is cast to byte, so only its low 8
		// bits survive.
		for (int i = 0; i < SPR_VTX_MAX; i++)
		{
			GlobalMembersChrctrl.G_sctb.col[i].r = (byte)(set_data.col[0]);
			GlobalMembersChrctrl.G_sctb.col[i].g = (byte)(set_data.col[1]);
			GlobalMembersChrctrl.G_sctb.col[i].b = (byte)(set_data.col[2]);
			GlobalMembersChrctrl.G_sctb.col[i].a = (byte)(set_data.col[3]);
		}
	}

	// カラー加算
	public static void chr_anmcmd_coladd(ANMC_COL_ADD set_data)
	{
		RDebug.Log("chr_anmcmd_coladd:" + set_data.col[0].ToString() + ", " + set_data.col[1].ToString() + ", " + set_data.col[2].ToString() + ", " + set_data.col[3].ToString());
		// Adds a signed delta to each channel of every vertex, saturating at 0 and 255; the test
		// adds in int before anything is stored, e.g. r 200 + 100 = 300 becomes 255 and r 50 - 80
		// = -30 becomes 0.
		for (int i = 0; i < SPR_VTX_MAX; i++)
		{
			if (((GlobalMembersChrctrl.G_sctb.col[i].r) + (set_data.col[0])) < 0)
			{
				GlobalMembersChrctrl.G_sctb.col[i].r = 0;
			}
			else
			{
				if (((GlobalMembersChrctrl.G_sctb.col[i].r) + (set_data.col[0])) > 255)
				{
					GlobalMembersChrctrl.G_sctb.col[i].r = 255;
				}
				else
				{
					// In range, a negative delta still works through byte wraparound: 50 +
					// (byte)(-20) is 50 + 236 = 286, stored as 30.
					GlobalMembersChrctrl.G_sctb.col[i].r += (byte)(set_data.col[0]);
				}
			}
			if (((GlobalMembersChrctrl.G_sctb.col[i].g) + (set_data.col[1])) < 0)
			{
				GlobalMembersChrctrl.G_sctb.col[i].g = 0;
			}
			else
			{
				if (((GlobalMembersChrctrl.G_sctb.col[i].g) + (set_data.col[1])) > 255)
				{
					GlobalMembersChrctrl.G_sctb.col[i].g = 255;
				}
				else
				{
					GlobalMembersChrctrl.G_sctb.col[i].g += (byte)(set_data.col[1]);
				}
			}
			if (((GlobalMembersChrctrl.G_sctb.col[i].b) + (set_data.col[2])) < 0)
			{
				GlobalMembersChrctrl.G_sctb.col[i].b = 0;
			}
			else
			{
				if (((GlobalMembersChrctrl.G_sctb.col[i].b) + (set_data.col[2])) > 255)
				{
					GlobalMembersChrctrl.G_sctb.col[i].b = 255;
				}
				else
				{
					GlobalMembersChrctrl.G_sctb.col[i].b += (byte)(set_data.col[2]);
				}
			}
			if (((GlobalMembersChrctrl.G_sctb.col[i].a) + (set_data.col[3])) < 0)
			{
				GlobalMembersChrctrl.G_sctb.col[i].a = 0;
			}
			else
			{
				if (((GlobalMembersChrctrl.G_sctb.col[i].a) + (set_data.col[3])) > 255)
				{
					GlobalMembersChrctrl.G_sctb.col[i].a = 255;
				}
				else
				{
					GlobalMembersChrctrl.G_sctb.col[i].a += (byte)(set_data.col[3]);
				}
			}
		}
	}
	// Ｘ加算
	public static void chr_anmcmd_xadd(ANMC_ADDX set_data)
	{
		RDebug.Log("chr_anmcmd_xadd:" + ((int)set_data.x).ToString());
		// The step is also cached in cash_x with cash_y zeroed, so a later chr_anmcmd_cashx or
		// chr_anmcmd_cashxy repeats exactly this move.
		GlobalMembersChrctrl.G_sctb.disp_pos.x += set_data.x;
		GlobalMembersChrctrl.G_actb.cash_x = set_data.x;
		GlobalMembersChrctrl.G_actb.cash_y = 0.0f;
		// disp_pos alone does not move the sprite; spr_resetpos_anm recomputes the sprite
		// placement from it, and ATR_ST_POS_CHG then flags the change for the character.
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｙ加算
	public static void chr_anmcmd_yadd(ANMC_ADDY set_data)
	{
		RDebug.Log("chr_anmcmd_yadd:" + ((int)set_data.y).ToString());
		GlobalMembersChrctrl.G_sctb.disp_pos.y += set_data.y;
		// Mirrors chr_anmcmd_xadd: the cache holds only the Y step, so a later cashxy does not
		// also repeat an old X step.
		GlobalMembersChrctrl.G_actb.cash_x = 0.0f;
		GlobalMembersChrctrl.G_actb.cash_y = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// ＸＹ加算
	public static void chr_anmcmd_xyadd(ANMC_ADDXY set_data)
	{
		RDebug.Log("chr_anmcmd_xyadd:" + ((int)set_data.x).ToString() + "," + ((int)set_data.y).ToString());
		GlobalMembersChrctrl.G_sctb.disp_pos.x += set_data.x;
		GlobalMembersChrctrl.G_sctb.disp_pos.y += set_data.y;
		// Both cached components are replaced, so a cashxy afterwards repeats this diagonal step.
		GlobalMembersChrctrl.G_actb.cash_x = set_data.x;
		GlobalMembersChrctrl.G_actb.cash_y = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｘセット
	public static void chr_anmcmd_xset(ANMC_SETX set_data)
	{
		RDebug.Log("chr_anmcmd_xset:" + ((int)set_data.x).ToString());
		// Absolute set; unlike the add commands it leaves cash_x and cash_y untouched.
		GlobalMembersChrctrl.G_sctb.disp_pos.x = set_data.x;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｙセット
	public static void chr_anmcmd_yset(ANMC_SETY set_data)
	{
		RDebug.Log("chr_anmcmd_yset:" + ((int)set_data.y).ToString());
		GlobalMembersChrctrl.G_sctb.disp_pos.y = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// ＸＹセット
	public static void chr_anmcmd_xyset(ANMC_SETXY set_data)
	{
		RDebug.Log("chr_anmcmd_xyset:" + ((int)set_data.x).ToString() + "," + ((int)set_data.y).ToString());
		GlobalMembersChrctrl.G_sctb.disp_pos.x = set_data.x;
		GlobalMembersChrctrl.G_sctb.disp_pos.y = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// １Ｐ追跡
	public static void chr_anmcmd_1p_horming(ANMC_1PXY set_data, int play)
	{
		// Turns the character toward a player and, for speeds 0 to 15, steps it forward;
		// directions are 64 steps, kept in range by masking with 0x3f.
		RDebug.Log("chr_anmcmd_1p_horming:play=" + play);
		int dir, dif, len, i, row;
		CHR_HIT_POINT p1, p2;
		p1 = new CHR_HIT_POINT(0, 0);
		  p2 = new CHR_HIT_POINT(0, 0);

		// The chaser's reference point is the centre of its hit rectangle 0 in slot 0 plus
		// hit_pos, truncated to int for SideCheck64.
		p2.x = (int)(GlobalMembersChrctrl.G_sctb.hit_pos.x + (GlobalMembersChrctrl.G_cctb.hitarea[0, 0].x + GlobalMembersChrctrl.G_cctb.hitarea[0, 0].w / 2));
		p2.y = (int)(GlobalMembersChrctrl.G_sctb.hit_pos.y + (GlobalMembersChrctrl.G_cctb.hitarea[0, 0].y + GlobalMembersChrctrl.G_cctb.hitarea[0, 0].h / 2));
		// play 2 means "any player"; GetEffectivePlayer picks one from the chaser's own centre
		// point, and that index is then used to read G_Sayo.
		if (play == 2)
		{
			play = GlobalMembersGm_sayo.GetEffectivePlayer(p2.x, p2.y);
		}
		// The target point is built the same way as the chaser's, from the chosen player's
		// sctb[0].hit_pos and hitarea[0, 0].
		p1.x = (int)(GlobalMembersGm_sayo.G_Sayo[play].sayoctb.sctb[0].hit_pos.x + (GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].x + GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].w / 2));
		p1.y = (int)(GlobalMembersGm_sayo.G_Sayo[play].sayoctb.sctb[0].hit_pos.y + (GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].y + GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].h / 2));
		dir = GlobalMembersChrctrl.G_cctb.dir;
		len = 16;
		dif = 0;
		// A binary search over the 64-step circle: each round SideCheck64 tells which side the
		// target lies on, and the heading moves 16, 8, 4, 2, then 1 step that way, e.g. +16 then
		// -8 then +4 leaves dif +12; dif tracks the net turn, at most 31 either way.
		for (row = 0;row < 5;row++)
		{
			i = GlobalMembersKikimath.SideCheck64(p1, p2, dir);
			// A zero result means the target lies on the current heading line; turning 16 and
			// checking again decides between ahead (turn undone, dif unchanged) and behind (total
			// turn 32, dif +32), and the search stops.
			if (i == 0)
			{
				dir += 16;
				dir &= 0x3f;
				i = GlobalMembersKikimath.SideCheck64(p1, p2, dir);
				if (i < 0)
				{
					// This subtraction is not masked and can go negative; the correction after the
					// clamp below brings it back into 0..63.
					dir -= 16;
				}
				else
				{
					dir += 16;
					dif += 32;
				}
				break;
			}
			else
			{
				if (i > 0)
				{
					dir += len;
					dif += len;
				}
				else
				{
					dir -= len;
					dif -= len;
				}
				dir &= 0x3f;
				len >>= 1;
			}
		}
		// Non-zero RangeFlag: when the wanted turn is beyond MaxDir the heading moves exactly
		// MaxDir, otherwise it stays at the current dir. Zero RangeFlag: beyond MaxDir it is
		// clamped the same way, otherwise the search result is kept. With dir 10 and MaxDir 4, dif
		// 20 gives 14 in both modes, while dif 3 gives 10 with the flag set and 13 with it clear.
		if (set_data.RangeFlag != 0)
		{
			//振り向き入
			if (dif < 0)
			{
				if (dif < set_data.MaxDir * -1)
				{
					dir = GlobalMembersChrctrl.G_cctb.dir - set_data.MaxDir;
					dir &= 0x3f;
				}
				else
				{
					dir = GlobalMembersChrctrl.G_cctb.dir;
				}
			}
			else
			{
				if (dif > 0)
				{
					if (dif > set_data.MaxDir)
					{
						dir = GlobalMembersChrctrl.G_cctb.dir + set_data.MaxDir;
						dir &= 0x3f;
					}
					else
					{
						dir = GlobalMembersChrctrl.G_cctb.dir;
					}
				}
			}
		}
		else
		{
			//振り向き禁止
			if (dif < 0)
			{
				if (dif < set_data.MaxDir * -1)
				{
					dir = GlobalMembersChrctrl.G_cctb.dir - set_data.MaxDir;
					dir &= 0x3f;
				}
			}
			else
			{
				if (dif > 0)
				{
					if (dif > set_data.MaxDir)
					{
						dir = GlobalMembersChrctrl.G_cctb.dir + set_data.MaxDir;
						dir &= 0x3f;
					}
				}
			}
		}
		// Adding 64 and masking maps a negative heading such as -6 to 58; only the unmasked
		// turn-back in the zero case can leave it negative.
		if (dir < 0)
		{
			//マイナスを＋方向に補正
			dir += 64;
		}
		dir &= 0x3f;
		// A negative MovSpd only turns; 0 to 15 turn and move; above 15 nothing changes, not even
		// the heading.
		if (set_data.MovSpd < 0)
		{
			//移動しない
			GlobalMembersChrctrl.G_cctb.dir = (short)(dir);
		}
		else
		{
			if (15 >= set_data.MovSpd && set_data.MovSpd >= 0)
			{
				// The step comes from the speed/direction table and is cached in cash_x/cash_y, so
				// later cash commands can replay it without another search.
				GlobalMembersChrctrl.G_actb.cash_x = GlobalMembersKikimath.G_ChrCircleOfs[set_data.MovSpd, dir, 0];
				GlobalMembersChrctrl.G_actb.cash_y = GlobalMembersKikimath.G_ChrCircleOfs[set_data.MovSpd, dir, 1];
				GlobalMembersChrctrl.G_sctb.disp_pos.x += GlobalMembersChrctrl.G_actb.cash_x;
				GlobalMembersChrctrl.G_sctb.disp_pos.y += GlobalMembersChrctrl.G_actb.cash_y;
				GlobalMembersChrctrl.G_cctb.dir = (short)(dir);
				GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
				GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
			}
		}
	}
	// ２Ｐ追跡
	public static void chr_anmcmd_2p_horming(ANMC_1PXY set_data)
	{
		// Same chase with the player index fixed at 1.
		chr_anmcmd_1p_horming(set_data, 1);
	}
	// プレイヤ追跡
	public static void chr_anmcmd_player_horming(ANMC_1PXY set_data)
	{
		// Passes 2, which makes the chase pick its target through GetEffectivePlayer from the
		// chaser's own position.
		chr_anmcmd_1p_horming(set_data, 2);
	}
	// cash_x使用移動
	public static void chr_anmcmd_cashx()
	{
		// Replays the X step cached by the last xadd, xyadd, chase or boss_move command; cash_y is
		// ignored here.
		RDebug.Log("chr_anmcmd_cashx:cash_x=" + GlobalMembersChrctrl.G_actb.cash_x);
		GlobalMembersChrctrl.G_sctb.disp_pos.x += GlobalMembersChrctrl.G_actb.cash_x;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// cash_y使用移動
	public static void chr_anmcmd_cashy()
	{
		RDebug.Log("chr_anmcmd_cashy:cash_y=" + GlobalMembersChrctrl.G_actb.cash_y);
		// Replays only the cached Y step.
		GlobalMembersChrctrl.G_sctb.disp_pos.y += GlobalMembersChrctrl.G_actb.cash_y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// cash_xy使用移動
	public static void chr_anmcmd_cashxy()
	{
		RDebug.Log("chr_anmcmd_cashxy:cash_x=" + GlobalMembersChrctrl.G_actb.cash_x + " cash_y=" + GlobalMembersChrctrl.G_actb.cash_y);
		// Replays both cached components; after chr_anmcmd_boss_move, repeating this pic times
		// covers the whole planned offset.
		GlobalMembersChrctrl.G_sctb.disp_pos.x += GlobalMembersChrctrl.G_actb.cash_x;
		GlobalMembersChrctrl.G_sctb.disp_pos.y += GlobalMembersChrctrl.G_actb.cash_y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// damage_xy使用移動
	public static void chr_anmcmd_damagexy()
	{
		//キャラ被弾アニメの移動
		GlobalMembersChrctrl.G_sctb.disp_pos.x += GlobalMembersChrctrl.G_cctb.damage_x;
		// The damage offset comes from the character's damage_x/damage_y, not from the cache, and
		// is applied on both axes before the usual placement recompute.
		GlobalMembersChrctrl.G_sctb.disp_pos.y += GlobalMembersChrctrl.G_cctb.damage_y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｘ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_addx(ANMC_TURN_ADDX set_data)
	{
		RDebug.Log("chr_anmcmd_rot_addx:" + set_data.x.ToString());
		// rot is compared with 180 * util.DegToRadMagick, so the limits are ±180 degrees in
		// whatever unit rot uses; one wrap pulls an overshoot back, e.g. 170° + 20° = 190° becomes
		// -180° + 10° = -170°.
		GlobalMembersChrctrl.G_sctb.rot.x += set_data.x;
		// 回転調整
		if (set_data.x > 0.0f)
		{
			if (GlobalMembersChrctrl.G_sctb.rot.x > (180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.x = (-180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.x - (180.0f * util.DegToRadMagick));
			}
		}
		else
		{
			if (GlobalMembersChrctrl.G_sctb.rot.x < (-180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.x = (180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.x + (180.0f * util.DegToRadMagick));
			}
		}
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｙ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_addy(ANMC_TURN_ADDY set_data)
	{
		RDebug.Log("chr_anmcmd_rot_addy:" + set_data.y.ToString());
		// Same single wrap as the X version, applied to rot.y.
		GlobalMembersChrctrl.G_sctb.rot.y += set_data.y;
		// 回転調整
		if (set_data.y > 0.0f)
		{
			if (GlobalMembersChrctrl.G_sctb.rot.y > (180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.y = (-180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.y - (180.0f * util.DegToRadMagick));
			}
		}
		else
		{
			if (GlobalMembersChrctrl.G_sctb.rot.y < (-180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.y = (180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.y + (180.0f * util.DegToRadMagick));
			}
		}
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｚ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_addz(ANMC_TURN_ADDZ set_data)
	{
		// Same single wrap applied to rot.z; the log runs after the wrap so it shows the stored
		// angle.
		GlobalMembersChrctrl.G_sctb.rot.z += set_data.z;
		// 回転調整
		if (set_data.z > 0.0f)
		{
			if (GlobalMembersChrctrl.G_sctb.rot.z > (180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.z = (-180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.z - (180.0f * util.DegToRadMagick));
			}
		}
		else
		{
			if (GlobalMembersChrctrl.G_sctb.rot.z < (-180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.z = (180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.z + (180.0f * util.DegToRadMagick));
			}
		}
		RDebug.Log("chr_anmcmd_rot_addz:" + set_data.z.ToString() + " rot.z=" + GlobalMembersChrctrl.G_sctb.rot.z.ToString());
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// ＸＹＺ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_addxyz(ANMC_TURN_ADDXYZ set_data)
	{
		RDebug.Log("chr_anmcmd_rot_addxyz:" + set_data.x.ToString() + ", " + set_data.y.ToString() + ", " + set_data.z.ToString());
		// All three axes are added first, and each is then wrapped on its own against the sign of
		// its own delta.
		GlobalMembersChrctrl.G_sctb.rot.x += set_data.x;
		GlobalMembersChrctrl.G_sctb.rot.y += set_data.y;
		GlobalMembersChrctrl.G_sctb.rot.z += set_data.z;
		// 回転調整
		if (set_data.x > 0.0f)
		{
			if (GlobalMembersChrctrl.G_sctb.rot.x > (180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.x = (-180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.x - (180.0f * util.DegToRadMagick));
			}
		}
		else
		{
			if (GlobalMembersChrctrl.G_sctb.rot.x < (-180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.x = (180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.x + (180.0f * util.DegToRadMagick));
			}
		}
		if (set_data.y > 0.0f)
		{
			if (GlobalMembersChrctrl.G_sctb.rot.y > (180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.y = (-180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.y - (180.0f * util.DegToRadMagick));
			}
		}
		else
		{
			if (GlobalMembersChrctrl.G_sctb.rot.y < (-180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.y = (180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.y + (180.0f * util.DegToRadMagick));
			}
		}
		if (set_data.z > 0.0f)
		{
			if (GlobalMembersChrctrl.G_sctb.rot.z > (180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.z = (-180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.z - (180.0f * util.DegToRadMagick));
			}
		}
		else
		{
			if (GlobalMembersChrctrl.G_sctb.rot.z < (-180.0f * util.DegToRadMagick))
			{
				GlobalMembersChrctrl.G_sctb.rot.z = (180.0f * util.DegToRadMagick) + (GlobalMembersChrctrl.G_sctb.rot.z + (180.0f * util.DegToRadMagick));
			}
		}
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｘ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_setx(ANMC_TURN_SETX set_data)
	{
		RDebug.Log("chr_anmcmd_rot_setx:" + set_data.x.ToString());
		// Absolute sets are stored as given, with no wrap into ±180 degrees.
		GlobalMembersChrctrl.G_sctb.rot.x = set_data.x;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｙ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_sety(ANMC_TURN_SETY set_data)
	{
		RDebug.Log("chr_anmcmd_rot_sety:" + set_data.y.ToString());
		GlobalMembersChrctrl.G_sctb.rot.y = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｚ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_setz(ANMC_TURN_SETZ set_data)
	{
		GlobalMembersChrctrl.G_sctb.rot.z = set_data.z;
		RDebug.Log("chr_anmcmd_rot_setz:" + set_data.z.ToString() + " rot.z=" + GlobalMembersChrctrl.G_sctb.rot.z.ToString());
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// ＸＹＺ軸回転（角度未設定は度数）
	public static void chr_anmcmd_rot_setxyz(ANMC_TURN_SETXYZ set_data)
	{
		RDebug.Log("chr_anmcmd_rot_setxyz:" + set_data.x.ToString() + ", " + set_data.y.ToString() + ", " + set_data.z.ToString());
		// Sets all three axes at once, again with no wrap.
		GlobalMembersChrctrl.G_sctb.rot.x = set_data.x;
		GlobalMembersChrctrl.G_sctb.rot.y = set_data.y;
		GlobalMembersChrctrl.G_sctb.rot.z = set_data.z;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｘ拡大縮小
	public static void chr_anmcmd_zoom_addx(ANMC_ZOOM_ADDX set_data)
	{
		RDebug.Log("chr_anmcmd_zoom_addx:" + set_data.x.ToString());
		// scale[0] is X and scale[1] is Y; additions are not clamped, so repeated negative deltas
		// can take a scale to zero or below.
		GlobalMembersChrctrl.G_sctb.scale[0] += set_data.x;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｙ拡大縮小
	public static void chr_anmcmd_zoom_addy(ANMC_ZOOM_ADDY set_data)
	{
		RDebug.Log("chr_anmcmd_zoom_addy:" + set_data.y.ToString());
		GlobalMembersChrctrl.G_sctb.scale[1] += set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// ＸＹ拡大縮小
	public static void chr_anmcmd_zoom_addxy(ANMC_ZOOM_ADDXY set_data)
	{
		RDebug.Log("chr_anmcmd_zoom_addxy:" + set_data.x.ToString() + ", " + set_data.y.ToString());
		GlobalMembersChrctrl.G_sctb.scale[0] += set_data.x;
		GlobalMembersChrctrl.G_sctb.scale[1] += set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｘ拡大縮小
	public static void chr_anmcmd_zoom_setx(ANMC_ZOOM_SETX set_data)
	{
		RDebug.Log("chr_anmcmd_zoom_setx:" + set_data.x.ToString());
		// Replaces the X scale outright; the Y scale is left as it was.
		GlobalMembersChrctrl.G_sctb.scale[0] = set_data.x;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// Ｙ拡大縮小
	public static void chr_anmcmd_zoom_sety(ANMC_ZOOM_SETY set_data)
	{
		RDebug.Log("chr_anmcmd_zoom_sety:" + set_data.y.ToString());
		GlobalMembersChrctrl.G_sctb.scale[1] = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// ＸＹ拡大縮小
	public static void chr_anmcmd_zoom_setxy(ANMC_ZOOM_SETXY set_data)
	{
		RDebug.Log("chr_anmcmd_zoom_setxy:" + set_data.x.ToString() + ", " + set_data.y.ToString());
		GlobalMembersChrctrl.G_sctb.scale[0] = set_data.x;
		GlobalMembersChrctrl.G_sctb.scale[1] = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// 座標/回転/拡大率をスプライトに反映
	public static void chr_anmcmd_mtx_reset()
	{
		// Returns the sprite to its base pose: both flip bits cleared, scale 1 on both axes,
		// rotation 0 on all axes; position and disp_ofs are kept.
		GlobalMembersChrctrl.G_sctb.sts &= ~((uint)(0x00010000 | 0x00020000));
		GlobalMembersChrctrl.G_sctb.scale[0] = 1.0f;
		GlobalMembersChrctrl.G_sctb.scale[1] = 1.0f;
		GlobalMembersChrctrl.G_sctb.rot.x = 0.0f;
		GlobalMembersChrctrl.G_sctb.rot.y = 0.0f;
		GlobalMembersChrctrl.G_sctb.rot.z = 0.0f;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// 頂点カラーを128（通常色）に戻す
	public static void chr_anmcmd_vtexcol_reset()
	{
		// Resets all four vertices to 128 in every channel, alpha included.
		for (int i = 0; i < SPR_VTX_MAX; i++)
		{
			GlobalMembersChrctrl.G_sctb.col[i].r = 128;
			GlobalMembersChrctrl.G_sctb.col[i].g = 128;
			GlobalMembersChrctrl.G_sctb.col[i].b = 128;
			GlobalMembersChrctrl.G_sctb.col[i].a = 128;
		}
	}
	// Ｘ左右反転
	public static void chr_anmcmd_flipx()
	{
		RDebug.Log("chr_anmcmd_flipx:");
		// Bit 0x00010000 is the X flip flag and 0x00020000 the Y flag; these commands only change
		// sts and, unlike the transform commands, neither call spr_resetpos_anm nor set
		// ATR_ST_POS_CHG.
		GlobalMembersChrctrl.G_sctb.sts ^= 0x00010000;
	}
	// Ｘ左右反転ＯＮ
	public static void chr_anmcmd_flipx_on()
	{
		RDebug.Log("chr_anmcmd_flipx_on:");
		GlobalMembersChrctrl.G_sctb.sts |= 0x00010000;
	}
	// Ｘ左右反転ＯＦＦ
	public static void chr_anmcmd_flipx_off()
	{
		RDebug.Log("chr_anmcmd_flipx_off:");
		GlobalMembersChrctrl.G_sctb.sts &= ~((uint)0x00010000);
	}
	// Ｙ左右反転
	public static void chr_anmcmd_flipy()
	{
		RDebug.Log("chr_anmcmd_flipy:");
		// Toggles the Y flip bit; a second call restores it.
		GlobalMembersChrctrl.G_sctb.sts ^= 0x00020000;
	}
	// Ｙ左右反転ＯＮ
	public static void chr_anmcmd_flipy_on()
	{
		RDebug.Log("chr_anmcmd_flipy_on:");
		GlobalMembersChrctrl.G_sctb.sts |= 0x00020000;
	}
	// Ｙ左右反転ＯＦＦ
	public static void chr_anmcmd_flipy_off()
	{
		RDebug.Log("chr_anmcmd_flipy_off:");
		GlobalMembersChrctrl.G_sctb.sts &= ~((uint)0x00020000);
	}
	// ＸＹ左右反転
	public static void chr_anmcmd_flipxy()
	{
		RDebug.Log("chr_anmcmd_flipxy:");
		// XOR on both bits toggles each one independently, so a sprite flipped only in X ends up
		// flipped only in Y.
		GlobalMembersChrctrl.G_sctb.sts ^= (0x00010000 | 0x00020000);
	}
	// ＸＹ左右反転ＯＮ
	public static void chr_anmcmd_flipxy_on()
	{
		RDebug.Log("chr_anmcmd_flipxy_on:");
		GlobalMembersChrctrl.G_sctb.sts |= (0x00010000 | 0x00020000);
	}
	// ＸＹ左右反転ＯＦＦ
	public static void chr_anmcmd_flipxy_off()
	{
		RDebug.Log("chr_anmcmd_flipxy_off:");
		GlobalMembersChrctrl.G_sctb.sts &= ~((uint)(0x00010000 | 0x00020000));
	}
	// ＳＥ発音
	public static void chr_anmcmd_seplay(ANMC_SEPLAY set_data)
	{
		// Passes the command's sound number straight to the sound player.
		GlobalMembersGm_sound.SndSePlay(set_data.SeNo);
	}
	// 判定ＯＮ
	public static void chr_anmcmd_hit_on(ANMC_HIT_ON set_data)
	{
		RDebug.Log("chr_anmcmd_hit_on:" + set_data.set_no.ToString() + ", " + set_data.sts.ToString());
		UnityEngine.Debug.Log("chr_anmcmd_hit_on:" + set_data.set_no.ToString() + ", " + set_data.sts.ToString());
		// 0x11111111 << set_no is one bit in each 4-bit group, so set_no chooses a bit position
		// inside every nibble; with set_no 2 the mask 0x44444444 is cleared and then sts << 2 is
		// OR-ed in, for the current sprite slot only.
		GlobalMembersChrctrl.G_cctb.hitflg[GlobalMembersChrctrl.G_sprix] &= ~((uint)0x11111111 << set_data.set_no);
		GlobalMembersChrctrl.G_cctb.hitflg[GlobalMembersChrctrl.G_sprix] |= set_data.sts << set_data.set_no;
	}
	// 判定ＯＦＦ
	public static void chr_anmcmd_hit_off(ANMC_HIT_OFF set_data)
	{
		RDebug.Log("chr_anmcmd_hit_off:" + set_data.set_no.ToString() + ", " + set_data.sts.ToString());
		// Clears the same per-nibble column as hit_on without setting anything back; sts is only
		// logged.
		GlobalMembersChrctrl.G_cctb.hitflg[GlobalMembersChrctrl.G_sprix] &= ~((uint)0x11111111 << set_data.set_no);
	}
	// 判定ＯＮＯＦＦ
	public static void chr_anmcmd_hit_onoff(ANMC_HIT_ONOFF set_data)
	{
		RDebug.Log("chr_anmcmd_hit_onoff:" + set_data.set_no.ToString() + ", " + set_data.sts.ToString());
		// Toggles exactly the bits of sts << set_no, leaving the rest of the column as it was.
		GlobalMembersChrctrl.G_cctb.hitflg[GlobalMembersChrctrl.G_sprix] ^= set_data.sts << set_data.set_no;
	}
	// 判定設定
	public static void chr_anmcmd_hit_set(ANMC_HIT_SET set_data)
	{
		RDebug.Log("chr_anmcmd_hit_set:" + set_data.x.ToString() + ", " + set_data.y.ToString() + ", " + set_data.w.ToString() + ", " + set_data.h.ToString());
		// set_no is used both as the rectangle index in hitarea and as the shift for the flag
		// bits; the values are cast to short.
		GlobalMembersChrctrl.G_cctb.hitarea[GlobalMembersChrctrl.G_sprix, set_data.set_no].x = (short)(set_data.x);
		GlobalMembersChrctrl.G_cctb.hitarea[GlobalMembersChrctrl.G_sprix, set_data.set_no].y = (short)(set_data.y);
		GlobalMembersChrctrl.G_cctb.hitarea[GlobalMembersChrctrl.G_sprix, set_data.set_no].w = (short)(set_data.w);
		GlobalMembersChrctrl.G_cctb.hitarea[GlobalMembersChrctrl.G_sprix, set_data.set_no].h = (short)(set_data.h);
		// Clearing tmp_sts and OR-ing it back leaves those bits set and every other bit unchanged,
		// so unlike chr_anmcmd_hit_on the rest of the column is not cleared.
		uint tmp_sts = set_data.sts << set_data.set_no;
		GlobalMembersChrctrl.G_cctb.hitflg[GlobalMembersChrctrl.G_sprix] &= ~tmp_sts;
		GlobalMembersChrctrl.G_cctb.hitflg[GlobalMembersChrctrl.G_sprix] |= tmp_sts;
	}
	// 行番号変更
	public static void chr_anmcmd_jmp_set(ANMC_JMP_SET set_data)
	{
		RDebug.Log("chr_anmcmd_jmp_set:" + set_data.TblIdx.ToString());
		// Sets the script cursor directly; whether the next read lands on TblIdx or after it
		// depends on how the caller advances idx.
		GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.TblIdx);
	}
	// ループ
	public static void chr_anmcmd_loop(ANMC_JMP_LOOP set_data)
	{
		RDebug.Log("chr_anmcmd_loop:0:LoopCnt=" + set_data.LoopCnt + " TblIdx=" + set_data.TblIdx + " loop_cnt=" + GlobalMembersChrctrl.G_actb.loop_cnt);
		// loop_cnt counts jumps already taken: while it is below LoopCnt the cursor goes back to
		// TblIdx, and when it reaches LoopCnt it is reset to 0 and the script falls through; with
		// LoopCnt 2 and TblIdx at the block start the block runs three times.
		if (GlobalMembersChrctrl.G_actb.loop_cnt < set_data.LoopCnt)
		{
			GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.TblIdx);
			GlobalMembersChrctrl.G_actb.loop_cnt++;
		}
		else
		{
			GlobalMembersChrctrl.G_actb.loop_cnt = 0;
		}
		RDebug.Log("chr_anmcmd_loop:1:LoopCnt=" + set_data.LoopCnt + " TblIdx=" + set_data.TblIdx + " loop_cnt=" + GlobalMembersChrctrl.G_actb.loop_cnt);
	}
	// 敵用ループ
	public static void chr_anmcmd_loop_p(ANMC_JMP_LOOP set_data)
	{
		// Same scheme with its own counter loop_cnt1, so this loop can sit inside or around a
		// chr_anmcmd_loop without the two counters interfering; both counters are also cleared by
		// chr_anmcmd_end.
		if (GlobalMembersChrctrl.G_actb.loop_cnt1 < set_data.LoopCnt)
		{
			RDebug.Log("chr_anmcmd_loop_p:" + set_data.TblIdx.ToString());
			GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.TblIdx);
			GlobalMembersChrctrl.G_actb.loop_cnt1++;
		}
		else
		{
			GlobalMembersChrctrl.G_actb.loop_cnt1 = 0;
		}
	}
	// 属性変更
	public static int chr_anmcmd_atrchg(ANMC_ATR_CHG set_data)
	{
		RDebug.Log("chr_anmcmd_atrchg:AtrIdx=" + set_data.AtrIdx);
		// The attribute swap always reports RET_LOOP_REPAIR so the caller knows the character's
		// attribute changed.
		GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrIdx);
		return RET_LOOP_REPAIR;
	}
	// 地表切り替え
	public static void chr_anmcmd_eartch_on(ANMC_EARTCH_ON set_data)
	{
		int type;
		type = set_data.pt;
		// Ground types 3 and 4 are both mapped to 1 before reaching game_earth_set; every other
		// value is passed unchanged.
		switch (type)
		{
		  case 3: type = 1; break;
		  case 4: type = 1; break;
		  default: break;
		}

		GlobalMembersGamemain.game_earth_set(type);
	}
	// 影ＯＦＦ
	public static void chr_anmcmd_shadow_off()
	{
		// Only sprite slot 0 may turn the shadow off; for other slots the command has no effect.
		if (GlobalMembersChrctrl.G_sprix == 0)
		{
			uint i = ATR_ST_SHADOW;
			// The complement is taken in uint and cast to ushort so it can be AND-ed with status.
			GlobalMembersChrctrl.G_cctb.status &= (ushort)(~i);
		}
	}
	// 影変化
	public static void chr_anmcmd_shadow_chg(ANMC_SHADOW_CHG set_data)
	{
		// Switches the shadow on and sets its scale in one step, so this also undoes
		// chr_anmcmd_shadow_off.
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_SHADOW;
		GlobalMembersChrctrl.G_cctb.shdow_sc = set_data.szoom;
	}
	// レイヤー設定
	public static void chr_anmcmd_layer_set(ANMC_LAYER_SET set_data)
	{
		// Stores the layer on the character and on its sprite table entry 0, not on G_sctb, so the
		// current slot's layer is updated only when it is slot 0.
		GlobalMembersChrctrl.G_cctb.layer = (char)(set_data.LayerNo);
		GlobalMembersChrctrl.G_cctb.sctb[0].layer = (short)(set_data.LayerNo);
	}
	// ＨＰ再表示
	public static void chr_anmcmd_hp_refresh()
	{
		// Refills the current HP to its maximum.
		GlobalMembersChrctrl.G_cctb.hpnow = GlobalMembersChrctrl.G_cctb.hpmax;
	}

	// fugou_chr_spr_start
	public static void chr_anmcmd_spr_start(ANMC_SPR_START set_data)
	{
		// Spawns a new character from the command data at the current sprite's last_pos.
		GlobalMembersChrctrl.NewChrAtr(set_data, GlobalMembersChrctrl.G_sctb.last_pos.x, GlobalMembersChrctrl.G_sctb.last_pos.y);
	}
	// chrfnc_shotwatch
	public static void chr_anmcmd_shotwatch()
	{
		// Zeroes the counter that chr_anmcmd_if_shothit compares, starting a fresh count.
		GlobalMembersChrctrl.G_actb.shot_cnt = 0;
	}

	// "if_shotcnt"
	public static int chr_anmcmd_if_shotcnt(ANMC_IF_SHOTCNT set_data)
	{
		int ret = RET_LOOP_CONTINUE;
		// Only bit 0 of shotall is tested, so ShotIf must be 0 or 1 to ever match. Like the other
		// if_ handlers, jmp_flag 0 swaps the attribute and returns RET_LOOP_REPAIR; any other
		// value reuses AtrNo as a script index and returns RET_LOOP_CONTINUE.
		if ((GlobalMembersGm_stgplay.G_GmStg.shotall & 0x0001) == set_data.ShotIf)
		{
			if (set_data.jmp_flag == 0)
			{
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
				ret = RET_LOOP_REPAIR;
			}
			else
			{
				GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
			}
		}
		return ret;
	}
	// "if_rnd"
	public static int chr_anmcmd_if_rnd(ANMC_IF_RND set_data)
	{
		RDebug.Log("chr_anmcmd_if_rnd");
		int ret = RET_LOOP_CONTINUE;
		// The command fires when the draw from GetRandInt(0, 99) is below RndCnt, so a larger
		// RndCnt fires more often and RndCnt 0 or less never fires.
		if (util.GetRandInt(0, 99) < set_data.RndCnt)
		{
			if (set_data.jmp_flag == 0)
			{
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
				ret = RET_LOOP_REPAIR;
			}
			else
			{
				GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
			}
		}
		return ret;
	}
	// "if_hp"
	public static int chr_anmcmd_if_hp(ANMC_IF_HP set_data)
	{
		RDebug.Log("chr_anmcmd_if_hp:chkpar=" + set_data.Hp + " hpnow=" + GlobalMembersChrctrl.G_cctb.hpnow);
		int ret = RET_LOOP_CONTINUE;
		// A negative hpnow skips the test entirely; the branch only runs when hpnow is -1 or more.
		if (GlobalMembersChrctrl.G_cctb.hpnow > -1)
		{
			//bossならＨＰを確認
			float hpmax = GlobalMembersChrctrl.G_cctb.hpmax;
			// A zero hpmax is replaced by 10 so the percentage below does not divide by zero.
			if (hpmax == 0.0f)
			{
				hpmax = 10.0f;
				RDebug.Log("chr_anmcmd_if_hp:hpmax = 10.0f!!!");
			}
			// HP is turned into a percentage and the command fires at or below Hp, e.g. hpnow 30
			// of hpmax 120 gives 25, which fires for Hp 30 but not for Hp 20.
			float nowpar = GlobalMembersChrctrl.G_cctb.hpnow * 100;
			nowpar /= hpmax;
			float chkpar = set_data.Hp;
			RDebug.Log("chr_anmcmd_if_hp:nowpar=" + nowpar + " chkpar=" + chkpar);
			if (nowpar <= chkpar)
			{
				RDebug.Log("chr_anmcmd_if_hp:nowpar <= chkpar");
				if (set_data.jmp_flag == 0)
				{
					RDebug.Log("chr_anmcmd_if_hp:ATL:AtrNo=" + set_data.AtrNo);
					GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
					ret = RET_LOOP_REPAIR;
				}
				else
				{
					RDebug.Log("chr_anmcmd_if_hp:TBL:AtrNo=" + set_data.AtrNo);
					GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
				}
			}
		}
		return ret;
	}
	// "if_wall"
	public static int chr_anmcmd_if_wall(ANMC_IF_WALL set_data)
	{
		RDebug.Log("chr_anmcmd_if_wall");
		ushort set_sts;
		// Contact on both sides takes priority and uses AtrNo2; the right side alone uses AtrNo0
		// and the left side alone AtrNo1, and each branch clears the bits it used so the same
		// contact does not fire again.
		if ((GlobalMembersChrctrl.G_cctb.hitchk & (0x01 << FH_HIT_SIDE_R)) != 0 && (GlobalMembersChrctrl.G_cctb.hitchk & (0x01 << FH_HIT_SIDE_L)) != 0)
		{
			//左右とも
			GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo2);
			set_sts = (0x01 << FH_HIT_SIDE_R) | (0x01 << FH_HIT_SIDE_L);
			GlobalMembersChrctrl.G_cctb.hitchk &= (ushort)(~set_sts);
		}
		else
		{
			if ((GlobalMembersChrctrl.G_cctb.hitchk & (0x01 << FH_HIT_SIDE_R)) != 0)
			{
				//右側
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo0);
				set_sts = 0x01 << FH_HIT_SIDE_R;
				GlobalMembersChrctrl.G_cctb.hitchk &= (ushort)(~set_sts);
			}
			else
			{
				if ((GlobalMembersChrctrl.G_cctb.hitchk & (0x01 << FH_HIT_SIDE_L)) != 0)
				{
					//左側
					GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo1);
					set_sts = 0x01 << FH_HIT_SIDE_L;
					GlobalMembersChrctrl.G_cctb.hitchk &= (ushort)(~set_sts);
				}
				else
				{
					// Without any wall contact the command does nothing; unlike most if_ handlers
					// it has no jump variant.
					return RET_LOOP_CONTINUE;
				}
			}
		}
		return RET_LOOP_REPAIR;
	}
	// "if_shothit"
	public static int chr_anmcmd_if_shothit(ANMC_IF_SHOTHIT set_data)
	{
		int ret = RET_LOOP_CONTINUE;
		// Fires only once the count since chr_anmcmd_shotwatch exceeds ShotHit, and zeroes the
		// count in both branches so counting restarts.
		if (GlobalMembersChrctrl.G_actb.shot_cnt > set_data.ShotHit)
		{
			if (set_data.jmp_flag == 0)
			{
				GlobalMembersChrctrl.G_actb.shot_cnt = 0;
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
				ret = RET_LOOP_REPAIR;
			}
			else
			{
				GlobalMembersChrctrl.G_actb.shot_cnt = 0;
				GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
			}
		}
		return ret;
	}
	// "if_sayo_range"
	public static int  chr_anmcmd_if_sayo_range(ANMC_IF_SAYO_RANGE set_data)
	{
		RDebug.Log("chr_anmcmd_if_sayo_range:");
		CHR_HIT_RECT chr;
		chr = new CHR_HIT_RECT();
		CHR_HIT_RECT sayo;
		int ix;
		float cx, cy;
		int ret = RET_LOOP_CONTINUE;
		// The test rectangle starts at the centre of the character's hit rectangle 0, shifted by
		// OfsX/OfsY, with the command's size.
		chr.x = GlobalMembersChrctrl.G_sctb.hit_pos.x + (GlobalMembersChrctrl.G_cctb.hitarea[0, 0].x + GlobalMembersChrctrl.G_cctb.hitarea[0, 0].w / 2) + set_data.OfsX;
		chr.y = GlobalMembersChrctrl.G_sctb.hit_pos.y + (GlobalMembersChrctrl.G_cctb.hitarea[0, 0].y + GlobalMembersChrctrl.G_cctb.hitarea[0, 0].h / 2) + set_data.OfsY;
		chr.w = set_data.SizeX;
		chr.h = set_data.SizeY;
		// The centre of that test rectangle picks which player is checked, and that player's hit
		// rectangle is then tested against it with IsHitRect.
		cx = chr.x + chr.w / 2.0f;
		cy = chr.y + chr.h / 2.0f;
		ix = GlobalMembersGm_sayo.GetEffectivePlayer(cx, cy);
		sayo = GlobalMembersGm_sayo.GetSayoHitRect(ix);
		RDebug.Log("chr_anmcmd_if_sayo_range:(" + chr.x + "," + chr.y + "," + chr.w + "," + chr.h + "),(" + sayo.x + "," + sayo.y + "," + sayo.w + "," + sayo.h + ")");
		if (GlobalMembersKikimath.IsHitRect(chr, sayo) != 0)
		{
			if (set_data.jmp_flag == 0)
			{
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
				ret = RET_LOOP_REPAIR;
			}
			else
			{
				GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
			}
		}
		RDebug.Log("chr_anmcmd_if_sayo_range:ret=" + ret);
		return ret;
	}
	// "if_disp_x"
	public static int  chr_anmcmd_if_disp_x(ANMC_IF_DISP_X set_data)
	{
		int ret = RET_LOOP_CONTINUE;
		RDebug.Log("chr_anmcmd_if_disp_x: set_data");
		// Positions are made screen-relative by subtracting screen.x; non-zero UpDownFlag fires at
		// or below x, zero fires at or above, e.g. disp_pos.x 500 with screen.x 300 gives 200.
		if (set_data.UpDownFlag != 0)
		{
			//以下なら
			if ((GlobalMembersChrctrl.G_sctb.disp_pos.x - GlobalMembersGm_stgplay.G_GmStg.screen.x) <= set_data.x)
			{
				if (set_data.jmp_flag == 0)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
					ret = RET_LOOP_REPAIR;
				}
				else
				{
					GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
				}
			}
		}
		else
		{
			//以上なら
			if ((GlobalMembersChrctrl.G_sctb.disp_pos.x - GlobalMembersGm_stgplay.G_GmStg.screen.x) >= set_data.x)
			{
				if (set_data.jmp_flag == 0)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
					ret = RET_LOOP_REPAIR;
				}
				else
				{
					GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
				}
			}
		}
		return ret;
	}
	// "if_disp_y"
	public static int  chr_anmcmd_if_disp_y(ANMC_IF_DISP_Y set_data)
	{
		int ret=RET_LOOP_CONTINUE;
		RDebug.Log("chr_anmcmd_if_disp_y: set_data");
		// Same test as chr_anmcmd_if_disp_x on the Y axis against screen.y.
		if (set_data.UpDownFlag != 0)
		{
			//以下なら
			if ((GlobalMembersChrctrl.G_sctb.disp_pos.y - GlobalMembersGm_stgplay.G_GmStg.screen.y) <= set_data.y)
			{
				if (set_data.jmp_flag == 0)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
					ret = RET_LOOP_REPAIR;
				}
				else
				{
					GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
				}
			}
		}
		else
		{
			//以上なら
			if ((GlobalMembersChrctrl.G_sctb.disp_pos.y - GlobalMembersGm_stgplay.G_GmStg.screen.y) >= set_data.y)
			{
				if (set_data.jmp_flag == 0)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
					ret = RET_LOOP_REPAIR;
				}
				else
				{
					GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
				}
			}
		}
		return ret;
	}
	// "if_deadtype"
	public static int chr_anmcmd_if_deadtype(ANMC_IF_DEADTYPE set_data)
	{
		int ret = RET_LOOP_CONTINUE;
		// DeadType selects a bit of hitchk; the bit is cleared in both branches so a given hit
		// type is handled once.
		if ((GlobalMembersChrctrl.G_cctb.hitchk & (0x0001 << set_data.DeadType)) != 0)
		{
			if (set_data.jmp_flag == 0)
			{
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
				GlobalMembersChrctrl.G_cctb.hitchk &= (ushort)(~(0x0001 << set_data.DeadType));
				ret = RET_LOOP_REPAIR;
			}
			else
			{
				GlobalMembersChrctrl.G_cctb.hitchk &= (ushort)(~(0x0001 << set_data.DeadType));
				GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
			}
		}
		return ret;
	}
	// "if_powerup"
	public static int  chr_anmcmd_if_powerup(ANMC_IF_POWERUP set_data)
	{
		int ret;
		ret = RET_LOOP_CONTINUE;
		int pwup;
		int ix;
		// Checks players 0 through game_get_play() inclusive; each player whose shot-power state
		// (non-zero counts as 1) equals Pwerup repeats the action, so two matching players call
		// ChgChrAtr twice with the same AtrNo.
		for (ix = 0;ix <= GlobalMembersGamemain.game_get_play();ix++)
		{
			if (GlobalMembersGm_sayo.GetShotPower(ix) != 0)
			{
				pwup = 1;
			}
			else
			{
				pwup = 0;
			}
			if (pwup == set_data.Pwerup)
			{
				if (set_data.jmp_flag == 0)
				{
					GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
					ret = RET_LOOP_REPAIR;
				}
				else
				{
					GlobalMembersChrctrl.G_actb.idx = (ushort)(set_data.AtrNo);
				}
			}
		}
		return ret;
	}
	// 表示できもしないのにスプライトオフセットをＸだけセット
	public static void chr_anmcmd_ofs_setx(ANMC_OFS_SETX set_data)
	{
		RDebug.Log("chr_anmcmd_ofs_setx:" + ((int)set_data.x).ToString());
		// These commands change disp_ofs rather than disp_pos and leave cash_x/cash_y untouched,
		// then recompute placement like the position commands.
		GlobalMembersChrctrl.G_sctb.disp_ofs.x = set_data.x;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// 表示できもしないのにスプライトオフセットをＹだけセット
	public static void chr_anmcmd_ofs_sety(ANMC_OFS_SETY set_data)
	{
		RDebug.Log("chr_anmcmd_ofs_sety:" + ((int)set_data.y).ToString());
		GlobalMembersChrctrl.G_sctb.disp_ofs.y = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// 表示できもしないのにスプライトオフセットをＸＹともセット
	public static void  chr_anmcmd_ofs_setxy(ANMC_OFS_SETXY set_data)
	{
		RDebug.Log("chr_anmcmd_ofs_setxy:" + ((int)set_data.x).ToString() + "," + ((int)set_data.y).ToString());
		GlobalMembersChrctrl.G_sctb.disp_ofs.x = set_data.x;
		GlobalMembersChrctrl.G_sctb.disp_ofs.y = set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// 表示できもしないのにスプライトオフセットをＸだけ加算
	public static void chr_anmcmd_ofs_addx(ANMC_OFS_ADDX set_data)
	{
		RDebug.Log("chr_anmcmd_ofs_addx:" + ((int)set_data.x).ToString());
		// Accumulates into disp_ofs.x; chr_anmcmd_mtx_reset does not clear it.
		GlobalMembersChrctrl.G_sctb.disp_ofs.x += set_data.x;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// 表示できもしないのにスプライトオフセットをＹだけ加算
	public static void chr_anmcmd_ofs_addy(ANMC_OFS_ADDY set_data)
	{
		RDebug.Log("chr_anmcmd_ofs_addy:" + set_data.y);
		GlobalMembersChrctrl.G_sctb.disp_ofs.y += set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}

	// 表示できもしないのにスプライトオフセットをＸＹともに加算
	public static void  chr_anmcmd_ofs_addxy(ANMC_OFS_ADDXY set_data)
	{
		RDebug.Log("chr_anmcmd_ofs_addxy:" + ((int)set_data.x).ToString() + "," + ((int)set_data.y).ToString());
		GlobalMembersChrctrl.G_sctb.disp_ofs.x += set_data.x;
		GlobalMembersChrctrl.G_sctb.disp_ofs.y += set_data.y;
		GlobalMembersSprctrl.spr_resetpos_anm(ref GlobalMembersChrctrl.G_sctb, ref GlobalMembersChrctrl.G_cctb);
		GlobalMembersChrctrl.G_cctb.status |= ATR_ST_POS_CHG;
	}
	// "if_dir"
	public static int chr_anmcmd_if_dir(ANMC_IF_DIR set_data)
	{
		RDebug.Log("chr_anmcmd_if_dir:");
		int ret = RET_LOOP_CONTINUE;
		// s_dir below e_dir tests the inclusive range s_dir..e_dir; otherwise the range wraps past
		// 63, so s_dir 60 with e_dir 4 matches 60 to 63 and 0 to 4, and equal values match every
		// direction.
		if (set_data.s_dir < set_data.e_dir)
		{
			if (set_data.s_dir <= GlobalMembersChrctrl.G_cctb.dir && set_data.e_dir >= GlobalMembersChrctrl.G_cctb.dir)
			{
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
				ret = RET_LOOP_REPAIR;
			}
		}
		else
		{
			if (set_data.s_dir <= GlobalMembersChrctrl.G_cctb.dir || set_data.e_dir >= GlobalMembersChrctrl.G_cctb.dir)
			{
				GlobalMembersChrctrl.ChgChrAtr(ref GlobalMembersChrctrl.G_cctb, set_data.AtrNo);
				ret = RET_LOOP_REPAIR;
			}
		}
		RDebug.Log("chr_anmcmd_if_dir:ret=" + ret);
		return ret;
	}
	/// <summary>
	/// Turns ctb toward dst, starting from position src, with the same five-round binary search as
	/// the player chase; a turn wider than range is limited to range, a smaller one leaves ctb.dir
	/// unchanged, and speeds 0 to 15 then move src one table step and hand it to SetChrPos.
	/// </summary>
	public static void MoveSetPos(ref _VECTOR_2D dst, _VECTOR_2D src, ref CHR_CTB ctb,int range, int speed)
	{
		int len, ang, dif, i, row;
		CHR_HIT_POINT dp, sp;
		dp = new CHR_HIT_POINT(0, 0); sp = new CHR_HIT_POINT(0, 0);
		dp.x = (int)dst.x;
		dp.y = (int)dst.y;
		sp.x = (int)src.x;
		sp.y = (int)src.y;
		ang = ctb.dir;
		len = 16;
		dif = 0;
		for (row = 0;row < 5;row++)
		{
			// dst is passed as the target and src as the origin, the same order used for target
			// and chaser in the player chase.
			i = GlobalMembersKikimath.SideCheck64(dp, sp, ang);
			if (i == 0)
			{
				ang += 16;
				ang &= 0x3f;
				i = GlobalMembersKikimath.SideCheck64(dp, sp, ang);
				if (i < 0)
				{
					ang -= 16;
				}
				else
				{
					ang += 16;
					dif += 32;
				}
				break;
			}
			else
			{
				if (i > 0)
				{
					ang += len;
					dif += len;
				}
				else
				{
					ang -= len;
					dif -= len;
				}
				ang &= 0x3f;
				len >>= 1;
			}
		}

		// Matches the non-zero RangeFlag case of the player chase: only turns larger than range
		// change the heading, and then by exactly range.
		if (dif < 0)
		{
			if (dif < range * -1)
			{
				ang = ctb.dir - range;
				ang &= 0x3f;
			}
			else
			{
				ang = ctb.dir;
			}
		}
		else
		{
			if (dif > 0)
			{
				if (dif > range)
				{
					ang = ctb.dir + range;
					ang &= 0x3f;
				}
				else
				{
					ang = ctb.dir;
				}
			}
		}

		if (ang < 0)
		{
			//マイナスを＋方向に補正
			ang += 64;
		}
		ang &= 0x3f;

		// A negative speed only turns; above 15 neither the heading nor the position changes.
		if (speed < 0)
		{
			//移動しない
			ctb.dir = (short)(ang);
		}
		else
		{
			if (15 >= speed && speed >= 0)
			{
				ctb.dir = (short)(ang);
				// The step is added to the local src and then applied through SetChrPos; dst is
				// not written.
				src.x += GlobalMembersKikimath.G_ChrCircleOfs[speed, ang, 0];
				src.y += GlobalMembersKikimath.G_ChrCircleOfs[speed, ang, 1];

				GlobalMembersChrctrl.SetChrPos(ref ctb, src);
			}
		}
	}
	// "boss_move"
	public static void chr_anmcmd_boss_move(ANMC_BOSS_MOV set_data)
	{
		int time;
		float x, y, ofs_x, ofs_y;
		// The command's target is relative to the screen origin; the offset from the current
		// position is split into pic equal steps and cached, e.g. screen.x 100, x 200 and
		// disp_pos.x 250 give an offset of 50, and pic 10 gives cash_x 5.
		x = GlobalMembersGm_stgplay.G_GmStg.screen.x + set_data.x;
		y = GlobalMembersGm_stgplay.G_GmStg.screen.y + set_data.y;
		ofs_x = x - GlobalMembersChrctrl.G_sctb.disp_pos.x;
		ofs_y = y - GlobalMembersChrctrl.G_sctb.disp_pos.y;
		time = set_data.pic;
		// pic 0 is treated as 1 so the whole offset becomes a single step instead of a division by
		// zero.
		if (time == 0)
		{
			time = 1;
		}
		// Only the cache is filled; nothing moves until cash commands replay the step, pic of them
		// covering the full distance.
		GlobalMembersChrctrl.G_actb.cash_x = ofs_x / time;
		GlobalMembersChrctrl.G_actb.cash_y = ofs_y / time;
	}
}
