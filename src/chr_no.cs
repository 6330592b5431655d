// Compared with the short CHR_CTB_SETPARA.grpno, so int constants; MAX is the size of grp_filename_tab.
public static class chr_no
{
	public const int GRP_CHR_NULL = -1;
	public const int GRP_CHR_MAX = 132;
}
