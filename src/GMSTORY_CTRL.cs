/// <summary>
/// Holds a text buffer, group and resource ids, condition, mode and page counters, several wait
/// counters, and GMSTORY_IX_CNT character slots that start null.
/// </summary>
public class GMSTORY_CTRL{
	public CHR_CTB [] ctb = new CHR_CTB[ (int)GMSTORY_IX.GMSTORY_IX_CNT ];	       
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
	public int		soundwait;	          
};
