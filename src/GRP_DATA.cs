/*
 * Bundles a group's header with its attribute offset, index and attribute tables, animation
 * offsets and animation steps.
 */
using UnityEngine;

public class GRP_DATA{
	public CHR_GRP_HEAD         grp_header;
	public CHR_ATR_OFS_TBL[]    atrofs_tab;
	public CHR_ATR_IDX_TBL[]    atridx_tab;
	public CHR_ATR_TBL[] 	    atr_tbl;
	public int[] 		        anmoffs_tab;
	public ANM_DATA[] 	        anm_tbl;
}
