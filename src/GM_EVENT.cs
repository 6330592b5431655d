/*
 * Event progress record: 256 event states, boss start position, counters, indices and offset
 * values; Copy2Myself overwrites this instance's values from another one.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;

[Serializable]
public class GM_EVENT{
	/// <summary>
	/// The attribute applies to eve_sts across the blank line; the array itself is not allocated
	/// here.
	/// </summary>
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 256 )]

	public GM_EVESTS[] eve_sts; /* イベントの状態 */

	public VECTOR_2D boss_pos;  /* ボスの初期位置  */
	public int 	eventcnt;			
	public int	eve_type;			
	public int	eve_ix;				
	public int	evecond;			
	public int	evefid;				
	public int	eveldchk;	
	public int	eve_wait;			
	public short	ball_ix;			
	public short	ball_wait;			
	public int	force_ix;			
	public short	boss_no;			
	public short	dummy;				
	public int	force_fm;			
	public float add_scx;			
	public float add_scy;			
	public float add_p1dx;		
	public float add_p1dy;		
	public float add_p2dx;		
	public float add_p2dy;

	/// <summary>
	/// Copies only status and count of each entry, looping to this instance's eve_sts.Length, so
	/// both arrays must exist and from.eve_sts must be at least as long; otherwise an exception
	/// stops the copy partway, with earlier entries already changed.
	/// </summary>
	public void Copy2Myself ( GM_EVENT from ) {
		for ( int a = 0; a < eve_sts.Length; a++ ) { eve_sts[a].status = from.eve_sts[a].status; eve_sts[a].count = from.eve_sts[a].count; }
		boss_pos	= from.boss_pos;
		eventcnt	= from.eventcnt;			
		eve_type	= from.eve_type;			
		eve_ix	 	= from.eve_ix;				
		evecond	 	= from.evecond;			
		evefid	 	= from.evefid;				
		eveldchk	= from.eveldchk;	
		eve_wait	= from.eve_wait;			
		ball_ix  	= from.ball_ix;			
		ball_wait	= from.ball_wait;			
		force_ix  	= from.force_ix;			
		boss_no  	= from.boss_no;			
		dummy    	= from.dummy;				
		force_fm 	= from.force_fm;			
		add_scx  	= from.add_scx;			
		add_scy  	= from.add_scy;			
		add_p1dx 	= from.add_p1dx;		
		add_p1dy 	= from.add_p1dy;		
		add_p2dx 	= from.add_p2dx;		
		add_p2dy 	= from.add_p2dy;
	}
}
