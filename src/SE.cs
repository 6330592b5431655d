/// <summary>
/// SE_ON is set explicitly to 0, and SE_OFF takes the next value, 1.
/// </summary>
internal enum SE : int
{
		SE_ON	= 0x000,
		SE_OFF		,
} ;
