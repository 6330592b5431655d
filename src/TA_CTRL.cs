/// <summary>
/// Holds only two integers: a condition and a stage mode value.
/// </summary>
public class TA_CTRL{
	public int cond;
	public int stgmode;
}
