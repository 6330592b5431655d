/// <summary>
/// Only MAP_OFF is defined, with value 0, the enum's default.
/// </summary>
internal enum MAPOBJ_APR
{
	MAP_OFF = 0,
}
