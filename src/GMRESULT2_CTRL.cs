/// <summary>
/// Holds wait and condition counters, 14 ctb slots that start null, and two-entry ball, endf and
/// ofsy arrays.
/// </summary>
public class GMRESULT2_CTRL{
	public int wait;		
	public int cond;		
	public int conds;		
	public int fid;		
	public int grpno;		
	public CHR_CTB[] ctb = new CHR_CTB[ 14 ];		
	public int[]	 ball = new int[ 2 ];		
	public int[]	 endf = new int[ 2 ];		
	public float[] ofsy = new float[ 2 ];		
};
