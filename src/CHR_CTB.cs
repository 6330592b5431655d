/*
 * Defines the per-character records: ANM_DATA is one animation table step, ANM_CTB tracks one
 * animation's playback, and CHR_CTB gathers a character's status, hit points, sprites, hit data
 * and 48 animation slots. CHR_CTB_SETPARA and CHR_CTB_SETINFO are value types that carry the
 * settings used to place a character. The MarshalAs sizes only describe array lengths for interop
 * marshaling, and the arrays themselves stay null until code assigns them.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class ANM_DATA{
	public short 		cmd;          /* コマンド              */
	public short 		pic;          /* テクスチャポインタ    */
	public ANM_COMMAND 	anm_cmd_data;
}

/// <summary>
/// Playback state for one animation; each CHR_CTB declares room for 48 of these in anmctb.
/// </summary>
public class ANM_CTB{
	public int 		anmno;        /* アニメ番号          */
	public ushort 		idx;          /* カレントアニメ用    */
	public ushort 		pic;          /* カレントアニメ用    */
	public ushort 		shot_cnt;     /* 発射用経過時間      */
	public ushort 		loop_cnt;     /* ループ用経過時間    */
	public ushort 		loop_cnt1;    /* ループ用終了値保存  */
	public ushort 		rsv;
	public float    cash_x;       /* キャッシュ座標  X   */
	public float    cash_y;       /* キャッシュ座標  Y   */
}

public class CHR_CTB{
	public ushort 		status;       /* 状態                */
	public ushort 		grpno;        /* グループ番号        */
	public ushort 		atrno;        /* 属性番号            */
	public ushort 		sprcnt;       /* スプライト数        */
	public float 		damage_x;     /* ダメージ    */
	public float 	    damage_y;     /* ダメージ    */

	/// <summary>
	/// SizeConst applies only when marshaling, so end_f and end_m start null and need three-element
	/// arrays assigned before indexing.
	/// </summary>
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
	public ushort[] 	end_f;          /* 終了pic   */
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 3 )]
	public ushort[] 	end_m;          /* 終了mode   */
	public float 	    shdow_sc;     /* 影(スケール） */
	public short 		dmage_ct;     /* ダメージの固有カウンタ  */
	public short 		dead_atr;     /* 死んだ時の属性  */
	public short 		dir;          /* 向き              */
	/// <summary>
	/// In C# a char is a 16-bit UTF-16 unit, so layer and air_f can each hold values from 0 to
	/// 65535.
	/// </summary>
	public char 		layer;        /* レイヤー        */
	public char 		air_f;        /* 空フラグ  */
	public short 		hpnow;        /* 現在のHP  */
	public short 		hpmax;        /* 最大HP  */
	public short 		score;        /* 倒した時の得点  */
	public ushort 		hitchk;       /* ヒットのチェック用・デバック用 */
	public CHR_HIT_RECT nowhit;      /* 本当はunion構造体。 */
	public VECTOR_2D 	disp_last;    /* 最後に設定した座標 */
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
	public CHR_ATR_IDX_TBL[] atridx_tbl;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 48 )]
	public ANM_CTB[] 	 anmctb;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
	public int[]		 sprno;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
	public short[]		 sprtbl;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
	public uint[]		 hitflg;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 16 )]
	public SPR_CTB[]	 sctb;          /* spr 制御テーブル */
	/// <summary>
	/// A two-dimensional array with no MarshalAs size; it stays null until assigned.
	/// </summary>
	public CHR_ATR_SQUARE[,] hitarea;

	public int last_hit_h;            /* 触った時の高さ */
	public int last_hit_y;            /* 触った時の高さ */
	public float last_hit_pos_y;      /* 触った時の座標 Y*/
	public float dark_ratio;
}

public struct CHR_CTB_SETPARA{
	public short 	grpno;
	public short 	atrno;
	public float 	dx;
	public float 	dy;
	public int 		layer;
	public uint 	local;
	public short	hpnow;
	public short	hpmax;

	/// <summary>
	/// Copies each argument into the field of the same name; the leading int is not read.
	/// </summary>
	public CHR_CTB_SETPARA ( int dummy, short _grpno, short _atrno, float _dx, float _dy, int _layer, uint _local, short _hpnow, short _hpmax){
		grpno = _grpno;
		atrno = _atrno;
		dx    = _dx;
		dy    = _dy;
		layer = _layer;
		local = _local;
		hpnow = _hpnow;
		hpmax = _hpmax;
	}
}

// Set CTB info　構造体
public struct CHR_CTB_SETINFO {
	public int 	atrno;
	public float 	dx;
	public float	dy;
	public int	layer;

	public CHR_CTB_SETINFO ( int _atrno, float _dx, float _dy, int _layer){
		atrno = _atrno;
		dx    = _dx;
		dy    = _dy;
		layer = _layer;
	}
}
