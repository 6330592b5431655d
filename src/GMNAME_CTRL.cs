/*
 * Holds two pairs of resource id and group number, mode, play and update counters, text position,
 * font index, key and display waits, and an unallocated character-record array.
 */
using System.Runtime.InteropServices;

public class GMNAME_CTRL{
	public int		cond;			
	public int		fid;			
	public int		grpno;			
	public int		fid2;			
	public int		grpno2;			
	public int		mode;			
	public int		play;			
	public int		update_no;		
	public int		x;				
	public int		y;				
	public int		font_ix;		
	public int		keywait;		
	public int		dispwait;		
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = (int)GMNM_IX.GMNM_IX_SC_CNT )]
	public CHR_CTB[]	ctb;			
}
