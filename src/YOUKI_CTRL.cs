/*
 * Holds position and counters, 33 allocated but null character slots, and movix and ofspt arrays
 * left unallocated.
 */
using System.Runtime.InteropServices;

public class YOUKI_CTRL{
	public VECTOR_2D pos;
	public int	mode;		
	public int	boss;
	public int	frame;
	public int	intct;		
	public int	usect;		
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 33 )]
	public int[]	movix;		
	public CHR_CTB[]  cctb = new CHR_CTB[33];
	public _VECTOR_2D[]    ofspt;
}
