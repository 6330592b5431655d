/*
 * Loads a stage's six binary map assets from Resources into static byte arrays, then decodes
 * fixed-layout records from those arrays when asked. LoadMapData is a coroutine that picks a base
 * name from map_fname_tab by stage and mode. It fills StgRawData, MapRawData, AtrRawData,
 * BobjRawData, EobjRawData and AobjRawData in that order. The static getters read only those
 * arrays, so their results match the requested stage only after the coroutine has finished. Each
 * getter turns an index or cell coordinate into a byte offset, copies the bytes out, and unpacks
 * integers and bit fields with BitConverter, shifts and masks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The loaded data lives entirely in static fields, so every instance and every static caller
/// shares one copy of the current stage.
/// </summary>
public class mapdata : MonoBehaviour
{
    /// <summary>
    /// Stage header bytes decoded by GetStgInfo, which reads the first 36 bytes.
    /// </summary>
    public static byte[] StgRawData;
    /// <summary>
    /// Background cell grid stored row by row, 320 cells per row and 4 bytes per cell, decoded by
    /// GetBgMap.
    /// </summary>
    public static byte[] MapRawData;
    /// <summary>
    /// Attribute grid with one byte per cell and 720 cells per row, read by GetAttr and both
    /// GetAttrByte overloads.
    /// </summary>
    public static byte[] AtrRawData;
    /// <summary>
    /// Object records of 16 bytes each, decoded by GetBObjInfo through GetMapObjInfo.
    /// </summary>
    public static byte[] BobjRawData;
    /// <summary>
    /// Object records of 16 bytes each, decoded by GetEObjInfo through GetMapObjInfo.
    /// </summary>
    public static byte[] EobjRawData;
    /// <summary>
    /// Event records of 36 bytes each, decoded by GetAObjInfo through GetEventInfo.
    /// </summary>
    public static byte[] AobjRawData;
    /// <summary>
    /// Holds the component that most recently ran Awake. It is null until one has done so, and a
    /// later Awake replaces it.
    /// </summary>
    public static mapdata me = null;

    /// <summary>
    /// Asset base names indexed as [stage, mode]: eight rows for stages 0 to 7 and two columns for
    /// modes 0 and 1. LoadMapData appends a suffix to the chosen name, so stage 2 with mode 1 loads
    /// its header from mapdata/YTA03000_stg_. An index outside those ranges throws
    /// IndexOutOfRangeException on the coroutine's first step, before any asset is requested.
    /// </summary>
    private static string[,] map_fname_tab = new string[,] {
        //0-0
        {"YSTG0100","YTA01000"},
        //1-0
        {"YSTG0200","YTA02000"},
        //2-0
        {"YSTG0300","YTA03000"},
        //3-0
        {"YSTG0400","YTA04000"},
        //4-0
        {"YSTG0500","YTA05000"},
        //5-0
        {"YSTG0600","YTA06000"},
        //6-0
        {"YSTG0700","YTA07000"},
        //7-0
        {"YSTG0800","YTA08000"},
    };
    /// <summary>
    /// Unity calls this once when the component is created, before its Start.
    /// </summary>
    private void Awake()
    {
        me = this;
    }//void Awake()
    /// <summary>
    /// Run this with StartCoroutine. Each of the six loads is requested only after the previous one
    /// has completed, so the arrays are replaced one at a time in the order stg, map, attr, bobj,
    /// eobj, aobj. While it runs, the arrays already replaced hold the new stage and the rest still
    /// hold the previous one. Callers should therefore wait for the enumerator to end before using
    /// the getters. mode defaults to 0, the first column of map_fname_tab.
    /// </summary>
    public IEnumerator LoadMapData(int stage, int mode = 0)
    {
        //Stage
        string fname = "mapdata/" + map_fname_tab[stage,mode] + "_stg_";
        // Resources.LoadAsync takes a path under a Resources folder without the file extension.
        // Yielding the request suspends the coroutine until the asset is ready.
        ResourceRequest eRequest = Resources.LoadAsync(fname);
        yield return eRequest;
        // Reading the asset as a TextAsset lets its bytes property return the file content as raw
        // bytes. The as cast yields null if nothing was found or the object has another type.
        TextAsset eTA = eRequest.asset as TextAsset;
        // A missing asset is reported to the console together with the path that was tried.
        if (eTA == null)
        {
            Debug.Log("cannot load mapdata=" + fname);
        }
        // The previous stage's header array is replaced only here, after its load has finished.
        StgRawData = eTA.bytes;

        //map
        fname = "mapdata/" + map_fname_tab[stage,mode] + "_map_";
        // The request variable is reused for each load; only the suffix changes from one asset to
        // the next.
        eRequest = Resources.LoadAsync(fname);
        yield return eRequest;
        eTA = eRequest.asset as TextAsset;
        if (eTA == null)
        {
            Debug.Log("cannot load mapdata=" + fname);
        }
        // MapRawData is assigned before the attribute load even starts, so GetBgMap sees the new
        // grid earlier than GetAttr does.
        MapRawData = eTA.bytes;

        //attr
        fname = "mapdata/" + map_fname_tab[stage,mode] + "_attr";
        eRequest = Resources.LoadAsync(fname);
        yield return eRequest;
        eTA = eRequest.asset as TextAsset;
        if (eTA == null)
        {
            Debug.Log("cannot load atrdata=" + fname);
        }
        AtrRawData = eTA.bytes;

        //bobj
        fname = "mapdata/" + map_fname_tab[stage,mode] + "_bobj";
        eRequest = Resources.LoadAsync(fname);
        yield return eRequest;
        eTA = eRequest.asset as TextAsset;
        if (eTA == null)
        {
            Debug.Log("cannot load bobj=" + fname);
        }
        BobjRawData = eTA.bytes;

        //eobj
        fname = "mapdata/" + map_fname_tab[stage,mode] + "_eobj";
        eRequest = Resources.LoadAsync(fname);
        yield return eRequest;
        eTA = eRequest.asset as TextAsset;
        if (eTA == null)
        {
            Debug.Log("cannot load eobj=" + fname);
        }
        EobjRawData = eTA.bytes;

        //aobj
        fname = "mapdata/" + map_fname_tab[stage,mode] + "_aobj";
        eRequest = Resources.LoadAsync(fname);
        yield return eRequest;
        eTA = eRequest.asset as TextAsset;
        if (eTA == null)
        {
            Debug.Log("cannot load =" + fname);
        }
        // This is the last assignment. When the enumerator ends here, all six arrays belong to the
        // requested stage and mode.
        AobjRawData = eTA.bytes;
    }
    /// <summary>
    /// Empty Unity callback; this component's work is done in Awake and in the LoadMapData
    /// coroutine.
    /// </summary>
    void Start () {
		
	}

    void Update () {
		
	}

    /// <summary>
    /// Decodes the 36-byte stage header from StgRawData with BitConverter, which uses the
    /// platform's byte order. The 16-bit fields sit at even offsets in steps of 2. The single
    /// 32-bit grp_addr takes bytes 16 to 19, so the next field starts at 20. BitConverter throws if
    /// the array holds fewer bytes than a field needs.
    /// </summary>
    public static MAP_STGINFO GetStgInfo()
    {//get st_data
        MAP_STGINFO st_data;
        st_data.st_screen_x = BitConverter.ToInt16(StgRawData, 0);
        st_data.st_screen_y = BitConverter.ToInt16(StgRawData, 2);
        st_data.P1_start_x = BitConverter.ToInt16(StgRawData, 4);
        st_data.P1_start_y = BitConverter.ToInt16(StgRawData, 6);
        st_data.P2_P1start_x = BitConverter.ToInt16(StgRawData, 8);
        st_data.P2_P1start_y = BitConverter.ToInt16(StgRawData, 10);
        st_data.P2_P2start_x = BitConverter.ToInt16(StgRawData, 12);
        st_data.P2_P2start_y = BitConverter.ToInt16(StgRawData, 14);
        // grp_addr is the only 32-bit field in the header and is read as unsigned.
        st_data.grp_addr = BitConverter.ToUInt32(StgRawData, 16);
        st_data.bggrp_top = BitConverter.ToInt16(StgRawData, 20);
        st_data.bggrp_cnt = BitConverter.ToInt16(StgRawData, 22);
        st_data.bgobj_cnt = BitConverter.ToInt16(StgRawData, 24);
        st_data.engrp_top = BitConverter.ToInt16(StgRawData, 26);
        st_data.engrp_cnt = BitConverter.ToInt16(StgRawData, 28);
        st_data.enobj_cnt = BitConverter.ToInt16(StgRawData, 30);
        st_data.event_cnt = BitConverter.ToInt16(StgRawData, 32);
        st_data.dmy = BitConverter.ToInt16(StgRawData, 34);
        // padd receives a new seven-element array of zeros; no bytes past offset 35 are decoded
        // into it.
        st_data.padd = new uint[7];
        return st_data;
    }

    /// <summary>
    /// Reads one 32-bit cell from MapRawData and splits it into bit fields. For x=5 and y=2, the
    /// cell index is 2*320+5=645 and the byte offset is 645*4=2580, so bytes 2580 to 2583 are read.
    /// No range check is made, so x and y must address a cell whose four bytes lie inside the
    /// array.
    /// </summary>
    public static MAP_PS2BGMAP GetBgMap(int x, int y)
    {
        MAP_PS2BGMAP bg_map;
        // The four bytes are copied into a scratch array so BitConverter can read them starting at
        // index 0.
        byte[] buf = new byte[4];

        int ptr = 0;
        ptr += (y) * 320 + x;
        ptr *= 4;
        for (int i = 0; i<4;i++)
        {
            buf[i] = MapRawData[ptr + i];
        }

        // Bit layout, low to high: clut in bits 0-11, uv in 12-13, flip in 14-15, tex in 16-27 and
        // use in bit 28; bits 29-31 are not decoded. For w32 = 0x10025007 this gives clut 7, uv 1,
        // flip 1, tex 2 and use 1.
        uint w32 = BitConverter.ToUInt32(buf, 0);
        bg_map.clut = (ushort)((w32 >> 0) & 0xfff);
        bg_map.uv = (byte)((w32 >> 12) & 3);
        bg_map.flip = (byte)((w32 >> 14) & 3);
        bg_map.tex = (int)(((w32 >> 16)) & 0xfff);
        bg_map.use = (byte)((w32 >> 28) & 1);

        return bg_map;
    }
    
    /// <summary>
    /// Reads the attribute byte at linear index sy*720+sx and unpacks it. Only the combined index
    /// is checked against the array. An index outside the array decodes as all zero fields. An sx
    /// outside 0..719 with a valid combined index reads a cell in a neighbouring row; for example,
    /// sx=-1 with sy=1 gives index 719.
    /// </summary>
    public static MAP_ATTR GetAttr(int sx, int sy){
        MAP_ATTR attr;
        byte w8;
        int ptr=((sy)*720+(sx)); 
        // The fallback byte 0 decodes as movec 0, moves 0 and floor 0.
        if((ptr<0) || (ptr >= AtrRawData.Length))
        {
            w8=0;
        }
        else
        {
            w8=AtrRawData[ptr];
        }
        // Bits 0-1 give movec, bit 2 gives moves, and bits 3-7 give floor (0 to 31). For w8 = 0x2D
        // (binary 00101101) the result is movec 1, moves 1 and floor 5.
        attr.movec = (byte)((w8>>0)&3);
        attr.moves = (byte)((w8>>2)&1);
        attr.floor = (byte)((w8>>3)&31);
        return attr;
    }

    /// <summary>
    /// Uses the same index rule and the same fallback to 0 as GetAttr, but returns the whole byte
    /// without splitting it. For sx=10 and sy=3 it reads AtrRawData[2170].
    /// </summary>
    public static byte GetAttrByte(int sx, int sy){
        int ptr = (sy) * 720 + (sx); 
        if ((ptr < 0) || (ptr >= AtrRawData.Length))
        {
            return 0;
        }
        else
        {
            byte w8 = AtrRawData[ptr];
            return w8;
        }
    }

    /// <summary>
    /// Takes an already combined index, such as sy*720+sx, and applies the same bounds check and
    /// fallback to 0 as the coordinate overload.
    /// </summary>
    public static byte GetAttrByte(int atridx){
        if ((atridx < 0) || (atridx >= AtrRawData.Length))
        {
            return 0;
        }
        else
        {
            byte w8 = AtrRawData[atridx];
            return w8;
        }
    }

    /// <summary>
    /// Decodes record idx from a table of 16-byte object records; record 3 occupies bytes 48 to 63.
    /// The first 8 bytes hold four unsigned 16-bit values, bytes 8 to 11 hold four single-byte
    /// fields, and bytes 12 to 15 hold a packed word. idx is not range-checked, so the whole record
    /// must lie inside rawdata. GetBObjInfo and GetEObjInfo each pass their own array.
    /// </summary>
    private static MAP_OBJINFO GetMapObjInfo(int idx, ref byte[] rawdata)
    {
        MAP_OBJINFO obj;
        byte[] buf = new byte[16];
        // From here on, idx holds the record's starting byte offset rather than its record number.
        idx *= 16;
        for (int i = 0; i < 16; i++)
        {
            buf[i] = rawdata[idx + i];
        }
        obj.grpno = BitConverter.ToUInt16(buf, 0);
        obj.atrno = BitConverter.ToUInt16(buf, 2);
        obj.dx = BitConverter.ToUInt16(buf, 4);
        obj.dy = BitConverter.ToUInt16(buf, 6);
        obj.find = buf[8];
        obj.life = buf[9];
        obj.item = buf[10];
        obj.getct = buf[11];
        // Packed word layout, low to high: wait in bits 0-11 (0 to 4095), interval in 12-21 (0 to
        // 1023), layer in 22-25, act, air and ref_ as single bits 26, 27 and 28, and dead in bits
        // 29-30; bit 31 is not decoded. For w32 = 0x04C01064 this gives wait 100, interval 1,
        // layer 3, act 1, and air, ref_ and dead all 0.
        uint w32 = BitConverter.ToUInt32(buf, 12);
        obj.wait = (ushort)((w32 >> 0) & 0xfff);
        obj.interval = (ushort)((w32 >> 12) & 0x3ff);
        obj.layer = (byte)((w32 >> 22) & 0xf);
        obj.act = (byte)((w32 >> 26) & 1);
        obj.air = (byte)((w32 >> 27) & 1);
        obj.ref_ = (byte)((w32 >> 28) & 1);
        obj.dead = (byte)((w32 >> 29) & 3);
        return obj;
    }

    /// <summary>
    /// Event records come from AobjRawData and use the 36-byte layout decoded by GetEventInfo,
    /// unlike the 16-byte records behind GetBObjInfo and GetEObjInfo.
    /// </summary>
    public static MAP_EVEST_INPUT GetAObjInfo(int idx)
    {
        return GetEventInfo(idx, ref AobjRawData);
    }

    /// <summary>
    /// Returns record idx of BobjRawData, decoded with the 16-byte object layout.
    /// </summary>
    public static MAP_OBJINFO GetBObjInfo(int idx)
    {
        return GetMapObjInfo(idx, ref BobjRawData);
    }

    /// <summary>
    /// Returns record idx of EobjRawData, decoded with the same 16-byte layout as GetBObjInfo.
    /// </summary>
    public static MAP_OBJINFO GetEObjInfo(int idx)
    {
        return GetMapObjInfo(idx, ref EobjRawData);
    }

    /// <summary>
    /// Decodes record idx from a table of 36-byte event records; record 2 occupies bytes 72 to 107.
    /// Bytes 0 to 3 hold type and aflg in every record. type then selects which member of map_evst
    /// receives the remaining 32 bytes. idx is not range-checked, so the whole record must lie
    /// inside rawdata.
    /// </summary>
    private static unsafe MAP_EVEST_INPUT GetEventInfo(int idx, ref byte[] rawdata)
    {
        MAP_EVEST_INPUT evst_info;
        // Starting from a new value means any member that is not written keeps its default.
        // The kobj and objno slots are zero unless their case reads them.
        evst_info = new MAP_EVEST_INPUT();
        byte[] buf = new byte[36];
        idx *= 36;
        for (int i = 0; i < 36; i++)
        {
            buf[i] = rawdata[idx +i];
        }
        evst_info.type = BitConverter.ToInt16(buf, 0);
        evst_info.aflg = BitConverter.ToInt16(buf, 2);
        // A type value not listed below reaches default and returns with only type and aflg set.
        // MAP_EVE_SCRSW2 likewise decodes no payload.
        switch ((MAP_EVE)evst_info.type)
        {
            // Area-based cases share a common prefix of seven 16-bit values at offsets 4 to 16:
            // sx, sy, ex, ey, inchk, usecnt and keyeve. Case-specific fields start at 18. START
            // uses the whole record, ending with point at offset 34.
            case MAP_EVE.MAP_EVE_START:
                {
                    evst_info.map_evst.start.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.start.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.start.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.start.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.start.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.start.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.start.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.start.scx = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.start.scy = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.start.p1dx = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.start.p1dy = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.start.p2dx1 = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.start.p2dy1 = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.start.p2dx2 = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.start.p2dy2 = BitConverter.ToInt16(buf, 32);
                    evst_info.map_evst.start.point = BitConverter.ToInt16(buf, 34);
                    break;
                }
            // BOSS adds posx, posy, boss and effect at offsets 18 to 24; bytes 26 to 35 are not
            // read.
            case MAP_EVE.MAP_EVE_BOSS:
                {
                    evst_info.map_evst.boss.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.boss.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.boss.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.boss.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.boss.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.boss.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.boss.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.boss.posx = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.boss.posy = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.boss.boss = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.boss.effect = BitConverter.ToInt16(buf, 24);
                    break;
                }
            // BOSSBT, RELOAD, OUTER, DARK, LIGHT, DMAGE, ETIME, OHARAI and SCSTOP each read only
            // the seven-value area prefix, leaving bytes 18 to 35 unread.
            case MAP_EVE.MAP_EVE_BOSSBT:
                {
                    evst_info.map_evst.bossbt.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.bossbt.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.bossbt.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.bossbt.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.bossbt.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.bossbt.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.bossbt.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            case MAP_EVE.MAP_EVE_RELOAD:
                {
                    evst_info.map_evst.reload.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.reload.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.reload.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.reload.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.reload.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.reload.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.reload.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            case MAP_EVE.MAP_EVE_OUTER:
                {
                    evst_info.map_evst.outer.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.outer.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.outer.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.outer.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.outer.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.outer.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.outer.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            // WARP matches the START layout up to p2dy2 at offset 32, but point at 34 is not read.
            case MAP_EVE.MAP_EVE_WARP:
                {
                    evst_info.map_evst.warp.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.warp.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.warp.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.warp.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.warp.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.warp.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.warp.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.warp.scx = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.warp.scy = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.warp.p1dx = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.warp.p1dy = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.warp.p2dx1 = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.warp.p2dy1 = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.warp.p2dx2 = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.warp.p2dy2 = BitConverter.ToInt16(buf, 32);
                    break;
                }
            // GROUP adds posx, posy and patno at offsets 18, 20 and 22.
            case MAP_EVE.MAP_EVE_GROUP:
                {
                    evst_info.map_evst.group.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.group.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.group.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.group.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.group.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.group.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.group.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.group.posx = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.group.posy = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.group.patno = BitConverter.ToInt16(buf, 22);
                    break;
                }
            case MAP_EVE.MAP_EVE_DARK:
                {
                    evst_info.map_evst.dark.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.dark.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.dark.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.dark.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.dark.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.dark.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.dark.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            case MAP_EVE.MAP_EVE_LIGHT:
                {
                    evst_info.map_evst.light.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.light.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.light.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.light.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.light.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.light.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.light.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            // MOVE adds its own type and vect at offsets 18 and 20. This type belongs to move and
            // is separate from the record's type at offset 0.
            case MAP_EVE.MAP_EVE_MOVE:
                {
                    evst_info.map_evst.move.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.move.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.move.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.move.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.move.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.move.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.move.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.move.type = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.move.vect = BitConverter.ToInt16(buf, 20);
                    break;
                }
            // SOUND adds sndno and mode at offsets 18 and 20.
            case MAP_EVE.MAP_EVE_SOUND:
                {
                    evst_info.map_evst.sound.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.sound.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.sound.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.sound.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.sound.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.sound.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.sound.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.sound.sndno = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.sound.mode = BitConverter.ToInt16(buf, 20);
                    break;
                }
            case MAP_EVE.MAP_EVE_DMAGE:
                {
                    evst_info.map_evst.dmage.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.dmage.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.dmage.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.dmage.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.dmage.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.dmage.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.dmage.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            case MAP_EVE.MAP_EVE_ETIME:
                {
                    evst_info.map_evst.etime.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.etime.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.etime.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.etime.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.etime.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.etime.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.etime.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            // OBJSW1 adds objno and atrno at offsets 18 and 20.
            case MAP_EVE.MAP_EVE_OBJSW1:
                {
                    evst_info.map_evst.objsw1.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.objsw1.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.objsw1.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.objsw1.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.objsw1.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.objsw1.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.objsw1.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.objsw1.objno = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.objsw1.atrno = BitConverter.ToInt16(buf, 20);
                    break;
                }
            // The second-form switches OBJSW2, EVESW2, ITEMSW2 and GAMESW2 use obj instead of
            // area. obj holds sx, sy, ex and ey at 4 to 10, usecnt at 12 and objcnt at 14, with no
            // inchk or keyeve, followed by eight kobj values at 16 to 30. Here objno and atrno sit
            // at 32 and 34, not at the offsets OBJSW1 uses.
            case MAP_EVE.MAP_EVE_OBJSW2:
                {
                    evst_info.map_evst.objsw2.obj.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.objsw2.obj.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.objsw2.obj.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.objsw2.obj.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.objsw2.obj.usecnt = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.objsw2.obj.objcnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.objsw2.obj.kobj[0] = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.objsw2.obj.kobj[1] = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.objsw2.obj.kobj[2] = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.objsw2.obj.kobj[3] = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.objsw2.obj.kobj[4] = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.objsw2.obj.kobj[5] = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.objsw2.obj.kobj[6] = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.objsw2.obj.kobj[7] = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.objsw2.objno = BitConverter.ToInt16(buf, 32);
                    evst_info.map_evst.objsw2.atrno = BitConverter.ToInt16(buf, 34);
                    break;
                }
            // EVESW1 adds event_ and active at offsets 18 and 20.
            case MAP_EVE.MAP_EVE_EVESW1:
                {
                    evst_info.map_evst.evesw1.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.evesw1.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.evesw1.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.evesw1.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.evesw1.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.evesw1.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.evesw1.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.evesw1.event_ = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.evesw1.active = BitConverter.ToInt16(buf, 20);
                    break;
                }
            // EVESW2 has the obj layout, with event_ and active at offsets 32 and 34.
            case MAP_EVE.MAP_EVE_EVESW2:
                {
                    evst_info.map_evst.evesw2.obj.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.evesw2.obj.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.evesw2.obj.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.evesw2.obj.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.evesw2.obj.usecnt = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.evesw2.obj.objcnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.evesw2.obj.kobj[0] = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.evesw2.obj.kobj[1] = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.evesw2.obj.kobj[2] = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.evesw2.obj.kobj[3] = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.evesw2.obj.kobj[4] = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.evesw2.obj.kobj[5] = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.evesw2.obj.kobj[6] = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.evesw2.obj.kobj[7] = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.evesw2.event_ = BitConverter.ToInt16(buf, 32);
                    evst_info.map_evst.evesw2.active = BitConverter.ToInt16(buf, 34);
                    break;
                }
            // SCRSW1 adds only scrno1 at offset 18.
            case MAP_EVE.MAP_EVE_SCRSW1:
                {
                    evst_info.map_evst.scrsw1.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.scrsw1.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.scrsw1.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.scrsw1.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.scrsw1.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.scrsw1.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.scrsw1.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.scrsw1.scrno1 = BitConverter.ToInt16(buf, 18);
                    break;
                }
            // Nothing beyond type and aflg is read for this type, so map_evst keeps its default
            // values.
            case MAP_EVE.MAP_EVE_SCRSW2:
                {
                    break;
                }
            // ITEMSW1 adds only item at offset 18.
            case MAP_EVE.MAP_EVE_ITEMSW1:
                {
                    evst_info.map_evst.itemsw1.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.itemsw1.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.itemsw1.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.itemsw1.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.itemsw1.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.itemsw1.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.itemsw1.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.itemsw1.item = BitConverter.ToInt16(buf, 18);
                    break;
                }
            // ITEMSW2 has the obj layout with item at offset 32; bytes 34 and 35 are not read.
            case MAP_EVE.MAP_EVE_ITEMSW2:
                {
                    evst_info.map_evst.itemsw2.obj.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.itemsw2.obj.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.itemsw2.obj.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.itemsw2.obj.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.itemsw2.obj.usecnt = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.itemsw2.obj.objcnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.itemsw2.obj.kobj[0] = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.itemsw2.obj.kobj[1] = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.itemsw2.obj.kobj[2] = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.itemsw2.obj.kobj[3] = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.itemsw2.obj.kobj[4] = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.itemsw2.obj.kobj[5] = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.itemsw2.obj.kobj[6] = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.itemsw2.obj.kobj[7] = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.itemsw2.item = BitConverter.ToInt16(buf, 32);
                    break;
                }
            // GAMESW1 adds flgno and flgval at offsets 18 and 20.
            case MAP_EVE.MAP_EVE_GAMESW1:
                {
                    evst_info.map_evst.gamesw1.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.gamesw1.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.gamesw1.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.gamesw1.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.gamesw1.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.gamesw1.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.gamesw1.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.gamesw1.flgno = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.gamesw1.flgval = BitConverter.ToInt16(buf, 20);
                    break;
                }
            // GAMESW2 has the obj layout, with flgno and flgval at offsets 32 and 34.
            case MAP_EVE.MAP_EVE_GAMESW2:
                {
                    evst_info.map_evst.gamesw2.obj.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.gamesw2.obj.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.gamesw2.obj.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.gamesw2.obj.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.gamesw2.obj.usecnt = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.gamesw2.obj.objcnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.gamesw2.obj.kobj[0] = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.gamesw2.obj.kobj[1] = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.gamesw2.obj.kobj[2] = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.gamesw2.obj.kobj[3] = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.gamesw2.obj.kobj[4] = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.gamesw2.obj.kobj[5] = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.gamesw2.obj.kobj[6] = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.gamesw2.obj.kobj[7] = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.gamesw2.flgno = BitConverter.ToInt16(buf, 32);
                    evst_info.map_evst.gamesw2.flgval = BitConverter.ToInt16(buf, 34);
                    break;
                }
            // OBJACT adds objct at offset 18 and eight objno values at 20 to 34, filling the
            // record to its last byte.
            case MAP_EVE.MAP_EVE_OBJACT:
                {
                    evst_info.map_evst.objact.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.objact.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.objact.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.objact.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.objact.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.objact.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.objact.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.objact.objct = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.objact.objno[0] = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.objact.objno[1] = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.objact.objno[2] = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.objact.objno[3] = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.objact.objno[4] = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.objact.objno[5] = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.objact.objno[6] = BitConverter.ToInt16(buf, 32);
                    evst_info.map_evst.objact.objno[7] = BitConverter.ToInt16(buf, 34);
                    break;
                }
            case MAP_EVE.MAP_EVE_OHARAI:
                {
                    evst_info.map_evst.oharai.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.oharai.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.oharai.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.oharai.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.oharai.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.oharai.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.oharai.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            case MAP_EVE.MAP_EVE_SCSTOP:
                {
                    evst_info.map_evst.scstop.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.scstop.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.scstop.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.scstop.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.scstop.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.scstop.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.scstop.area.keyeve = BitConverter.ToInt16(buf, 16);
                    break;
                }
            // OBJACT2 uses exactly the same layout as OBJACT.
            case MAP_EVE.MAP_EVE_OBJACT2:
                {
                    evst_info.map_evst.objact2.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.objact2.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.objact2.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.objact2.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.objact2.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.objact2.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.objact2.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.objact2.objct = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.objact2.objno[0] = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.objact2.objno[1] = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.objact2.objno[2] = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.objact2.objno[3] = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.objact2.objno[4] = BitConverter.ToInt16(buf, 28);
                    evst_info.map_evst.objact2.objno[5] = BitConverter.ToInt16(buf, 30);
                    evst_info.map_evst.objact2.objno[6] = BitConverter.ToInt16(buf, 32);
                    evst_info.map_evst.objact2.objno[7] = BitConverter.ToInt16(buf, 34);
                    break;
                }
            // FORCESC adds scx and scy at 18 and 20, then p1dx, p1dy, p2dx and p2dy at 22 to 28.
            // It has a single p2dx/p2dy pair where START has p2dx1/p2dy1 and p2dx2/p2dy2, and
            // bytes 30 to 35 are not read.
            case MAP_EVE.MAP_EVE_FORCESC:
                {
                    evst_info.map_evst.forcesc.area.sx = BitConverter.ToInt16(buf, 4);
                    evst_info.map_evst.forcesc.area.sy = BitConverter.ToInt16(buf, 6);
                    evst_info.map_evst.forcesc.area.ex = BitConverter.ToInt16(buf, 8);
                    evst_info.map_evst.forcesc.area.ey = BitConverter.ToInt16(buf, 10);
                    evst_info.map_evst.forcesc.area.inchk = BitConverter.ToInt16(buf, 12);
                    evst_info.map_evst.forcesc.area.usecnt = BitConverter.ToInt16(buf, 14);
                    evst_info.map_evst.forcesc.area.keyeve = BitConverter.ToInt16(buf, 16);
                    evst_info.map_evst.forcesc.scx = BitConverter.ToInt16(buf, 18);
                    evst_info.map_evst.forcesc.scy = BitConverter.ToInt16(buf, 20);
                    evst_info.map_evst.forcesc.p1dx = BitConverter.ToInt16(buf, 22);
                    evst_info.map_evst.forcesc.p1dy = BitConverter.ToInt16(buf, 24);
                    evst_info.map_evst.forcesc.p2dx = BitConverter.ToInt16(buf, 26);
                    evst_info.map_evst.forcesc.p2dy = BitConverter.ToInt16(buf, 28);
                    break;
                }
            default:
                break;
        }
        // The struct is returned by value, so the caller gets its own copy of the decoded record.
        return evst_info;
    }
}
