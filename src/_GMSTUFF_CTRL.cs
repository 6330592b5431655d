public class _GMSTUFF_CTRL{
	/// <summary>
	/// The nine ctb slots start null.
	/// </summary>
	public CHR_CTB[] ctb = new CHR_CTB[9];       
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
