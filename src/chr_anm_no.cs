/// <summary>
/// ANMNO_NON is -1, outside the range of any array index.
/// </summary>
internal enum chr_anm_no
{
	ANMNO_NON = -1,
}
