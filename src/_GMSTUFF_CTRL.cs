/// <summary>
/// Holds a text buffer, ids, condition, mode and page counters, two waits, and GMSTUFF_IX_CNT
/// character slots that start null.
/// </summary>
public class _GMSTUFF_CTRL{
	public CHR_CTB[] ctb = new CHR_CTB[(int)GMSTUFF_IX.GMSTUFF_IX_CNT];       
	public string	msgtmp;      
	public int		grpno;       
	public int		fid;         
	public int		cond;        
	public int		submode;     
	public int		page;        
	public int		texix;       
	public int		mojiwait;    
	public int		pagewait;    
	public int		mode;        
}
