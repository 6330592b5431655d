/*
 * Defines control records for a moving character, per-object enemy and map state, and group spawn
 * patterns and progress. GAME_REST gathers counters, hit points, event data and arrays of enemy
 * and map-object records. Its Copy2Myself writes another instance's values into this one's
 * existing arrays and objects, passing the event, enemy and map parts to their own Copy2Myself
 * methods. GAME_REST's arrays are not allocated by their declarations, so they must be assigned
 * before a copy.
 */
using System;
using System.Runtime.InteropServices;

public class SAYO_CTRL{
	public int		status;		
	/// <summary>
	/// efcctb is not allocated here; the size 2 matters only for marshaling.
	/// </summary>
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
	public CHR_CTB[]	efcctb;		
	public _VECTOR_2D	blzz_pos;
	public CHR_CTB		sayoctb;
	public int		atrno;
	public int		movinfo;		
	public int		jump_cnt;		
	public int		jump_dir;		
	public _VECTOR_2D	jump_back;	/* ３DのＪＵＭＰ時のさよの位置 */
	public int		move_ct;		
	public int		deadtype;		
	public int		dead_ct;		
	public int		reload_ct;		
	public int		toto_godtime;	
	public int		toto_exetime;	
	public int		dir_move;		
	public int		dir_shot;		
	public short	dmgtime;		
	public short	errtime;		
	public short	blzz_cnt;		
	public short	blzz_dur;		
	public int		dir_blzz;
}

[Serializable]
public class ENEOBJ_CTRL{
	public CHR_HIT_RECT	stpos;        
	public MAP_OBJINFO	objinfo;        
	public int		status;         
	public int		ctbix;          
	public int		iceix;          
	public short	freeze;         
	public short	frsize;         
	public short	nowhp;          
	public short	maxhp;          
	public short	gocnt;          
	public short	gowait;         
	public short	deadatr;        
	public short	inttime;        
	public short	dmgtime;        
	public short	yuutype;				
	public short	actcnt; 

	/// <summary>
	/// Overwrites every field from the source; stpos and objinfo are plain assignments, so how they
	/// are copied depends on their types.
	/// </summary>
	public void Copy2Myself ( ENEOBJ_CTRL from ) {
		stpos	= from.stpos;        
		objinfo	= from.objinfo;        
		status	= from.status;         
		ctbix	= from.ctbix;          
		iceix	= from.iceix;          
		freeze	= from.freeze;         
		frsize	= from.frsize;         
		nowhp	= from.nowhp;          
		maxhp	= from.maxhp;          
		gocnt	= from.gocnt;          
		gowait	= from.gowait;         
		deadatr	= from.deadatr;        
		inttime	= from.inttime;        
		dmgtime	= from.dmgtime;        
		yuutype	= from.yuutype;				
		actcnt	= from.actcnt; 
	}
}

// 登録情報を保持しておきます：フレームではありません
public class ITEM_INFO {
	public short 	atrno, 	time; 	/* アイテム属性, アニメ時間 */
	public int		score;
	/// <summary>
	/// The this. prefix tells the fields apart from the parameters of the same name.
	/// </summary>
	public ITEM_INFO ( short atrno, short time, int score){
		this.atrno	= atrno;
		this.time	= time;
		this.score	= score;
	}
}

public struct GROUP_PAT {
	public short 	type;
	public short	stwait;
	public short	cntall;
	public short	inttime;
	public short	cntmini;
	public short	cntwith;
	public short	usepat;
	public short	atrno;
	public short	layer;
	public short	wait;

	public GROUP_PAT ( short _type, short _stwait, short _cntall, short _inttime, short _cntmini, short _cntwith, short _usepat, short _atrno, short _layer, short _wait){
		type	= _type;
		stwait	= _stwait;
		cntall	= _cntall;
		inttime	= _inttime;
		cntmini	= _cntmini;
		cntwith	= _cntwith;
		usepat	= _usepat;
		atrno	= _atrno;
		layer	= _layer;
		wait	= _wait;
	}
}

public struct GROUP_CTRL {
	public _VECTOR_2D		pos;
	public int		cond;
	public int		type;
	public int		grpall;
	public int		stwait;
	public int		intcnt;
	public int		randix;

	/// <summary>
	/// Sets every field to zero without reading _cond, so the result equals default(GROUP_CTRL).
	/// </summary>
	public GROUP_CTRL ( int _cond = 0 ){
		pos = new _VECTOR_2D(); 
		cond	= 0;
		type	= 0;
		grpall	= 0;
		stwait	= 0;
		intcnt	= 0;
		randix	= 0;
	}
}

[Serializable]
public class MAPOBJ_CTRL{
	public CHR_HIT_RECT		stpos;
	public MAP_OBJINFO		objinfo;
	public short			status;        
	public short			ctbix;         
	public short			deadatr;       
	public short			itemrel;       
	public short			nowhp;         
	public short			gocnt;         
	public short			gowait;        
	public short			inttime;        

	/// <summary>
	/// Overwrites all ten fields from the source; a null source throws on the first read, before
	/// any field changes.
	/// </summary>
	public void Copy2Myself ( MAPOBJ_CTRL from ) {
		stpos = from.stpos;        
		objinfo = from.objinfo;        
		status = from.status;        
		ctbix = from.ctbix;        
		deadatr = from.deadatr;        
		itemrel = from.itemrel;        
		nowhp = from.nowhp;        
		gocnt = from.gocnt;        
		gowait = from.gowait;        
		inttime = from.inttime;        
	}
}


[Serializable]
public class GAME_REST{
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 32 )]
	public int[] 	gamecnt;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 8 )]
	public int[] 	yokicnt;
	public uint 	gameflg;
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
	public int[]	maxhp;     
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
	public int[]	maxhp_REQ; 
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
	public int[]	nowhp;     
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 2 )]
	public int[]	nowhp_REQ; 
	public GM_EVENT eve_info;  
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 300 )]
	public ENEOBJ_CTRL[]	ene_info;       
	[ MarshalAs( UnmanagedType.ByValArray, SizeConst = 512 )]
	public MAPOBJ_CTRL[]	map_info;       

	/// <summary>
	/// Copies in place: the arrays and sub-objects this instance already holds receive the values,
	/// so anything else holding them sees the change. Each loop runs to this instance's array
	/// length, so the source arrays must be at least as long, and an exception partway leaves the
	/// earlier parts overwritten.
	/// </summary>
	public void Copy2Myself ( GAME_REST from ) {
		int a = 0;
		for ( ; a < gamecnt.Length; a++ ) gamecnt[a] = from.gamecnt[a];
		for ( a = 0; a < yokicnt.Length; a++ )yokicnt[a] = from.yokicnt[a];
		// One loop fills all four hit-point arrays using maxhp.Length, so maxhp_REQ, nowhp and
		// nowhp_REQ on both sides must hold at least that many entries, which is two each by the
		// marshal sizes.
		for ( a = 0; a < maxhp.Length; a++ ) {
			maxhp[a] = from.maxhp[a];     
			maxhp_REQ[a] = from.maxhp_REQ[a];
			nowhp[a] = from.nowhp[a];     
			nowhp_REQ[a] = from.nowhp_REQ[a];
		}
		eve_info.Copy2Myself ( from.eve_info );
		// Every ene_info and map_info entry on this side must be non-null, since Copy2Myself is
		// called on each; sized as marshaled, that is 300 enemy and 512 map entries.
		for ( a = 0; a < ene_info.Length; a++ ) ene_info[a].Copy2Myself ( from.ene_info [a] );       
		for ( a = 0; a < map_info.Length; a++ ) map_info[a].Copy2Myself ( from.map_info[a] );       
		// gameflg is copied last, only after all the nested copies have finished.
		gameflg = from.gameflg;
	}
}
