/*
 * Holds one background entry: its type, number and id, status, fade and picture values, drawing
 * GameObject and layer.
 */
using UnityEngine;

//-----------------------------------------------------------
//	BgCtbテーブル
//-----------------------------------------------------------
public class BG_CTB {
	public int			ftype;		
	public int			fno;		
	public int			fid;		
	public uint			sts;		
	public uint			fade;		
	public uint			pic;		
	public GameObject	goSprite;	
	public int			layer;		
}
