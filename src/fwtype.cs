/*
 * Declares the shared value types: enumerations that number screen and load states, sound entries,
 * buttons, modes and sprite-attribute indexes, plain data structs for headers, tables and
 * per-player records, and a class of named constants. None of these types has methods, so all
 * behavior lives in the code that reads and writes their fields. Many enums end in a *_CNT member
 * whose value equals the number of members before it, which can serve as an array length or loop
 * bound. The structs have no StructLayout attribute and so use C#'s default sequential layout.
 * Their MarshalAs ByValArray sizes only matter when a struct is marshaled and do not allocate the
 * arrays.
 */
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Four modes numbered 0 to 3, so ATTR_MODE_CNT (4) can size any table indexed by them.
/// </summary>
internal enum ATTR_MODE
{
    ATTR_MODE_SCMV = 0,
    ATTR_MODE_CHMV = 1,
    ATTR_MODE_FLOOR = 2,
    ATTR_MODE_EVENT = 3,
    ATTR_MODE_CNT = 4
}

/// <summary>
/// BGM_ON is 0, so a zero-initialized field of this type reads as BGM_ON, not BGM_OFF.
/// </summary>
internal enum BGM
{
    BGM_ON = 0,
    BGM_OFF = 1
}

/// <summary>
/// Values run 0 to 9 without gaps, and ST1 to ST8 take 1 to 8, so each stage bank's value equals
/// its stage number (BGM_BANK_ST3 = 3). BGM_BANK_CNT is 10.
/// </summary>
internal enum BGM_BANK
{
    BGM_BANK_OPN = 0,
    BGM_BANK_ST1 = 1,
    BGM_BANK_ST2 = 2,
    BGM_BANK_ST3 = 3,
    BGM_BANK_ST4 = 4,
    BGM_BANK_ST5 = 5,
    BGM_BANK_ST6 = 6,
    BGM_BANK_ST7 = 7,
    BGM_BANK_ST8 = 8,
    BGM_BANK_END = 9,
    BGM_BANK_CNT = 10
}

/// <summary>
/// STAGE1 to STAGE8 take 0 to 7, one lower than the matching BGM_BANK_ST* values (BGM_NO_STAGE3 = 2
/// but BGM_BANK_ST3 = 3), so a direct cast between the two enums lands on the wrong stage.
/// </summary>
internal enum BGM_NO
{
    BGM_NO_STAGE1 = 0,
    BGM_NO_STAGE2 = 1,
    BGM_NO_STAGE3 = 2,
    BGM_NO_STAGE4 = 3,
    BGM_NO_STAGE5 = 4,
    BGM_NO_STAGE6 = 5,
    BGM_NO_STAGE7 = 6,
    BGM_NO_STAGE8 = 7,
    BGM_NO_BOSSIN = 8,
    BGM_NO_BOSS = 9,
    BGM_NO_LASTBT = 10,
    BGM_NO_MISS = 11,
    BGM_NO_GAMEOVER = 12,
    BGM_NO_STAGECLR = 13,
    BGM_NO_MAPINFO = 14,
    BGM_NO_RESULT = 15,
    BGM_NO_TITLE = 16,
    BGM_NO_1POPEN = 17,
    BGM_NO_1PEND1 = 18,
    BGM_NO_1PEND2 = 19,
    BGM_NO_2PEND = 20,
    BGM_NO_STUFF = 21,
    BGM_NO_ENTRY = 22,
    BGM_NO_STUFF2 = 23,
    BGM_NO_CNT = 24
}

public struct BOSSOBJ_CTRL
{
    /// <summary>
    /// In a default or new() instance this field, like every array field in these structs, is null
    /// until assigned; SizeConst = 3 only fixes the element count used when marshaling.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public CHR_CTB[] ctb_lifect;

    public CHR_CTB ctb_life;

    public CHR_CTB ctb;

    public int status;

    public int maxhp;

    public int grpix;

    public int dmgtime;

    public int freeze;

    public int lifeback;

    public int rev_time;

    public int rev_cnt;
}

/// <summary>
/// FIRE1 through LT take 0 to 17 with no gaps, and ALL is 18, the number of members before it.
/// </summary>
internal enum BTN
{
    FIRE1 = 0,
    FIRE2 = 1,
    FIRE3 = 2,
    FIRE4 = 3,
    L1 = 4,
    R1 = 5,
    L2 = 6,
    R2 = 7,
    L3 = 8,
    R3 = 9,
    SELECT = 10,
    START = 11,
    SUBMIT = 12,
    CANCEL = 13,
    UP = 14,
    RT = 15,
    DN = 16,
    LT = 17,
    ALL = 18
}

/// <summary>
/// Values are implicit: BGNO_00 = 0, BGNO_01 = 1, BGCTB_MAX = 2. Inserting a member before
/// BGCTB_MAX raises it automatically and so changes any array length taken from it.
/// </summary>
internal enum BGNO
{
    BGNO_00 = 0,
    BGNO_01,
    BGCTB_MAX
}

/// <summary>
/// Values are implicit, 0 to 5 in declaration order, so reordering or inserting members renumbers
/// everything after the change.
/// </summary>
internal enum BGSTS
{
    BGSTS_NONE = 0,
    BGSTS_RWAIT,
    BGSTS_READ,
    BGSTS_CMP,
    BGSTS_CMPWAIT,
    BGSTS_READEND
}

internal enum CHR_ANM
{
    CHR_ANM_CHAR = 0,
    CHR_ANM_MOVE = 1,
    CHR_ANM_CTRL = 2,
    CHR_ANM_CNT = 3
}

internal enum CHR_ANMSTS
{
    CHR_ANMSTS_CONTINUE = 0,
    CHR_ANMSTS_CHRDEL = 1,
    CHR_ANMSTS_ATRCHG = 2,
    CHR_ANMSTS_CNT = 3
}

/// <summary>
/// Under sequential layout the marshaled struct is 96 bytes: hit1 takes 4 × 8 = 32, st4 16, pos 4,
/// shadow 4, the two flag words 8, AnmNo and Reserve 12 each. The three single bytes plus the five
/// ReserveC bytes fill the last 8, so dir sits at offset 90 and ReserveC at 91 to 95.
/// </summary>
public struct CHR_ATR_GET_STR
{
    /// <summary>
    /// Four rectangles, the same count as CHR_HIT_AREACNT and CHR_SAYOHIT_AREACNT (both 4).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
    public CHR_ATR_SQUARE[] hit1;

    public CHR_ATR_UV st4;

    public CHR_ATR_POS pos;

    public CHR_ATR_SHADOW shadow;

    public uint dispflg;

    public uint hitflg;

    /// <summary>
    /// Three entries, the same as CHR_ANM_CNT (3).
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public int[] AnmNo;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
    public uint[] Reserve;

    public byte sizex;

    public byte sizey;

    public byte dir;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
    public byte[] ReserveC;
}

/// <summary>
/// Four shorts make 8 bytes, each limited to -32768..32767.
/// </summary>
public struct CHR_ATR_SQUARE
{
    public short x;

    public short y;

    public short w;

    public short h;
}

/// <summary>
/// Four floats make 16 bytes.
/// </summary>
public struct CHR_ATR_UV
{
    public float sx;

    public float sy;

    public float ex;

    public float ey;
}

public struct CHR_ATR_POS
{
    public short x;

    public short y;
}

public struct CHR_ATR_SHADOW
{
    public float s_zoom;
}

/// <summary>
/// A ushort plus two bytes packs into 4 bytes; parent and priority each hold 0 to 255.
/// </summary>
public struct CHR_ATR_IDX_TBL
{
    public ushort idx;

    public byte parent;

    public byte priority;
}

/// <summary>
/// Two ushorts make 4 bytes, each limited to 0..65535.
/// </summary>
public struct CHR_ATR_OFS_TBL
{
    public ushort cnt;

    public ushort idx;
}

/// <summary>
/// Each name's number is one more than its value: CHR_CIRSPD_01 = 0 and CHR_CIRSPD_16 = 15.
/// </summary>
internal enum CHR_CIRSPD
{
    CHR_CIRSPD_01 = 0,
    CHR_CIRSPD_02 = 1,
    CHR_CIRSPD_03 = 2,
    CHR_CIRSPD_04 = 3,
    CHR_CIRSPD_05 = 4,
    CHR_CIRSPD_06 = 5,
    CHR_CIRSPD_07 = 6,
    CHR_CIRSPD_08 = 7,
    CHR_CIRSPD_09 = 8,
    CHR_CIRSPD_10 = 9,
    CHR_CIRSPD_11 = 10,
    CHR_CIRSPD_12 = 11,
    CHR_CIRSPD_13 = 12,
    CHR_CIRSPD_14 = 13,
    CHR_CIRSPD_15 = 14,
    CHR_CIRSPD_16 = 15,
    CHR_CIRSPD_CNT = 16
}

/// <summary>
/// Sixteen 32-bit unsigned fields give a 64-byte struct under sequential layout. Reordering,
/// resizing or adding fields changes that layout for any code that marshals it.
/// </summary>
public struct CHR_GRP_HEAD
{
    public uint PixelCnt;
    public uint PixelAddr;
    public uint ClutCnt;
    public uint ClutAddr;
    public uint AtrOfsCnt;
    public uint AtrOfsAddr;
    public uint AtrIdxSize;
    public uint AtrIdxAddr;
    public uint AtrCnt;
    public uint AtrAddr;
    public uint AnmCnt;
    public uint AnmAddr;
    public uint GrpNo;
    public uint PixelClutAddr;
    public uint res1;
    public uint res2;
}

internal enum CHR_HIT
{
    CHR_HIT_AREA0 = 0,
    CHR_HIT_AREA1 = 1,
    CHR_HIT_AREA2 = 2,
    CHR_HIT_AREA3 = 3,
    CHR_HIT_AREACNT = 4
}

/// <summary>
/// This is the only type here with [Serializable], which lets field-based serializers write its
/// four floats.
/// </summary>
[Serializable]
public struct CHR_HIT_RECT
{
    public float x;

    public float y;

    public float w;

    public float h;
}

internal enum CHR_SAYOHIT
{
    CHR_SAYOHIT_BODY = 0,
    CHR_SAYOHIT_HARAI1 = 1,
    CHR_SAYOHIT_HARAI2 = 2,
    CHR_SAYOHIT_HARAI3 = 3,
    CHR_SAYOHIT_AREACNT = 4
}

/// <summary>
/// Public, with values 0 to 18 and no gaps in declaration order.
/// </summary>
public enum CLRSVMODE
{
    CLRSVMODE_INIT = 0,
    CLRSVMODE_MCHKFDIN = 1,
    CLRSVMODE_MCHK = 2,
    CLRSVMODE_MAIN = 3,
    CLRSVMODE_MAINWAIT = 4,
    CLRSVMODE_SELMCHK2 = 5,
    CLRSVMODE_FORMSEL = 6,
    CLRSVMODE_FORMCHK = 7,
    CLRSVMODE_FORMCHK2 = 8,
    CLRSVMODE_FORM = 9,
    CLRSVMODE_FORMWAIT = 10,
    CLRSVMODE_SAVE = 11,
    CLRSVMODE_SAVE01 = 12,
    CLRSVMODE_CREATE = 13,
    CLRSVMODE_CREATEWAIT = 14,
    CLRSVMODE_RETRY = 15,
    CLRSVMODE_RETRY2 = 16,
    CLRSVMODE_RETRY3 = 17,
    CLRSVMODE_GAMESTART = 18
}

/// <summary>
/// Two ints followed by four shorts make 16 bytes under sequential layout. The short counters and
/// indexes top out at 32767.
/// </summary>
public struct COMBO_CTRL
{
    public int last_time;

    public int combo_score;

    public short combo_1st;

    public short combo_cnt;

    public short combo_ix;

    public short combo_ixG;
}

/// <summary>
/// DEADTYPE_CNT is 7, the number of death types before it.
/// </summary>
internal enum DEADTYPE
{
    SAYO_DEADTYPE_NORM = 0,
    SAYO_DEADTYPE_WATER = 1,
    SAYO_DEADTYPE_PUNCH = 2,
    SAYO_DEADTYPE_INC = 3,
    SAYO_DEADTYPE_FIRE = 4,
    SAYO_DEADTYPE_PRESS = 5,
    SAYO_DEADTYPE_SLASH = 6,
    SAYO_DEADTYPE_CNT = 7
}

/// <summary>
/// Every member is a const, so its value is copied into each use when the code is compiled, not
/// read at run time.
/// </summary>
internal static class DefineConstants
{
    public const int BONUS_BALL_LX = 48;

    public const int BONUS_BALL_LY = 48;

    public const int GRP_OFS_SIZE = 24;

    public const int SPLASH_BALL_LX = 128;

    public const int SPLASH_BALL_LY = 96;

    public const int SVLD_CUR_X1 = 274;

    public const int SVLD_CUR_X2 = 476;

    public const int SVLD_CUR_Y = 370;

    public const int TA_KEY_WAIT = 8;

    public const int DEB_MODE_KEYCT = 9;

    public const int AUDIO_INFO = 1;

    public const int AUTODMA_CH = 0;

    public const int AU_HEADER_SIZE = 40;

    public const int UNIT_SIZE = 1024;

    /// <summary>
    /// 2048 is exactly twice UNIT_SIZE (1024).
    /// </summary>
    public const int ZERO_BUFF_SIZE = 2048;

    public const int DEF_STACK_SIZE = 2048;

    /// <summary>
    /// The path ends in a slash, so a file name can be appended to it directly.
    /// </summary>
    public const string MODULEDIR = "host0:/usr/local/sce/iop/modules/";

    public const int STM_BUF_DIV = 4;

    public const int DMA_ID_REFE = 0;

    public const int DMA_ID_NEXT = 2;

    public const int DMA_ID_REF = 3;

    public const int REST = 2;

    /// <summary>
    /// This is the only floating-point constant, so int arithmetic that uses it is promoted to
    /// double.
    /// </summary>
    public const double SHRINKFACTOR = 1.3;

    public const int TEST_TEX_CNT = 21;

    public const int TEST_SPR_NO = 8;

    /// <summary>
    /// Together with TEX_BG_Y this gives a 256 × 256 size.
    /// </summary>
    public const int TEX_BG_X = 256;

    public const int TEX_BG_Y = 256;

    public const int BG0_OFFSET = 0;
}

internal enum EVENT_LD
{
    EVENT_LD_LIGHT = 0,
    EVENT_LD_DARK = 1
}

/// <summary>
/// FADEMODE_NOUSE is 0, so a zero-initialized field starts in that mode.
/// </summary>
internal enum FADEMODE
{
    FADEMODE_NOUSE = 0,
    FADEMODE_IN = 1,
    FADEMODE_OUT = 2,
    FADEMODE_BLACK = 3
}

/// <summary>
/// Most per-player values are two-element arrays beside shared scalars. Because arrays are
/// reference types, assigning this struct to another variable copies only the array references, so
/// both copies then share and change the same arrays.
/// </summary>
public struct GAME_INFO
{
    public int mode;

    public int level;

    public int play;

    public int stage;

    public int loop;

    public int status;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] score;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] score_REQ;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] retry;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] retry_REQ;

    public int time;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] killct;

    private int youkict;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] dead;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] combo;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] win;

    public int restart_point;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] retry_upcnt;

    public int save_update;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] yuki_cnt;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] ShotType;

    /// <summary>
    /// This rectangular array carries no MarshalAs size, unlike the one-dimensional arrays, so its
    /// dimensions are set wherever it is allocated.
    /// </summary>
    public int[,] ShotPower;

    public int earth_mode;

    public int earth_type;

    public int earth_time;

    public int earth_gul;

    public int earth_gulmap;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] earth_tm;

    public short bgminfo;

    public short bgmwait;

    public int work_fid;

    public int sys_grpix;

    public int kon_grpix;

    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
    public int[] sayo_grpix;

    public int deb_flg;

    public int deb_cnt;

    public uint sys_cctb_disp;

    /// <summary>
    /// An array holding a single element, per its SizeConst of 1.
    /// </summary>
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
    public CHR_CTB[] sys_cctb;

    public GAME_CONT cont_info;
}

/// <summary>
/// Being a struct, GAME_CONT is stored inline in GAME_INFO.cont_info. Changing a copy of it leaves
/// the original unchanged.
/// </summary>
public struct GAME_CONT
{
    public GAME_REST rest_info;
}

/// <summary>
/// States run 0 to 7 in declaration order.
/// </summary>
internal enum GMADV
{
    GMADV_INIT = 0,
    GMADV_LOADBG = 1,
    GMADV_LOADGRP = 2,
    GMADV_FADEIN = 3,
    GMADV_MAIN = 4,
    GMADV_FADEOUTB = 5,
    GMADV_FADEOUTW = 6,
    GMADV_END = 7
}

/// <summary>
/// Characters, stage and item entries sit in fixed blocks. L0–L9 take 0–9 and S0–S9 take 10–19. The
/// ITEM11–ITEM28 entries (35–50) and their F forms (60–75) are always 25 apart, so ITEM11 = 35 and
/// ITEM11F = 60.
/// </summary>
internal enum GMADV_ATR
{
    GMADV_ATR_L0 = 0,
    GMADV_ATR_L1 = 1,
    GMADV_ATR_L2 = 2,
    GMADV_ATR_L3 = 3,
    GMADV_ATR_L4 = 4,
    GMADV_ATR_L5 = 5,
    GMADV_ATR_L6 = 6,
    GMADV_ATR_L7 = 7,
    GMADV_ATR_L8 = 8,
    GMADV_ATR_L9 = 9,
    GMADV_ATR_S0 = 10,
    GMADV_ATR_S1 = 11,
    GMADV_ATR_S2 = 12,
    GMADV_ATR_S3 = 13,
    GMADV_ATR_S4 = 14,
    GMADV_ATR_S5 = 15,
    GMADV_ATR_S6 = 16,
    GMADV_ATR_S7 = 17,
    GMADV_ATR_S8 = 18,
    GMADV_ATR_S9 = 19,
    GMADV_ATR_SLS = 20,
    GMADV_ATR_COR = 21,
    GMADV_ATR_PTS = 22,
    GMADV_ATR_CRY = 23,
    GMADV_ATR_YUK = 24,
    GMADV_ATR_MIN = 25,
    GMADV_ATR_STG1 = 26,
    GMADV_ATR_STG2 = 27,
    GMADV_ATR_STG3 = 28,
    GMADV_ATR_STG4 = 29,
    GMADV_ATR_STG5 = 30,
    GMADV_ATR_STG6 = 31,
    GMADV_ATR_STG7 = 32,
    GMADV_ATR_STG8 = 33,
    GMADV_ATR_ITEM = 34,
    GMADV_ATR_ITEM11 = 35,
    GMADV_ATR_ITEM12 = 36,
    GMADV_ATR_ITEM13 = 37,
    GMADV_ATR_ITEM14 = 38,
    GMADV_ATR_ITEM15 = 39,
    GMADV_ATR_ITEM16 = 40,
    GMADV_ATR_ITEM17 = 41,
    GMADV_ATR_ITEM18 = 42,
    GMADV_ATR_ITEM21 = 43,
    GMADV_ATR_ITEM22 = 44,
    GMADV_ATR_ITEM23 = 45,
    GMADV_ATR_ITEM24 = 46,
    GMADV_ATR_ITEM25 = 47,
    GMADV_ATR_ITEM26 = 48,
    GMADV_ATR_ITEM27 = 49,
    GMADV_ATR_ITEM28 = 50,
    GMADV_ATR_SAYUKI = 51,
    GMADV_ATR_BOARD1 = 52,
    GMADV_ATR_BOARD2 = 53,
    GMADV_ATR_BOARD3 = 54,
    GMADV_ATR_BOARD4 = 55,
    GMADV_ATR_BOARD5 = 56,
    GMADV_ATR_BOARD6 = 57,
    GMADV_ATR_BOARD7 = 58,
    GMADV_ATR_BOARD8 = 59,
    GMADV_ATR_ITEM11F = 60,
    GMADV_ATR_ITEM12F = 61,
    GMADV_ATR_ITEM13F = 62,
    GMADV_ATR_ITEM14F = 63,
    GMADV_ATR_ITEM15F = 64,
    GMADV_ATR_ITEM16F = 65,
    GMADV_ATR_ITEM17F = 66,
    GMADV_ATR_ITEM18F = 67,
    GMADV_ATR_ITEM21F = 68,
    GMADV_ATR_ITEM22F = 69,
    GMADV_ATR_ITEM23F = 70,
    GMADV_ATR_ITEM24F = 71,
    GMADV_ATR_ITEM25F = 72,
    GMADV_ATR_ITEM26F = 73,
    GMADV_ATR_ITEM27F = 74,
    GMADV_ATR_ITEM28F = 75,
    GMADV_ATR_BOSSOP = 76,
    GMADV_ATR_FLASH = 77,
    GMADV_ATR_CNT = 78
}

/// <summary>
/// Blocks of eight: STG1–STG8 take 0–7, ITEM1–ITEM8 take 8–15 and BOARD1–BOARD8 take 16–23, so a
/// stage's ITEM index is its STG index plus 8.
/// </summary>
internal enum GMADV_IX
{
    GMADV_IX_STG1 = 0,
    GMADV_IX_STG2 = 1,
    GMADV_IX_STG3 = 2,
    GMADV_IX_STG4 = 3,
    GMADV_IX_STG5 = 4,
    GMADV_IX_STG6 = 5,
    GMADV_IX_STG7 = 6,
    GMADV_IX_STG8 = 7,
    GMADV_IX_ITEM1 = 8,
    GMADV_IX_ITEM2 = 9,
    GMADV_IX_ITEM3 = 10,
    GMADV_IX_ITEM4 = 11,
    GMADV_IX_ITEM5 = 12,
    GMADV_IX_ITEM6 = 13,
    GMADV_IX_ITEM7 = 14,
    GMADV_IX_ITEM8 = 15,
    GMADV_IX_BOARD1 = 16,
    GMADV_IX_BOARD2 = 17,
    GMADV_IX_BOARD3 = 18,
    GMADV_IX_BOARD4 = 19,
    GMADV_IX_BOARD5 = 20,
    GMADV_IX_BOARD6 = 21,
    GMADV_IX_BOARD7 = 22,
    GMADV_IX_BOARD8 = 23,
    GMADV_IX_SAYUKI = 24,
    GMADV_IX_FLASH = 25,
    GMADV_IX_CNT = 26
}

internal enum GMADV_MODE
{
    GMADV_MODE_1ST = 0,
    GMADV_MODE_2ND = 1,
    GMADV_MODE_CNT = 2
}

/// <summary>
/// Public, with values 0 to 6 in declaration order.
/// </summary>
public enum GMLOGO
{
    GMLOGO_INIT = 0,
    GMLOGO_BGWAIT = 1,
    GMLOGO_GRPWAIT = 2,
    GMLOGO_BGSTART = 3,
    GMLOGO_FADEIN = 4,
    GMLOGO_DISPWAIT = 5,
    GMLOGO_FADEOUT = 6
}

internal enum GMNAME
{
    GMNAME_INIT = 0,
    GMNAME_LOADBG = 1,
    GMNAME_LOADBG2P = 2,
    GMNAME_LOADGRP = 3,
    GMNAME_LOADGRP2 = 4,
    GMNAME_SETOBJ = 5,
    GMNAME_FADEIN = 6,
    GMNAME_MAIN = 7,
    GMNAME_KEYPUSH = 8,
    GMNAME_KEYPOP = 9,
    GMNAME_FADEOUT = 10,
    GMNAME_END = 11
}

/// <summary>
/// ENTRY_2, ENTRY_12 and 2PLAY reuse the values 1, 2 and 3. A switch cannot list both names of a
/// pair as separate case labels, and ToString on such a value may return either name.
/// GMNAME_MODE_CNT (4) counts distinct values, not names.
/// </summary>
internal enum GMNAME_MODE
{
    GMNAME_MODE_1P = 0,
    GMNAME_MODE_2P = 1,
    GMNAME_MODE_BOTH = 2,
    GMNAME_MODE_DISP = 3,
    GMNAME_MODE_ENTRY_2 = GMNAME_MODE_2P,
    GMNAME_MODE_ENTRY_12 = GMNAME_MODE_BOTH,
    GMNAME_MODE_2PLAY = GMNAME_MODE_DISP,
    GMNAME_MODE_CNT = 4
}

/// <summary>
/// Four glyph sets in fixed blocks. TL (0–41) and TLP (42–83) each hold 26 letters, PI, HI, 10
/// digits, CRY, SP, CLR and END, so TLP_X = TL_X + 42. TLR holds digits only, at 84–93.
/// </summary>
internal enum GMNM_ATR
{
    GMNM_ATR_TL_A = 0,
    GMNM_ATR_TL_B = 1,
    GMNM_ATR_TL_C = 2,
    GMNM_ATR_TL_D = 3,
    GMNM_ATR_TL_E = 4,
    GMNM_ATR_TL_F = 5,
    GMNM_ATR_TL_G = 6,
    GMNM_ATR_TL_H = 7,
    GMNM_ATR_TL_I = 8,
    GMNM_ATR_TL_J = 9,
    GMNM_ATR_TL_K = 10,
    GMNM_ATR_TL_L = 11,
    GMNM_ATR_TL_M = 12,
    GMNM_ATR_TL_N = 13,
    GMNM_ATR_TL_O = 14,
    GMNM_ATR_TL_P = 15,
    GMNM_ATR_TL_Q = 16,
    GMNM_ATR_TL_R = 17,
    GMNM_ATR_TL_S = 18,
    GMNM_ATR_TL_T = 19,
    GMNM_ATR_TL_U = 20,
    GMNM_ATR_TL_V = 21,
    GMNM_ATR_TL_W = 22,
    GMNM_ATR_TL_X = 23,
    GMNM_ATR_TL_Y = 24,
    GMNM_ATR_TL_Z = 25,
    GMNM_ATR_TL_PI = 26,
    GMNM_ATR_TL_HI = 27,
    GMNM_ATR_TL_0 = 28,
    GMNM_ATR_TL_1 = 29,
    GMNM_ATR_TL_2 = 30,
    GMNM_ATR_TL_3 = 31,
    GMNM_ATR_TL_4 = 32,
    GMNM_ATR_TL_5 = 33,
    GMNM_ATR_TL_6 = 34,
    GMNM_ATR_TL_7 = 35,
    GMNM_ATR_TL_8 = 36,
    GMNM_ATR_TL_9 = 37,
    GMNM_ATR_TL_CRY = 38,
    GMNM_ATR_TL_SP = 39,
    GMNM_ATR_TL_CLR = 40,
    GMNM_ATR_TL_END = 41,
    GMNM_ATR_TLP_A = 42,
    GMNM_ATR_TLP_B = 43,
    GMNM_ATR_TLP_C = 44,
    GMNM_ATR_TLP_D = 45,
    GMNM_ATR_TLP_E = 46,
    GMNM_ATR_TLP_F = 47,
    GMNM_ATR_TLP_G = 48,
    GMNM_ATR_TLP_H = 49,
    GMNM_ATR_TLP_I = 50,
    GMNM_ATR_TLP_J = 51,
    GMNM_ATR_TLP_K = 52,
    GMNM_ATR_TLP_L = 53,
    GMNM_ATR_TLP_M = 54,
    GMNM_ATR_TLP_N = 55,
    GMNM_ATR_TLP_O = 56,
    GMNM_ATR_TLP_P = 57,
    GMNM_ATR_TLP_Q = 58,
    GMNM_ATR_TLP_R = 59,
    GMNM_ATR_TLP_S = 60,
    GMNM_ATR_TLP_T = 61,
    GMNM_ATR_TLP_U = 62,
    GMNM_ATR_TLP_V = 63,
    GMNM_ATR_TLP_W = 64,
    GMNM_ATR_TLP_X = 65,
    GMNM_ATR_TLP_Y = 66,
    GMNM_ATR_TLP_Z = 67,
    GMNM_ATR_TLP_PI = 68,
    GMNM_ATR_TLP_HI = 69,
    GMNM_ATR_TLP_0 = 70,
    GMNM_ATR_TLP_1 = 71,
    GMNM_ATR_TLP_2 = 72,
    GMNM_ATR_TLP_3 = 73,
    GMNM_ATR_TLP_4 = 74,
    GMNM_ATR_TLP_5 = 75,
    GMNM_ATR_TLP_6 = 76,
    GMNM_ATR_TLP_7 = 77,
    GMNM_ATR_TLP_8 = 78,
    GMNM_ATR_TLP_9 = 79,
    GMNM_ATR_TLP_CRY = 80,
    GMNM_ATR_TLP_SP = 81,
    GMNM_ATR_TLP_CLR = 82,
    GMNM_ATR_TLP_END = 83,
    GMNM_ATR_TLR_0 = 84,
    GMNM_ATR_TLR_1 = 85,
    GMNM_ATR_TLR_2 = 86,
    GMNM_ATR_TLR_3 = 87,
    GMNM_ATR_TLR_4 = 88,
    GMNM_ATR_TLR_5 = 89,
    GMNM_ATR_TLR_6 = 90,
    GMNM_ATR_TLR_7 = 91,
    GMNM_ATR_TLR_8 = 92,
    GMNM_ATR_TLR_9 = 93,
    /// <summary>
    /// TLS runs 94–135 and ends with GST and CUR in place of CLR and END. Its letters and digits
    /// lie 94 above their TL forms: TLS_0 = 122 = TL_0 (28) + 94.
    /// </summary>
    GMNM_ATR_TLS_A = 94,
    GMNM_ATR_TLS_B = 95,
    GMNM_ATR_TLS_C = 96,
    GMNM_ATR_TLS_D = 97,
    GMNM_ATR_TLS_E = 98,
    GMNM_ATR_TLS_F = 99,
    GMNM_ATR_TLS_G = 100,
    GMNM_ATR_TLS_H = 101,
    GMNM_ATR_TLS_I = 102,
    GMNM_ATR_TLS_J = 103,
    GMNM_ATR_TLS_K = 104,
    GMNM_ATR_TLS_L = 105,
    GMNM_ATR_TLS_M = 106,
    GMNM_ATR_TLS_N = 107,
    GMNM_ATR_TLS_O = 108,
    GMNM_ATR_TLS_P = 109,
    GMNM_ATR_TLS_Q = 110,
    GMNM_ATR_TLS_R = 111,
    GMNM_ATR_TLS_S = 112,
    GMNM_ATR_TLS_T = 113,
    GMNM_ATR_TLS_U = 114,
    GMNM_ATR_TLS_V = 115,
    GMNM_ATR_TLS_W = 116,
    GMNM_ATR_TLS_X = 117,
    GMNM_ATR_TLS_Y = 118,
    GMNM_ATR_TLS_Z = 119,
    GMNM_ATR_TLS_PI = 120,
    GMNM_ATR_TLS_HI = 121,
    GMNM_ATR_TLS_0 = 122,
    GMNM_ATR_TLS_1 = 123,
    GMNM_ATR_TLS_2 = 124,
    GMNM_ATR_TLS_3 = 125,
    GMNM_ATR_TLS_4 = 126,
    GMNM_ATR_TLS_5 = 127,
    GMNM_ATR_TLS_6 = 128,
    GMNM_ATR_TLS_7 = 129,
    GMNM_ATR_TLS_8 = 130,
    GMNM_ATR_TLS_9 = 131,
    GMNM_ATR_TLS_CRY = 132,
    GMNM_ATR_TLS_SP = 133,
    GMNM_ATR_TLS_GST = 134,
    GMNM_ATR_TLS_CUR = 135,
    GMNM_ATR_CNT = 136
}
