public static class GlobalMembersGm_shotobj
{
	/// <summary>
	/// Slot pool; its size 150 matches the loop bound used by every method here.
	/// </summary>
	public static SHOTOBJ_CTRL[] G_ShotObjCtrl = new SHOTOBJ_CTRL[150];
	/// <summary>
	/// Lowest index from which SetShotObj starts its search for a free slot; freeing a slot below
	/// it moves it down.
	/// </summary>
	public static int G_ShotObjCtrlLast;
	/// <summary>
	/// Number of live slots whose type is not 2, incremented in SetShotObj and decremented in
	/// _ClrShotChrCtrl; the two must agree on the type test or the cap of 40 drifts.
	/// </summary>
	public static int G_ShotObjCnt;

	/// <summary>
	/// Frees slot objix: removes any freeze effect, updates the count and the search start,
	/// releases the character control, and sets status to 0 so SetShotObj can reuse the slot. The
	/// type test relies on the type stored at spawn, so it mirrors the increment in SetShotObj.
	/// </summary>
	public static void _ClrShotChrCtrl(int objix)
	{
		if (objix < GlobalMembersGm_shotobj.G_ShotObjCtrlLast)
		{
			GlobalMembersGm_shotobj.G_ShotObjCtrlLast = objix;
		}
		// The freeze effect is removed before status is cleared, so bit 7 and iceix never outlive
		// the slot.
		GlobalMembersGm_shotobj.DelShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[objix]);
		if (GlobalMembersGm_shotobj.G_ShotObjCtrl[objix].type != 2)
		{
			GlobalMembersGm_shotobj.G_ShotObjCnt--;
		}
		GlobalMembersChrctrl.DelChrCtrl(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[objix].ctb);
		// The ctb object stays attached so that InitChrCtrl can fill it again on reuse.
		GlobalMembersGm_shotobj.G_ShotObjCtrl[objix].status = 0;
	}

	/// <summary>
	/// Tests the current hit box against map tiles and, on a hit, moves the character back to its
	/// previous display position; it returns 1 when it does so and 0 otherwise. Pixels become
	/// 16-pixel cells by a right shift of 4, with the ends rounded up: nowhit.x 37 and w 10 give xs
	/// 37&gt;&gt;4 = 2 and xe (47+15)&gt;&gt;4 = 3, so one column.
	/// </summary>
	public static int _ChkMapHitShot(ref CHR_CTB cctb)
	{
		_VECTOR_2D pos = new _VECTOR_2D();
		int chk;
		int xs = (int)cctb.nowhit.x;
		xs >>= 4;
		int xe = (int)(cctb.nowhit.x + cctb.nowhit.w) + 15;
		xe >>= 4;
		int ys = (int)cctb.nowhit.y;
		ys >>= 4;
		int ye = (int)(cctb.nowhit.y + cctb.nowhit.h) + 15;
		ye >>= 4;
		// Only layer 2 is tested against the map, and only when one of the low four bits of
		// hitflg[0] is set.
		if (cctb.layer != 2)
		{
			return 0;
		}
		if ((cctb.hitflg[0] & 15) == 0)
		{
			return 0;
		}
		// MapAtrChk gets the cell rectangle and a mode of 1 for air_f == 1, otherwise 3; a zero
		// result means no matching cell was found.
		if ((chk = GlobalMembersGm_eneobj.MapAtrChk(xs, ys, xe - xs, ye - ys, cctb.air_f == 1 ? (byte)1 : (byte)3)) == 0)
		{
			return 0;
		}
		// When every cell of the box matches (for example 2 columns by 3 rows giving 6), the
		// object counts as wholly inside and is not pushed back.
		if (chk == (xe - xs) * (ye - ys))
		{
			return 0;
		}
		// Both axis bits are set together, so both coordinates are restored from disp_last.
		cctb.hitchk |= 1 << 4 | 1 << 5;
		GlobalMembersChrctrl.GetChrPos(ref cctb, ref pos);
		if ((cctb.hitchk & 1 << 4) != 0)
		{
			pos.x = cctb.disp_last.x;
		}
		if ((cctb.hitchk & 1 << 5) != 0)
		{
			pos.y = cctb.disp_last.y;
		}
		GlobalMembersChrctrl.SetChrPos(ref cctb, pos);
		return 1;
	}

	/// <summary>
	/// Puts a slot into the frozen state for 4 * 60 = 240 countdown steps and spawns an overlay
	/// effect whose index is kept in iceix. The effect's size (frsize) comes from the character's
	/// graphic and attribute, and its position comes from GetIceBlockPos.
	/// </summary>
	public static void SetShotObjFrezz(ref SHOTOBJ_CTRL objctrl)
	{
		float dx = 0.0f;
		float dy = 0.0f;
		objctrl.status |= 1 << 7;
		objctrl.freeze = 4 * 60;
		objctrl.frsize = (short)GlobalMembersGm_sayo.GetIceBlockSize(GlobalMembersGrpctrl.GetGrpNOtoID(objctrl.ctb.grpno), objctrl.ctb.atrno);
		GlobalMembersGm_sayo.GetIceBlockPos(ref objctrl.ctb, ref dx, ref dy);
		// G_EfcCtbSetpara is shared setup state that SetEfcObj reads, so every field is written
		// just before the call.
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = (short)(80 + objctrl.frsize);
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 4;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = dx;
		GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = dy;
		// iceix is reset first so the slot still reads as having no effect if SetEfcObj does not
		// store an index.
		objctrl.iceix = -1;
		GlobalMembersGm_efcobj.SetEfcObj(ref objctrl.iceix);
	}

	/// <summary>
	/// Ends the frozen state when its timer runs out. It clears bit 1 of ctb.hitchk and swaps the
	/// overlay effect to attribute 121 + frsize rather than deleting it.
	/// </summary>
	public static void ClrShotObjFrezz(ref SHOTOBJ_CTRL objctrl)
	{
		objctrl.status &= ~(1 << 7);
		objctrl.freeze = 0;
		int chk = 1 << 1;
		objctrl.ctb.hitchk &= (ushort)~chk;
		if (objctrl.iceix != -1)
		{
			GlobalMembersGm_efcobj.EfcobjChange(objctrl.iceix, 121 + objctrl.frsize);
			objctrl.iceix = -1;
		}
	}

	/// <summary>
	/// Ends the frozen state when a frozen object is destroyed by a hit; the overlay effect is
	/// deleted outright, and SayoFreezeBomb is called by the caller afterwards.
	/// </summary>
	public static void BomShotObjFrezz(ref SHOTOBJ_CTRL objctrl)
	{
		objctrl.status &= ~(1 << 7);
		objctrl.freeze = 0;
		if (objctrl.iceix != -1)
		{
			GlobalMembersGm_efcobj.EfcobjDelete(objctrl.iceix);
			objctrl.iceix = -1;
		}
	}

	/// <summary>
	/// Same steps as BomShotObjFrezz, used whenever a slot is freed or reset. Because iceix goes
	/// back to -1, a second call does nothing more.
	/// </summary>
	public static void DelShotObjFrezz(ref SHOTOBJ_CTRL objctrl)
	{
		objctrl.status &= ~(1 << 7);
		objctrl.freeze = 0;
		if (objctrl.iceix != -1)
		{
			GlobalMembersGm_efcobj.EfcobjDelete(objctrl.iceix);
			objctrl.iceix = -1;
		}
	}

	/// <summary>
	/// Allocates every slot and its CHR_CTB and marks all slots free with no effect; this must run
	/// before any other method in this class touches G_ShotObjCtrl.
	/// </summary>
	public static void SetShotObjInit()
	{
		UnityEngine.Debug.Log("SetShotObjInit:");
		{
			int i = 0;
			while (i < 150)
			{
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i] = new SHOTOBJ_CTRL();
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb = new CHR_CTB();
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i++].status = 0;
			}
		}
		{
			int i = 0;
			while (i < 150)
			{
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i++].iceix = -1;
			}
		}
		GlobalMembersGm_shotobj.G_ShotObjCtrlLast = 0;
		GlobalMembersGm_shotobj.G_ShotObjCnt = 0;
	}

	/// <summary>
	/// Releases live slots and every freeze effect, then zeroes all status words and both counters.
	/// </summary>
	public static void SetShotObjReset()
	{
		{
			int i = 0;
			while (i < 150)
			{
				// Only live slots (bit 2) call DelChrCtrl, and their ctb reference is then
				// dropped.
				if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) != 0)
				{
					GlobalMembersChrctrl.DelChrCtrl(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb);
					GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb = null;
				}
				GlobalMembersGm_shotobj.DelShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i++].iceix = -1;
			}
		}
		{
			// Status is cleared in a separate pass, after all freeze effects are gone.
			int i = 0;
			while (i < 150)
			{
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i++].status = 0;
			}
		}
		GlobalMembersGm_shotobj.G_ShotObjCtrlLast = 0;
		GlobalMembersGm_shotobj.G_ShotObjCnt = 0;
	}

	/// <summary>
	/// For each live slot, a frozen one counts down its freeze timer and skips animation; otherwise
	/// it runs ChrAnimeExec12 with the slot's graphic buffer. The post-decrement means a timer of
	/// 240 ends on the 241st call, when the tested value is 0.
	/// </summary>
	public static void UpdateShotObjAnm12()
	{
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & (1 << 2 | 1 << 7)) == (1 << 2 | 1 << 7))
			{
				if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].freeze-- <= 0)
				{
					GlobalMembersGm_shotobj.ClrShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
				}
			}
			else if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec12(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, chrdata.grp_buffer[GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.grpno]);
			}
		}
	}

	/// <summary>
	/// Per-frame removal and timers. Each slot is tested against a removal rectangle chosen by
	/// type: type 1 uses the screen grown by 32 pixels (704 by 512), type 2 uses the screen grown
	/// by 800 on each side (2240 by 2048), and any other type uses the stage's delrect. The
	/// branches form an else-if chain on bits 6, 5 and 2, so a slot that is flashing skips its
	/// lifetime countdown and its out-of-rectangle test for that frame.
	/// </summary>
	public static void UpdateShotObjHitDel()
	{
		CHR_HIT_RECT rectland = new CHR_HIT_RECT();
		CHR_HIT_RECT rectair = new CHR_HIT_RECT();
		CHR_HIT_RECT rect;
		_VECTOR_2D pos = new _VECTOR_2D();
		rectland.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 32.0f;
		rectland.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 32.0f;
		rectland.w = 640.0f + 64.0f;
		rectland.h = 512.0f;
		rectair.x = GlobalMembersGm_stgplay.G_GmStg.screen.x - 800.0f;
		rectair.y = GlobalMembersGm_stgplay.G_GmStg.screen.y - 800.0f;
		rectair.w = 640.0f + 800.0f * 2.0f;
		rectair.h = 448.0f + 800.0f * 2.0f;
		// The rectangle is chosen even for free slots; only the status tests below decide whether
		// it is used.
		for (int i = 0; i < 150; i++)
		{
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type == 1)
			{
				rect = rectland;
			}
			else if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type == 2)
			{
				rect = rectair;
			}
			else
			{
				rect = GlobalMembersGm_stgplay.G_GmStg.delrect;
			}
			// A slot marked for removal is freed once its ctb has status bit 6 or it leaves the
			// rectangle; until then it stays live.
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 6) != 0)
			{
				if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.status & 1 << 6) != 0 || GlobalMembersKikimath.IsHitRect(rect, GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.nowhit) == 0)
				{
					GlobalMembersGm_shotobj._ClrShotChrCtrl(i);
				}
			}
			else if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 5) != 0)
			{
				if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].dmgtime-- <= 0)
				{
					GlobalMembersGm_shotobj.G_ShotObjCtrl[i].dmgtime = 0;
					GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status &= ~(1 << 5);
					GlobalMembersChrctrl.SetChrFlshOFF(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb);
				}
				else if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].dmgtime & 2) != 0)
				{
					GlobalMembersChrctrl.SetChrFlshON(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, 255);
				}
				else
				{
					GlobalMembersChrctrl.SetChrFlshON2(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, 0x4F5FFF);
				}
			}
			else if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) != 0)
			{
				// A livecnt of 0 or less means no lifetime limit. Reaching 0 from 1 spawns effect
				// attribute 55 at the character position and frees the slot; continue skips the
				// remaining tests for that slot.
				if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].livecnt > 0)
				{
					GlobalMembersGm_shotobj.G_ShotObjCtrl[i].livecnt--;
					if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].livecnt <= 0)
					{
						GlobalMembersChrctrl.GetChrPos(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, ref pos);
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 55;
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 3;
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0;
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = pos.x;
						GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = pos.y;
						int w = 0;
						GlobalMembersGm_efcobj.SetEfcObj(ref w);
						GlobalMembersGm_shotobj._ClrShotChrCtrl(i);
						continue;
					}
				}
				if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.status & 1 << 6) != 0 || GlobalMembersKikimath.IsHitRect(rect, GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.nowhit) == 0)
				{
					GlobalMembersGm_shotobj._ClrShotChrCtrl(i);
				}
				else
				{
					// Type 2 objects are never tested against the map.
					if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type == 2)
					{
						continue;
					}
					else if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type == 1)
					{
						// A type 1 object is freed as soon as the map test pushes it back.
						if (GlobalMembersGm_shotobj._ChkMapHitShot(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb) != 0)
						{
							GlobalMembersGm_shotobj._ClrShotChrCtrl(i);
						}
					}
					else if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].layer == 2)
					{
						// Other types on layer 2 are pushed back by the map but not freed.
						GlobalMembersGm_shotobj._ChkMapHitShot(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb);
					}
				}
			}
		}
	}

	/// <summary>
	/// Runs the second animation pass, ChrAnimeExec3, for live slots that are not frozen.
	/// </summary>
	public static void UpdateShotObjAnm3()
	{
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & (1 << 2 | 1 << 7)) == (1 << 2 | 1 << 7))
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeExec3(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, chrdata.grp_buffer[GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.grpno]);
			}
		}
	}

	/// <summary>
	/// Draws every live slot, frozen or not: it resets the animation position, adds a shadow, and
	/// then submits the sprite.
	/// </summary>
	public static void UpdateShotObjDisp()
	{
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeResetPos(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb);
				GlobalMembersGm_shadow.SetShadow(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb);
				sprctb.SprDraw(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb);
			}
		}
	}

	/// <summary>
	/// Spawns one object and returns 0 on success or 1 on failure. Failure happens when 40
	/// non-type-2 objects already exist, when no free slot remains at or after G_ShotObjCtrlLast,
	/// or when InitChrCtrl rejects every free slot it tries. Type 2 objects bypass the cap and are
	/// not counted.
	/// </summary>
	public static int SetShotObj(short grpid, short atrno, short layer, short type, float dx, float dy, int @ref)
	{
		UnityEngine.Debug.Log("SetShotObj:grpid=" + grpid + " atrno=" + atrno);
		CHR_CTB_SETPARA par = new CHR_CTB_SETPARA();
		if (type != 2 && GlobalMembersGm_shotobj.G_ShotObjCnt >= 40)
		{
			return 1;
		}
		for (int i = GlobalMembersGm_shotobj.G_ShotObjCtrlLast; i < 150; i++)
		{
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status != 0)
			{
				continue;
			}
			par.grpno = grpid;
			par.atrno = atrno;
			par.dx = dx;
			par.dy = dy;
			par.layer = layer;
			par.local = 0;
			// An hpnow of -1 marks an object without hit points; damage code elsewhere tests hpmax
			// for -1.
			par.hpnow = (short)GlobalMembersChrctrl.GetDefHp(grpid, atrno);
			// On the hell level, type 0 objects with more than 2 HP get double HP, so 3 becomes 6,
			// while 2 stays 2.
			if (par.hpnow != -1 && type == 0 && GlobalMembersGamemain.game_get_level() == (int)GM_LEVEL.GM_LEVEL_HELL && par.hpnow > 2)
			{
				par.hpnow <<= 1;
			}
			par.hpmax = par.hpnow;
			// A nonzero result from InitChrCtrl leaves the slot free, and the loop moves on to the
			// next free slot.
			if (GlobalMembersChrctrl.InitChrCtrl(ref par, ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb) == 0)
			{
				UnityEngine.Debug.Log("dx=" + dx + "dy=" + dy + " nowhit=(" + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.nowhit.x + "," + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.nowhit.y + "," + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.nowhit.w + "," + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.nowhit.h + ")");
				// The search start points at this now-used slot; the next search steps past it
				// because its status is nonzero.
				GlobalMembersGm_shotobj.G_ShotObjCtrlLast = i;
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status = 1 << 2;
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type = type;
				GlobalMembersGm_shotobj.G_ShotObjCtrl[i].layer = layer;
				if (@ref == 1)
				{
					GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 8;
				}
				// Default lifetime is 1800 steps for type 0 and 900 for other types; the graphic
				// and attribute pairs below shorten it to 480.
				if (type == 0)
				{
					GlobalMembersGm_shotobj.G_ShotObjCtrl[i].livecnt = 1800;
				}
				else
				{
					GlobalMembersGm_shotobj.G_ShotObjCtrl[i].livecnt = 900;
				}
				if (grpid == 40 || grpid == 74)
				{
					if (atrno <= 8 && atrno >= 6)
					{
						GlobalMembersGm_shotobj.G_ShotObjCtrl[i].livecnt = 480;
					}
				}
				else if (grpid == 42 || grpid == 76)
				{
					if (atrno == 9)
					{
						GlobalMembersGm_shotobj.G_ShotObjCtrl[i].livecnt = 480;
					}
				}
				if (type != 2)
				{
					GlobalMembersGm_shotobj.G_ShotObjCnt++;
				}
				return 0;
			}
		}
		return 1;
	}

	/// <summary>
	/// Tests the player's hit rectangle sayohit against each live, unfrozen, not-dying object on
	/// layer 2 or 3, using up to four hit areas of sprite 0. Bit 4+x of hitflg[0] lets area x hurt
	/// the player, and nothing hits when defflg is 0. The first overlap found handles the whole hit
	/// and returns 1; 0 means no overlap.
	/// </summary>
	public static int ChkSayoHitShot(int defflg, CHR_HIT_RECT sayohit, int play)
	{
		CHR_HIT_RECT hitrect = new CHR_HIT_RECT();
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) == 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & (1 << 6 | 1 << 7)) != 0)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 2 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 3)
			{
				continue;
			}
			// hitflg[0] holds per-area bits: 4+x lets area x hurt the player, 20+x makes the
			// object itself take damage or be removed on that contact, 24+x and 28+x are read by
			// the player-shot and freeze checks.
			long chk = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitflg[0];
			for (int x = 0; x < 4; x++)
			{
				hitrect.x = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].x + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.x;
				hitrect.y = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].y + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.y;
				hitrect.w = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].w;
				hitrect.h = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].h;
				if (defflg != 0 && (chk & 1 << 4 + x) != 0 && GlobalMembersKikimath.IsHitRect(hitrect, sayohit) != 0)
				{
					int grp = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.grpno;
					// These graphic and attribute combinations trigger a player state change
					// (SetSayoWebiON or SetSayoHeartON) with a damage reaction, and they return
					// before AddSysPlayDmage, so the player loses no HP from them.
					if (grp == 102 || grp == 110)
					{
						if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 37 || GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 38 || GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 40 || GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 41 || GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 42)
						{
							GlobalMembersGm_sayo.SetSayoWebiON(play);
							// hitchk is assigned, not OR-ed, so earlier hitchk bits on this object
							// are cleared.
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk = 1 << 3;
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 0];
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 1];
							GlobalMembersGm_sayoact.SayoActChg_Dmage(play);
							return 1;
						}
					}
					else
					{
						if ((grp == 99 || grp == 107) && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 44 || (grp == 103 || grp == 111) && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 49)
						{
							GlobalMembersGm_sayo.SetSayoHeartON(play);
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk = 1 << 3;
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 0];
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 1];
							GlobalMembersGm_sayoact.SayoActChg_Dmage(play);
							return 1;
						}
						else if (grp == 120 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno == 41)
						{
							GlobalMembersGm_sayo.SetSayoHeartON(play);
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk = 1 << 3;
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 0];
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 1];
							GlobalMembersGm_sayoact.SayoActChg_Dmage(play);
							return 1;
						}
					}
					// Normal hit: the player takes damage first, and if HP has run out the death
					// path runs instead of the object update below.
					GlobalMembersGm_sysobj.AddSysPlayDmage(play);
					if (GlobalMembersGm_sysobj.ChkSysPlayHP(play) <= 0)
					{
						GlobalMembersGm_sayo.SayoDeadPatChk(GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.grpno, GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.atrno, play);
						GlobalMembersGm_sayoact.SayoActChg_Dead(play);
						return 1;
					}
					// A type 1 object that has bit 20+x set is marked for removal in both status
					// words, so UpdateShotObjHitDel frees it on its next pass.
					if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type == 1)
					{
						if ((chk & 1 << 20 + x) != 0)
						{
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 6;
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.status |= 1 << 6;
						}
					}
					else if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 5) == 0 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpmax != -1)
					{
						GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk = 1 << 3;
						if ((chk & 1 << 20 + x) != 0)
						{
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow--;
							if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow <= 0)
							{
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 6;
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow = 0;
								GlobalMembersGamemain.game_inc_killct(play);
								GlobalMembersGm_sysobj.AddSysScore(GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.score, play);
							}
							else
							{
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 5;
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].dmgtime = 5;
							}
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 0];
							GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 1];
						}
					}
					GlobalMembersGm_sayoact.SayoActChg_Dmage(play);
					return 1;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Tests each live object on layer 2 or 3 that is not marked for removal against the player's
	/// shots. fudahit[p] is the hit rectangle of G_GmStg.shotinfo[p], for 100 entries. The outcome
	/// depends on the object's type, on its frozen state and on hitflg bits 8+x, 24+x and 28+x.
	/// After the object is updated, the player shot that hit it may be deleted or replaced.
	/// </summary>
	public static void ChkFudaHitShot(CHR_HIT_RECT[] fudahit)
	{
		CHR_HIT_RECT hitrect = new CHR_HIT_RECT();
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) == 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 6) != 0)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 2 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 3)
			{
				continue;
			}
			CHR_CTB cctb;
			SPR_CTB sctb;
			// sctb[0] is read once per object and used for every area's position.
			SPR_CTB xsctb = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0];
			long chk = (int)GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitflg[0];
			for (int x = 0; x < 4; x++)
			{
				// A slot freed inside this loop (frozen type 1 destroyed) has status 0, so the
				// remaining areas are skipped.
				if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) == 0)
				{
					break;
				}
				// Area x is tested only if bit 8+x is set, but every area of a frozen object is
				// tested.
				if ((chk & 1 << 8 + x) == 0 && (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) == 0)
				{
					continue;
				}
				hitrect.x = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].x + xsctb.hit_pos.x;
				hitrect.y = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].y + xsctb.hit_pos.y;
				hitrect.w = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].w;
				hitrect.h = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].h;
				int hitflg = 0;
				for (int p = 0; p < 100; p++)
				{
					cctb = GlobalMembersGm_stgplay.G_GmStg.shotinfo[p].shotctb;
					// Player-shot entries without bit 0 in their status are skipped.
					if ((cctb.status & 1) == 0)
					{
						continue;
					}
					// Shot attributes 86 to 88 only affect frozen objects, and attribute 129 only
					// affects unfrozen ones.
					if (cctb.atrno <= 88 && cctb.atrno >= 86 && (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) == 0)
					{
						continue;
					}
					if (cctb.atrno == 129 && (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0)
					{
						continue;
					}
					if (GlobalMembersKikimath.IsHitRect(hitrect, fudahit[p]) != 0)
					{
						int play;
						// In one-player mode every hit is credited to player 0; otherwise the
						// player comes from shotinfo[p].play.
						if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
						{
							play = 0;
						}
						else
						{
							play = GlobalMembersGm_stgplay.G_GmStg.shotinfo[p].play;
						}
						// Attribute 129 can only freeze: it needs bit 28+x and a slot without bit
						// 8. This branch skips the shot deletion and the break below, so later
						// shots are still tested.
						if (cctb.atrno == 129)
						{
							if ((chk & 1 << 28 + x) != 0 && (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 8) == 0)
							{
								GlobalMembersGm_shotobj.SetShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
								hitflg = 1;
							}
						}
						else
						{
							// Type 1 reacts to hits only while frozen or when bit 24+x is set. A
							// frozen one bursts (effect, combo kind 0) and is freed at once; an
							// unfrozen one is only marked for removal.
							if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type == 1 && ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0 || (chk & 1 << 24 + x) != 0))
							{
								if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0)
								{
									GlobalMembersGm_shotobj.BomShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
									GlobalMembersGm_sayo.SayoFreezeBomb(hitrect.x + hitrect.w / 2, hitrect.y + hitrect.h / 2, GlobalMembersGm_shotobj.G_ShotObjCtrl[i].frsize, play);
									GlobalMembersGm_combo.AddCombo(play, 0, ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, cctb.atrno);
									GlobalMembersGm_shotobj._ClrShotChrCtrl(i);
								}
								else
								{
									GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk |= 1 << 2;
									GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 6;
									GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.status |= 1 << 6;
								}
								hitflg = 1;
							}
							else if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].type == 2)
							{
								if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0)
								{
									GlobalMembersGm_shotobj.BomShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
									float efx = hitrect.x + hitrect.w / 2;
									float efy = hitrect.y + hitrect.h / 2;
									GlobalMembersGm_sayo.SayoFreezeBomb(efx, efy, GlobalMembersGm_shotobj.G_ShotObjCtrl[i].frsize, play);
									GlobalMembersGm_combo.AddCombo(play, 1, ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, cctb.atrno);
								}
								else
								{
									float efx = hitrect.x + hitrect.w / 2;
									float efy = hitrect.y + hitrect.h / 2;
									GlobalMembersGm_shotobj.SetReverseShot(play, efx, efy);
								}
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk |= 1 << 2;
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow = 0;
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 6;
								GlobalMembersGamemain.game_inc_killct(play);
								GlobalMembersGm_sysobj.AddSysScore(GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.score, play);
								int fly = GlobalMembersKikimath.GetDeadFly64();
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_x = GlobalMembersKikimath.G_ChrCircleOfs[10, fly, 0];
								GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_y = GlobalMembersKikimath.G_ChrCircleOfs[10, fly, 1];
								hitflg = 1;
							}
							else
							{
								// Other types need bit 24+x or the frozen state, no running flash,
								// and hpmax other than -1. A hit costs 4 HP while frozen and 2
								// otherwise: hpnow 3 drops to 1 and starts a 5-step flash, and the
								// next hit reaches -1 and kills.
								if ((chk & 1 << 24 + x) != 0 || (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0)
								{
									if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 5) == 0 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpmax != -1)
									{
										GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk |= 1 << 2;
										if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0)
										{
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow -= 4;
										}
										else
										{
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow -= 2;
										}
										hitflg = 1;
										if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow <= 0)
										{
											if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0)
											{
												GlobalMembersGm_shotobj.BomShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
												float efx = hitrect.x + hitrect.w / 2;
												float efy = hitrect.y + hitrect.h / 2;
												GlobalMembersGm_sayo.SayoFreezeBomb(efx, efy, GlobalMembersGm_shotobj.G_ShotObjCtrl[i].frsize, play);
												GlobalMembersGm_combo.AddCombo(play, 0, ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb, cctb.atrno);
											}
											else
											{
												float efx = hitrect.x + hitrect.w / 2;
												float efy = hitrect.y + hitrect.h / 2;
												GlobalMembersGm_shotobj.SetReverseShot(play, efx, efy);
											}
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 6;
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpnow = 0;
											GlobalMembersGamemain.game_inc_killct(play);
											GlobalMembersGm_sysobj.AddSysScore(GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.score, play);
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 0];
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 1];
											hitflg = 1;
										}
										else
										{
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status |= 1 << 5;
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].dmgtime = 5;
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_x = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 0];
											GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.damage_y = GlobalMembersGm_param.G_ChrCircleNock8[GlobalMembersGm_sayo.G_Sayo[play].dir_move, 1];
										}
									}
								}
							}
							// Slots spawned with bit 8 and not frozen replace the hitting shot:
							// attributes 73 to 75 become 181, the shot is deleted with mode 2, and
							// SayoFudaShot3 spawns at the shot's display position.
							if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 8) != 0 && (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) == 0)
							{
								if (cctb.atrno < 84 || cctb.atrno > 88)
								{
									sctb = cctb.sctb[0];
									float dx = sctb.disp_pos.x;
									float dy = sctb.disp_pos.y;
									int atrno = cctb.atrno;
									if (atrno == 73 || atrno == 74 || atrno == 75)
									{
										atrno = 181;
									}
									GlobalMembersGm_sayo.SayoShotDelete(p, 2, play);
									GlobalMembersGm_sayo.SayoFudaShot3(atrno, dx, dy);
								}
							}
							else
							{
								// Player shots with attributes 84 to 88 are never deleted here.
								// Attributes 76 and 77 turn into a SayoFudaShot2 of attribute 85
								// when ShotPower[play, 2] is above 3 and 84 otherwise; other shots
								// are deleted with hitflg as the mode.
								if (cctb.atrno < 84 || cctb.atrno > 88)
								{
									if (cctb.atrno == 76 || cctb.atrno == 77)
									{
										sctb = cctb.sctb[0];
										float dx = sctb.disp_pos.x;
										float dy = sctb.disp_pos.y;
										GlobalMembersGm_sayo.SayoShotDelete(p, 1, play);
										if (GlobalMembersGamemain.G_GameInfo.ShotPower[play, 2] > 3)
										{
											GlobalMembersGm_sayo.SayoFudaShot2(p, dx, dy, 85, play);
										}
										else
										{
											GlobalMembersGm_sayo.SayoFudaShot2(p, dx, dy, 84, play);
										}
									}
									else
									{
										GlobalMembersGm_sayo.SayoShotDelete(p, hitflg, play);
									}
								}
							}
							// Once one shot has hit this area, no further shots are tested against
							// it.
							break;
						}
					}
					// Leaves the shot loop for this area when hitchk bit 2 is set on the object.
					if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitchk & 1 << 2) != 0)
					{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Frees every slot that is live, flashing or marked for removal, at once and with no effects
	/// or score.
	/// </summary>
	public static void ShotObjForceClip()
	{
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & (1 << 2 | 1 << 5 | 1 << 6)) != 0)
			{
				GlobalMembersGm_shotobj._ClrShotChrCtrl(i);
			}
		}
	}

	/// <summary>
	/// Returns the lowest slot index whose first hit area overlaps screen and passes the target
	/// tests, writing that area's center into posi; it returns -1 when none qualifies. The tests
	/// require a live slot that is not marked for removal and not frozen, on layer 2 or 3, with hit
	/// points, and with bit 28 of hitflg[0] set.
	/// </summary>
	public static int HomeSerchShot(CHR_HIT_RECT screen, ref _VECTOR_2D posi)
	{
		CHR_HIT_RECT hitrect = new CHR_HIT_RECT();
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) == 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 6) != 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 7) != 0)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 2 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 3)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpmax == -1)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitflg[0] & 1 << 28) == 0)
			{
				continue;
			}
			hitrect.x = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].x + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.x;
			hitrect.y = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].y + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.y;
			hitrect.w = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].w;
			hitrect.h = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].h;
			if (GlobalMembersKikimath.IsHitRect(hitrect, screen) != 0)
			{
				posi.x = hitrect.x + hitrect.w / 2;
				posi.y = hitrect.y + hitrect.h / 2;
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// Runs the same tests as HomeSerchShot on slot ix only and returns 1 with its center in posi,
	/// or 0. ix is used as an array index with no range test, so it must be 0 to 149.
	/// </summary>
	public static int HomeCheckShot(CHR_HIT_RECT screen, ref _VECTOR_2D posi, int ix)
	{
		CHR_HIT_RECT hitrect = new CHR_HIT_RECT();
		if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].status & 1 << 2) == 0)
		{
			return 0;
		}
		if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].status & 1 << 6) != 0)
		{
			return 0;
		}
		if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].status & 1 << 7) != 0)
		{
			return 0;
		}
		if (GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.layer != 2 && GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.layer != 3)
		{
			return 0;
		}
		if (GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.hpmax == -1)
		{
			return 0;
		}
		if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.hitflg[0] & 1 << 28) == 0)
		{
			return 0;
		}
		hitrect.x = GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.hitarea[0, 0].x + GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.sctb[0].hit_pos.x;
		hitrect.y = GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.hitarea[0, 0].y + GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.sctb[0].hit_pos.y;
		hitrect.w = GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.hitarea[0, 0].w;
		hitrect.h = GlobalMembersGm_shotobj.G_ShotObjCtrl[ix].ctb.hitarea[0, 0].h;
		if (GlobalMembersKikimath.IsHitRect(hitrect, screen) != 0)
		{
			posi.x = hitrect.x + hitrect.w / 2;
			posi.y = hitrect.y + hitrect.h / 2;
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// Freezes objects reached by an area attack. Each live object that is not flashing, frozen or
	/// marked for removal, on layer 2 or 3, has its areas with bit 28+x tested against rect. When
	/// bit 0 of the player's dir_blzz is clear, any overlap freezes the object. When it is set, the
	/// area's integer center must also get a positive SideCheck64 result against lt and a negative
	/// one against rt, using dir.
	/// </summary>
	public static void ChkBlzzHitShot(CHR_HIT_RECT rect, int dir, CHR_HIT_POINT lt, CHR_HIT_POINT rt, int play)
	{
		CHR_HIT_RECT hitrect = new CHR_HIT_RECT();
		CHR_HIT_POINT pos = new CHR_HIT_POINT(0, 0);
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) == 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & (1 << 5 | 1 << 7)) != 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 6) != 0)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 2 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 3)
			{
				continue;
			}
			int chk = (int)GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitflg[0];
			for (int x = 0; x < 4; x++)
			{
				if ((chk & 1 << 28 + x) != 0)
				{
					hitrect.x = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].x + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.x;
					hitrect.y = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].y + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.y;
					hitrect.w = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].w;
					hitrect.h = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].h;
					if (GlobalMembersKikimath.IsHitRect(hitrect, rect) != 0)
					{
						if ((GlobalMembersGm_sayo.G_Sayo[play].dir_blzz & 1) == 0)
						{
							GlobalMembersGm_shotobj.SetShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
							// break stops after the first freezing area, so an object is frozen at
							// most once per call.
							break;
						}
						pos.x = (int)(GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.x + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].x + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].w >> 1)
								)
						);
						pos.y = (int)(GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.y + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].y + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].h >> 1)
								)
						);
						if (GlobalMembersKikimath.SideCheck64(pos, lt, dir) > 0 && GlobalMembersKikimath.SideCheck64(pos, rt, dir) < 0)
						{
							GlobalMembersGm_shotobj.SetShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
							break;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Finds the first live object, not marked for removal, on layer 2 or 3, with hit points and
	/// bit 24 set, whose area-0 center gets a positive SideCheck64 result against posi with vec_l
	/// and a negative one with vec_r. That area must also overlap the 640 by 448 screen. On success
	/// it writes the center into posi_e and returns 1; otherwise it returns 0. Unlike
	/// HomeSerchShot, frozen objects are not skipped.
	/// </summary>
	public static int HomeSerchShot2(CHR_HIT_POINT posi, ref CHR_HIT_POINT posi_e, int vec_l, int vec_r)
	{
		CHR_HIT_RECT screen = new CHR_HIT_RECT();
		CHR_HIT_RECT hitrect = new CHR_HIT_RECT();
		CHR_HIT_POINT pos = new CHR_HIT_POINT(0, 0);
		screen.x = GlobalMembersGm_stgplay.G_GmStg.screen.x;
		screen.y = GlobalMembersGm_stgplay.G_GmStg.screen.y;
		screen.w = 640.0f;
		screen.h = 448.0f;
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) == 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 6) != 0)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 2 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 3)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hpmax == -1)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitflg[0] & 1 << 24) == 0)
			{
				continue;
			}
			SPR_CTB csctb = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0];
			// The center uses integer halves (w >> 1) and is truncated to int, so a 15-wide area
			// at x 100 gives a center x of 107 before hit_pos is added.
			pos.x = (int)(csctb.hit_pos.x + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].x + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].w >> 1)
					)
			);
			pos.y = (int)(csctb.hit_pos.y + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].y + (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].h >> 1)
					)
			);
			if (GlobalMembersKikimath.SideCheck64(pos, posi, vec_l) > 0 && GlobalMembersKikimath.SideCheck64(pos, posi, vec_r) < 0)
			{
				hitrect.x = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].x + csctb.hit_pos.x;
				hitrect.y = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].y + csctb.hit_pos.y;
				hitrect.w = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].w;
				hitrect.h = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, 0].h;
				if (GlobalMembersKikimath.IsHitRect(hitrect, screen) != 0)
				{
					posi_e.x = pos.x;
					posi_e.y = pos.y;
					return 1;
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Freezes every eligible object, meaning live, unfrozen and not marked for removal on layer 2
	/// or 3, that has an area with bit 28+x overlapping atkrect. It returns 1 if at least one
	/// object was frozen, and 0 otherwise.
	/// </summary>
	public static int ChkSayoFreezeShot(CHR_HIT_RECT atkrect)
	{
		CHR_HIT_RECT hitrect = new CHR_HIT_RECT();
		int flg = 0;
		for (int i = 0; i < 150; i++)
		{
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & 1 << 2) == 0)
			{
				continue;
			}
			if ((GlobalMembersGm_shotobj.G_ShotObjCtrl[i].status & (1 << 6 | 1 << 7)) != 0)
			{
				continue;
			}
			if (GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 2 && GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.layer != 3)
			{
				continue;
			}
			int chk = (int)GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitflg[0];
			for (int x = 0; x < 4; x++)
			{
				if ((chk & 1 << 28 + x) != 0)
				{
					hitrect.x = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].x + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.x;
					hitrect.y = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].y + GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.sctb[0].hit_pos.y;
					hitrect.w = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].w;
					hitrect.h = GlobalMembersGm_shotobj.G_ShotObjCtrl[i].ctb.hitarea[0, x].h;
					if (GlobalMembersKikimath.IsHitRect(hitrect, atkrect) != 0)
					{
						GlobalMembersGm_shotobj.SetShotObjFrezz(ref GlobalMembersGm_shotobj.G_ShotObjCtrl[i]);
						flg = 1;
						break;
					}
				}
			}
		}
		return flg;
	}

	/// <summary>
	/// After an object is destroyed, spawns a type 1, layer 3 object at (dx, dy), but only when the
	/// loop count is above 0 or the level is hell. Player 0 gets attribute 171 and any other player
	/// gets 172. The result of SetShotObj is not checked, so when the cap or a full pool blocks the
	/// spawn, nothing appears.
	/// </summary>
	public static void SetReverseShot(int play, float dx, float dy)
	{
		if (GlobalMembersGamemain.game_get_loop() > 0 || GlobalMembersGamemain.game_get_level() == (int)GM_LEVEL.GM_LEVEL_HELL)
		{
			if (play == 0)
			{
				GlobalMembersGm_shotobj.SetShotObj(0, 171, 3, 1, dx, dy, 0);
			}
			else
			{
				GlobalMembersGm_shotobj.SetShotObj(0, 172, 3, 1, dx, dy, 0);
			}
		}
	}
}
