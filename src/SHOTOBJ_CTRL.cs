/*
 * One shot object: its character record plus status, type, freeze, damage, layer and count values.
 */
using UnityEngine;

public class SHOTOBJ_CTRL{
	public CHR_CTB	ctb;
	public int 		status;     
	public int 		type;       
	public int 		iceix;      
	public short	freeze;     
	public short	frsize;     
	public short	dmgtime;    
	public short	layer;      
	public short	livecnt;    
	public short	yuutype;    
};
