// Row of globals.vib_ratio; NONE is 0 so a new VIB[] starts idle.
public enum VIB
{
	NONE = 0,
}
