// Runtime language (globals.lang). The staff-roll, adv and gaiji tables go on with 2 Korean, 3 and 4 Chinese.
public enum LANG
{
	ENGLISH = 0,
	JAPANESE = 1,
}
