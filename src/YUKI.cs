// Snow stock given on a time-trial restart; no value in the code: the top step of the snow board (SetYukiBoad).
internal enum YUKI
{
	PL1_YUKI_MAX = 25,
	PL2_YUKI_MAX = 25,
}
