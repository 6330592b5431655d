/*
 * Save and title-screen data: _SYS_CONFIG holds options zeroed by its constructor, _SAVE_GAMEDATA
 * holds score and time tables, and _SAVE_SYSDATA bundles both with a sum value. TITLE_CTRL keeps
 * the title screen's cursors, waits and sprite objects.
 */
using System;
using UnityEngine;

[Serializable]
public class _SYS_CONFIG{
	public int vibeoff;   
	public int hellmode;  
	public int select;    
	public int lifect;    
	public int lang;      

	public _SYS_CONFIG(){
		vibeoff = 0;   
		hellmode = 0;  
		select = 0;    
		lifect = 0;    
		lang = 0;      
	}
}

[Serializable]
public class _SAVE_GAMEDATA{
	public byte tmatkop;                         
	public byte initflag;                        
	public int[] hiscore = new int[ 5 ];                  
	public int[,] score_name = new int[ 5, 4 ];           
	public int[,,] timeatk = new int[ 2, 9, 4 ];          
	public byte[] reserve = new byte[ 6 ];       
}

[Serializable]
public class _SAVE_SYSDATA{
	public int sum;     
	/// <summary>
	/// Both members are created along with the object, so a new _SAVE_SYSDATA starts with a zeroed
	/// config and empty game tables ready to fill.
	/// </summary>
	public _SAVE_GAMEDATA game = new _SAVE_GAMEDATA();
	public _SYS_CONFIG cfg = new _SYS_CONFIG();
}

public class TITLE_CTRL{
	/// <summary>
	/// Eleven ctb slots that start null; the language menu object and pattern also start null.
	/// </summary>
	public CHR_CTB[] ctb = new CHR_CTB[ 11 ];
	
	public GameObject goLangMen = null;
	public sprptn ptnLangMen = null;	// 言語メニュー用パターン
	public OPTION_LANG cur_lang;	// 設定変更用、現在の言語、
	
	public GameObject[] gomanSpr = new GameObject[2];
	public GameObject[] goLangChild = new GameObject[2];
	
	public int  cond;			/* マスター条件 */
	public int  conds;			/* サブ条件 */
	public int  fid;			/* テクスチャリソース＿ＩＤ */
	public int  grpno;			/* グループ番号 */
	public int  cur_main;		/* カーソルの位置 */
	public int  cur_vib;		/* 振動オプション */
	public int  cur_left;		/* 挙動設定のカーソル位置 */
	public int  cur_line;		/* 挙動設定空行のカーソル位置 */
	public int  cur_stage;		/* ステージ選択カーソル */
	public int  keywait;		/* キーウエイト */
	public int  waittime;		/* ウエイト値 */
	public int  loopix;			/* ループフェードのＩＮかＯＵＴか */
	public int  wait;			/* 何かのウエイト */
	public int	deb_ix;
}
