/// <summary>
/// Five types numbered zero to four; GM_EARTH_TYPECT equals five.
/// </summary>
internal enum GM_EARTH_TYPE
{
	GM_EARTH_TYPES,
	GM_EARTH_TYPEM,
	GM_EARTH_TYPEL,
	GM_EARTH_TYPEK1,
	GM_EARTH_TYPEK2,
	GM_EARTH_TYPECT
}
