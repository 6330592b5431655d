/// <summary>
/// Nine states, with TA_COND_INIT set explicitly to 0 and TA_COND_END ending at 8.
/// </summary>
public enum TA_COND
{
		TA_COND_INIT	=0,
		TA_COND_STGINIT	,
		TA_COND_STGLOAD	,
		TA_COND_START	,
		TA_COND_RESTART	,
		TA_COND_MAIN	,
		TA_COND_CLRTIME ,
		TA_COND_ENDCHK	,
		TA_COND_END	,
}
