/*
 * Runs a timed wave of shot objects as a small state machine held in the shared G_GrpCtrl.
 * StartGroup records a pattern index and an origin, and sets the START state. UpdateGroup is then
 * called once per update and walks through START, WARNNING, EXEC and END. It spawns bursts through
 * SetShotObj, with parameters read from G_GrpPatTbl, until the pattern's total is reached.
 * ChkGroupSts exposes the raw state, SetGroupQuit forces it to 0, and SetGroupInit replaces the
 * whole record.
 */
using UnityEngine;
using Microsoft.CSharp;
using System.CodeDom.Compiler;


public static class GlobalMembersGm_group
{
    /// <summary>
    /// Every method here reads or writes this single instance, so only one group runs at a time.
    /// </summary>
    public static GROUP_CTRL G_GrpCtrl = new GROUP_CTRL();
    /// <summary>
    /// Holds 24 entries and is indexed directly by G_GrpCtrl.type, so the type given to StartGroup
    /// must lie in 0..23.
    /// </summary>
    public static GROUP_PAT[] G_GrpPatTbl = new GROUP_PAT[] { new GROUP_PAT(0, 0, 100, 7, 4, 3, 1, 34, 4, 720), new GROUP_PAT(1, 0, 100, 7, 4, 3, 1, 35, 4, 720), new GROUP_PAT(2, 0, 100, 7, 4, 3, 1, 36, 4, 720), new GROUP_PAT(3, 0, 100, 7, 4, 3, 1, 37, 4, 720), new GROUP_PAT(4, 120, 100, 10, 6, 3, 5, 38, 4, 720), new GROUP_PAT(5, 120, 100, 10, 6, 3, 5, 43, 4, 720), new GROUP_PAT(6, 120, 100, 10, 6, 3, 5, 48, 2, 600), new GROUP_PAT(7, 90, 100, 5, 6, 3, 5, 53, 2, 600), new GROUP_PAT(8, 90, 100, 5, 6, 3, 5, 58, 2, 600), new GROUP_PAT(9, 0, 100, 10, 2, 2, 8, 64, 4, 0), new GROUP_PAT(10, 0, 100, 60, 2, 3, 1, 72, 4, 0), new GROUP_PAT(11, 60, 100, 10, 3, 3, 4, 34, 4, 840), new GROUP_PAT(0, 0, 0, 6, 4, 3, 1, 34, 4, 720), new GROUP_PAT(1, 0, 0, 6, 4, 3, 1, 35, 4, 720), new GROUP_PAT(2, 0, 0, 6, 4, 3, 1, 36, 4, 720), new GROUP_PAT(3, 0, 0, 6, 4, 3, 1, 37, 4, 720), new GROUP_PAT(4, 120, 0, 9, 6, 3, 5, 38, 4, 600), new GROUP_PAT(5, 120, 0, 9, 6, 3, 5, 43, 4, 600), new GROUP_PAT(6, 120, 0, 9, 6, 3, 5, 48, 2, 600), new GROUP_PAT(7, 90, 0, 9, 6, 3, 5, 53, 2, 480), new GROUP_PAT(8, 90, 0, 9, 6, 3, 5, 58, 2, 480), new GROUP_PAT(9, 0, 0, 9, 2, 2, 8, 64, 4, 0), new GROUP_PAT(10, 0, 100, 60, 2, 2, 1, 72, 4, 0), new GROUP_PAT(11, 60, 100, 12, 3, 3, 4, 34, 4, 1200) };
    /// <summary>
    /// Sixteen (x, y) offsets forming a 4x4 grid spaced 24 apart from -36 to 36, listed row by row.
    /// EXEC picks one with randix &amp; 15, so randix 5 or 21 both give (-12, -12).
    /// </summary>
    public static int[,] G_OfsTbl16 = new int[,] { { -36, -36 }, { -12, -36 }, { 12, -36 }, { 36, -36 }, { -36, -12 }, { -12, -12 }, { 12, -12 }, { 36, -12 }, { -36, 12 }, { -12, 12 }, { 12, 12 }, { 36, 12 }, { -36, 36 }, { -12, 36 }, { 12, 36 }, { 36, 36 } };

    //===========================================================================
    //	グループ処理 初期化
    //	Grp_SetGroupInit
    //===========================================================================
    public static void SetGroupInit() //void SetGroupInit(void)
    {
        // A fresh object drops all prior state, including randix and the counters.
        GlobalMembersGm_group.G_GrpCtrl = new GROUP_CTRL();
    }

    //===========================================================================
    //	グループ処理 設定
    //	Grp_StartGroup
    //===========================================================================
    public static void StartGroup(int type, _VECTOR_2D pos) //void StartGroup(int type, _VECTOR_2D* pos)
    {
        // Counters are cleared later by the START case of UpdateGroup, so nothing spawns until
        // UpdateGroup runs.
        G_GrpCtrl.type = type;
        G_GrpCtrl.pos.x = pos.x;
        G_GrpCtrl.pos.y = pos.y;
        G_GrpCtrl.cond = (ushort)GRP_STS_.GRP_STS_START;
    }

    //===========================================================================
    //	グループ処理 更新
    //	Grp_UpdateGroup
    //===========================================================================
    public static void UpdateGroup() //void UpdateGroup()
    {
        switch ((GRP_STS_)G_GrpCtrl.cond)
        {
            case GRP_STS_.GRP_STS_WAIT:
                break;
            case GRP_STS_.GRP_STS_START:
                GlobalMembersGm_sysobj.SetSysGroup();
                GlobalMembersGm_sysobj.SetSysHanaOFF();
                // Scrolling is held for the pattern's wait value, and the counters are zeroed for
                // the new run.
                GlobalMembersGm_stgplay.SetStgScrollStop(G_GrpPatTbl[G_GrpCtrl.type].wait);
                G_GrpCtrl.grpall = 0;
                G_GrpCtrl.intcnt = 0;
                G_GrpCtrl.stwait = 0;
                G_GrpCtrl.cond = (ushort)GRP_STS_.GRP_STS_WARNNING;
                break;
            case GRP_STS_.GRP_STS_WARNNING:
                // Spawning starts on the call after ChkSysGroup reports 0.
                if (GlobalMembersGm_sysobj.ChkSysGroup() == 0)
                {
                    G_GrpCtrl.cond = (ushort)GRP_STS_.GRP_STS_EXEC;
                }
                break;
            case GRP_STS_.GRP_STS_EXEC:
                {
                    int tama, i, pat;
                    float fx, fy;
                    GROUP_PAT ppat;
                    ppat = G_GrpPatTbl[G_GrpCtrl.type];
                    // stwait counts calls up to the pattern's start delay before any burst is
                    // considered.
                    if (G_GrpCtrl.stwait < ppat.stwait)
                    {
                        G_GrpCtrl.stwait++;
                    }
                    else
                    {
                        // Because of the post-increment, a burst fires on the call where intcnt
                        // has already reached inttime. With inttime 4, bursts come every 5 calls
                        // (intcnt values 0 to 4).
                        if (G_GrpCtrl.intcnt++ >= ppat.inttime)	//出現開始し 弾を作る
                        {
                            G_GrpCtrl.intcnt = 0;
                            tama = ppat.cntmini;
                            if (ppat.cntwith > 0)
                            {
                                tama += util.GetRandInt(0, ppat.cntwith + 1 - 1);
                            }
                            G_GrpCtrl.grpall += tama;	//発射数を越えた場合は もう撃たなくしちゃいます
                            // Clamps the last burst so the total never passes cntall. Example:
                            // with cntall 10, grpall 8 and tama 4, grpall becomes 12 and tama is
                            // cut to 2. grpall is then set to 10 and the 180 END countdown starts;
                            // this burst's shots still fire below.
                            if (G_GrpCtrl.grpall >= ppat.cntall)
                            {
                                tama -= G_GrpCtrl.grpall - ppat.cntall;
                                G_GrpCtrl.grpall = ppat.cntall;
                                G_GrpCtrl.intcnt = 60 * 3;
                                G_GrpCtrl.cond = (ushort)GRP_STS_.GRP_STS_END;
                            }
                            for (i = 0; i < tama; i++)	//弾を撃つ処理
                            {
                                //撃つ位置はランダムにしちゃいます
                                if (ppat.type == 9)//ツマミ
                                {
                                    // Type 9 puts every shot at the same fixed offset from the
                                    // scroll origin.
                                    fx = GlobalMembersGm_stgplay.G_GmStg.screen.x + 320.0f;
                                    fy = GlobalMembersGm_stgplay.G_GmStg.screen.y + 224.0f;
                                }
                                else if (ppat.type == 10)//ランダム
                                {
                                    // Type 10 scatters shots over a random area that starts 48
                                    // units before the screen origin on each axis.
                                    fx = (float)(GlobalMembersGm_stgplay.G_GmStg.screen.x + (util.GetRandInt(0, 735) - 48));
                                    fy = (float)(GlobalMembersGm_stgplay.G_GmStg.screen.y + (util.GetRandInt(0, 543) - 48));
                                }
                                else
                                {
                                    // Other types place shots around the StartGroup origin, so
                                    // successive shots step through the 16 grid offsets in order.
                                    fx = G_GrpCtrl.pos.x + GlobalMembersGm_group.G_OfsTbl16[G_GrpCtrl.randix & 15, 0];
                                    fy = G_GrpCtrl.pos.y + GlobalMembersGm_group.G_OfsTbl16[G_GrpCtrl.randix & 15, 1];
                                }
                                // The attribute is atrno plus GetRandInt(0, usepat - 1) when
                                // usepat exceeds 1. Only attributes 34 to 37 get an extra position
                                // shift below.
                                pat = ppat.atrno;
                                if (ppat.usepat > 1)
                                {
                                    pat += util.GetRandInt(0, ppat.usepat - 1);
                                }
                                if (pat == 34)
                                {
                                    fx += 64;
                                }
                                else if (pat == 35)
                                {
                                    fx += 64;
                                    fy += 32;
                                }
                                else if (pat == 36)
                                {
                                    fx -= 32;
                                    fy -= 48;
                                }
                                else if (pat == 37)
                                {
                                    fx -= 48;
                                }
                                GlobalMembersGm_shotobj.SetShotObj(123, (short)pat, ppat.layer, 2, fx, fy, 0);
                                // StartGroup never resets randix, so a new group continues the
                                // grid sequence where the last one stopped.
                                G_GrpCtrl.randix++;
                            }
                        }
                        break;
                    }
                    break;
                }
            case GRP_STS_.GRP_STS_END:
                // Because of the post-decrement, END waits 181 calls from 180 before GmStgHanaFly
                // runs and cond returns to 0.
                if (G_GrpCtrl.intcnt-- <= 0)
                {
                    GlobalMembersGm_stgplay.GmStgHanaFly();
                    G_GrpCtrl.cond = 0;
                }
                break;
        }
    }

    //===========================================================================
    //	グループ処理 状態チェック
    //	Grp_ChkGroupSts
    //===========================================================================
    public static int ChkGroupSts() //GRP_STS_ ChkGroupSts()
    {
        return G_GrpCtrl.cond;
    }

    //===========================================================================
    //	グループ処理 中止
    //	Grp_SetGroupQuit
    //===========================================================================
    public static void SetGroupQuit() //void SetGroupQuit()
    {
        // Only the state is cleared; the scroll stop and system settings applied in START are left
        // as they are.
        G_GrpCtrl.cond = 0;
    }
}
