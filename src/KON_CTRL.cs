/// <summary>
/// Holds one object's character block, home position and int state fields.
/// </summary>
public struct KON_CTRL
{
	public CHR_CTB konctb;
	public _VECTOR_2D home_pos;
	public int atrno;
	public int cond;
	public int status;
	public int dead_ct;
	public int reload_ct;
	public int home_mode;
	public int home_type;
	public int home_ix;
}
