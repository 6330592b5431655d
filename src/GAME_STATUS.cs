/// <summary>
/// Game status values; only the start state, zero, is named.
/// </summary>
internal enum GAME_STATUS
{
	GAME_STATUS_INIT = 0,
}
