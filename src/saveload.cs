/*
 * Maps the save data's config and game sections onto separate EncryptedPlayerPrefs integer keys,
 * built from field names plus array indices. save_sys writes config, then game, and then calls
 * Save once. load_sys reads the same keys back, with base-table values or zero as fallbacks, and
 * the delete methods remove them. Array sizes must match between save, load and delete for the
 * keys to line up.
 */
using UnityEngine;

public static class saveload {
	/// <summary>
	/// delete_game takes its array dimensions from this shared copy to list the keys it removes.
	/// </summary>
	public static  _SAVE_SYSDATA work_save_sysdata = new _SAVE_SYSDATA();

	/////////////////
	// セーブ　　
	/////////////////
	public static void save_sys(_SAVE_SYSDATA sysdata) {
		// コンフィグ情報のセーブ
		save_config(sysdata.cfg);
		// ゲーム情報のセーブ
		save_game(sysdata.game);
		// ファイルの更新
		EncryptedPlayerPrefs.Save();
	}

	public static void save_config(_SYS_CONFIG cfg) {
		EncryptedPlayerPrefs.SaveInt("cfg.vibeoff",		cfg.vibeoff,	false);
		EncryptedPlayerPrefs.SaveInt("cfg.hellmode",	cfg.hellmode,	false);
		EncryptedPlayerPrefs.SaveInt("cfg.select",		cfg.select,		false);
		EncryptedPlayerPrefs.SaveInt("cfg.lifect",		cfg.lifect,		false);
		EncryptedPlayerPrefs.SaveInt("cfg.lang",		cfg.lang,		false);
	}

	public static void save_game(_SAVE_GAMEDATA game) {
		// ハイスコア
		for(int i=0; i<game.hiscore.Length; i++) {
			EncryptedPlayerPrefs.SaveInt("game.hiscore" + i.ToString(),	game.hiscore[i],	false);
			for(int j=0; j<game.score_name.GetLength(1); j++) {
				// The indices are concatenated directly, so i=0 and j=2 give "game.score_name02".
				EncryptedPlayerPrefs.SaveInt("game.score_name" + i.ToString() + j.ToString(),	game.score_name[i,j],	false);
			}
		}
		// タイムトライアル
		for(int j=0; j<game.timeatk.GetLength(0); j++) {
			for(int k=0; k<game.timeatk.GetLength(1); k++) {
				for(int m=0; m<game.timeatk.GetLength(2); m++) {
					// For example, j=1, k=0 and m=2 give "game.timeatk102".
					EncryptedPlayerPrefs.SaveInt("game.timeatk" + j.ToString() + k.ToString() + m.ToString(),	game.timeatk[j,k,m],	false);
				}
			}
		}
		EncryptedPlayerPrefs.SaveInt("game.tmatkop",	game.tmatkop,	false);
		// リセット状態
		EncryptedPlayerPrefs.SaveInt("game.initflag",	game.initflag,	false);
		// リザーブ
		for(int i=0; i<game.reserve.Length; i++) {
			EncryptedPlayerPrefs.SaveInt("game.reserve" + i.ToString(),	game.reserve[i],	false);
		}
	}

	/////////////////
	// ロード　　
	/////////////////
	public static void load_sys(_SAVE_SYSDATA sysdata) {
		// Config loads first, so the language is set before the game data.
		load_config(sysdata.cfg);
		load_game(sysdata.game);
	}

	public static void load_config(_SYS_CONFIG cfg) {
		cfg.vibeoff		= EncryptedPlayerPrefs.LoadInt("cfg.vibeoff",		0);
		cfg.hellmode	= EncryptedPlayerPrefs.LoadInt("cfg.hellmode",		0);
		cfg.select		= EncryptedPlayerPrefs.LoadInt("cfg.select",		0);
		cfg.lifect		= EncryptedPlayerPrefs.LoadInt("cfg.lifect",		0);
		// The current cfg.lang is the fallback, so an unsaved language keeps its in-memory value;
		// SetLang then applies the result immediately.
		cfg.lang		= EncryptedPlayerPrefs.LoadInt("cfg.lang",			cfg.lang);
		globals.SetLang((OPTION_LANG)cfg.lang);
	}

	public static void load_game(_SAVE_GAMEDATA game) {
		// ハイスコア
		for(int i=0; i<game.hiscore.Length; i++) {
			// An absent entry takes the matching base-table value, so a fresh install shows the
			// built-in score table.
			game.hiscore[i]		= EncryptedPlayerPrefs.LoadInt("game.hiscore" + i.ToString(),	GlobalMembersGm_param.G_HighScoreBase[i]);
			for(int j=0; j<game.score_name.GetLength(1); j++) {
				game.score_name[i,j]	= EncryptedPlayerPrefs.LoadInt("game.score_name" + i.ToString() + j.ToString(),	GlobalMembersGm_param.G_HighScoreBaseName[i,j]);
			}
		}
		// タイムトライアル
		for(int j=0; j<game.timeatk.GetLength(0); j++) {
			for(int k=0; k<game.timeatk.GetLength(1); k++) {
				for(int m=0; m<game.timeatk.GetLength(2); m++) {
					game.timeatk[j,k,m]	= EncryptedPlayerPrefs.LoadInt("game.timeatk" + j.ToString() + k.ToString() + m.ToString(),		GlobalMembersGm_param.G_TimeAtkBase[j,k,m]);
				}
			}
		}
		// The byte cast keeps the low 8 bits, so a stored 300 loads as 44.
		game.tmatkop	= (byte)EncryptedPlayerPrefs.LoadInt("game.tmatkop",		0);
		// リセット状態
		game.initflag	= (byte)EncryptedPlayerPrefs.LoadInt("game.initflag",	0);
		// リザーブ
		for(int i=0; i<game.reserve.Length; i++) {
			game.reserve[i]	= (byte)EncryptedPlayerPrefs.LoadInt("game.reserve" + i.ToString(),	0);
		}
	}

	/////////////////
	// delete　　
	/////////////////
	public static void delete_game() {
		// Removes exactly the keys save_game writes, sized by work_save_sysdata rather than by a
		// caller's data.
		for(int i=0; i<work_save_sysdata.game.hiscore.Length; i++) {
			EncryptedPlayerPrefs.DeleteKey("game.hiscore" + i.ToString(),	true);
			for(int j=0; j<work_save_sysdata.game.score_name.GetLength(1); j++) {
				EncryptedPlayerPrefs.DeleteKey("game.score_name" + i.ToString() + j.ToString(),	true);
			}
		}
		for(int j=0; j<work_save_sysdata.game.timeatk.GetLength(0); j++) {
			for(int k=0; k<work_save_sysdata.game.timeatk.GetLength(1); k++) {
				for(int m=0; m<work_save_sysdata.game.timeatk.GetLength(2); m++) {
					EncryptedPlayerPrefs.DeleteKey("game.timeatk" + j.ToString() + k.ToString() + m.ToString(),	true);
				}
			}
		}
		EncryptedPlayerPrefs.DeleteKey("game.tmatkop",	true);
		EncryptedPlayerPrefs.DeleteKey("game.initflag",	true);
		for(int i=0; i<work_save_sysdata.game.reserve.Length; i++) {
			EncryptedPlayerPrefs.DeleteKey("game.reserve" + i.ToString(),	true);
		}
	}

	public static void delete_conf() {
		// Only stored keys are removed. In-memory config is left unchanged until load_config runs,
		// which then yields zeros and the current cfg.lang.
		EncryptedPlayerPrefs.DeleteKey("cfg.vibeoff", true);
		EncryptedPlayerPrefs.DeleteKey("cfg.hellmode", true);
		EncryptedPlayerPrefs.DeleteKey("cfg.select", true);
		EncryptedPlayerPrefs.DeleteKey("cfg.lifect", true);
		EncryptedPlayerPrefs.DeleteKey("cfg.reserve", true);
		EncryptedPlayerPrefs.DeleteKey("cfg.lang", true);
	}
}
