/*
 * Manages a fixed pool of 45 item slots that drop from enemies, appear on screen, can be collected
 * by a player and are then removed. SetItemObj picks an item type, reserves a free slot as READY
 * and registers its character control at once. ChkItemObjApr registers READY slots again once they
 * enter the appearance rectangle. The per-frame passes animate, hit-test, delete and draw only
 * slots whose REGIST bit is set. A hit passes the item number to ExecItemPow, which adds score,
 * plays a sound and applies the item's effect.
 */
using System.Diagnostics;
using UnityEngine;
using Microsoft.CSharp;
using System.CodeDom.Compiler;


public static class GlobalMembersGm_itemobj
{
    /// <summary>
    /// SetItemObj keeps indexes 0 to 4 for items whose info time is -1 and searches from 5 up to
    /// this bound for all others.
    /// </summary>
    private const int MAX_ITEMOBJ = 45;

    /// <summary>
    /// Slot status is a bit set. READY marks a reserved slot, REGIST marks one with a live
    /// character control, and NONE marks a free slot that SetItemObj may reuse.
    /// </summary>
    public static ITEMOBJ_CTRL[] G_ItemObjCtrl = new ITEMOBJ_CTRL[MAX_ITEMOBJ];

    //===========================================================================
    //	アイテム登録キャラクタ制御データのクリア
    //	_Gm_ClrItemChrCTB
    //===========================================================================
    public static void _ClrItemChrCTB(ref ITEMOBJ_CTRL objctrl) //void _ClrItemChrCTB(_ITEMOBJ_CTRL * objctrl)
    {
        // Releases the control and drops only the REGIST bit, leaving READY so the caller decides
        // whether the slot is freed or kept for reappearing.
        GlobalMembersChrctrl.DelChrCtrl(ref objctrl.ctb);
        objctrl.status &= (ushort)~ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST;
    }

    //===========================================================================
    //	アイテム登録キャラクタ制御データのセット
    //	_Gm_SetItemChrCTB
    //===========================================================================
    public static int _SetItemChrCTB(ref ITEMOBJ_CTRL objctrl) //int _SetItemChrCTB(_ITEMOBJ_CTRL* objctrl)
    {
        CHR_CTB_SETPARA set_para = new CHR_CTB_SETPARA();

        UnityEngine.Debug.Log("_SetItemChrCTB:atrno=" + objctrl.atrno + " x=" + objctrl.pos.x + " y=" + objctrl.pos.y);
        // The item sprite uses the game's system graphics group, layer 2 and 1 of 1 HP.
        set_para.grpno = (short)GlobalMembersGamemain.G_GameInfo.sys_grpix;
        set_para.atrno = objctrl.atrno;
        set_para.dx = objctrl.pos.x;
        set_para.dy = objctrl.pos.y;
        set_para.layer = 2;//レイヤ
        set_para.local = 0;//ローカル
        set_para.hpnow = 1;//hp now
        set_para.hpmax = 1;//hp max
        // A return of 0 from InitChrCtrl counts as success. On failure 1 is returned and nothing
        // else changes, so the slot stays without REGIST. ChkItemObjApr can retry it while the
        // slot is exactly READY and inside the appearance rectangle.
        if (GlobalMembersChrctrl.InitChrCtrl(ref set_para, ref objctrl.ctb) == 0)
        {
            //	落とし物吸い取り処理をセットする(20100801bug_fix start)
            if (objctrl.atrno <= 179 && objctrl.atrno >= 175)
            {
                //	倍率をランダムで設定		回転 64(360/64=5.625) 逆回転 24(360/24=15)
                int ix;
                // For attributes 175 to 179, a random circle offset is copied into the cached x
                // and y of the first three animation controls. Items 23 and 24 take row 0 at index
                // GetRandInt(0, 63); all others take row 1 at index 20 plus GetRandInt(0, 23).
                if (objctrl.itemno == (int)ITEM_STS.ITEM_STS_23 || objctrl.itemno == (int)ITEM_STS.ITEM_STS_24)
                {
                    ix = util.GetRandInt(0, (64 - 1));
                    objctrl.ctb.anmctb[0].cash_x = GlobalMembersKikimath.G_ChrCircleOfs[0, ix, 0];
                    objctrl.ctb.anmctb[0].cash_y = GlobalMembersKikimath.G_ChrCircleOfs[0, ix, 1];
                    objctrl.ctb.anmctb[1].cash_x = GlobalMembersKikimath.G_ChrCircleOfs[0, ix, 0];
                    objctrl.ctb.anmctb[1].cash_y = GlobalMembersKikimath.G_ChrCircleOfs[0, ix, 1];
                    objctrl.ctb.anmctb[2].cash_x = GlobalMembersKikimath.G_ChrCircleOfs[0, ix, 0];
                    objctrl.ctb.anmctb[2].cash_y = GlobalMembersKikimath.G_ChrCircleOfs[0, ix, 1];
                }
                else
                {
                    ix = 20 + util.GetRandInt(0, (24 - 1));
                    objctrl.ctb.anmctb[0].cash_x = GlobalMembersKikimath.G_ChrCircleOfs[1, ix, 0];
                    objctrl.ctb.anmctb[0].cash_y = GlobalMembersKikimath.G_ChrCircleOfs[1, ix, 1];
                    objctrl.ctb.anmctb[1].cash_x = GlobalMembersKikimath.G_ChrCircleOfs[1, ix, 0];
                    objctrl.ctb.anmctb[1].cash_y = GlobalMembersKikimath.G_ChrCircleOfs[1, ix, 1];
                    objctrl.ctb.anmctb[2].cash_x = GlobalMembersKikimath.G_ChrCircleOfs[1, ix, 0];
                    objctrl.ctb.anmctb[2].cash_y = GlobalMembersKikimath.G_ChrCircleOfs[1, ix, 1];
                }
            }
            //	(20100801bug_fix end)
            objctrl.status |= (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST;
            return 0;
        }
        return 1;
    }

    //===========================================================================
    //	アイテムオブジェクト処理 初期化
    //	Gm_SetItemObjInit
    //===========================================================================
    public static void SetItemObjInit() //void SetItemObjInit()
    {
        int obj;

        for (obj = 0; obj < MAX_ITEMOBJ; obj++)
        {
            // Frees every slot and allocates a control block wherever one is missing, including
            // those nulled by SetItemObjReset.
            G_ItemObjCtrl[obj].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE;
            if (G_ItemObjCtrl[obj].ctb == null)
            {
                G_ItemObjCtrl[obj].ctb = new CHR_CTB();
            }
        }

        return;
    }

    //===========================================================================
    //	アイテム処理 リセット
    //  落下物オブジェクトの点数以下の描画設定をすべては消す
    //	Gm_SetItemObjReset
    //===========================================================================
    public static void SetItemObjReset() //void SetItemObjReset()
    {
        int obj = 0;
        for (; obj < MAX_ITEMOBJ; obj++)
        {
            // Only slots with a live control are released, and their ctb is set to null;
            // SetItemObjInit is what recreates these blocks afterward.
            if ((G_ItemObjCtrl[obj].status & (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST) != 0)
            {
                GlobalMembersChrctrl.DelChrCtrl(ref G_ItemObjCtrl[obj].ctb);
                G_ItemObjCtrl[obj].ctb = null;
            }
        }
        obj = 0;
        for (; obj < MAX_ITEMOBJ; obj++)
        {
            // A second pass frees every slot, registered or not, including READY items still
            // waiting to appear.
            G_ItemObjCtrl[obj].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE;
        }
        return;
    }

    //===========================================================================
    //	アイテムオブジェクト 出現チェック
    //	Gm_ChkItemObjApr
    //===========================================================================
    public static void ChkItemObjApr() //void ChkItemObjApr()
    {
        int obj;

        for (obj = 0; obj < MAX_ITEMOBJ; obj++)
        {
            // The equality test needs status to be exactly READY, so slots already carrying REGIST
            // are skipped. A reserved slot that failed to register, or one that left view with
            // deltime -1, is registered again once its pos falls inside aprrect.
            if ((G_ItemObjCtrl[obj].status == (int)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_READY) && GlobalMembersKikimath.IsHitRect(GlobalMembersGm_stgplay.G_GmStg.aprrect, G_ItemObjCtrl[obj].pos) != 0)	//出現矩形に入っていれば出す
            {
                _SetItemChrCTB(ref G_ItemObjCtrl[obj]);
            }
        }
    }

    //===========================================================================
    //	アイテム処理 アニメーションチェック
    //	Gm_UpdateItemObjAnm12
    //===========================================================================
    public static void UpdateItemObjAnm12() //void UpdateItemObjAnm12()
    {
        int obj;

        for (obj = 0; obj < MAX_ITEMOBJ; obj++)
        {
            if ((G_ItemObjCtrl[obj].status & (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST) != 0)
            {
                // The hit position is synced to the last display position before ChrAnimeExec12,
                // so this frame's hit tests use where the item was drawn.
                G_ItemObjCtrl[obj].ctb.sctb[0].hit_pos.x = G_ItemObjCtrl[obj].ctb.sctb[0].disp_pos.x;
                G_ItemObjCtrl[obj].ctb.sctb[0].hit_pos.y = G_ItemObjCtrl[obj].ctb.sctb[0].disp_pos.y;
                GlobalMembersChrctrl.ChrAnimeExec12(ref G_ItemObjCtrl[obj].ctb, chrdata.grp_buffer[G_ItemObjCtrl[obj].ctb.grpno]);
            }
        }
    }
    //===========================================================================
    //	アイテム処理 札/ジュウシの種類アトリビュート変更
    //	_Gm_ChgFudaAtrno
    //===========================================================================
    public static int _ChgFudaAtrno(int atrno) //int _ChgFudaAtrno(int atrno)
    {
        // Maps four item attributes to other fixed attribute numbers; any other value passes
        // through unchanged.
        switch ((SYS_OBJATR)atrno)
        {
            case SYS_OBJATR.SYS_OBJATR_ITEMHOM:	//ITEM_66_HOUMAKU
                atrno = 92;
                break;
            case SYS_OBJATR.SYS_OBJATR_ITEMBOM: //ITEM_22_BOMB
                atrno = 90;
                break;
            case SYS_OBJATR.SYS_OBJATR_ITEMSPR: //ITEM_50_3WAY		
                atrno = 89;
                break;
            case SYS_OBJATR.SYS_OBJATR_ITEMREN: //ITEM_11_DIO001
                atrno = 91;
                break;
        }
        return atrno;
    }
    //===========================================================================
    //	アイテム処理 札/ジュウシの種類番号変更
    //	_Gm_ChgFudaItemno
    //===========================================================================
    public static int _ChgFudaItemno(int itemno) //itemno	セットするアイテム番号
    {
        // Rotates among four item numbers: 01 to 02, 02 to 03, 03 to 14, and 14 back to 01. Other
        // numbers come back as given.
        switch ((ITEM_STS)itemno)
        {
            case ITEM_STS.ITEM_STS_01://ITEM_STS_KATAGURUMAD
                itemno = (int)ITEM_STS.ITEM_STS_02;
                break;
            case ITEM_STS.ITEM_STS_02://ITEM_STS_CYUJO
                itemno = (int)ITEM_STS.ITEM_STS_03;
                break;
            case ITEM_STS.ITEM_STS_03://ITEM_STS_HOUMAKU
                itemno = (int)ITEM_STS.ITEM_STS_14;
                break;
            case ITEM_STS.ITEM_STS_14://ITEM_STS_RENSYA
                itemno = (int)ITEM_STS.ITEM_STS_01;
                break;
        }
        return itemno;
    }
    //===========================================================================
    //	アイテムオブジェクト当たり判定チェック
    //	Gm_UpdateItemObjHitChk
    //===========================================================================
    public static void UpdateItemObjHitChk(int play) //void UpdateItemObjHitChk()
    {
        CHR_HIT_RECT sayo_rect = new CHR_HIT_RECT();//さよ判定
        SPR_CTB use_spr;
        int i;
        // Nothing is collected for an inactive player, or below for one whose first hit flag lacks
        // bit 16.
        if (GlobalMembersGm_sayo.ChkPlayerActive(play) == 0)
        {
            return;
        }

        //さよ判定
        if ((GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitflg[0] & 16) != 0) {
            //あたり矩形は現在の当たり矩形にします。エフェクトを参照しません。
            use_spr = GlobalMembersGm_sayo.G_Sayo[play].sayoctb.sctb[0];
            // The player's rectangle is hit area 0 offset by sprite 0's current hit position.
            sayo_rect.x = GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].x + use_spr.hit_pos.x;
            sayo_rect.y = GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].y + use_spr.hit_pos.y;
            sayo_rect.w = GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].w;
            sayo_rect.h = GlobalMembersGm_sayo.G_Sayo[play].sayoctb.hitarea[0, 0].h;
        }
        else
        {
            return;
        }

        for (i = 0; i < MAX_ITEMOBJ; i++)	//アイテム判定
        {
            // Only slots with a live control can be collected; each must also have bit 16 in its
            // own first hit flag.
            if ((G_ItemObjCtrl[i].status & (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST) == 0)
            {
                continue;
            }

            //さよから 現在の当たり矩形と判定すれば当たり
            if ((G_ItemObjCtrl[i].ctb.hitflg[0] & 16u) != 0u && GlobalMembersKikimath.IsHitRect(G_ItemObjCtrl[i].ctb.nowhit, sayo_rect) != 0)
            {
                // ExecItemPow reads the display position from ctb, so it must run before
                // DelChrCtrl releases the control. The status is then set straight to NONE.
                GlobalMembersGm_itemobj.ExecItemPow(G_ItemObjCtrl[i].itemno, play, ref G_ItemObjCtrl[i].ctb);
                GlobalMembersChrctrl.DelChrCtrl(ref G_ItemObjCtrl[i].ctb);
                G_ItemObjCtrl[i].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE;
                // Returning here collects at most one item per player per call, even when several
                // overlap.
                return;
            }
        }
    }
    //===========================================================================
    //	アイテム削除チェック（引数省略可能）
    //	Gm_UpdateItemObjDelChk
    //===========================================================================
    public static void UpdateItemObjDelChk(bool force = false) //void UpdateItemObjDelChk(int force/*SDLK_FORCE_FALSE*/)
    {
        int obj;

        for (obj = 0; obj < MAX_ITEMOBJ; obj++)	//アイテムの削除
        {
            // Slots without READY are free and skipped.
            if ((G_ItemObjCtrl[obj].status & (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_READY) == 0)
            {
                continue;
            }
            if ((G_ItemObjCtrl[obj].status & (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST) != 0)//当たり矩形サーコンが設定されている場合
            {
                // A control whose current hit rectangle has x or y at or below 0 is left alone in
                // every branch, even when force is set.
                if (G_ItemObjCtrl[obj].ctb.nowhit.x <= 0 || G_ItemObjCtrl[obj].ctb.nowhit.y <= 0)//現在の当たり矩形が原点ならば当たりなし
                {
                    continue;
                }
                if (force != false)//無条件に解除
                {
                    GlobalMembersGm_itemobj._ClrItemChrCTB(ref G_ItemObjCtrl[obj]);
                    G_ItemObjCtrl[obj].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE;
                }
                else if (GlobalMembersKikimath.IsHitRect(GlobalMembersGm_stgplay.G_GmStg.delrect, G_ItemObjCtrl[obj].ctb.nowhit) == 0)	//削除矩形内なし
                {
                    // Leaving delrect drops the control. Items with deltime -1 keep READY and can
                    // reappear through ChkItemObjApr; all others are freed.
                    GlobalMembersGm_itemobj._ClrItemChrCTB(ref G_ItemObjCtrl[obj]);
                    if (G_ItemObjCtrl[obj].deltime != -1)
                    {
                        G_ItemObjCtrl[obj].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE;
                    }
                }
                else if ((G_ItemObjCtrl[obj].ctb.status & 64) != 0)	//アニメ終了
                {
                    // Control status bit 64 ends an item that is still inside delrect once its
                    // animation has finished.
                    GlobalMembersGm_itemobj._ClrItemChrCTB(ref G_ItemObjCtrl[obj]);
                    G_ItemObjCtrl[obj].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE;
                }
            }
        }
    }


    //===========================================================================
    //	アイテムアニメチェック
    //	Gm_UpdateItemObjAnm3
    //===========================================================================
    public static void UpdateItemObjAnm3() //void UpdateItemObjAnm3()
    {
        int obj;

        for (obj = 0; obj < MAX_ITEMOBJ; obj++)	//アイテムのアニメーションデータ更新
        {
            if ((G_ItemObjCtrl[obj].status & (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST) != 0)
            {
                // Second animation pass, run on the same registered slots as UpdateItemObjAnm12.
                GlobalMembersChrctrl.ChrAnimeExec3(ref G_ItemObjCtrl[obj].ctb, chrdata.grp_buffer[G_ItemObjCtrl[obj].ctb.grpno]);
            }
        }
    }


    //===========================================================================
    //	アイテム処理  描画
    //	Gm_UpdateItemObjDisp
    //===========================================================================
    public static void UpdateItemObjDisp() //void UpdateItemObjDisp()
    {
        int ebn;

        for (ebn = 0; ebn < MAX_ITEMOBJ; ebn++)	//アイテムの描画処理
        {
            if ((G_ItemObjCtrl[ebn].status & (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_REGIST) != 0)
            {
                // For each registered slot the position is reset, then a shadow is set, then the
                // sprite is drawn.
                GlobalMembersChrctrl.ChrAnimeResetPos(ref G_ItemObjCtrl[ebn].ctb);
                GlobalMembersGm_shadow.SetShadow(ref G_ItemObjCtrl[ebn].ctb);
                sprctb.SprDraw(ref G_ItemObjCtrl[ebn].ctb);
            }
        }
    }
    //===========================================================================
    //	アイテムの実行
    //	Gm_ExecItemPow
    //===========================================================================
    public static void ExecItemPow(int itemno, int play, ref CHR_CTB ctb) //@@change void ExecItemPow(int itemno, int play)
    {
        // Score from the item info table is added first for every item number, including those
        // that fall to the default case. The effect position is then taken from sprite 0's display
        // position.
        _VECTOR_2D pos = new _VECTOR_2D();

        //スコア処理
        GlobalMembersGm_sysobj.AddSysScore(GlobalMembersGm_param.G_ItemInfoTbl[itemno].score, play);

        //エフェクトのために座標取得
        SPR_CTB ectb = ctb.sctb[0];
        pos.x = ectb.disp_pos.x;
        pos.y = ectb.disp_pos.y;

        switch ((ITEM_STS)itemno)
        {
            case ITEM_STS.ITEM_STS_01:	//ITEM_STS_KATAGURUMAD
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET1);
                GlobalMembersGm_sayo.GetShotKantu(play);
                GlobalMembersGm_sayo.SetSayoEfc(147, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_02:	//ITEM_STS_BOMB
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET1);
                GlobalMembersGm_sayo.GetShotBomb(play);
                GlobalMembersGm_sayo.SetSayoEfc(146, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_03:	//ITEM_STS_SANWAY
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET1);
                GlobalMembersGm_sayo.GetShot3Way(play);
                GlobalMembersGm_sayo.SetSayoEfc(144, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_04://ITEM_STS_LIFE3
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET3);
                // Three separate calls grant three life increments.
                GlobalMembersGm_sysobj.AddSysPlayLife(play);// 配列に変更
                GlobalMembersGm_sysobj.AddSysPlayLife(play);// 配列に変更
                GlobalMembersGm_sysobj.AddSysPlayLife(play);// 配列に変更
                GlobalMembersGm_sayo.SetSayoEfc(149, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_06:	//ITEM_STS_LIFE_CUP
            // Items 06 and 12 share one effect; SetItemObj turns either into 11 when no player can
            // gain from it.
            case ITEM_STS.ITEM_STS_12:	//ITEM_STS_MAXHP
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET3);
                GlobalMembersGm_sysobj.AddSysPlayLifeBoxPart(play);// 配列に変更
                GlobalMembersGm_sayo.SetSayoEfc(151, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_10:
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET2);
                GlobalMembersGm_sysobj.AddSysPlayLife(play);// 配列に変更
                GlobalMembersGm_sayo.SetSayoEfc(148, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_11:
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET2);
                GlobalMembersGm_sysobj.AddSysPlayLifeAll(play);// 配列に変更
                GlobalMembersGm_sayo.SetSayoEfc(150, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_13:
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET2);
                GlobalMembersGm_sysobj.IncSysRetry(play);// 配列に変更
                GlobalMembersGm_sayo.SetSayoEfc(152, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_14://ITEM_STS_RENSYA
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET1);
                GlobalMembersGm_sayo.GetShotRapid(play);
                GlobalMembersGm_sayo.SetSayoEfc(145, 7, pos.x, pos.y);
                break;
            case ITEM_STS.ITEM_STS_15:	//ITEM_STS_YUKIBALL_NML
            case ITEM_STS.ITEM_STS_16:	//ITEM_STS_YUKIBALL_RED
            case ITEM_STS.ITEM_STS_17:	//ITEM_STS_YUKIBALL_GRN
            case ITEM_STS.ITEM_STS_18:	//ITEM_STS_YUKIBALL_BLU
            case ITEM_STS.ITEM_STS_19:	//ITEM_STS_YUKIBALL_WHT
            case ITEM_STS.ITEM_STS_20:	//ITEM_STS_YUKIBALL_BLK
            case ITEM_STS.ITEM_STS_23:	//ITEM_STS_YUKIBALL_KAI_LFT
            // Snowball items create a ball through GetYukiBall and spawn no collection effect.
            case ITEM_STS.ITEM_STS_24:	//ITEM_STS_YUKIBALL_KAI_RGT
                //効果音は 出るまで待っていただけそ
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET1);
                //ボールを作る
                GlobalMembersGm_sayo.GetYukiBall(play, itemno);
                break;
            // Unlisted item numbers only play the sound, after their score was already added
            // above.
            default:
                //効果音ヲならす
                GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMGET1);
                break;
        }
    }
    //===========================================================================
    //	アイテム出現
    //	Gm_SetItemObj
    //===========================================================================
    public static void SetItemObj(int find, float dx, float dy) //void SetItemObj(int find, float dx, float dy)
    {
        ITEM_INFO item;
        // rand is drawn first for the chance tables. It is later reused as a circle index for
        // finds 26 to 30 and as the slot index during allocation.
        int rand = util.GetRandInt(0, 99);
        int item_type;
        if (find == 24)//ファンネル
        {
            // rand below 50 gives type 7, 50 to 69 type 8, 70 to 89 type 9, and anything else type
            // 10.
            if (rand < 50)
            {
                item_type = 7;
            }
            else if (rand < 70)
            {
                item_type = 8;
            }
            else if (rand < 90)
            {
                item_type = 9;
            }
            else
            {
                item_type = 10;
            }
        }
        else if (find == 25)//プレゼント BOXいっぱい！
        {
            // Only rand below 12 drops anything: 0 to 6 gives type 7, 7 to 8 type 8, 9 to 10 type
            // 9, and 11 type 10. Type 0 makes the method return below with no item.
            if (rand < 7)
            {
                item_type = 7;
            }
            else if (rand < 9)
            {
                item_type = 8;
            }
            else if (rand < 11)
            {
                item_type = 9;
            }
            else if (rand < 12)
            {
                item_type = 10;
            }
            else
            {
                item_type = 0;
            }
        }
        else if (find == 26)//追跡与力夫人
        {
            // Finds 26 to 30 shift the drop point by twice an offset from row 15 of the circle
            // table, at an index from GetDeadFly64, and fix the type.
            rand = GlobalMembersKikimath.GetDeadFly64();
            dx += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 0] * 2;
            dy += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 1] * 2;
            item_type = 15;
        }
        else if (find == 27)//チョキ帝王
        {
            rand = GlobalMembersKikimath.GetDeadFly64();
            dx += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 0] * 2;
            dy += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 1] * 2;
            item_type = 5;
        }
        else if (find == 28)//パー事実
        {
            rand = GlobalMembersKikimath.GetDeadFly64();
            dx += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 0] * 2;
            dy += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 1] * 2;
            item_type = 15;
        }
        else if (find == 29)//グー帝王
        {
            rand = GlobalMembersKikimath.GetDeadFly64();
            dx += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 0] * 2;
            dy += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 1] * 2;
            item_type = 16;
        }
        else if (find == 30)//現在与力夫人
        {
            rand = GlobalMembersKikimath.GetDeadFly64();
            dx += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 0] * 2;
            dy += GlobalMembersKikimath.G_ChrCircleOfs[15, rand, 1] * 2;
            item_type = 17;
        }
        else if (find == 31)//守護カン菓子
        {
            //必ずカンアイテムを落とす
            item_type = 18;
        }
        else if (find == 32)//守護クレープ
        {
            //必ずクレープホイップアイテムを落とす
            item_type = 19;
        }
        else if (find == 33)//守護プリン
        {
            //必ずプリンアイテムを落とす
            item_type = 20;
        }
        else if (find == 34)//守護アイス菓子
        {
            //必ずアイスアイテムを落とす
            item_type = 21;
        }
        else if (find == 35)//守護エグレア
        {
            //必ずエグレアアイテムを落とす
            item_type = 22;
        }
        else if (find == 36)//守護スライススロリエール
        {
            //必ずスロリエールアイテムを落とす
            item_type = 23;
        }
        else if (find == 37)//守護ケーキ
        {
            //必ずケーキアイテムを落とす
            item_type = 24;
        }
        else if (rand < 50)
        {
            // Remaining finds use row find of G_ItemFindTbl: column 0 for rand below 50, column 1
            // for 50 to 79, and column 2 otherwise.
            item_type = GlobalMembersGm_param.G_ItemFindTbl[find, 0];	//~50
        }
        else if (rand < 80)
        {
            item_type = GlobalMembersGm_param.G_ItemFindTbl[find, 1];	//~80
        }
        else
        {
            item_type = GlobalMembersGm_param.G_ItemFindTbl[find, 2];	//~100
        }
        if (item_type == 0)
        {
            return;
        }
        //最大点数オーバーして うっかり点を出さない
        if (item_type == (int)ITEM_STS.ITEM_STS_06 || item_type == (int)ITEM_STS.ITEM_STS_12)
        {
            int i;

            int reg = 0;
            // Scans players 0 through game_get_play(). The type is kept if any player without
            // status bit 16384 has maxhp_REQ below 240; otherwise it becomes ITEM_STS_11, for
            // example when the only player is at 240.
            for (i = 0; i <= GlobalMembersGamemain.game_get_play(); i++)// パッドチェックが変更
            {
                if (((GlobalMembersGm_sayo.G_Sayo[i].status & 16384) == 0) && GlobalMembersGamemain.G_RestInfo.maxhp_REQ[i] < 240)
                {
                    reg = 1;
                }
            }

            if (reg == 0)
            {
                item_type = (int)ITEM_STS.ITEM_STS_11;	//スコアに変更
            }
        }
        item = GlobalMembersGm_param.G_ItemInfoTbl[item_type];

        // Items with time -1 may only take slots 0 to 4. When all five are taken, the item is
        // discarded with no sound.
        if (item.time == -1)	//動かないアイテム
        {
            for (rand = 0; rand < 5; rand++)
            {
                if (G_ItemObjCtrl[rand].status == (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE)
                {
                    G_ItemObjCtrl[rand].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_READY;
                    G_ItemObjCtrl[rand].deltime = item.time;
                    G_ItemObjCtrl[rand].atrno = item.atrno;
                    G_ItemObjCtrl[rand].itemno = (short)item_type;
                    G_ItemObjCtrl[rand].pos.x = dx;
                    G_ItemObjCtrl[rand].pos.y = dy + 1;//なんでも+１する主義
                    G_ItemObjCtrl[rand].pos.w = 0;
                    G_ItemObjCtrl[rand].pos.h = 0;
                    // If registration fails, the slot stays READY and ChkItemObjApr retries it
                    // inside the appearance rectangle.
                    _SetItemChrCTB(ref G_ItemObjCtrl[rand]);
                    //効果音ヲならす
                    GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMIN);
                    return;
                }
            }
        }
        else	//動くアイテム
        {
            // Other items take the first free slot from 5 to 44, and are likewise discarded when
            // none is free.
            for (rand = 5; rand < MAX_ITEMOBJ; rand++)
            {
                if (G_ItemObjCtrl[rand].status == (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_NONE)
                {
                    G_ItemObjCtrl[rand].status = (ushort)ITEMOBJ_CTRLSTS.ITEMOBJ_CTRLSTS_READY;
                    G_ItemObjCtrl[rand].deltime = item.time;
                    G_ItemObjCtrl[rand].atrno = item.atrno;
                    G_ItemObjCtrl[rand].itemno = (short)item_type;
                    G_ItemObjCtrl[rand].pos.x = dx;
                    G_ItemObjCtrl[rand].pos.y = dy + 1;//なんでも+１する主義
                    G_ItemObjCtrl[rand].pos.w = 0;
                    G_ItemObjCtrl[rand].pos.h = 0;
                    _SetItemChrCTB(ref G_ItemObjCtrl[rand]);
                    //追跡ホーミング君だけは飛び出せ君を使用する
                    if (item.atrno < 175
                        || item.atrno > 179)
                    {
                        //効果音ヲならす
                        GlobalMembersGm_sound.SndSePlay((int)SE_NO.SE_NO_ITEMIN);
                    }

                    return;
                }
            }
        }
    }
    //===========================================================================
    //	アイテム落下
    //	Gm_SplashBall
    //===========================================================================
    public static void SplashBall(VECTOR_2D boss_pos, int ix)
    {
        float x, y;

        //亜wた尾ズレルミのランダム座標
        x = boss_pos.x - 64 + util.GetRandInt(0, 127);
        // The drop point is boss_pos shifted by -64 plus GetRandInt(0, 127) on x, and by -48 plus
        // GetRandInt(0, 95) on y.
        y = boss_pos.y - 48 + util.GetRandInt(0, 95);

        //アイテムを作る
        if (GlobalMembersGamemain.game_get_play() == (int)GM_PLAY.GM_PLAY_1P)
        {
            // In single-player play ix indexes G_SplashItemType, otherwise G_SplashBallType;
            // either entry is used as the find code for SetItemObj.
            GlobalMembersGm_itemobj.SetItemObj(GlobalMembersGm_param.G_SplashItemType[ix], x, y);
        }
        else
        {
            GlobalMembersGm_itemobj.SetItemObj(GlobalMembersGm_param.G_SplashBallType[ix], x, y);
        }
    }
}
