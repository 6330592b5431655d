/// <summary>
/// Two int values, 0 and 1; SCR_ITEM_CNT follows as 2, their count.
/// </summary>
internal enum SCR_ITEM : int
{
		SCR_ITEM_00,	
		SCR_ITEM_01,	
		SCR_ITEM_CNT,	
};
