using System.Runtime.InteropServices;

// Token: 0x0200013C RID: 316
public enum ANM
{
	// Token: 0x04000919 RID: 2329
	ANM_NON,
	// Token: 0x0400091A RID: 2330
	ANM_DISP_ON,
	// Token: 0x0400091B RID: 2331
	ANM_DISP_OFF,
	// Token: 0x0400091C RID: 2332
	ANM_DISP_ONOFF,
	// Token: 0x0400091D RID: 2333
	ANM_CHAR_END,
	// Token: 0x0400091E RID: 2334
	ANM_DEL,
	// Token: 0x0400091F RID: 2335
	ANM_CHAR_UV,
	// Token: 0x04000920 RID: 2336
	ANM_CHAR_TEX,
	// Token: 0x04000921 RID: 2337
	ANM_COL_SET,
	// Token: 0x04000922 RID: 2338
	ANM_COL_ADD,
	// Token: 0x04000923 RID: 2339
	ANM_ADDX,
	// Token: 0x04000924 RID: 2340
	ANM_ADDY,
	// Token: 0x04000925 RID: 2341
	ANM_ADDXY,
	// Token: 0x04000926 RID: 2342
	ANM_SETX,
	// Token: 0x04000927 RID: 2343
	ANM_SETY,
	// Token: 0x04000928 RID: 2344
	ANM_SETXY,
	// Token: 0x04000929 RID: 2345
	ANM_1PXY,
	// Token: 0x0400092A RID: 2346
	ANM_2PXY,
	// Token: 0x0400092B RID: 2347
	ANM_PLAYERXY,
	// Token: 0x0400092C RID: 2348
	ANM_HORMING_PLAYER,
	// Token: 0x0400092D RID: 2349
	ANM_CASHX,
	// Token: 0x0400092E RID: 2350
	ANM_CASHY,
	// Token: 0x0400092F RID: 2351
	ANM_CASHXY,
	// Token: 0x04000930 RID: 2352
	ANM_TURN_ADDX,
	// Token: 0x04000931 RID: 2353
	ANM_TURN_ADDY,
	// Token: 0x04000932 RID: 2354
	ANM_TURN_ADDZ,
	// Token: 0x04000933 RID: 2355
	ANM_TURN_ADDXYZ,
	// Token: 0x04000934 RID: 2356
	ANM_TURN_SETX,
	// Token: 0x04000935 RID: 2357
	ANM_TURN_SETY,
	// Token: 0x04000936 RID: 2358
	ANM_TURN_SETZ,
	// Token: 0x04000937 RID: 2359
	ANM_TURN_SETXYZ,
	// Token: 0x04000938 RID: 2360
	ANM_ZOOM_ADDX,
	// Token: 0x04000939 RID: 2361
	ANM_ZOOM_ADDY,
	// Token: 0x0400093A RID: 2362
	ANM_ZOOM_ADDXY,
	// Token: 0x0400093B RID: 2363
	ANM_ZOOM_SETX,
	// Token: 0x0400093C RID: 2364
	ANM_ZOOM_SETY,
	// Token: 0x0400093D RID: 2365
	ANM_ZOOM_SETXY,
	// Token: 0x0400093E RID: 2366
	ANM_RESET_MTX,
	// Token: 0x0400093F RID: 2367
	ANM_RESET_VERTEX,
	// Token: 0x04000940 RID: 2368
	ANM_FLIPX,
	// Token: 0x04000941 RID: 2369
	ANM_FLIPX_ON,
	// Token: 0x04000942 RID: 2370
	ANM_FLIPX_OFF,
	// Token: 0x04000943 RID: 2371
	ANM_FLIPY,
	// Token: 0x04000944 RID: 2372
	ANM_FLIPY_ON,
	// Token: 0x04000945 RID: 2373
	ANM_FLIPY_OFF,
	// Token: 0x04000946 RID: 2374
	ANM_FLIPXY,
	// Token: 0x04000947 RID: 2375
	ANM_FLIPXY_ON,
	// Token: 0x04000948 RID: 2376
	ANM_FLIPXY_OFF,
	// Token: 0x04000949 RID: 2377
	ANM_SEPLAY,
	// Token: 0x0400094A RID: 2378
	ANM_HIT_ON,
	// Token: 0x0400094B RID: 2379
	ANM_HIT_OFF,
	// Token: 0x0400094C RID: 2380
	ANM_HIT_ONOFF,
	// Token: 0x0400094D RID: 2381
	ANM_HIT_SET,
	// Token: 0x0400094E RID: 2382
	ANM_PAC_CUT,
	// Token: 0x0400094F RID: 2383
	ANM_CLUT_CHG,
	// Token: 0x04000950 RID: 2384
	ANM_JMP_SET,
	// Token: 0x04000951 RID: 2385
	ANM_JMP_ADD,
	// Token: 0x04000952 RID: 2386
	ANM_JMP_LOOP,
	// Token: 0x04000953 RID: 2387
	ANM_TBL_CHG,
	// Token: 0x04000954 RID: 2388
	ANM_EARTHC_ON,
	// Token: 0x04000955 RID: 2389
	ANM_EARTHC_OFF,
	// Token: 0x04000956 RID: 2390
	ANM_EARTHC_ONOFF,
	// Token: 0x04000957 RID: 2391
	ANM_EARTHC_CNT,
	// Token: 0x04000958 RID: 2392
	ANM_SHADOW_OFF,
	// Token: 0x04000959 RID: 2393
	ANM_SHADOW_CHG,
	// Token: 0x0400095A RID: 2394
	ANM_LAYER_SET,
	// Token: 0x0400095B RID: 2395
	ANM_PRIORITY_UP,
	// Token: 0x0400095C RID: 2396
	ANM_PRIORITY_DOWN,
	// Token: 0x0400095D RID: 2397
	ANM_HP_REFRESH,
	// Token: 0x0400095E RID: 2398
	ANM_SHOT_SAYO,
	// Token: 0x0400095F RID: 2399
	ANM_SPR_START,
	// Token: 0x04000960 RID: 2400
	ANM_SHOTWATCH,
	// Token: 0x04000961 RID: 2401
	ANM_IF_SHOTCNT,
	// Token: 0x04000962 RID: 2402
	ANM_IF_RND,
	// Token: 0x04000963 RID: 2403
	ANM_IF_HP,
	// Token: 0x04000964 RID: 2404
	ANM_IF_WALL,
	// Token: 0x04000965 RID: 2405
	ANM_IF_SHOTHIT,
	// Token: 0x04000966 RID: 2406
	ANM_IF_SAYO_RANGE,
	// Token: 0x04000967 RID: 2407
	ANM_IF_DISP_X,
	// Token: 0x04000968 RID: 2408
	ANM_IF_DISP_Y,
	// Token: 0x04000969 RID: 2409
	ANM_IF_DEADTYPE,
	// Token: 0x0400096A RID: 2410
	ANM_IF_POWERUP,
	// Token: 0x0400096B RID: 2411
	ANM_OFS_SETMOVX,
	// Token: 0x0400096C RID: 2412
	ANM_OFS_SETMOVY,
	// Token: 0x0400096D RID: 2413
	ANM_OFS_SETMOVXY,
	// Token: 0x0400096E RID: 2414
	ANM_OFS_ADDMOVX,
	// Token: 0x0400096F RID: 2415
	ANM_OFS_ADDMOVY,
	// Token: 0x04000970 RID: 2416
	ANM_OFS_ADDMOVXY,
	// Token: 0x04000971 RID: 2417
	ANM_DMG_ADDXY,
	// Token: 0x04000972 RID: 2418
	ANM_JMP_LOOP_P,
	// Token: 0x04000973 RID: 2419
	ANM_IF_DIR,
	// Token: 0x04000974 RID: 2420
	ANM_WIN_BOSS_MOVE,
	// Token: 0x04000975 RID: 2421
	ANM_MAX
}

// Token: 0x0200013D RID: 317
[StructLayout(LayoutKind.Explicit)]
public struct ANM_COMMAND
{
	// Token: 0x04000976 RID: 2422
	[FieldOffset(0)]
	public ANMC_NODATA AnmNon;

	// Token: 0x04000977 RID: 2423
	[FieldOffset(0)]
	public ANMC_NODATA AnmDispOn;

	// Token: 0x04000978 RID: 2424
	[FieldOffset(0)]
	public ANMC_NODATA AnmDispOff;

	// Token: 0x04000979 RID: 2425
	[FieldOffset(0)]
	public ANMC_NODATA AnmEnd;

	// Token: 0x0400097A RID: 2426
	[FieldOffset(0)]
	public ANMC_SPR_DEL AnmDel;

	// Token: 0x0400097B RID: 2427
	[FieldOffset(0)]
	public ANMC_CHAR_UV AnmCharUv;

	// Token: 0x0400097C RID: 2428
	[FieldOffset(0)]
	public ANMC_CHAR_TEX AnmCharTex;

	// Token: 0x0400097D RID: 2429
	[FieldOffset(0)]
	public ANMC_COL_SET AnmColSet;

	// Token: 0x0400097E RID: 2430
	[FieldOffset(0)]
	public ANMC_COL_ADD AnmColAdd;

	// Token: 0x0400097F RID: 2431
	[FieldOffset(0)]
	public ANMC_ADDX AnmAddX;

	// Token: 0x04000980 RID: 2432
	[FieldOffset(0)]
	public ANMC_ADDY AnmAddY;

	// Token: 0x04000981 RID: 2433
	[FieldOffset(0)]
	public ANMC_ADDXY AnmAddXY;

	// Token: 0x04000982 RID: 2434
	[FieldOffset(0)]
	public ANMC_SETX AnmSetX;

	// Token: 0x04000983 RID: 2435
	[FieldOffset(0)]
	public ANMC_SETY AnmSetY;

	// Token: 0x04000984 RID: 2436
	[FieldOffset(0)]
	public ANMC_SETXY AnmSetXY;

	// Token: 0x04000985 RID: 2437
	[FieldOffset(0)]
	public ANMC_1PXY Anm1pXY;

	// Token: 0x04000986 RID: 2438
	[FieldOffset(0)]
	public ANMC_2PXY Anm2pXY;

	// Token: 0x04000987 RID: 2439
	[FieldOffset(0)]
	public ANMC_PLAYERXY AnmPlayerXY;

	// Token: 0x04000988 RID: 2440
	[FieldOffset(0)]
	public ANMC_HORMING_PLAYER AnmHormingPlayer;

	// Token: 0x04000989 RID: 2441
	[FieldOffset(0)]
	public ANMC_NODATA AnmCashX;

	// Token: 0x0400098A RID: 2442
	[FieldOffset(0)]
	public ANMC_NODATA AnmCashY;

	// Token: 0x0400098B RID: 2443
	[FieldOffset(0)]
	public ANMC_NODATA AnmCashXY;

	// Token: 0x0400098C RID: 2444
	[FieldOffset(0)]
	public ANMC_TURN_ADDX AnmTurnAddX;

	// Token: 0x0400098D RID: 2445
	[FieldOffset(0)]
	public ANMC_TURN_ADDY AnmTurnAddY;

	// Token: 0x0400098E RID: 2446
	[FieldOffset(0)]
	public ANMC_TURN_ADDZ AnmTurnAddZ;

	// Token: 0x0400098F RID: 2447
	[FieldOffset(0)]
	public ANMC_TURN_ADDXYZ AnmTurnAddXYZ;

	// Token: 0x04000990 RID: 2448
	[FieldOffset(0)]
	public ANMC_TURN_SETX AnmTurnSetX;

	// Token: 0x04000991 RID: 2449
	[FieldOffset(0)]
	public ANMC_TURN_SETY AnmTurnSetY;

	// Token: 0x04000992 RID: 2450
	[FieldOffset(0)]
	public ANMC_TURN_SETZ AnmTurnSetZ;

	// Token: 0x04000993 RID: 2451
	[FieldOffset(0)]
	public ANMC_TURN_SETXYZ AnmTurnSetXYZ;

	// Token: 0x04000994 RID: 2452
	[FieldOffset(0)]
	public ANMC_ZOOM_ADDX AnmZoomAddX;

	// Token: 0x04000995 RID: 2453
	[FieldOffset(0)]
	public ANMC_ZOOM_ADDY AnmZoomAddY;

	// Token: 0x04000996 RID: 2454
	[FieldOffset(0)]
	public ANMC_ZOOM_ADDXY AnmZoomAddXY;

	// Token: 0x04000997 RID: 2455
	[FieldOffset(0)]
	public ANMC_ZOOM_SETX AnmZoomSetX;

	// Token: 0x04000998 RID: 2456
	[FieldOffset(0)]
	public ANMC_ZOOM_SETY AnmZoomSetY;

	// Token: 0x04000999 RID: 2457
	[FieldOffset(0)]
	public ANMC_ZOOM_SETXY AnmZoomSetXY;

	// Token: 0x0400099A RID: 2458
	[FieldOffset(0)]
	public ANMC_NODATA AnmResetMtx;

	// Token: 0x0400099B RID: 2459
	[FieldOffset(0)]
	public ANMC_NODATA AnmResetVertex;

	// Token: 0x0400099C RID: 2460
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipX;

	// Token: 0x0400099D RID: 2461
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXOn;

	// Token: 0x0400099E RID: 2462
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXOff;

	// Token: 0x0400099F RID: 2463
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipY;

	// Token: 0x040009A0 RID: 2464
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipYOn;

	// Token: 0x040009A1 RID: 2465
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipYOff;

	// Token: 0x040009A2 RID: 2466
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXY;

	// Token: 0x040009A3 RID: 2467
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXYOn;

	// Token: 0x040009A4 RID: 2468
	[FieldOffset(0)]
	public ANMC_NODATA AnmFlipXYOff;

	// Token: 0x040009A5 RID: 2469
	[FieldOffset(0)]
	public ANMC_SEPLAY AnmSeplay;

	// Token: 0x040009A6 RID: 2470
	[FieldOffset(0)]
	public ANMC_HIT_ON AnmHitOn;

	// Token: 0x040009A7 RID: 2471
	[FieldOffset(0)]
	public ANMC_HIT_OFF AnmHitOff;

	// Token: 0x040009A8 RID: 2472
	[FieldOffset(0)]
	public ANMC_HIT_ONOFF AnmHitOnOff;

	// Token: 0x040009A9 RID: 2473
	[FieldOffset(0)]
	public ANMC_HIT_SET AnmHitSet;

	// Token: 0x040009AA RID: 2474
	[FieldOffset(0)]
	public ANMC_NODATA AnmPacCut;

	// Token: 0x040009AB RID: 2475
	[FieldOffset(0)]
	public ANMC_CLUT_CHG AnmClutChg;

	// Token: 0x040009AC RID: 2476
	[FieldOffset(0)]
	public ANMC_JMP_SET AnmJmpSet;

	// Token: 0x040009AD RID: 2477
	[FieldOffset(0)]
	public ANMC_JMP_ADD AnmJmpAdd;

	// Token: 0x040009AE RID: 2478
	[FieldOffset(0)]
	public ANMC_JMP_LOOP AnmJmpLoop;

	// Token: 0x040009AF RID: 2479
	[FieldOffset(0)]
	public ANMC_ATR_CHG AnmAtrChg;

	// Token: 0x040009B0 RID: 2480
	[FieldOffset(0)]
	public ANMC_EARTCH_ON AnmEartchOn;

	// Token: 0x040009B1 RID: 2481
	[FieldOffset(0)]
	public ANMC_NODATA AnmEartchOff;

	// Token: 0x040009B2 RID: 2482
	[FieldOffset(0)]
	public ANMC_EARTCH_CNT AnmEartchCnt;

	// Token: 0x040009B3 RID: 2483
	[FieldOffset(0)]
	public ANMC_NODATA AnmShadowOn;

	// Token: 0x040009B4 RID: 2484
	[FieldOffset(0)]
	public ANMC_NODATA AnmShadowOff;

	// Token: 0x040009B5 RID: 2485
	[FieldOffset(0)]
	public ANMC_SHADOW_CHG AnmShadowChg;

	// Token: 0x040009B6 RID: 2486
	[FieldOffset(0)]
	public ANMC_LAYER_SET AnmLayerSet;

	// Token: 0x040009B7 RID: 2487
	[FieldOffset(0)]
	public ANMC_NODATA AnmPriorityUp;

	// Token: 0x040009B8 RID: 2488
	[FieldOffset(0)]
	public ANMC_NODATA AnmPriorityDown;

	// Token: 0x040009B9 RID: 2489
	[FieldOffset(0)]
	public ANMC_NODATA AnmHpRefresh;

	// Token: 0x040009BA RID: 2490
	[FieldOffset(0)]
	public ANMC_SPR_START AnmSprStart;

	// Token: 0x040009BB RID: 2491
	[FieldOffset(0)]
	public ANMC_NODATA AnmShotWatch;

	// Token: 0x040009BC RID: 2492
	[FieldOffset(0)]
	public ANMC_IF_SHOTCNT AnmIfShotcnt;

	// Token: 0x040009BD RID: 2493
	[FieldOffset(0)]
	public ANMC_IF_RND AnmIfRnd;

	// Token: 0x040009BE RID: 2494
	[FieldOffset(0)]
	public ANMC_IF_HP AnmIfHp;

	// Token: 0x040009BF RID: 2495
	[FieldOffset(0)]
	public ANMC_IF_WALL AnmIfWall;

	// Token: 0x040009C0 RID: 2496
	[FieldOffset(0)]
	public ANMC_IF_SHOTHIT AnmIfShothit;

	// Token: 0x040009C1 RID: 2497
	[FieldOffset(0)]
	public ANMC_IF_SAYO_RANGE AnmIfSayoRange;

	// Token: 0x040009C2 RID: 2498
	[FieldOffset(0)]
	public ANMC_IF_DISP_X AnmIfDispX;

	// Token: 0x040009C3 RID: 2499
	[FieldOffset(0)]
	public ANMC_IF_DISP_Y AnmIfDispY;

	// Token: 0x040009C4 RID: 2500
	[FieldOffset(0)]
	public ANMC_IF_DEADTYPE AnmIfDeadType;

	// Token: 0x040009C5 RID: 2501
	[FieldOffset(0)]
	public ANMC_IF_POWERUP AnmIfPwerup;

	// Token: 0x040009C6 RID: 2502
	[FieldOffset(0)]
	public ANMC_OFS_SETX AnmOfsSetX;

	// Token: 0x040009C7 RID: 2503
	[FieldOffset(0)]
	public ANMC_OFS_SETY AnmOfsSetY;

	// Token: 0x040009C8 RID: 2504
	[FieldOffset(0)]
	public ANMC_OFS_SETXY AnmOfsSetXY;

	// Token: 0x040009C9 RID: 2505
	[FieldOffset(0)]
	public ANMC_OFS_ADDX AnmOfsAddX;

	// Token: 0x040009CA RID: 2506
	[FieldOffset(0)]
	public ANMC_OFS_ADDY AnmOfsAddY;

	// Token: 0x040009CB RID: 2507
	[FieldOffset(0)]
	public ANMC_OFS_ADDXY AnmOfsAddXY;

	// Token: 0x040009CC RID: 2508
	[FieldOffset(0)]
	public ANMC_NODATA AnmDmgMov;

	// Token: 0x040009CD RID: 2509
	[FieldOffset(0)]
	public ANMC_IF_DIR AnmIfDir;

	// Token: 0x040009CE RID: 2510
	[FieldOffset(0)]
	public ANMC_BOSS_MOV AnmBossMov;

	// Token: 0x040009CF RID: 2511
	[FieldOffset(0)]
	public ANMC_UINT AnmUint;
}

// Token: 0x0200013E RID: 318
public struct ANM_DATA_STRUCT
{
	// Token: 0x040009D0 RID: 2512
	public short cmd;

	// Token: 0x040009D1 RID: 2513
	public short pic;

	// Token: 0x040009D2 RID: 2514
	public ANM_COMMAND anm_cmd_data;
}

/// <summary>
/// Payload for ANM_ADDX: a single float offset on the X axis. Only the first 4 bytes of the 28-byte
/// command slot carry data, and the rest is padding. The field order has to match the binary table.
/// Moving x after dmy would make the reader take a padding word as the offset.
/// </summary>
public struct ANMC_ADDX
{
	/// <summary>
	/// This is the X offset, as a 32-bit float in the table's byte order, at byte 0 of the payload.
	/// </summary>
	public float x;

	/// <summary>
	/// The padding holds six ints so that the whole payload marshals to 28 bytes: one 4-byte float
	/// plus 6 × 4-byte ints is 4 + 24 = 28. That matches ANMC_NODATA, which is 7 ints, or 28 bytes.
	/// Every payload that shares offset 0 in ANM_COMMAND keeps to this same size, so each record in
	/// a table keeps the same stride. If a field is added here, shrink this SizeConst by the same
	/// number of 4-byte slots.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// Payload for ANM_ADDY. It has the same shape as ANMC_ADDX but names its float y. Both marshal to
/// the same bytes, so a Y value sits at byte 0 of the slot, not at byte 4. Readers must pick the
/// struct by the command code, not by where they expect the axis to be.
/// </summary>
public struct ANMC_ADDY
{
	/// <summary>
	/// This is the Y value, also at byte 0, and not at byte 4 as it is in the two-axis payloads.
	/// </summary>
	public float y;

	/// <summary>
	/// Six padding ints, as in ANMC_ADDX, give 4 + 24 = 28 bytes. Keep this in step with the other
	/// single-float payloads, or the shared 28-byte slot will break.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x0200013F RID: 319
public struct ANMC_ADDXY
{
	// Token: 0x040009D3 RID: 2515
	public float x;

	// Token: 0x040009D4 RID: 2516
	public float y;

	// Token: 0x040009D5 RID: 2517
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

/// <summary>
/// Payload for ANM_SETX. Its layout is identical to ANMC_ADDX: one float at byte 0, then padding.
/// Only the command code in ANM_DATA_STRUCT.cmd decides whether the value replaces the current X or
/// is added to it. The payload bytes alone cannot tell set from add.
/// </summary>
public struct ANMC_SETX
{
	/// <summary>
	/// This is the new X value, at byte 0 of the payload.
	/// </summary>
	public float x;

	/// <summary>
	/// The padding keeps the struct at 28 bytes (4 + 6 × 4). That equal size is what lets
	/// ANM_COMMAND overlay every payload at offset 0.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// Payload for ANM_SETY: a single float at byte 0, whose meaning comes from the command code. Its
/// byte layout is the same as ANMC_ADDY and ANMC_SETX.
/// </summary>
public struct ANMC_SETY
{
	/// <summary>
	/// This is the new Y value, at byte 0 of the payload.
	/// </summary>
	public float y;

	/// <summary>
	/// Six ints of filler, so that 4 + 24 = 28 bytes, matching the other single-value payloads.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

/// <summary>
/// Payload for ANM_SETXY. X comes first, at byte 0, and Y at byte 4. Swapping the two fields would
/// swap the axes read from existing tables, with no error raised.
/// </summary>
public struct ANMC_SETXY
{
	/// <summary>
	/// This is read from byte 0 of the payload, which is the same offset that the single-axis
	/// payloads use for their only value.
	/// </summary>
	public float x;

	/// <summary>
	/// This is read from byte 4. For single-axis commands, those same bytes hold the first padding
	/// word.
	/// </summary>
	public float y;

	/// <summary>
	/// With two floats in front, five padding ints bring the marshaled size to 8 + 20 = 28 bytes,
	/// the same as the single-axis layouts. The array is only sized by SizeConst when the struct
	/// goes through Marshal.PtrToStructure or a similar marshaling call. A default-constructed
	/// instance has a null dmy, so code that reads the padding directly must allow for null.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000140 RID: 320
public struct ANMC_CHAR_TEX
{
	// Token: 0x040009D6 RID: 2518
	public float u1;

	// Token: 0x040009D7 RID: 2519
	public float v1;

	// Token: 0x040009D8 RID: 2520
	public float u2;

	// Token: 0x040009D9 RID: 2521
	public float v2;

	// Token: 0x040009DA RID: 2522
	public int TexNo;

	// Token: 0x040009DB RID: 2523
	public int ClutNo;

	// Token: 0x040009DC RID: 2524
	public ushort half_x;

	// Token: 0x040009DD RID: 2525
	public ushort half_y;

	// Token: 0x040009DE RID: 2526
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
	public int[] dmy;
}

// Token: 0x02000141 RID: 321
public struct ANMC_CHAR_UV
{
	// Token: 0x040009DF RID: 2527
	public float u1;

	// Token: 0x040009E0 RID: 2528
	public float v1;

	// Token: 0x040009E1 RID: 2529
	public float u2;

	// Token: 0x040009E2 RID: 2530
	public float v2;

	// Token: 0x040009E3 RID: 2531
	public ushort half_x;

	// Token: 0x040009E4 RID: 2532
	public ushort half_y;

	// Token: 0x040009E5 RID: 2533
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000142 RID: 322
public struct ANMC_COL_ADD
{
	// Token: 0x040009E6 RID: 2534
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] col;

	// Token: 0x040009E7 RID: 2535
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

// Token: 0x02000143 RID: 323
public struct ANMC_COL_SET
{
	// Token: 0x040009E8 RID: 2536
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] col;

	// Token: 0x040009E9 RID: 2537
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

// Token: 0x02000144 RID: 324
public struct ANMC_HIT_SET
{
	// Token: 0x040009EA RID: 2538
	public float x;

	// Token: 0x040009EB RID: 2539
	public float y;

	// Token: 0x040009EC RID: 2540
	public float w;

	// Token: 0x040009ED RID: 2541
	public float h;

	// Token: 0x040009EE RID: 2542
	public int set_no;

	// Token: 0x040009EF RID: 2543
	public uint sts;

	// Token: 0x040009F0 RID: 2544
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
	public int[] dmy;
}

// Token: 0x02000145 RID: 325
public struct ANMC_NODATA
{
	// Token: 0x040009F1 RID: 2545
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
	public int[] dmy;
}

// Token: 0x02000146 RID: 326
public struct ANMC_SPR_DEL
{
	// Token: 0x040009F2 RID: 2546
	public int AtrIdx;

	// Token: 0x040009F3 RID: 2547
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000147 RID: 327
public struct ANMC_1PXY
{
	// Token: 0x040009F4 RID: 2548
	public int MovSpd;

	// Token: 0x040009F5 RID: 2549
	public int MaxDir;

	// Token: 0x040009F6 RID: 2550
	public int RangeFlag;

	// Token: 0x040009F7 RID: 2551
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000148 RID: 328
public struct ANMC_2PXY
{
	// Token: 0x040009F8 RID: 2552
	public int MovSpd;

	// Token: 0x040009F9 RID: 2553
	public int MaxDir;

	// Token: 0x040009FA RID: 2554
	public int RangeFlag;

	// Token: 0x040009FB RID: 2555
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000149 RID: 329
public struct ANMC_PLAYERXY
{
	// Token: 0x040009FC RID: 2556
	public int MovSpd;

	// Token: 0x040009FD RID: 2557
	public int MaxDir;

	// Token: 0x040009FE RID: 2558
	public int RangeFlag;

	// Token: 0x040009FF RID: 2559
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x0200014A RID: 330
public struct ANMC_HORMING_PLAYER
{
	// Token: 0x04000A00 RID: 2560
	public float radian;

	// Token: 0x04000A01 RID: 2561
	public float speed;

	// Token: 0x04000A02 RID: 2562
	public float flag;

	// Token: 0x04000A03 RID: 2563
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x0200014B RID: 331
public struct ANMC_TURN_ADDX
{
	// Token: 0x04000A04 RID: 2564
	public float x;

	// Token: 0x04000A05 RID: 2565
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x0200014C RID: 332
public struct ANMC_TURN_ADDY
{
	// Token: 0x04000A06 RID: 2566
	public float y;

	// Token: 0x04000A07 RID: 2567
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x0200014D RID: 333
public struct ANMC_TURN_ADDZ
{
	// Token: 0x04000A08 RID: 2568
	public float z;

	// Token: 0x04000A09 RID: 2569
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x0200014E RID: 334
public struct ANMC_TURN_ADDXYZ
{
	// Token: 0x04000A0A RID: 2570
	public float x;

	// Token: 0x04000A0B RID: 2571
	public float y;

	// Token: 0x04000A0C RID: 2572
	public float z;

	// Token: 0x04000A0D RID: 2573
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x0200014F RID: 335
public struct ANMC_TURN_SETX
{
	// Token: 0x04000A0E RID: 2574
	public float x;

	// Token: 0x04000A0F RID: 2575
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000150 RID: 336
public struct ANMC_TURN_SETY
{
	// Token: 0x04000A10 RID: 2576
	public float y;

	// Token: 0x04000A11 RID: 2577
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000151 RID: 337
public struct ANMC_TURN_SETZ
{
	// Token: 0x04000A12 RID: 2578
	public float z;

	// Token: 0x04000A13 RID: 2579
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000152 RID: 338
public struct ANMC_TURN_SETXYZ
{
	// Token: 0x04000A14 RID: 2580
	public float x;

	// Token: 0x04000A15 RID: 2581
	public float y;

	// Token: 0x04000A16 RID: 2582
	public float z;

	// Token: 0x04000A17 RID: 2583
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000153 RID: 339
public struct ANMC_ZOOM_ADDX
{
	// Token: 0x04000A18 RID: 2584
	public float x;

	// Token: 0x04000A19 RID: 2585
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000154 RID: 340
public struct ANMC_ZOOM_ADDY
{
	// Token: 0x04000A1A RID: 2586
	public float y;

	// Token: 0x04000A1B RID: 2587
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000155 RID: 341
public struct ANMC_ZOOM_ADDXY
{
	// Token: 0x04000A1C RID: 2588
	public float x;

	// Token: 0x04000A1D RID: 2589
	public float y;

	// Token: 0x04000A1E RID: 2590
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000156 RID: 342
public struct ANMC_ZOOM_SETX
{
	// Token: 0x04000A1F RID: 2591
	public float x;

	// Token: 0x04000A20 RID: 2592
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000157 RID: 343
public struct ANMC_ZOOM_SETY
{
	// Token: 0x04000A21 RID: 2593
	public float y;

	// Token: 0x04000A22 RID: 2594
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000158 RID: 344
public struct ANMC_ZOOM_SETXY
{
	// Token: 0x04000A23 RID: 2595
	public float x;

	// Token: 0x04000A24 RID: 2596
	public float y;

	// Token: 0x04000A25 RID: 2597
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000159 RID: 345
public struct ANMC_SEPLAY
{
	// Token: 0x04000A26 RID: 2598
	public int SeNo;

	// Token: 0x04000A27 RID: 2599
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x0200015A RID: 346
public struct ANMC_HIT_OFF
{
	// Token: 0x04000A28 RID: 2600
	public int set_no;

	// Token: 0x04000A29 RID: 2601
	public uint sts;

	// Token: 0x04000A2A RID: 2602
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x0200015B RID: 347
public struct ANMC_HIT_ON
{
	// Token: 0x04000A2B RID: 2603
	public int set_no;

	// Token: 0x04000A2C RID: 2604
	public uint sts;

	// Token: 0x04000A2D RID: 2605
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x0200015C RID: 348
public struct ANMC_HIT_ONOFF
{
	// Token: 0x04000A2E RID: 2606
	public int set_no;

	// Token: 0x04000A2F RID: 2607
	public uint sts;

	// Token: 0x04000A30 RID: 2608
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x0200015D RID: 349
public struct ANMC_CLUT_CHG
{
	// Token: 0x04000A31 RID: 2609
	public int ClutNo;

	// Token: 0x04000A32 RID: 2610
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x0200015E RID: 350
public struct ANMC_JMP_SET
{
	// Token: 0x04000A33 RID: 2611
	public int TblIdx;

	// Token: 0x04000A34 RID: 2612
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x0200015F RID: 351
public struct ANMC_JMP_ADD
{
	// Token: 0x04000A35 RID: 2613
	public int TblIdx;

	// Token: 0x04000A36 RID: 2614
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000160 RID: 352
public struct ANMC_JMP_LOOP
{
	// Token: 0x04000A37 RID: 2615
	public int TblIdx;

	// Token: 0x04000A38 RID: 2616
	public int LoopCnt;

	// Token: 0x04000A39 RID: 2617
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000161 RID: 353
public struct ANMC_ATR_CHG
{
	// Token: 0x04000A3A RID: 2618
	public int AtrIdx;

	// Token: 0x04000A3B RID: 2619
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000162 RID: 354
public struct ANMC_EARTCH_ON
{
	// Token: 0x04000A3C RID: 2620
	public int pt;

	// Token: 0x04000A3D RID: 2621
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000163 RID: 355
public struct ANMC_EARTCH_CNT
{
	// Token: 0x04000A3E RID: 2622
	public int pt;

	// Token: 0x04000A3F RID: 2623
	public int cnt;

	// Token: 0x04000A40 RID: 2624
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000164 RID: 356
public struct ANMC_SHADOW_CHG
{
	// Token: 0x04000A41 RID: 2625
	public int ShadowFlag;

	// Token: 0x04000A42 RID: 2626
	public float szoom;

	// Token: 0x04000A43 RID: 2627
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000165 RID: 357
public struct ANMC_LAYER_SET
{
	// Token: 0x04000A44 RID: 2628
	public int LayerNo;

	// Token: 0x04000A45 RID: 2629
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000166 RID: 358
public struct ANMC_SPR_START
{
	// Token: 0x04000A46 RID: 2630
	public short ListNo;

	// Token: 0x04000A47 RID: 2631
	public short AtrNo;

	// Token: 0x04000A48 RID: 2632
	public short x;

	// Token: 0x04000A49 RID: 2633
	public short y;

	// Token: 0x04000A4A RID: 2634
	public short layer_no;

	// Token: 0x04000A4B RID: 2635
	public short start_flag;

	// Token: 0x04000A4C RID: 2636
	public int sts;

	// Token: 0x04000A4D RID: 2637
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

// Token: 0x02000167 RID: 359
public struct ANMC_IF_SHOTCNT
{
	// Token: 0x04000A4E RID: 2638
	public int AtrNo;

	// Token: 0x04000A4F RID: 2639
	public int ShotIf;

	// Token: 0x04000A50 RID: 2640
	public int jmp_flag;

	// Token: 0x04000A51 RID: 2641
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000168 RID: 360
public struct ANMC_IF_RND
{
	// Token: 0x04000A52 RID: 2642
	public int AtrNo;

	// Token: 0x04000A53 RID: 2643
	public int RndCnt;

	// Token: 0x04000A54 RID: 2644
	public int jmp_flag;

	// Token: 0x04000A55 RID: 2645
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000169 RID: 361
public struct ANMC_IF_HP
{
	// Token: 0x04000A56 RID: 2646
	public int AtrNo;

	// Token: 0x04000A57 RID: 2647
	public int Hp;

	// Token: 0x04000A58 RID: 2648
	public int jmp_flag;

	// Token: 0x04000A59 RID: 2649
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x0200016A RID: 362
public struct ANMC_IF_WALL
{
	// Token: 0x04000A5A RID: 2650
	public int AtrNo0;

	// Token: 0x04000A5B RID: 2651
	public int AtrNo1;

	// Token: 0x04000A5C RID: 2652
	public int AtrNo2;

	// Token: 0x04000A5D RID: 2653
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x0200016B RID: 363
public struct ANMC_IF_SHOTHIT
{
	// Token: 0x04000A5E RID: 2654
	public int AtrNo;

	// Token: 0x04000A5F RID: 2655
	public int ShotHit;

	// Token: 0x04000A60 RID: 2656
	public int jmp_flag;

	// Token: 0x04000A61 RID: 2657
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x0200016C RID: 364
public struct ANMC_IF_SAYO_RANGE
{
	// Token: 0x04000A62 RID: 2658
	public int AtrNo;

	// Token: 0x04000A63 RID: 2659
	public float OfsX;

	// Token: 0x04000A64 RID: 2660
	public float OfsY;

	// Token: 0x04000A65 RID: 2661
	public float SizeX;

	// Token: 0x04000A66 RID: 2662
	public float SizeY;

	// Token: 0x04000A67 RID: 2663
	public int jmp_flag;

	// Token: 0x04000A68 RID: 2664
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
	public int[] dmy;
}

// Token: 0x0200016D RID: 365
public struct ANMC_IF_DISP_X
{
	// Token: 0x04000A69 RID: 2665
	public int AtrNo;

	// Token: 0x04000A6A RID: 2666
	public int UpDownFlag;

	// Token: 0x04000A6B RID: 2667
	public int x;

	// Token: 0x04000A6C RID: 2668
	public int jmp_flag;

	// Token: 0x04000A6D RID: 2669
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

// Token: 0x0200016E RID: 366
public struct ANMC_IF_DISP_Y
{
	// Token: 0x04000A6E RID: 2670
	public int AtrNo;

	// Token: 0x04000A6F RID: 2671
	public int UpDownFlag;

	// Token: 0x04000A70 RID: 2672
	public int y;

	// Token: 0x04000A71 RID: 2673
	public int jmp_flag;

	// Token: 0x04000A72 RID: 2674
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
	public int[] dmy;
}

// Token: 0x0200016F RID: 367
public struct ANMC_IF_DEADTYPE
{
	// Token: 0x04000A73 RID: 2675
	public int AtrNo;

	// Token: 0x04000A74 RID: 2676
	public int DeadType;

	// Token: 0x04000A75 RID: 2677
	public int jmp_flag;

	// Token: 0x04000A76 RID: 2678
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000170 RID: 368
public struct ANMC_IF_POWERUP
{
	// Token: 0x04000A77 RID: 2679
	public int AtrNo;

	// Token: 0x04000A78 RID: 2680
	public int Pwerup;

	// Token: 0x04000A79 RID: 2681
	public int jmp_flag;

	// Token: 0x04000A7A RID: 2682
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000171 RID: 369
public struct ANMC_OFS_SETX
{
	// Token: 0x04000A7B RID: 2683
	public float x;

	// Token: 0x04000A7C RID: 2684
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000172 RID: 370
public struct ANMC_OFS_SETY
{
	// Token: 0x04000A7D RID: 2685
	public float y;

	// Token: 0x04000A7E RID: 2686
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000173 RID: 371
public struct ANMC_OFS_SETXY
{
	// Token: 0x04000A7F RID: 2687
	public float x;

	// Token: 0x04000A80 RID: 2688
	public float y;

	// Token: 0x04000A81 RID: 2689
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000174 RID: 372
public struct ANMC_OFS_ADDX
{
	// Token: 0x04000A82 RID: 2690
	public float x;

	// Token: 0x04000A83 RID: 2691
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000175 RID: 373
public struct ANMC_OFS_ADDY
{
	// Token: 0x04000A84 RID: 2692
	public float y;

	// Token: 0x04000A85 RID: 2693
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
	public int[] dmy;
}

// Token: 0x02000176 RID: 374
public struct ANMC_OFS_ADDXY
{
	// Token: 0x04000A86 RID: 2694
	public float x;

	// Token: 0x04000A87 RID: 2695
	public float y;

	// Token: 0x04000A88 RID: 2696
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000177 RID: 375
public struct ANMC_IF_DIR
{
	// Token: 0x04000A89 RID: 2697
	public int AtrNo;

	// Token: 0x04000A8A RID: 2698
	public short s_dir;

	// Token: 0x04000A8B RID: 2699
	public short e_dir;

	// Token: 0x04000A8C RID: 2700
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
	public int[] dmy;
}

// Token: 0x02000178 RID: 376
public struct ANMC_BOSS_MOV
{
	// Token: 0x04000A8D RID: 2701
	public float x;

	// Token: 0x04000A8E RID: 2702
	public float y;

	// Token: 0x04000A8F RID: 2703
	public int pic;

	// Token: 0x04000A90 RID: 2704
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
	public int[] dmy;
}

// Token: 0x02000179 RID: 377
public struct ANMC_UINT
{
	// Token: 0x04000A91 RID: 2705
	[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
	public uint[] dmy;
}
