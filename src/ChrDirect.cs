// CHR_ATR_TBL.dir, a direction 0..63; the code names no member.
internal enum ChrDirect : short
{
}
