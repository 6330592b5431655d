/// <summary>
/// Stage-play sound and mode numbers the player's actions use by name.
/// </summary>
public static class GlobalMembersGm_Stgdef
{
	public const int SE_SHOT = (int)SE_NO.SE_NO_OHARAI;
	public const int SE_DASH = (int)SE_NO.SE_NO_JUMPST;
	public const int SE_DAMA = (int)SE_NO.SE_NO_DMAGE1;
	public const int BGM_GMOVER = (int)BGM_NO.BGM_NO_GAMEOVER;
	public const int TIMETRIALMODE = (int)GM_MODE.GM_MODE_TIME;
}
