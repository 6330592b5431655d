// Compared with game_status_eventchk() (status & 2).
internal enum GAME_STATUS_EVENT
{
	GAME_EVENT_NONE = 0,
}
