/// <summary>
/// Holds one item object's character block, hit rectangle and short fields.
/// </summary>
public struct ITEMOBJ_CTRL
{
	public CHR_CTB ctb;
	public CHR_HIT_RECT pos;
	public short atrno;
	public short deltime;
	public short itemno;
	public ushort status;
}
