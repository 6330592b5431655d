/// <summary>
/// IsOn tests a ushort against a byte mask and is true when any masked bit is set.
/// </summary>
public static class IsOnExtension
{
	public static bool IsOn(this ushort self, byte bit)
	{
		return (self & bit) != 0;
	}
}
