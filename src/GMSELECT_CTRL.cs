/*
 * Holds screen and cursor positions, key wait, sound flag, and GM_TA_IX_MAX character slots, each
 * starting null.
 */
using UnityEngine;

public class GMSELECT_CTRL{
	public _VECTOR_2D pos;	     /* ８バイト */
	public _VECTOR_2D cursor_pos;/* ８バイト */
	public CHR_CTB[] ctb = new CHR_CTB[ (int)GMTA.GM_TA_IX_MAX ];
	public int	fid;	     
	public int	grpno;	     
	public int	cond;	     
	public int	key_wait;    
	public int	sound_flag;  
};
