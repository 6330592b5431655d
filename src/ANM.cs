/*
 * Defines a set of numbered command codes, a union of fixed-size parameter records and a record
 * that pairs two 16-bit values with that union, all shaped for marshaling as flat memory. Each
 * parameter record is padded with a dmy array so that most take exactly seven 4-byte words (28
 * bytes), while three take nine words (36 bytes). Every record sits at offset 0 of ANM_COMMAND, so
 * writing through one view and reading through another reinterprets the same bytes. The union
 * itself holds no tag saying which view was written; a reader has to choose the view from data
 * kept outside it, such as the cmd field beside it in ANM_DATA_STRUCT.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Values are implicit and consecutive from ANM_NON = 0, so ANM_TBL_CHG is 58 and ANM_MAX is 92,
/// equal to the number of codes before it. Inserting, removing or reordering a member renumbers
/// every member after it, which changes the meaning of any numeric code already stored.
/// </summary>
public enum ANM
{
	ANM_NON,
	ANM_DISP_ON,
	ANM_DISP_OFF,
	ANM_DISP_ONOFF,
	ANM_CHAR_END,
	ANM_DEL,
	ANM_CHAR_UV,
	ANM_CHAR_TEX,
	ANM_COL_SET,
	ANM_COL_ADD,
	ANM_ADDX,
	ANM_ADDY,
	ANM_ADDXY,
	ANM_SETX,
	ANM_SETY,
	ANM_SETXY,
	ANM_1PXY,
	ANM_2PXY,
	ANM_PLAYERXY,
	ANM_HORMING_PLAYER,
	ANM_CASHX,
	ANM_CASHY,
	ANM_CASHXY,
	ANM_TURN_ADDX,
	ANM_TURN_ADDY,
	ANM_TURN_ADDZ,
	ANM_TURN_ADDXYZ,
	ANM_TURN_SETX,
	ANM_TURN_SETY,
	ANM_TURN_SETZ,
	ANM_TURN_SETXYZ,
	ANM_ZOOM_ADDX,
	ANM_ZOOM_ADDY,
	ANM_ZOOM_ADDXY,
	ANM_ZOOM_SETX,
	ANM_ZOOM_SETY,
	ANM_ZOOM_SETXY,
	ANM_RESET_MTX,
	ANM_RESET_VERTEX,
	ANM_FLIPX,
	ANM_FLIPX_ON,
	ANM_FLIPX_OFF,
	ANM_FLIPY,
	ANM_FLIPY_ON,
	ANM_FLIPY_OFF,
	ANM_FLIPXY,
	ANM_FLIPXY_ON,
	ANM_FLIPXY_OFF,
	ANM_SEPLAY,
	ANM_HIT_ON,
	ANM_HIT_OFF,
	ANM_HIT_ONOFF,
	ANM_HIT_SET,
	ANM_PAC_CUT,
	ANM_CLUT_CHG,
	ANM_JMP_SET,
	ANM_JMP_ADD,
	ANM_JMP_LOOP,
	ANM_TBL_CHG,
	ANM_EARTHC_ON,
	ANM_EARTHC_OFF,
	ANM_EARTHC_ONOFF,
	ANM_EARTHC_CNT,
	ANM_SHADOW_OFF,
	ANM_SHADOW_CHG,
	ANM_LAYER_SET,
	ANM_PRIORITY_UP,
	ANM_PRIORITY_DOWN,
	ANM_HP_REFRESH,
	ANM_SHOT_SAYO,
	ANM_SPR_START,
	ANM_SHOTWATCH,
	ANM_IF_SHOTCNT,
	ANM_IF_RND,
	ANM_IF_HP,
	ANM_IF_WALL,
	ANM_IF_SHOTHIT,
	ANM_IF_SAYO_RANGE,
	ANM_IF_DISP_X,
	ANM_IF_DISP_Y,
	ANM_IF_DEADTYPE,
	ANM_IF_POWERUP,
	ANM_OFS_SETMOVX,
	ANM_OFS_SETMOVY,
	ANM_OFS_SETMOVXY,
	ANM_OFS_ADDMOVX,
	ANM_OFS_ADDMOVY,
	ANM_OFS_ADDMOVXY,
	ANM_DMG_ADDXY,
	ANM_JMP_LOOP_P,
	ANM_IF_DIR,
	ANM_WIN_BOSS_MOVE,
	ANM_MAX
}

/// <summary>
/// Explicit layout with every field at offset 0 makes this a union: its marshaled size is that of
/// the largest member, 36 bytes (ANMC_CHAR_TEX, ANMC_CHAR_UV and ANMC_UINT). The 28-byte members
/// leave the last two words unused by their own fields. Many members share ANMC_NODATA, so they
/// read identical bytes and differ only in name.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct ANM_COMMAND
{
	[FieldOffset(0)]
	public ANMC_NODATA AnmNon;

	[FieldOffset(0)]
	public ANMC_NODATA AnmDispOn;

	[FieldOffset(0)]
	public ANMC_NODATA AnmDispOff;

	[FieldOffset(0)]
	public ANMC_NODATA AnmEnd;

	/// <summary>
	/// The field name and its type name differ here (AnmDel uses ANMC_SPR_DEL). The same is true
	/// for AnmAtrChg, AnmEartchOn and AnmIfPwerup, so search by type rather than by field name.
	/// </summary>
	[FieldOffset(0)]
	public ANMC_SPR_DEL AnmDel;

	[FieldOffset(0)]
	public ANMC_CHAR_UV AnmCharUv;

	[FieldOffset(0)]
	public ANMC_CHAR_TEX AnmCharTex;

	[FieldOffset(0)]
	public ANMC_COL_SET AnmColSet;

	[FieldOffset(0)]
	public ANMC_COL_ADD AnmColAdd;

	[FieldOffset(0)]
	public ANMC_ADDX AnmAddX;

	[FieldOffset(0)]
	public ANMC_ADDY AnmAddY;

	[FieldOffset(0)]
	public ANMC_ADDXY AnmAddXY;

	[FieldOffset(0)]
	public ANMC_SETX AnmSetX;

	[FieldOffset(0)]
	public ANMC_SETY AnmSetY;

	[FieldOffset(0)]
	public ANMC_SETXY AnmSetXY;

	[FieldOffset(0)]
	public ANMC_1PXY Anm1pXY;

	[FieldOffset(0)]
	public ANMC_2PXY Anm2pXY;

	[FieldOffset(0)]
	public ANMC_PLAYERXY AnmPlayerXY;

	[FieldOffset(0)]
	public ANMC_HORMING_PLAYER AnmHormingPlayer;

	[FieldOffset(0)]
	public ANMC_NODATA AnmCashX;

	[FieldOffset(0)]
	public ANMC_NODATA AnmCashY;

	[FieldOffset(0)]
	public ANMC_NODATA AnmCashXY;

	[FieldOffset(0)]
	public ANMC_TURN_ADDX AnmTurnAddX;

	[FieldOffset(0)]
	public ANMC_TURN_ADDY AnmTurnAddY;

	[FieldOffset(0)]
	public ANMC_TURN_ADDZ AnmTurnAddZ;

	[FieldOffset(0)]
	public ANMC_TURN_ADDXYZ AnmTurnAddXYZ;

	[FieldOffset(0)]
	public ANMC_TURN_SETX AnmTurnSetX;

	[FieldOffset(0)]
	public ANMC_TURN_SETY AnmTurnSetY;

	[FieldOffset(0)]
	public ANMC_TURN_SETZ AnmTurnSetZ;

	[FieldOffset(0)]
	public ANMC_TURN_SETXYZ AnmTurnSetXYZ;

	[FieldOffset(0)]
	public ANMC_ZOOM_ADDX AnmZoomAddX;

	[FieldOffset(0)]
	public ANMC_ZOOM_ADDY AnmZoomAddY;

	[FieldOffset(0)]
	public ANMC_ZOOM_ADDXY AnmZoomAddXY;

	[FieldOffset(0)]
	public ANMC_ZOOM_SETX AnmZoomSetX;

	[FieldOffset(0)]
	public ANMC_ZOOM_SETY AnmZoomSetY;

	[FieldOffset(0)]
	public ANMC_ZOOM_SETXY AnmZoomSetXY;

	[FieldOffset(0)]
	public ANMC_NODATA AnmResetMtx;

	[FieldOffset(0)]
	public ANMC_NODATA AnmResetVertex;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipX;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXOn;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXOff;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipY;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipYOn;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipYOff;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXY;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXYOn;

	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXYOff;

	[FieldOffset(0)]
	public ANMC_SEPLAY AnmSeplay;

	[FieldOffset(0)]
	public ANMC_HIT_ON AnmHitOn;

	[FieldOffset(0)]
	public ANMC_HIT_OFF AnmHitOff;

	[FieldOffset(0)]
	public ANMC_HIT_ONOFF AnmHitOnOff;

	[FieldOffset(0)]
	public ANMC_HIT_SET AnmHitSet;

	[FieldOffset(0)]
	public ANMC_NODATA AnmPacCut;

	[FieldOffset(0)]
	public ANMC_CLUT_CHG AnmClutChg;

	[FieldOffset(0)]
	public ANMC_JMP_SET AnmJmpSet;

	[FieldOffset(0)]
	public ANMC_JMP_ADD AnmJmpAdd;

	[FieldOffset(0)]
	public ANMC_JMP_LOOP AnmJmpLoop;

	[FieldOffset(0)]
	public ANMC_ATR_CHG AnmAtrChg;

	[FieldOffset(0)]
	public ANMC_EARTCH_ON AnmEartchOn;

	[FieldOffset(0)]
	public ANMC_NODATA AnmEartchOff;

	[FieldOffset(0)]
	public ANMC_EARTCH_CNT AnmEartchCnt;

	[FieldOffset(0)]
	public ANMC_NODATA AnmShadowOn;

	[FieldOffset(0)]
	public ANMC_NODATA AnmShadowOff;

	[FieldOffset(0)]
	public ANMC_SHADOW_CHG AnmShadowChg;

	[FieldOffset(0)]
	public ANMC_LAYER_SET AnmLayerSet;

	[FieldOffset(0)]
	public ANMC_NODATA AnmPriorityUp;

	[FieldOffset(0)]
	public ANMC_NODATA AnmPriorityDown;

	[FieldOffset(0)]
	public ANMC_NODATA AnmHpRefresh;

	[FieldOffset(0)]
	public ANMC_SPR_START AnmSprStart;

	[FieldOffset(0)]
	public ANMC_NODATA AnmShotWatch;

	[FieldOffset(0)]
	public ANMC_IF_SHOTCNT AnmIfShotcnt;

	[FieldOffset(0)]
	public ANMC_IF_RND AnmIfRnd;

	[FieldOffset(0)]
	public ANMC_IF_HP AnmIfHp;

	[FieldOffset(0)]
	public ANMC_IF_WALL AnmIfWall;

	[FieldOffset(0)]
	public ANMC_IF_SHOTHIT AnmIfShothit;

	[FieldOffset(0)]
	public ANMC_IF_SAYO_RANGE AnmIfSayoRange;

	[FieldOffset(0)]
	public ANMC_IF_DISP_X AnmIfDispX;

	[FieldOffset(0)]
	public ANMC_IF_DISP_Y AnmIfDispY;

	[FieldOffset(0)]
	public ANMC_IF_DEADTYPE AnmIfDeadType;

	[FieldOffset(0)]
	public ANMC_IF_POWERUP AnmIfPwerup;

	[FieldOffset(0)]
	public ANMC_OFS_SETX AnmOfsSetX;

	[FieldOffset(0)]
	public ANMC_OFS_SETY AnmOfsSetY;

	[FieldOffset(0)]
	public ANMC_OFS_SETXY AnmOfsSetXY;

	[FieldOffset(0)]
	public ANMC_OFS_ADDX AnmOfsAddX;

	[FieldOffset(0)]
	public ANMC_OFS_ADDY AnmOfsAddY;

	[FieldOffset(0)]
	public ANMC_OFS_ADDXY AnmOfsAddXY;

	[FieldOffset(0)]
	public ANMC_NODATA AnmDmgMov;

	[FieldOffset(0)]
	public ANMC_IF_DIR AnmIfDir;

	[FieldOffset(0)]
	public ANMC_BOSS_MOV AnmBossMov;

	/// <summary>
	/// Nine uint words cover the full 36-byte width of the union, giving a raw word view of
	/// whatever payload was written, whichever command view was used.
	/// </summary>
	[FieldOffset(0)]
	public ANMC_UINT AnmUint;
}

/// <summary>
/// With default sequential layout, cmd and pic take two bytes each, so the union starts at offset 4
/// and the whole record marshals to 2 + 2 + 36 = 40 bytes.
/// </summary>
public struct ANM_DATA_STRUCT
{
	public short cmd;

	public short pic;

	public ANM_COMMAND anm_cmd_data;
}

/// <summary>
/// One 4-byte float plus six padding ints gives 28 bytes, the pattern most payloads follow. Adding
/// a field means shrinking dmy by the same number of words to keep that width. A dmy array whose
/// length differs from SizeConst makes marshaling to unmanaged memory fail.
/// </summary>
public struct ANMC_ADDX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_ADDY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// Two floats plus five padding ints keep the 28-byte width. The ADDXY, SETXY, ZOOM_ADDXY,
/// ZOOM_SETXY, OFS_SETXY and OFS_ADDXY records share this shape.
/// </summary>
public struct ANMC_ADDXY
{
	public float x;

	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_SETX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_SETY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_SETXY
{
	public float x;

	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

/// <summary>
/// Four floats (16 bytes), two ints (8), two ushorts packed into one word (4) and two padding ints
/// (8) make 36 bytes. This is one of the records that set the union's full width.
/// </summary>
public struct ANMC_CHAR_TEX
{
	public float u1;

	public float v1;

	public float u2;

	public float v2;

	public int TexNo;

	public int ClutNo;

	public ushort half_x;

	public ushort half_y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public int[] dmy;
}

/// <summary>
/// Four floats, two ushorts in one word and four padding ints make 16 + 4 + 16 = 36 bytes. That
/// matches ANMC_CHAR_TEX in size, but here half_x sits at offset 16, where ANMC_CHAR_TEX has TexNo.
/// </summary>
public struct ANMC_CHAR_UV
{
	public float u1;

	public float v1;

	public float u2;

	public float v2;

	public ushort half_x;

	public ushort half_y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

/// <summary>
/// col is an inline block of four ints followed by three padding ints (16 + 12 = 28 bytes).
/// ANMC_COL_SET below has the identical layout.
/// </summary>
public struct ANMC_COL_ADD
{
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] col;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

public struct ANMC_COL_SET
{
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] col;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

/// <summary>
/// Four floats, set_no, the unsigned sts and one padding int make 16 + 8 + 4 = 28 bytes. set_no and
/// sts sit at offsets 16 and 20 here but at 0 and 4 in ANMC_HIT_ON, ANMC_HIT_OFF and
/// ANMC_HIT_ONOFF, so these views cannot be swapped for one another.
/// </summary>
public struct ANMC_HIT_SET
{
	public float x;

	public float y;

	public float w;

	public float h;

	public int set_no;

	public uint sts;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
	public int[] dmy;
}

/// <summary>
/// Seven padding ints fill the 28-byte width with no fields of its own; every union member typed as
/// this record shares these bytes.
/// </summary>
public struct ANMC_NODATA
{
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
	public int[] dmy;
}

public struct ANMC_SPR_DEL
{
	public int AtrIdx;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// Three ints plus four padding ints make 28 bytes. ANMC_2PXY and ANMC_PLAYERXY have exactly the
/// same layout.
/// </summary>
public struct ANMC_1PXY
{
	public int MovSpd;

	public int MaxDir;

	public int RangeFlag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_2PXY
{
	public int MovSpd;

	public int MaxDir;

	public int RangeFlag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_PLAYERXY
{
	public int MovSpd;

	public int MaxDir;

	public int RangeFlag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

/// <summary>
/// All three fields are floats, including flag, so flag reads its four bytes as a float and not as
/// an int.
/// </summary>
public struct ANMC_HORMING_PLAYER
{
	public float radian;

	public float speed;

	public float flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_TURN_ADDX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_TURN_ADDY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_TURN_ADDZ
{
	public float z;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// Three floats plus four padding ints make 28 bytes. ANMC_TURN_SETXYZ has the same shape.
/// </summary>
public struct ANMC_TURN_ADDXYZ
{
	public float x;

	public float y;

	public float z;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_TURN_SETX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_TURN_SETY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_TURN_SETZ
{
	public float z;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_TURN_SETXYZ
{
	public float x;

	public float y;

	public float z;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_ZOOM_ADDX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_ZOOM_ADDY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_ZOOM_ADDXY
{
	public float x;

	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_ZOOM_SETX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_ZOOM_SETY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_ZOOM_SETXY
{
	public float x;

	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

/// <summary>
/// One int plus six padding ints make 28 bytes. The same single-int shape is used by ANMC_CLUT_CHG,
/// ANMC_JMP_SET, ANMC_JMP_ADD, ANMC_ATR_CHG, ANMC_EARTCH_ON and ANMC_LAYER_SET.
/// </summary>
public struct ANMC_SEPLAY
{
	public int SeNo;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// set_no and an unsigned sts plus five padding ints make 28 bytes; the two following HIT records
/// are laid out identically.
/// </summary>
public struct ANMC_HIT_OFF
{
	public int set_no;

	public uint sts;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_HIT_ON
{
	public int set_no;

	public uint sts;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_HIT_ONOFF
{
	public int set_no;

	public uint sts;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_CLUT_CHG
{
	public int ClutNo;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_JMP_SET
{
	public int TblIdx;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_JMP_ADD
{
	public int TblIdx;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// TblIdx and LoopCnt fill the first two words, and five padding ints complete the 28 bytes.
/// </summary>
public struct ANMC_JMP_LOOP
{
	public int TblIdx;

	public int LoopCnt;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_ATR_CHG
{
	public int AtrIdx;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_EARTCH_ON
{
	public int pt;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_EARTCH_CNT
{
	public int pt;

	public int cnt;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

/// <summary>
/// An int followed by a float, then five padding ints, for 28 bytes.
/// </summary>
public struct ANMC_SHADOW_CHG
{
	public int ShadowFlag;

	public float szoom;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_LAYER_SET
{
	public int LayerNo;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// Six shorts pack into 12 bytes, then the signed int sts and three padding ints make 12 + 4 + 12 =
/// 28. sts is signed here, unlike the uint sts of the HIT records.
/// </summary>
public struct ANMC_SPR_START
{
	public short ListNo;

	public short AtrNo;

	public short x;

	public short y;

	public short layer_no;

	public short start_flag;

	public int sts;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

/// <summary>
/// AtrNo, a comparison value and jmp_flag take three words, and four padding ints complete 28
/// bytes. ANMC_IF_RND, ANMC_IF_HP, ANMC_IF_SHOTHIT, ANMC_IF_DEADTYPE and ANMC_IF_POWERUP share this
/// layout.
/// </summary>
public struct ANMC_IF_SHOTCNT
{
	public int AtrNo;

	public int ShotIf;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_IF_RND
{
	public int AtrNo;

	public int RndCnt;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_IF_HP
{
	public int AtrNo;

	public int Hp;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

/// <summary>
/// Unlike the other IF records, this one has three AtrNo words and no jmp_flag.
/// </summary>
public struct ANMC_IF_WALL
{
	public int AtrNo0;

	public int AtrNo1;

	public int AtrNo2;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_IF_SHOTHIT
{
	public int AtrNo;

	public int ShotHit;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

/// <summary>
/// One int, four floats, jmp_flag and one padding int make 4 + 16 + 4 + 4 = 28 bytes, so jmp_flag
/// sits at offset 20 rather than 8.
/// </summary>
public struct ANMC_IF_SAYO_RANGE
{
	public int AtrNo;

	public float OfsX;

	public float OfsY;

	public float SizeX;

	public float SizeY;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
	public int[] dmy;
}

/// <summary>
/// Four ints (AtrNo, UpDownFlag, x, jmp_flag) and three padding ints make 28 bytes; ANMC_IF_DISP_Y
/// differs only in naming y.
/// </summary>
public struct ANMC_IF_DISP_X
{
	public int AtrNo;

	public int UpDownFlag;

	public int x;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

public struct ANMC_IF_DISP_Y
{
	public int AtrNo;

	public int UpDownFlag;

	public int y;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

public struct ANMC_IF_DEADTYPE
{
	public int AtrNo;

	public int DeadType;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_IF_POWERUP
{
	public int AtrNo;

	public int Pwerup;

	public int jmp_flag;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

public struct ANMC_OFS_SETX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_OFS_SETY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_OFS_SETXY
{
	public float x;

	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

public struct ANMC_OFS_ADDX
{
	public float x;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_OFS_ADDY
{
	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

public struct ANMC_OFS_ADDXY
{
	public float x;

	public float y;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

/// <summary>
/// s_dir and e_dir are shorts sharing the second word, so AtrNo, the two shorts and five padding
/// ints make 4 + 4 + 20 = 28 bytes.
/// </summary>
public struct ANMC_IF_DIR
{
	public int AtrNo;

	public short s_dir;

	public short e_dir;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

/// <summary>
/// Two floats, the int pic and four padding ints make 28 bytes.
/// </summary>
public struct ANMC_BOSS_MOV
{
	public float x;

	public float y;

	public int pic;

	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

/// <summary>
/// At nine words (36 bytes) this is the widest record.
/// </summary>
public struct ANMC_UINT
{
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
	public uint[] dmy;
}
