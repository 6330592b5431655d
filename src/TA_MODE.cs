/// <summary>
/// TA_MODE_ST1 to TA_MODE_ST8 are 0 to 7 and TA_MODE_ALL is 8; TA_MODE_CNT is 9, counting ALL.
/// </summary>
public enum TA_MODE
{
		TA_MODE_ST1	=0,
		TA_MODE_ST2	,
		TA_MODE_ST3	,
		TA_MODE_ST4	,
		TA_MODE_ST5	,
		TA_MODE_ST6	,
		TA_MODE_ST7	,
		TA_MODE_ST8	,
		TA_MODE_ALL	,
		TA_MODE_CNT	,
}
