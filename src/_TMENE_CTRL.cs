/// <summary>
/// Holds two integers: a time value and a warning value.
/// </summary>
public class _TMENE_CTRL{
	public int time;
	public int warn;
}
