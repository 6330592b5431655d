using UnityEngine;
using XInputDotNetPure;

#region usr

// ビットフラグ
using FLAG = System.UInt32;

#endregion

/// <summary>
/// Holds the current track in G_SndCtrl; now_play_bgm is -1 whenever no track is playing, after
/// SndInit or either stop call.
/// </summary>
public static class GlobalMembersGm_sound
{
	// SE numbers of the result screen; no value in the code: the count tick, the confirm and the item sound.
	public enum GM_SFX_DEF_GIGA
	{
		GMSE_CLR_NUM = (int)SE_NO.SE_NO_CURSOR,
		GMSE_RESULTNUMFIX = (int)SE_NO.SE_NO_SYSOK,
		GMSE_SFX_BLKBELVIS_ON = (int)SE_NO.SE_NO_ITEMGET2,
	}

	// event
	static sndman.OnComplete oncp;

	//! 音楽データ
	public static SND_CTRL G_SndCtrl = new SND_CTRL();

	//! サウンドシステムの初期化
	public static void SndInit()
	{
		// 再生中の音楽番号をクリア
		G_SndCtrl.now_play_bgm = -1;
	}

	//! ＢＧＭの再生
	public static int SndBgmPlay(int bgmno)
	{
		var res = 0;

		// 再生中のＢＧＭ番号
		G_SndCtrl.now_play_bgm = bgmno;

		// 音楽再生
		util.BgmPlay((sndman.BGM)(bgmno + 1));

		// ＢＧＭステータス
		G_SndCtrl.bgmsts = (byte)GMUSIC_PLAY_STS.NONOPT;

		return res;
	}

	//! ＢＧＭの再生（フェード処理あり）
	public static int SndBgmFadePlay(int bgmno)
	{
		// Same steps as SndBgmPlay, but returns 1 instead of 0.
		var res = 0;

		// 再生中のＢＧＭ番号
		G_SndCtrl.now_play_bgm = bgmno;

		// 音楽再生
		util.BgmPlay((sndman.BGM)(bgmno + 1));

		// ＢＧＭステータス
		G_SndCtrl.bgmsts = (byte)GMUSIC_PLAY_STS.NONOPT;

		// ＢＧＭステート
		res = 1;

		return res;
	}

	//! ＢＧＭの停止（フェード処理なし）
	public static void SndBgmStop()
	{
		// 再生中のＢＧＭ番号
		G_SndCtrl.now_play_bgm = -1;

		// 音楽停止
		util.BgmPlay(sndman.BGM.STOP);

		// ＢＧＭステータス
		G_SndCtrl.bgmsts = (byte)GMUSIC_PLAY_STS.STOP;
	}

	//! ＢＧＭの停止（フェード処理あり）
	public static void SndBgmFadeStop()
	{
		// 再生中のＢＧＭ番号
		G_SndCtrl.now_play_bgm = -1;

		// 音楽フェードアウト
		util.BgmFadeOut(1.5f, () => { });

		// ＢＧＭステータス
		G_SndCtrl.bgmsts = (byte)GMUSIC_PLAY_STS.STOP;
	}

	//! ＳＥの再生
	public static void SndSePlay(int seno)
	{
		util.SePlay((sndman.SE)seno);
	}

	//! ＳＥの再生（ループ対応）
	public static void SndSePlay2(int seno,int play)
	{
		util.SePlay((sndman.SE)seno);
	}

	//! ＳＥの停止
	public static void SndSeStop(int seno)
	{
		// ATSUTORA and every number from E_TRA upward return early.
		if (seno == (int)GAME_SE.ATSUTORA)
		{
			return;
		}
		if (seno >= (int)GAME_SE.E_TRA)
		{
			return;
		}
	}

	//! 全てのＳＥの停止
	public static void SndAllClear()
	{
		util.SePlay(sndman.SE._NONE);
	}

	//! 再生中のＢＧＭ番号の取得：２００２／０９／２８日追加
	public static int SndGetPlayBgmNo()
	{
		return G_SndCtrl.now_play_bgm;
	}
};
