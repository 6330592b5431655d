/*
 * Declares enums and fixed-layout structs only, with no methods. Field order and explicit layouts
 * fix byte offsets, so data marshaled from native memory lands in the named fields. MAP_EVENT
 * holds 256 inline MAP_EVEST_INPUT records. Each record is a two-short header followed by the
 * MAP_EVEST overlay, and all 28 of its layouts begin with either a MAP_EVECK_AREA or a
 * MAP_EVECK_OBJ block. Enum members take implicit values counting up from zero, and a trailing
 * _CNT, _MAX or NUM member equals the number of members before it.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Values run 0 through 48, so MAP7L_ATR_CNT is 49. Inserting or reordering members shifts every
/// later value, which changes the meaning of any number already stored.
/// </summary>
internal enum MAP7L : int
{
	MAP7L_ATR_NO000,
	MAP7L_ATR_NO001,
	MAP7L_ATR_NO002,
	MAP7L_ATR_NO003,
	MAP7L_ATR_NO004,
	MAP7L_ATR_NO005,
	MAP7L_ATR_NO006,
	MAP7L_ATR_NO007,
	MAP7L_ATR_NO008,
	MAP7L_ATR_NO009,
	MAP7L_ATR_NO010,
	MAP7L_ATR_NO011,
	MAP7L_ATR_NO012,
	MAP7L_ATR_NO013,
	MAP7L_ATR_NO014,
	MAP7L_ATR_NO015,
	MAP7L_ATR_NO016,
	MAP7L_ATR_NO017,
	MAP7L_ATR_NO018,
	MAP7L_ATR_NO019,
	MAP7L_ATR_NO020,
	MAP7L_ATR_NO021,
	MAP7L_ATR_NO022,
	MAP7L_ATR_NO023,
	MAP7L_ATR_NO024,
	MAP7L_ATR_NO025,
	MAP7L_ATR_NO026,
	MAP7L_ATR_NO027,
	MAP7L_ATR_NO028,
	MAP7L_ATR_NO029,
	MAP7L_ATR_NO030,
	MAP7L_ATR_NO031,
	MAP7L_ATR_NO032,
	MAP7L_ATR_NO033,
	MAP7L_ATR_NO034,
	MAP7L_ATR_NO035,
	MAP7L_ATR_NO036,
	MAP7L_ATR_NO037,
	MAP7L_ATR_NO038,
	MAP7L_ATR_NO039,
	MAP7L_ATR_NO040,
	MAP7L_ATR_NO041,
	MAP7L_ATR_NO042,
	MAP7L_ATR_NO043,
	MAP7L_ATR_NO044,
	MAP7L_ATR_NO045,
	MAP7L_ATR_NO046,
	MAP7L_ATR_NO047,
	MAP7L_ATR_NO048,
	MAP7L_ATR_CNT,
}

/// <summary>
/// Same numbering pattern as MAP7L but shorter: members 0 through 38, with MAP7S_ATR_CNT equal to
/// 39.
/// </summary>
internal enum MAP7S : int
{
	MAP7S_ATR_NO000,
	MAP7S_ATR_NO001,
	MAP7S_ATR_NO002,
	MAP7S_ATR_NO003,
	MAP7S_ATR_NO004,
	MAP7S_ATR_NO005,
	MAP7S_ATR_NO006,
	MAP7S_ATR_NO007,
	MAP7S_ATR_NO008,
	MAP7S_ATR_NO009,
	MAP7S_ATR_NO010,
	MAP7S_ATR_NO011,
	MAP7S_ATR_NO012,
	MAP7S_ATR_NO013,
	MAP7S_ATR_NO014,
	MAP7S_ATR_NO015,
	MAP7S_ATR_NO016,
	MAP7S_ATR_NO017,
	MAP7S_ATR_NO018,
	MAP7S_ATR_NO019,
	MAP7S_ATR_NO020,
	MAP7S_ATR_NO021,
	MAP7S_ATR_NO022,
	MAP7S_ATR_NO023,
	MAP7S_ATR_NO024,
	MAP7S_ATR_NO025,
	MAP7S_ATR_NO026,
	MAP7S_ATR_NO027,
	MAP7S_ATR_NO028,
	MAP7S_ATR_NO029,
	MAP7S_ATR_NO030,
	MAP7S_ATR_NO031,
	MAP7S_ATR_NO032,
	MAP7S_ATR_NO033,
	MAP7S_ATR_NO034,
	MAP7S_ATR_NO035,
	MAP7S_ATR_NO036,
	MAP7S_ATR_NO037,
	MAP7S_ATR_NO038,
	MAP7S_ATR_CNT,
}

/// <summary>
/// Six states valued 0 through 5 in declaration order, so any comparison of states by numeric order
/// depends on this order.
/// </summary>
internal enum MAPMODE : int
{
	MAPMODE_INIT,
	MAPMODE_READY,
	MAPMODE_LOADWAIT,
	MAPMODE_LOAD,
	MAPMODE_DISPWAIT,
	MAPMODE_DISP,
}

/// <summary>
/// Three single-byte fields in sequential layout make a 3-byte struct with no padding. Enums named
/// MAP_ATTR_MOVEC, MAP_ATTR_MOVES and MAP_ATTR_FLOOR follow, but these fields are plain bytes, so
/// storing one of those int-based values needs an explicit cast.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_ATTR
{
	public byte movec;
	public byte moves;
	public byte floor;
}

/// <summary>
/// Nine values, 0 through 8, each small enough for a byte; MAP_ATTR_FLOOR_CNT is 9.
/// </summary>
internal enum MAP_ATTR_FLOOR : int
{
	MAP_ATTR_FLOOR_NONE,
	MAP_ATTR_FLOOR_STONE,
	MAP_ATTR_FLOOR_MAD,
	MAP_ATTR_FLOOR_GRASS,
	MAP_ATTR_FLOOR_WATER,
	MAP_ATTR_FLOOR_SNOW,
	MAP_ATTR_FLOOR_WOOD,
	MAP_ATTR_FLOOR_SPIKE,
	MAP_ATTR_FLOOR_FIRE,
	MAP_ATTR_FLOOR_CNT,
}

/// <summary>
/// Values 0 through 3; MAP_ATTR_MOVEC_CNT is 4.
/// </summary>
internal enum MAP_ATTR_MOVEC : int
{
	MAP_ATTR_MOVEC_NG,
	MAP_ATTR_MOVEC_HI,
	MAP_ATTR_MOVEC_DP,
	MAP_ATTR_MOVEC_OK,
	MAP_ATTR_MOVEC_CNT,
}

/// <summary>
/// Only two values, NG 0 and OK 1, and no count member.
/// </summary>
internal enum MAP_ATTR_MOVES : int
{
	MAP_ATTR_MOVES_NG,
	MAP_ATTR_MOVES_OK,
}

/// <summary>
/// Eight directions valued 0 through 7, running clockwise from UP as the names read. MAP_EVE_VECT,
/// PAD_V08 and the eight-member blocks of SAYO_ANM use the same member order.
/// </summary>
internal enum MAP_ATTR_VECT : int
{
	MAP_ATTR_VECT_UP,
	MAP_ATTR_VECT_RU,
	MAP_ATTR_VECT_RT,
	MAP_ATTR_VECT_RD,
	MAP_ATTR_VECT_DW,
	MAP_ATTR_VECT_LD,
	MAP_ATTR_VECT_LT,
	MAP_ATTR_VECT_LU,
	MAP_ATTR_VECT_CNT,
}

/// <summary>
/// Numerically, VH (3) equals V (1) combined with H (2) by bitwise OR.
/// </summary>
internal enum MAP_BGCEL_FLIPN : int
{
	MAP_BGCEL_FLIPN_NO,
	MAP_BGCEL_FLIPN_V,
	MAP_BGCEL_FLIPN_H,
	MAP_BGCEL_FLIPN_VH,
	MAP_BGCEL_FLIPN_CNT,
}

internal enum MAP_BGCEL_UVNUM : int
{
	MAP_BGCEL_UVNUM_0,
	MAP_BGCEL_UVNUM_1,
	MAP_BGCEL_UVNUM_2,
	MAP_BGCEL_UVNUM_3,
	MAP_BGCEL_UVNUM_CNT,
}

/// <summary>
/// Two bytes sit at offsets 0 and 1, a short at 2, and four ints from offset 4, for 20 bytes with
/// no padding. The fields are private and the declaration has no accessors.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_CTB
{
	byte mode;
	byte stgno;
	short sts;
	int fid;
	int scrollx;
	int scrolly;
	int color;
}

/// <summary>
/// Values 0 through 27, with MAP_EVE_CNT 28. The members appear in the same order as the overlay
/// fields of MAP_EVEST, so START is 0 and FORCESC is 27.
/// </summary>
internal enum MAP_EVE : int
{
	MAP_EVE_START,
	MAP_EVE_BOSS,
	MAP_EVE_BOSSBT,
	MAP_EVE_RELOAD,
	MAP_EVE_OUTER,
	MAP_EVE_WARP,
	MAP_EVE_GROUP,
	MAP_EVE_DARK,
	MAP_EVE_LIGHT,
	MAP_EVE_MOVE,
	MAP_EVE_SOUND,
	MAP_EVE_DMAGE,
	MAP_EVE_ETIME,
	MAP_EVE_OBJSW1,
	MAP_EVE_OBJSW2,
	MAP_EVE_EVESW1,
	MAP_EVE_EVESW2,
	MAP_EVE_SCRSW1,
	MAP_EVE_SCRSW2,
	MAP_EVE_ITEMSW1,
	MAP_EVE_ITEMSW2,
	MAP_EVE_GAMESW1,
	MAP_EVE_GAMESW2,
	MAP_EVE_OBJACT,
	MAP_EVE_OHARAI,
	MAP_EVE_SCSTOP,
	MAP_EVE_OBJACT2,
	MAP_EVE_FORCESC,
	MAP_EVE_CNT,
}

/// <summary>
/// Seven shorts, 14 bytes with 2-byte alignment. Every MAP_EVEST_* layout that does not start with
/// MAP_EVECK_OBJ starts with this block.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVECK_AREA
{
	public short sx;
	public short sy;
	public short ex;
	public short ey;
	public short inchk;
	public short usecnt;
	public short keyeve;
}

/// <summary>
/// Six shorts followed by an inline fixed buffer of eight shorts, 28 bytes in all. The fixed buffer
/// is what requires the unsafe modifier.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct MAP_EVECK_OBJ
{
	public short sx;
	public short sy;
	public short ex;
	public short ey;
	public short usecnt;
	public short objcnt;
	/// <summary>
	/// Fixed-buffer elements are reached through a pointer in unsafe code, and indexing is not
	/// bounds-checked, so only indices 0 through 7 stay inside the struct.
	/// </summary>
	public fixed short kobj[8];
}

/// <summary>
/// In managed memory, Event is only an array reference and is null in a default-initialized struct.
/// The 256 records are laid out inline only when the struct is marshaled: 8 bytes of ints plus 256
/// records of 36 bytes, 9224 bytes in all. Nothing in the declaration ties EventCnt or EventIx to
/// the array length.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVENT
{
	public int EventCnt;
	public int EventIx;
	/// <summary>
	/// SizeConst fixes the inline length at 256 elements for marshaling.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 256)]
	public MAP_EVEST_INPUT[] Event;
}

/// <summary>
/// Every member sits at offset 0, so all 28 layouts share the same storage. The overlay is as large
/// as its largest members, which are 32 bytes: START, OBJACT, OBJACT2, EVESW2, GAMESW2 and OBJSW2.
/// Writing one member and reading another reinterprets the same bytes, and nothing here records
/// which member was written. The overlaid types hold only value fields; the runtime rejects
/// explicit layouts where a reference field overlaps other fields.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct MAP_EVEST
{
	[FieldOffset(0)]
	public MAP_EVEST_START start;
	[FieldOffset(0)]
	public MAP_EVEST_BOSS boss;
	[FieldOffset(0)]
	public MAP_EVEST_BOSSBT bossbt;
	[FieldOffset(0)]
	public MAP_EVEST_RELOAD reload;
	[FieldOffset(0)]
	public MAP_EVEST_OUTER outer;
	[FieldOffset(0)]
	public MAP_EVEST_WARP warp;
	[FieldOffset(0)]
	public MAP_EVEST_GROUP group;
	[FieldOffset(0)]
	public MAP_EVEST_DARK dark;
	[FieldOffset(0)]
	public MAP_EVEST_LIGHT light;
	[FieldOffset(0)]
	public MAP_EVEST_MOVE move;
	[FieldOffset(0)]
	public MAP_EVEST_SOUND sound;
	[FieldOffset(0)]
	public MAP_EVEST_DMAGE dmage;
	[FieldOffset(0)]
	public MAP_EVEST_ETIME etime;
	[FieldOffset(0)]
	public MAP_EVEST_OBJSW1 objsw1;
	[FieldOffset(0)]
	public MAP_EVEST_OBJSW2 objsw2;
	[FieldOffset(0)]
	public MAP_EVEST_EVESW1 evesw1;
	[FieldOffset(0)]
	public MAP_EVEST_EVESW2 evesw2;
	[FieldOffset(0)]
	public MAP_EVEST_SCRSW1 scrsw1;
	[FieldOffset(0)]
	public MAP_EVEST_SCRSW2 scrsw2;
	[FieldOffset(0)]
	public MAP_EVEST_ITEMSW1 itemsw1;
	[FieldOffset(0)]
	public MAP_EVEST_ITEMSW2 itemsw2;
	[FieldOffset(0)]
	public MAP_EVEST_GAMESW1 gamesw1;
	[FieldOffset(0)]
	public MAP_EVEST_GAMESW2 gamesw2;
	[FieldOffset(0)]
	public MAP_EVEST_OBJACT objact;
	[FieldOffset(0)]
	public MAP_EVEST_OHARAI oharai;
	[FieldOffset(0)]
	public MAP_EVEST_SCSTOP scstop;
	[FieldOffset(0)]
	public MAP_EVEST_OBJACT2 objact2;
	[FieldOffset(0)]
	public MAP_EVEST_FORCESC forcesc;
}

/// <summary>
/// A 14-byte area followed by four shorts, 22 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_BOSS
{
	public MAP_EVECK_AREA area;
	public short posx;
	public short posy;
	public short boss;
	public short effect;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_BOSSBT
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_DARK
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_DMAGE
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_ETIME
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_EVESW1
{
	public MAP_EVECK_AREA area;
	/// <summary>
	/// The trailing underscore lets the field use the keyword name event. ref_ in MAP_OBJINFO
	/// follows the same rule.
	/// </summary>
	public short event_;
	public short active;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_EVESW2
{
	public MAP_EVECK_OBJ obj;
	public short event_;
	public short active;
}

/// <summary>
/// Shares WARP's leading fields through p1dy but has a single p2dx/p2dy pair, 26 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_FORCESC
{
	public MAP_EVECK_AREA area;
	public short scx;
	public short scy;
	public short p1dx;
	public short p1dy;
	public short p2dx;
	public short p2dy;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_GAMESW1
{
	public MAP_EVECK_AREA area;
	public short flgno;
	public short flgval;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_GAMESW2
{
	public MAP_EVECK_OBJ obj;
	public short flgno;
	public short flgval;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_GROUP
{
	public MAP_EVECK_AREA area;
	public short posx;
	public short posy;
	public short patno;
}

/// <summary>
/// Two shorts at offsets 0 and 2, then the 32-byte overlay at offset 4, giving 36 bytes per record.
/// This is the element size MAP_EVENT's 256-entry array is built from.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_INPUT
{
	public short type;
	public short aflg;
	public MAP_EVEST map_evst;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_ITEMSW1
{
	public MAP_EVECK_AREA area;
	public short item;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_ITEMSW2
{
	public MAP_EVECK_OBJ obj;
	public short item;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_LIGHT
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_MOVE
{
	public MAP_EVECK_AREA area;
	public short type;
	public short vect;
}

/// <summary>
/// Same field layout as MAP_EVEST_OBJACT2: an area, a short, and eight inline shorts, 32 bytes.
/// They are distinct types, so a value of one does not convert to the other.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public unsafe struct MAP_EVEST_OBJACT
{
	public MAP_EVECK_AREA area;
	public short objct;
	public fixed short objno[8];
}

[StructLayout(LayoutKind.Sequential)]
public unsafe struct MAP_EVEST_OBJACT2
{
	public MAP_EVECK_AREA area;
	public short objct;
	public fixed short objno[8];
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_OBJSW1
{
	public MAP_EVECK_AREA area;
	public short objno;
	public short atrno;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_OBJSW2
{
	public MAP_EVECK_OBJ obj;
	public short objno;
	public short atrno;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_OHARAI
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_OUTER
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_RELOAD
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_SCRSW1
{
	public MAP_EVECK_AREA area;
	public short scrno1;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_SCRSW2
{
	public MAP_EVECK_OBJ obj;
	public short scrno1;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_SCSTOP
{
	public MAP_EVECK_AREA area;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_SOUND
{
	public MAP_EVECK_AREA area;
	public short sndno;
	public short mode;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_START
{
	public MAP_EVECK_AREA area;
	public short scx;
	public short scy;
	public short p1dx;
	public short p1dy;
	public short p2dx1;
	public short p2dy1;
	public short p2dx2;
	public short p2dy2;
	public short point;
}

[StructLayout(LayoutKind.Sequential)]
public struct MAP_EVEST_WARP
{
	public MAP_EVECK_AREA area;
	public short scx;
	public short scy;
	public short p1dx;
	public short p1dy;
	public short p2dx1;
	public short p2dy1;
	public short p2dx2;
	public short p2dy2;
}

/// <summary>
/// EFCOFF is 0 and EFCON is 1.
/// </summary>
internal enum MAP_EVE_BOSS : int
{
	MAP_EVE_BOSS_EFCOFF,
	MAP_EVE_BOSS_EFCON,
}

internal enum MAP_EVE_MOVER : int
{
	MAP_EVE_MOVER_VECT,
	MAP_EVE_MOVER_FORCE,
	MAP_EVE_MOVER_FORCEMV,
	MAP_EVE_MOVER_FORCEKEY,
	MAP_EVE_MOVER_CNT,
}

internal enum MAP_EVE_VECT : int
{
	MAP_EVE_VECT_UP,
	MAP_EVE_VECT_RU,
	MAP_EVE_VECT_RT,
	MAP_EVE_VECT_RD,
	MAP_EVE_VECT_DW,
	MAP_EVE_VECT_LD,
	MAP_EVE_VECT_LT,
	MAP_EVE_VECT_LU,
	MAP_EVE_VECT_CNT,
}

/// <summary>
/// Uses the same four corner names as MAP_EVECK_AREA, but as ints, 16 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_HIT_RECT
{
	public int sx;
	public int sy;
	public int ex;
	public int ey;
}

/// <summary>
/// Five layers, 0 through 4, so MAP_LAYER_NUMCNT is 5.
/// </summary>
internal enum MAP_LAYER : int
{
	MAP_LAYER_NUM0,
	MAP_LAYER_NUM1,
	MAP_LAYER_NUM2,
	MAP_LAYER_NUM3,
	MAP_LAYER_NUM4,
	MAP_LAYER_NUMCNT,
}

/// <summary>
/// [Serializable] allows formatter-based serialization of the struct. Four ushorts occupy offsets
/// 0–7, four bytes 8–11, two ushorts 12–15 and five bytes 16–20. The 21 bytes of fields round up to
/// 22 for 2-byte alignment when marshaled.
/// </summary>
[Serializable]
[StructLayout(LayoutKind.Sequential)]
public struct MAP_OBJINFO
{
	public ushort grpno;
	public ushort atrno;
	public ushort dx;
	public ushort dy;
	public byte find;
	public byte life;
	public byte item;
	public byte getct;
	public ushort wait;
	public ushort interval;
	public byte layer;
	public byte act;
	public byte air;
	public byte ref_;
	public byte dead;
}

/// <summary>
/// A ushort at 0, bytes at 2 and 3, an int at 4 and a byte at 8. The int's 4-byte alignment pads
/// the marshaled struct to 12 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_PS2BGMAP
{
	public ushort clut;
	public byte uv;
	public byte flip;
	public int tex;
	public byte use;
}

/// <summary>
/// Sixteen uints, 64 bytes, arranged as eight address and size pairs in a fixed order.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_STGHEAD
{
	public uint stg_addr;
	public uint stg_size;
	public uint map_addr;
	public uint map_size;
	public uint clut_addr;
	public uint clut_size;
	public uint cell_addr;
	public uint cell_size;
	public uint attr_addr;
	public uint attr_size;
	public uint bobj_addr;
	public uint bobj_size;
	public uint eobj_addr;
	public uint eobj_size;
	public uint aobj_addr;
	public uint aobj_size;
}

/// <summary>
/// Eight shorts (16 bytes), a uint at offset 16, and eight more shorts up to offset 36. Seven uints
/// then fill out a 64-byte marshaled record.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_STGINFO
{
	public short st_screen_x;
	public short st_screen_y;
	public short P1_start_x;
	public short P1_start_y;
	public short P2_P1start_x;
	public short P2_P1start_y;
	public short P2_P2start_x;
	public short P2_P2start_y;
	public uint grp_addr;
	public short bggrp_top;
	public short bggrp_cnt;
	public short bgobj_cnt;
	public short engrp_top;
	public short engrp_cnt;
	public short enobj_cnt;
	public short event_cnt;
	public short dmy;
	/// <summary>
	/// In managed code, padd is a reference that stays null until assigned; SizeConst fixes its
	/// inline length at seven uints.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
	public uint[] padd;
}

/// <summary>
/// Three floats and a uint, 16 bytes, in private fields with no accessors.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct MAP_UV_DATA
{
	float s;
	float t;
	float q;
	uint pad;
}

/// <summary>
/// Thirty-one members valued 0 through 30, with no count member. It is public, unlike most enums
/// here.
/// </summary>
public enum MCRDBG : int
{
	MCRDBG_ALOAD,
	MCRDBG_BROKEN,
	MCRDBG_BROKEN2,
	MCRDBG_BROKEN3,
	MCRDBG_BROKEN4,
	MCRDBG_CARDCHG,
	MCRDBG_CARDCHG2,
	MCRDBG_CARDCHG3,
	MCRDBG_CLRSAVE,
	MCRDBG_FORMAT,
	MCRDBG_FORMAT2,
	MCRDBG_FORMAT3,
	MCRDBG_FORMAT4,
	MCRDBG_FORMFAIL0,
	MCRDBG_FORMFAIL1,
	MCRDBG_FORMFAIL2,
	MCRDBG_LOAD,
	MCRDBG_LOADFAIL,
	MCRDBG_MCHK,
	MCRDBG_NODATA,
	MCRDBG_NODATA2,
	MCRDBG_NODATA3,
	MCRDBG_NOMEM,
	MCRDBG_NOMEM2,
	MCRDBG_NONCARD,
	MCRDBG_NONCARD2,
	MCRDBG_NONCARD3,
	MCRDBG_NONCARD4,
	MCRDBG_SAVE,
	MCRDBG_SAVEFAIL,
	MCRDBG_UPDATE,
}

/// <summary>
/// JAPANESE is 0, ENGLISH is 1 and NUM is 2. The aliases declared after NUM reuse 0 and 1, so they
/// add names without changing NUM. ToString on 0 or 1 may return either name.
/// </summary>
public enum OPTION_LANG : int
{
	JAPANESE,
	ENGLISH,
	NUM,
	OPTION_LANG_JPN = JAPANESE,
	OPTION_LANG_ENG = ENGLISH,
}

/// <summary>
/// PAD_1P is 0, PAD_2P is 1, and PAD_MAX is 2.
/// </summary>
internal enum PAD : int
{
	PAD_1P,
	PAD_2P,
	PAD_MAX,
}

/// <summary>
/// Thirteen private ints, 52 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct PADCTB
{
	int socket;
	int phase;
	int state;
	int novibe;
	int pfile_size;
	int vfile_size;
	int vreq;
	int vstate;
	int vint;
	int btn_data;
	int btn_old;
	int btn_trg;
	int btn_now;
}

internal enum PADPHASE : int
{
	PADPHASE_PROFILE,
	PADPHASE_GETDATA,
	PADPHASE_MAX,
}

internal enum PAD_V08 : int
{
	PAD_V08_UP,
	PAD_V08_RU,
	PAD_V08_RT,
	PAD_V08_RD,
	PAD_V08_DW,
	PAD_V08_LD,
	PAD_V08_LT,
	PAD_V08_LU,
	PAD_V08_CNT,
}

/// <summary>
/// Sixteen directions running clockwise from N in steps of 22.5 degrees, as the names read. By
/// name, PAD_V08 value k matches PAD_V16 value 2k; for example, PAD_V08_RT is 2 and PAD_V16_E is 4.
/// </summary>
internal enum PAD_V16 : int
{
	PAD_V16_N,
	PAD_V16_NNE,
	PAD_V16_NE,
	PAD_V16_ENE,
	PAD_V16_E,
	PAD_V16_ESE,
	PAD_V16_SE,
	PAD_V16_SSE,
	PAD_V16_S,
	PAD_V16_SSW,
	PAD_V16_SW,
	PAD_V16_WSW,
	PAD_V16_W,
	PAD_V16_WNW,
	PAD_V16_NW,
	PAD_V16_NNW,
	PAD_V16_CNT,
}

internal enum RES2 : int
{
	RES2_INIT,
	RES2_LOADBG,
	RES2_LOADGRP,
	RES2_FADEIN,
	RES2_FADEINWT,
	RES2_MAIN,
	RES2_WAIT,
	RES2_FADEOUT,
	RES2_END,
}

internal enum RES2_ATR : int
{
	RES2_ATR_SAYUWAIT,
	RES2_ATR_SAYUWIN,
	RES2_ATR_SAYULOSE,
	RES2_ATR_KOYUWAIT,
	RES2_ATR_KOYUWIN,
	RES2_ATR_KOYULOSE,
	RES2_ATR_WINNER,
	RES2_ATR_GBARWAIT,
	RES2_ATR_GBARMOVE,
	RES2_ATR_YBARWAIT,
	RES2_ATR_YBARMOVE,
	RES2_ATR_WIN,
	RES2_ATR_CRYSTAL,
	RES2_ATR_DRAW,
	RES2_ATR_CNT,
}

/// <summary>
/// Indices 2 through 7 cover the 1P items and 8 through 13 the 2P items in the same order. Each 2P
/// index is therefore its 1P counterpart plus 6; for example, RES2_IX_1PBAR is 6 and RES2_IX_2PBAR
/// is 12.
/// </summary>
internal enum RES2_IX : int
{
	RES2_IX_CRYST,
	RES2_IX_WINNER,
	RES2_IX_1PWINCT,
	RES2_IX_1PBALL3,
	RES2_IX_1PBALL2,
	RES2_IX_1PBALL1,
	RES2_IX_1PBAR,
	RES2_IX_1PCHR,
	RES2_IX_2PWINCT,
	RES2_IX_2PBALL3,
	RES2_IX_2PBALL2,
	RES2_IX_2PBALL1,
	RES2_IX_2PBAR,
	RES2_IX_2PCHR,
	RES2_IX_CNT,
}

/// <summary>
/// Four bytes in r, g, b, a order, 4 bytes with no padding.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct RGBA_COLOR
{
	public byte r;
	public byte g;
	public byte b;
	public byte a;
}

/// <summary>
/// Value ranges: WAIT 0–7, MOVE 8–15, STOPSHOT 16–23, KUJI 24, DMG 25–32, DEAD 33–39, SJUMP 40–43,
/// FORCE 44–51, ESCAPE 52–59, ESCAPEEND 60–67, SNOWPART 68–71, SLOW 72–79, and CNT 80.
/// </summary>
internal enum SAYO_ANM : int
{
	SAYO_ANM_WAIT_UP,
	SAYO_ANM_WAIT_RU,
	SAYO_ANM_WAIT_RT,
	SAYO_ANM_WAIT_RD,
	SAYO_ANM_WAIT_DW,
	SAYO_ANM_WAIT_LD,
	SAYO_ANM_WAIT_LT,
	SAYO_ANM_WAIT_LU,
	SAYO_ANM_MOVE_UP,
	SAYO_ANM_MOVE_RU,
	SAYO_ANM_MOVE_RT,
	SAYO_ANM_MOVE_RD,
	SAYO_ANM_MOVE_DW,
	SAYO_ANM_MOVE_LD,
	SAYO_ANM_MOVE_LT,
	SAYO_ANM_MOVE_LU,
	SAYO_ANM_STOPSHOT_UP,
	SAYO_ANM_STOPSHOT_RU,
	SAYO_ANM_STOPSHOT_RT,
	SAYO_ANM_STOPSHOT_RD,
	SAYO_ANM_STOPSHOT_DW,
	SAYO_ANM_STOPSHOT_LD,
	SAYO_ANM_STOPSHOT_LT,
	SAYO_ANM_STOPSHOT_LU,
	/// <summary>
	/// KUJI stands alone between two blocks, so DMG starts at 25 rather than 24. The offsets
	/// between blocks are therefore not all multiples of 8.
	/// </summary>
	SAYO_ANM_KUJI,
	SAYO_ANM_DMG_UP,
	SAYO_ANM_DMG_RU,
	SAYO_ANM_DMG_RT,
	SAYO_ANM_DMG_RD,
	SAYO_ANM_DMG_DW,
	SAYO_ANM_DMG_LD,
	SAYO_ANM_DMG_LT,
	SAYO_ANM_DMG_LU,
	SAYO_ANM_DEAD_NORM,
	SAYO_ANM_DEAD_WATER,
	SAYO_ANM_DEAD_PUNCH,
	SAYO_ANM_DEAD_INC,
	SAYO_ANM_DEAD_FIRE,
	SAYO_ANM_DEAD_PRESS,
	SAYO_ANM_DEAD_SLASH,
	/// <summary>
	/// Only four directions are listed here. Adding an eight-way direction 0–7 to 40 would run past
	/// LT (43) into the FORCE block.
	/// </summary>
	SAYO_ANM_SJUMP_UP,
	SAYO_ANM_SJUMP_RT,
	SAYO_ANM_SJUMP_DW,
	SAYO_ANM_SJUMP_LT,
	SAYO_ANM_FORCE_UP,
	SAYO_ANM_FORCE_RU,
	SAYO_ANM_FORCE_RT,
	SAYO_ANM_FORCE_RD,
	SAYO_ANM_FORCE_DW,
	SAYO_ANM_FORCE_LD,
	SAYO_ANM_FORCE_LT,
	SAYO_ANM_FORCE_LU,
	SAYO_ANM_ESCAPE_UP,
	SAYO_ANM_ESCAPE_RU,
	SAYO_ANM_ESCAPE_RT,
	SAYO_ANM_ESCAPE_RD,
	SAYO_ANM_ESCAPE_DW,
	SAYO_ANM_ESCAPE_LD,
	SAYO_ANM_ESCAPE_LT,
	SAYO_ANM_ESCAPE_LU,
	SAYO_ANM_ESCAPEEND_UP,
	SAYO_ANM_ESCAPEEND_RU,
	SAYO_ANM_ESCAPEEND_RT,
	SAYO_ANM_ESCAPEEND_RD,
	SAYO_ANM_ESCAPEEND_DW,
	SAYO_ANM_ESCAPEEND_LD,
	SAYO_ANM_ESCAPEEND_LT,
	SAYO_ANM_ESCAPEEND_LU,
	SAYO_ANM_SNOWPART1,
	SAYO_ANM_SNOWPART2,
	SAYO_ANM_SNOWPART3,
	SAYO_ANM_SNOWPART4,
	SAYO_ANM_SLOW_UP,
	SAYO_ANM_SLOW_RU,
	SAYO_ANM_SLOW_RT,
	SAYO_ANM_SLOW_RD,
	SAYO_ANM_SLOW_DW,
	SAYO_ANM_SLOW_LD,
	SAYO_ANM_SLOW_LT,
	SAYO_ANM_SLOW_LU,
	SAYO_ANM_CNT,
}

internal enum SAYO_BLZZ : int
{
	SAYO_BLZZ_SIZES,
	SAYO_BLZZ_SIZEM,
	SAYO_BLZZ_SIZEL,
	SAYO_BLZZ_SIZET,
	SAYO_BLZZ_SIZECNT,
}

internal enum SAYO_EFC : int
{
	SAYO_EFC_CHARGE,
	SAYO_EFC_ERROR,
	SAYO_EFC_CNT,
}

internal enum SAYO_INFO : int
{
	SAYO_INFO_PAUSE,
	SAYO_INFO_WAIT,
	SAYO_INFO_MOVE,
	SAYO_INFO_SHOT,
	SAYO_INFO_DMAGE,
	SAYO_INFO_DEAD,
	SAYO_INFO_DASH,
	SAYO_INFO_BETOMOVE,
	SAYO_INFO_SJUMP,
	SAYO_INFO_BLZZ,
	SAYO_INFO_TOTO,
	SAYO_INFO_FORCE,
	SAYO_INFO_LOST,
	SAYO_INFO_RETURN,
	SAYO_INFO_CNT,
}

[StructLayout(LayoutKind.Sequential)]
public struct SAYO_KUJI_INFO
{
	public short dir;
	public short atr;
}

internal enum SAYO_POW : int
{
	SAYO_POW_RENGE,
	SAYO_POW_RENGE1,
	SAYO_POW_RENGE2,
	SAYO_POW_RENGE3,
	SAYO_POW_RENGE4,
	SAYO_POW_RENGECNT,
}

internal enum SCR_BUST : int
{
	SCR_BUST_LT,
	SCR_BUST_RT,
	SCR_BUST_CNT,
}

/// <summary>
/// Two private ints, 8 bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct SCR_BUSTFILE
{
	int fileno;
	int atrno;
}

internal enum SCR_BUSTTYPE : int
{
	SCR_BUSTTYPE_SAY,
	SCR_BUSTTYPE_KON,
	SCR_BUSTTYPE_YAS,
	SCR_BUSTTYPE_KAI,
	SCR_BUSTTYPE_CNT,
}
