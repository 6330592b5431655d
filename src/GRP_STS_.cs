// G_GrpCtrl.cond; 0 is idle (ChkGroupSts), the rest in switch order.
internal enum GRP_STS_
{
	GRP_STS_WAIT,
	GRP_STS_START,
	GRP_STS_WARNNING,
	GRP_STS_EXEC,
	GRP_STS_END,
}
