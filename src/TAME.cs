/*
 * TAME_CHIP is one drawn chip with its sprite, sprstorm component and position; TAME_CTRL holds a
 * start point, counters and 61 chip slots that start null.
 */
using UnityEngine;

public class TAME_CHIP {
	public int 		sts;        
	public int 		frame;      
	public int 		sprno;      
	public int 		size;       
	public GameObject goSprite; 
	public sprstorm ptn;		
	public float pos_x;		
	public float pos_y;		
	public float prio;
}

public class TAME_CTRL{
	public _VECTOR_2D   stpos;	    
	public int 		status;	    
	public int 		frame;	    
	public int 		chip_ix;    
	public short 	dir;	    
	public short 	delay;	    
	public TAME_CHIP[] chip = new TAME_CHIP[ 61 ];
};
