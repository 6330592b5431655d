// No value in the code: placed past the SE table.
internal enum GAME_SE
{
	ATSUTORA = (int)SE_NO.SE_NO_CNT,
	E_TRA,
}
