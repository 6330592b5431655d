/// <summary>
/// Cursor at zero, parts one to eight, then GMSTORY_IX_CNT equals nine.
/// </summary>
internal enum GMSTORY_IX
{
	GMSTORY_IX_CURSOR,
	GMSTORY_IX_PART1,
	GMSTORY_IX_PART2,
	GMSTORY_IX_PART3,
	GMSTORY_IX_PART4,
	GMSTORY_IX_PART5,
	GMSTORY_IX_PART6,
	GMSTORY_IX_PART7,
	GMSTORY_IX_PART8,
	GMSTORY_IX_CNT
}
