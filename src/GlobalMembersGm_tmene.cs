/*
 * Counts calls to UpdateTmEne and, once a threshold is reached, plays a sound and shows an effect.
 * Starting 300 calls later, it fires shots at each active player every 15 calls. SetTmEneInit or
 * ClearTmEne restarts the count.
 */
using UnityEngine;

public static class GlobalMembersGm_tmene
{
	public static _TMENE_CTRL G_TmEneCtrl = new _TMENE_CTRL();

	public static void _ApTmEne1()
	{
		_VECTOR_2D pos = new _VECTOR_2D();
		// play 0 covers player 0 only, and play 1 covers players 0 and 1.
		for (int i = 0; i <= GlobalMembersGamemain.game_get_play(); i++)
		{
			if (GlobalMembersGm_sayo.ChkPlayerActive(i) != 0)
			{
				GlobalMembersGm_sayo.GetSayoDispPos(ref pos, i);
				float x = pos.x;
				float y = pos.y;
				// The shot type is 64 plus the value from GetRandInt(0, 7), fired from the
				// player's display position.
				GlobalMembersGm_shotobj.SetShotObj(123, (short)(64 + util.GetRandInt(0, 7)), 2, 1, x, y, 0);
			}
		}
	}

	public static void SetTmEneInit()
	{
		G_TmEneCtrl.time = 0;
		G_TmEneCtrl.warn = 0;
	}

	public static void UpdateTmEne()
	{
		G_TmEneCtrl.time++;
		// If ChkSysGroup is nonzero, the warning is retried on each later call until it returns 0.
		// The effect parameters are shared globals, so they must all be set before SetEfcObj.
		if (G_TmEneCtrl.time >= 71700 && G_TmEneCtrl.warn == 0 && GlobalMembersGm_sysobj.ChkSysGroup() == 0)
		{
			G_TmEneCtrl.warn = 1;
			GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_KASAN);
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.grpno = 0;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.atrno = 180;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.layer = 10;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.local = 0x100000U;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dx = 320f;
			GlobalMembersGm_efcobj.G_EfcCtbSetpara.dy = 224f;
			int dummy = 0;
			GlobalMembersGm_efcobj.SetEfcObj(ref dummy);
		}
		// 0x11940 is 72000, so shots start 300 calls after the warning time of 71700, and only if
		// the warning has fired.
		if (G_TmEneCtrl.time >= 0x11940 && G_TmEneCtrl.warn == 1 && G_TmEneCtrl.time % 0xF == 0)
		{
			_ApTmEne1();
		}
	}

	public static void ClearTmEne()
	{
		G_TmEneCtrl.time = 0;
		G_TmEneCtrl.warn = 0;
	}
}
