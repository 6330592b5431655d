/// <summary>
/// Eight states, with SVLDBG_INIT set explicitly to 0 and SVLDBG_BLACK ending at 7; there is no
/// count member.
/// </summary>
public enum SVLDBG
{
		SVLDBG_INIT	=0,
		SVLDBG_LOAD		,
		SVLDBG_FADEIN	,
		SVLDBG_ALLFADEIN	,
		SVLDBG_DISP		,
		SVLDBG_FADEOUT	,
		SVLDBG_FADEOUT2	,
		SVLDBG_BLACK	,
}
