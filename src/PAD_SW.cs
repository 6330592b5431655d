// Mode argument of PadChkKey: 0 held, 1 pressed, 2 repeat.
internal enum PAD_SW
{
	PDSW_DOWN = 1,
}
