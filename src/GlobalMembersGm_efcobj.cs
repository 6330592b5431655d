/*
 * Manages a fixed pool of 250 effect objects. Callers fill G_EfcCtbSetpara, then SetEfcObj
 * initialises the first slot whose status is 0 from those parameters. Status bit 1 marks a live
 * slot, and the animate, cull and draw passes touch only live slots. Removal goes through
 * DelChrCtrl, with G_EfcObjCtbLast lowered to any freed index below it.
 */
using UnityEngine;

public static class GlobalMembersGm_efcobj
{
	public static CHR_CTB[] G_EfcObjCtb = new CHR_CTB[250];
	
	/// <summary>
	/// Set to each newly filled slot and lowered to any deleted slot below it.
	/// </summary>
	public static int G_EfcObjCtbLast;
	
	public static CHR_CTB_SETPARA G_EfcCtbSetpara = default(CHR_CTB_SETPARA);
	
	public static void SetEfcObjInit()
	{
		int i;
		
		/*-------- コントロールタスク初期化 -----------*/
		for (i = 0; i < 250; i++)
		{
			G_EfcObjCtb[i] = new CHR_CTB();
			G_EfcObjCtb[i].status = 0;
		}
		G_EfcObjCtbLast = 0;
		
		/*-------- コントロールタスク用パラメータ --------*/
		G_EfcCtbSetpara.hpnow = 1;
		// Effects start with 1 of 1 hit points unless a caller changes these fields.
		G_EfcCtbSetpara.hpmax = 1;
	}
	
	public static void SetEfcObjReset()
	{
		int lp;
		
		/*-------- コントロールタスク終了処理 -----------*/
		for (lp = 0; lp < 250; lp++)
		{
			// Live slots are torn down first, then every status, live or not, is zeroed.
			if ((G_EfcObjCtb[lp].status & 1) != 0)
				GlobalMembersChrctrl.DelChrCtrl(ref G_EfcObjCtb[lp]);
		}
		
		/*-------- コントロールタスク初期化 -----------*/
		for (lp = 0; lp < 250; lp++)
		{
			G_EfcObjCtb[lp].status = 0;
		}
		G_EfcObjCtbLast = 0;
	}
	
	public static void UpdateEfcObjAnm12()
	{
		int lp;
		
		for (lp = 0; lp < 250; lp++)
		{
			if ((G_EfcObjCtb[lp].status & 1) != 0)
				GlobalMembersChrctrl.ChrAnimeExec12(ref G_EfcObjCtb[lp], chrdata.grp_buffer[G_EfcObjCtb[lp].grpno]);
		}
	}
	
	public static void UpdateEfcObjDelChk()
	{
		int lp;
		int mode;
		CHR_HIT_RECT drect = new CHR_HIT_RECT();
		
		// Fixed cull area spanning x -32 to 672 and y -32 to 480, used for effects without status
		// bit 4.
		drect.x = -32;
		drect.y = -32;
		drect.w = 704;
		drect.h = 512;
		
		for (lp = 0; lp < 250; lp++)
		{
			if ((G_EfcObjCtb[lp].status & 1) != 0)
			{
				mode = 0;
				// An effect is removed when its animation ends or status bit 64 is set. Otherwise,
				// bit 4 selects culling against the stage delrect, where grpno 0 atrno 80–83 is
				// never culled; without bit 4 the fixed area applies.
				if (GlobalMembersChrctrl.ChrAnimeEndChk(ref G_EfcObjCtb[lp]) != 0 || (G_EfcObjCtb[lp].status & 64) != 0)
				{
					mode = 1;
				}
				else if ((G_EfcObjCtb[lp].status & 4) != 0)
				{
					/* 背景無視フラグ */
					if (G_EfcObjCtb[lp].grpno == 0 && G_EfcObjCtb[lp].atrno <= 83 && G_EfcObjCtb[lp].atrno >= 80)
					{
					}
					else
					{
						if (GlobalMembersKikimath.IsHitRect(GlobalMembersGm_stgplay.G_GmStg.delrect, G_EfcObjCtb[lp].nowhit) == 0)
							mode = 1;
					}
				}
				else
				{
					if ((G_EfcObjCtb[lp].status & 4) == 0)
					{
						if (GlobalMembersKikimath.IsHitRect(drect, G_EfcObjCtb[lp].nowhit) == 0)
							mode = 1;
					}
				}
				
				if (mode == 1)
				{
					if (lp < G_EfcObjCtbLast)
						G_EfcObjCtbLast = lp;
					GlobalMembersChrctrl.DelChrCtrl(ref G_EfcObjCtb[lp]);
				}
			}
		} // lp
	}
	
	public static void UpdateEfcObjAnm3()
	{
		int lp;
		
		for (lp = 0; lp < 250; lp++)
		{
			if ((G_EfcObjCtb[lp].status & 1) != 0)
				GlobalMembersChrctrl.ChrAnimeExec3(ref G_EfcObjCtb[lp], chrdata.grp_buffer[G_EfcObjCtb[lp].grpno]);
		}
	}
	
	public static void UpdateEfcObjDisp()
	{
		int lp;
		
		for (lp = 0; lp < 250; lp++)
		{
			if ((G_EfcObjCtb[lp].status & 1) != 0)
			{
				GlobalMembersChrctrl.ChrAnimeResetPos(ref G_EfcObjCtb[lp]);
				sprctb.SprDraw(ref G_EfcObjCtb[lp]);
			}
		}
	}
	
	public static int SetEfcObj(ref int ctbix)
	{
		int lp;
		
		for (lp = 0; lp < 250; lp++)
		{
			// Returns 0 on success and 1 when no free slot accepted the parameters. ctbix receives
			// the slot only when it was nonzero on entry.
			if (G_EfcObjCtb[lp].status == 0)
				if (GlobalMembersChrctrl.InitChrCtrl(ref G_EfcCtbSetpara, ref G_EfcObjCtb[lp]) == 0)
				{
					G_EfcObjCtbLast = lp;
					if (ctbix != 0)
						ctbix = lp;
					return 0;
				}
		}
		
		return 1;
	}
	
	public static CHR_CTB GetEfcCtbPT(int ctbix)
	{
		return G_EfcObjCtb[ctbix];
	}
	
	public static void EfcobjForceClip()
	{
		int lp;
		
		for (lp = 0; lp < 250; lp++)
		{
			if ((G_EfcObjCtb[lp].status & 1) != 0)
			{
				//背景無効ならクリップしない
				if (G_EfcObjCtb[lp].grpno == 0 && G_EfcObjCtb[lp].atrno <= 83 && G_EfcObjCtb[lp].atrno >= 80)
				{
					// Effects with grpno 0 and atrno 80–83 survive a forced clip, matching
					// UpdateEfcObjDelChk.
					continue;
				}
				
				if (lp < G_EfcObjCtbLast)
					G_EfcObjCtbLast = lp;
				GlobalMembersChrctrl.DelChrCtrl(ref G_EfcObjCtb[lp]);
			}
		}
	}
	
	public static void EfcobjDelete(int ctbix)
	{
		if (ctbix < G_EfcObjCtbLast)
			G_EfcObjCtbLast = ctbix;
		GlobalMembersChrctrl.DelChrCtrl(ref G_EfcObjCtb[ctbix]);
	}
	
	public static void EfcobjChange(int ctbix, int atrno)
	{
		UnityEngine.Debug.Log("EfcobjChange:ctbix=" + ctbix + " atrno=" + atrno + " status=" + G_EfcObjCtb[ctbix].status);
		
		// Only a live slot changes attribute, though the log line is written regardless.
		if ((G_EfcObjCtb[ctbix].status & 1) != 0)
		{
			GlobalMembersChrctrl.ChgChrAtr(ref G_EfcObjCtb[ctbix], atrno);
		}
	}
}
