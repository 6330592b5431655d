/*
 * Per-sprite draw state: four RGBA colours, rotation, two scale factors, display and hit
 * positions, status, texture, priority and layer, plus links to its GameObject, ChrObj and pattern
 * component.
 */
using UnityEngine;
using System.Runtime.InteropServices;


//prototype
public class SPR_CTB {
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 4 )]
	public RGBA_COLOR[]   	col;
	private SPR_UV_RECT     storg;
	public Vector3         rot;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
	public float[]   	scale;
	public VECTOR_2D    half_size;
	public VECTOR_2D    disp_ofs;
	public VECTOR_2D    disp_pos;
	public VECTOR_2D    last_pos;
	public VECTOR_2D    final_pos;
	public VECTOR_2D    hit_ofs;
	public VECTOR_2D    hit_pos;
	public uint   		sts;
	public short   		tex;
	public short   		pri;
	public short   		layer;			/* 描画レイヤー */
	/// <summary>
	/// next, back and parent are short indices, not object references.
	/// </summary>
	public short   		next;			/* 呼ぶ順番 */
	public short   		back;
	public short		parent;			/* 親のインデックスを入れてる */
	public GameObject goSprite;			// 本体
	public ChrObj chrobj;				// Chr情報
	public sprptnchr ptnchr;			// PTN情報
}
