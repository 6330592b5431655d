// CHR_ATR_IDX_TBL.priority; the code names no member.
internal enum GRP_PRIORITY : byte
{
}
