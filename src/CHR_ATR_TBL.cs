using UnityEngine;

//prototype
public class CHR_ATR_TBL {
	public byte 		PixelNo;      /* PixelNo    */
	public byte 		CLutNo;       /* CLutNo     */
	public CHR_ATR_UV     st4;

	public CHR_ATR_POS    pos;

	/// <summary>
	/// Always four hit squares per attribute record.
	/// </summary>
	public CHR_ATR_SQUARE[] hit1 = new CHR_ATR_SQUARE[4];
	public CHR_ATR_SHADOW shadow;


	public byte 		Disp;         /* 表示          */
	public byte 		XFlip;        /* フリップ      */
	public byte 		YFlip;        /* フリップ      */
	public byte 		Tex;          /* テクスチャ    */
	public byte 		Hit1_0;       /* いらない  */
	public byte 		Hit1_1;       /* 多分いらない。使ってない。  */
	public byte 		Hit2;         /* 多分いらない。使ってない。  */
	public byte 		sky_flag;     /* 高空にいるかの設定。  */
	public byte 		item;         /* アイテム */
	public byte 		Shadow;       /* 影情報。 */

	public byte 		hit_wall;     /* タイル当たり判定 */
	public byte 		hit_sayo;     /* さよとのダメージ判定 */
	public byte 		hit_huda;     /* ふだとのダメージ判定 */
	public byte 		hit_bou;      /* ぼうけんとのダメージ判定 */
	public byte 		dmg_wall;     /* タイル攻撃判定 */

	public byte 		dmg_sayo;     /* さよへのダメージ判定 */
	public byte 		dmg_huda;     /* ふだとのダメージ判定 */
	public byte 		dmg_bou;      /* ぼうけんとのダメージ判定 */
	/// <summary>
	/// HP and score are 16-bit, so values above 32767 do not fit.
	/// </summary>
	public short 		def_hp;       /* ＨＰ値 */
	public short 		score;        /* 点数 */
	/// <summary>
	/// Each record allocates its own arrays, so records never share animation numbers or reserve
	/// bytes.
	/// </summary>
	public int[] AnmNo=new int[3];      /* アニメ格納テーブル番号 */
	public uint[] ReserveI=new uint[2]; /* 予備。 */
	public byte[] ReserveC=new byte[5]; /* 予備。 */
	public byte 		sizex;        /* ヒット範囲表示用・小数点以下を含んでます。 */
	public byte 		sizey;        /* ヒット範囲表示用・小数点以下を含んでます。 */
	public byte 		dir;          /* どっち方向を最初向いているのか */
}
