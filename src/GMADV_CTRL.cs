/*
 * Scene state: position, condition, mode and timing counters, a stage number, and a
 * character-record array whose size is given only for marshaling.
 */
using System.Runtime.InteropServices;

public class GMADV_CTRL{
	public int	grpno;
	public VECTOR_2D pos;
	public int	cond;			
	public int	conds;			
	public int	fid;			
	public int	mode;			
	public int	wait_ct;		
	public int	move_fm;		
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = (int)GMADV_IX.GMADV_IX_CNT )]
	public CHR_CTB[] 	ctb;		
	public int			stage;
}
