/// <summary>
/// System counters stored as ints; the constructor sets every field to 0, matching
/// default(SYSOBJ_CTRL), and does not read its argument.
/// </summary>
public struct SYSOBJ_CTRL{
	public int		sysinfo;	   
	public int		syncchk;	   
	public int		pause_bgmno;   
	public int		lifeplay;	   
	public int		ta_cond;	   
	public int		ta_frame;	   
	public int		wall_spr;	   

	public SYSOBJ_CTRL( int dummy ){
		sysinfo		= 0;	   
		syncchk		= 0;	   
		pause_bgmno	= 0;   
		lifeplay	= 0;	   
		ta_cond		= 0;	   
		ta_frame	= 0;	   
		wall_spr	= 0;	   
	}
}
