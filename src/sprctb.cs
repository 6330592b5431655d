/*
 * Places each character's sprites for a frame and orders them by depth. SprDraw picks a layer and
 * turns it into a base priority with Layer2Prio. When bit 0x4 of the character's status is set, it
 * lowers that priority by a height taken from get_ypos plus hand-set offsets per group and
 * attribute. Each sprite then gets its pattern, flip, scale, rotation, tint and shader through
 * sprptnchr and util calls, and is placed at its final position. get_ypos caches the last
 * non-empty hit box in the CHR_CTB, so some boss groups keep a steady height when their hit box is
 * empty.
 */
using UnityEngine;

public class sprctb : MonoBehaviour {
    /// <summary>
    /// Primary hit area index in ctb.hitarea; HITAREA_IDX2 is the fallback area that get_ypos uses.
    /// </summary>
    private const int HITAREA_IDX = 0;
    private const int HITAREA_IDX2 = 3;
    //----CHR 1体の当たり判定を格フレームに
    public static void ResetHitAreaDraw() {
    }
    //----CHR 1体の当たり判定を格フレームに
    private static void HitAreaDraw(ref CHR_CTB ctb) {
    }
    /////////////////////////////////////////////////////////////
    //----チップの中心座標からキャラの y座標を計算する
    private static float get_ypos(ref CHR_CTB ctb, ref float y_hot, ref int hitidx) {
        // Returns the hit box y plus sctb[0].hit_pos.y minus G_GmStg.screen.y. Through ref it
        // writes y_hot, which is that value plus the box height, and hitidx, which is the area
        // chosen. get_xpos expects that same hitidx.
        float ypos;

        //当たり判定を参照する場合は、当たり判定の下端を参照(中心下端にしてみる
        int hit_h = ctb.hitarea[0, HITAREA_IDX].h;//actionのサイズだけだとキャラと重なって見あたらない。

        int hit_h2 = ctb.hitarea[0, HITAREA_IDX2].h / 2;
        // Area 3's half height is scaled by 1.3 and truncated: h = 40 gives 20 and then 26, while
        // h = 1 gives 0, which keeps area 0.
        hit_h2 = (int)(hit_h2 * 1.3f);
        // Area 0 is used whenever it has a positive height or area 3 gives nothing. Only a zero or
        // negative area 0 together with a usable area 3 switches to the fallback.
        if (hit_h > 0 || hit_h2 == 0) {
            hitidx = HITAREA_IDX;
        }else{
            hitidx = HITAREA_IDX2;
            hit_h = hit_h2;
        }
        int hit_y = ctb.hitarea[0, hitidx].y;
        float hit_pos_y = ctb.sctb[0].hit_pos.y;

        // When both areas are empty, boss groups 97–112 reuse the cached box while
        // ChkBossObjLive() returns 0, and groups 100 and 108 reuse it in every case. All other
        // groups keep a zero height.
        if (hit_h == 0) {
            if ((ctb.grpno >= 97) && (ctb.grpno <= 112)) {//ボス
                if (GlobalMembersGm_bossobj.ChkBossObjLive() == 0) {//城の爪は動かない
                    hit_h = ctb.last_hit_h;
                    hit_y = ctb.last_hit_y;
                    hit_pos_y = ctb.last_hit_pos_y;
                }else if( (ctb.grpno == 100 )// kiba
                        || (ctb.grpno == 108 ) ){//zelig
                    hit_h = ctb.last_hit_h;
                    hit_y = ctb.last_hit_y;
                    hit_pos_y = ctb.last_hit_pos_y;
                }
            }
        } else {
            // Any non-zero height, negative ones included, refreshes the cache that the empty-box
            // branch reads.
            ctb.last_hit_h = hit_h;
            ctb.last_hit_y = hit_y;
            ctb.last_hit_pos_y = hit_pos_y;
        }

        ypos = hit_y + hit_pos_y - GlobalMembersGm_stgplay.G_GmStg.screen.y;

        //足から頭までの高さ
        y_hot = ypos + hit_h;
        return (ypos);
    }
    /////////////////////////////////////////////////////////////
    //    スプライト設定
    //----チップの中心座標からキャラの x座標を計算する
    private static float get_xpos(ref CHR_CTB ctb, int hitidx) {
        // Mirrors get_ypos on the x axis. It must receive the hitidx that get_ypos chose, so that
        // both axes read the same hit area.
        float xpos;

        //当たり判定を参照する場合は、当たり判定の下端を参照(中心下端にしてみる
        xpos = ctb.hitarea[0, hitidx].x + ctb.sctb[0].hit_pos.x - GlobalMembersGm_stgplay.G_GmStg.screen.x;
        return (xpos);
    }
    /////////////////////////////////////////////////////////////
    //    キャラ1体のスプライトを描画する
    public static void SprDraw(ref CHR_CTB ctb) {
        // Priority for each sprite is the layer base, minus a height term when sorting by height
        // is on, minus a small term from the sprite's attribute priority.
        int i, xpos, ypos;
        int layer;
        float prio_w;

        // Group 87 attributes 36–41 are forced to layer 0, and group 88 attribute 6 to layer 2,
        // before the base priority is taken.
        layer = ctb.layer;
        //boss? でstgplay(900,800)決め打ち
        if((ctb.grpno == 87)
        && (ctb.atrno >= 36)
        && (ctb.atrno <= 41)){
            layer = 0;
        }else if((ctb.grpno == 88)
            && (ctb.atrno == 6)){
            layer = 2;
        }
        prio_w = Layer2Prio(layer);
        // Without bit 0x4, every sprite of the character uses only the layer base and its own
        // priority term.
        if( (ctb.status & 4) != 0 ){
            int hit_idx = 0;
            float y_hot = 0;
            // Only y_hot is used here; the returned y and the hit index are discarded.
            get_ypos(ref ctb, ref y_hot, ref hit_idx);

            // These are offsets to y_hot per group and attribute. Each group applies at most one
            // offset, so changing one case affects no other.
            if( ctb.grpno == 81 ){//# tree1
                if( ctb.atrno == 15 ){
                    y_hot += 10;
                }else if( ctb.atrno == 16 ){
                    y_hot += 10;
                }else if( ctb.atrno == 17 ){
                    y_hot += 16;
                }else if( ctb.atrno == 18 ){
                    y_hot += 40;
                }else if( ctb.atrno == 19 ){
                    y_hot += 8;
                }else if( ctb.atrno == 20 ){
                    y_hot += 40;
                }else if( ctb.atrno == 21 ){
                    y_hot += 48;
                }else if( ctb.atrno == 28 ){
                    y_hot += 54;
                }else if( ctb.atrno == 32 ){
                    y_hot += 48;
                }else if( ctb.atrno == 39 ){
                    y_hot += 40;
                }else if( ctb.atrno == 41 ){
                    y_hot += 40;
                }else if( ctb.atrno == 42 ){
                    y_hot += 40;
                }else if( ctb.atrno == 48 ){
                    y_hot -= 10;
                }
            }else if( ctb.grpno == 82 ){//# tree2
                if( ctb.atrno == 23 ){
                    y_hot += 8;
                }else if( ctb.atrno == 27 ){
                    y_hot += 5;
                }else if( ( ctb.atrno == 24 )
                        || ( ctb.atrno == 26 ) ){
                    y_hot -= 20;
                }else if( ctb.atrno == 28 ){
                    y_hot -= 33;
                }else if( ctb.atrno == 29 ){
                    y_hot += 24;
                }else if( ctb.atrno == 30 ){
                    y_hot -= 22;
                }else if( ctb.atrno == 31 ){
                    y_hot += 24;
                }else if( ctb.atrno == 33 ){
                    y_hot -= 140;
                }else if( ctb.atrno == 35 ){
                    y_hot -= 50;
                }else if( ctb.atrno == 37 ){
                    y_hot -= 20;
                }
            }else if( ctb.grpno == 83 ){//# leaf
                if( ctb.atrno == 0 ){
                    y_hot += 32;
                }else if( ctb.atrno == 1 ){
                    y_hot += 32;
                }else if( ctb.atrno == 14 ){
                    y_hot += 40;
                }else if( ctb.atrno == 7 ){
                    y_hot += 40;
                }else if( ( ctb.atrno == 12 )
                        || ( ctb.atrno == 13 ) ){
                    y_hot += 30;
                }else if( ctb.atrno == 15 ){
                    y_hot += 72;
                }else if( ctb.atrno == 17 ){
                    y_hot += 24;
                }else if( ctb.atrno == 18 ){
                    y_hot += 24;
                }else if( ctb.atrno == 22 ){
                    y_hot -= 25;
                }else if( ctb.atrno == 41 ){
                    y_hot += 34;
                }else if( ctb.atrno == 43 ){
                    y_hot += 80;
                }else if( ctb.atrno == 44 ){
                    y_hot += 75;
                }else if( ctb.atrno == 49 ){
                    y_hot -= 64;
                }
            }else if( ctb.grpno == 84 ){//# stone
                if( ctb.atrno == 3 ){
                    y_hot += 36;
                }else if( ctb.atrno == 4 ){
                    y_hot += 60;
                }else if( ctb.atrno == 16 ){
                    y_hot += 24;
                }else if( ctb.atrno == 32 ){
                    y_hot -= 28;
                }else if( ctb.atrno == 35 ){
                    y_hot += 31;
                }else if( ( ctb.atrno == 36 )
                        || ( ctb.atrno == 37 ) ){
                    y_hot += 10;
                }
            }else if( ctb.grpno == 85 ){//# bush
                if( ctb.atrno == 9 ){
                    y_hot += 48;
                }else if( ctb.atrno == 13 ){
                    y_hot += 32;
                }else if( ctb.atrno == 16 ){
                    y_hot += 40;
                }else if( ctb.atrno == 17 ){
                    y_hot += 24;
                }else if( ctb.atrno == 26 ){
                    y_hot += 40;
                }else if( ctb.atrno == 32 ){
                    y_hot -= 10;
                }
            }else if( ctb.grpno == 86 ){//# grass
                if( ctb.atrno == 0 ){
                    y_hot -= 100;
                }else if( ctb.atrno == 1 ){
                    y_hot += 40;
                }else if( ctb.atrno == 39 ){
                    y_hot -= 20;
                }else if( ctb.atrno == 38 ){
                    y_hot -= 48;
                }
            }else if( ctb.grpno == 87 ){//# castle
                if( ctb.atrno == 4 ){
                    y_hot += 32;
                }else if( ctb.atrno == 5 ){
                    // Attribute 5 is shifted only while ChkBossObjLive() returns 0.
                    if( GlobalMembersGm_bossobj.ChkBossObjLive() == 0 ){
                        y_hot += 24;
                    }
                }else if( ctb.atrno == 15 ){
                    y_hot -= 90;
                }else if( ctb.atrno == 16 ){
                    y_hot -= 25;
                }else if( ctb.atrno == 22 ){
                    y_hot += 32;
                }else if( ctb.atrno == 23 ){
                    y_hot += 32;
                }else if( ( ctb.atrno >= 44 )
                        && ( ctb.atrno <= 53 ) ){
                    // Attributes 44–53 alternate: even numbers add 16 and odd numbers subtract 48,
                    // so 44 gives +16 and 45 gives −48.
                    if( ( ctb.atrno & 0x1 ) == 0 ){
                        y_hot += 16;
                    }else{
                        y_hot -= 48;
                    }
                }else if( ( ctb.atrno >= 54 )
                        && ( ctb.atrno <= 58 ) ){
                    y_hot -= 32;
                }
            }else if( ctb.grpno == 88 ){//# tower
                if( ctb.atrno == 11 ){
                    y_hot += 24;
                }else if( ctb.atrno == 6 ){
                    // This compares floats exactly against one display position; any other
                    // placement of attribute 6 gets +32.
                    if( ( ctb.sctb[0].disp_pos.x == 7232f )
                    &&  ( ctb.sctb[0].disp_pos.y == 4592f ) ){
                        y_hot += 66;
                    }else{
                        y_hot += 32;
                    }
                }else if( ctb.atrno == 14 ){
                    y_hot += 24;
                }else if( ( ctb.atrno == 10 )
                        ||  ( ctb.atrno == 28 ) ){
                    y_hot += 10;
                }

            }else if( ( ctb.grpno == 97 )//# kin
                    || ( ctb.grpno == 105 ) ){
                if( ctb.atrno == 11 ){
                    y_hot += 64;
                }

                if( ctb.atrno == 13 ){
                    y_hot += 162;
                }else if( ( ctb.atrno == 6 )
                        ||  ( ctb.atrno == 18 )
                        ||  ( ctb.atrno == 19 ) ){
                    y_hot += 162;
                }
            }else if( ( ctb.grpno == 98 ) //# gin
                    || ( ctb.grpno == 106 ) ){
                if( ( ctb.atrno == 41 )
                ||  ( ctb.atrno == 42 ) ){
                    y_hot -= 96;
                }
            }else if( ( ctb.grpno == 100 ) //# kiba
                    || ( ctb.grpno == 108 ) ){
                if( ctb.atrno == 11 ){
                    y_hot += 48;
                }
            }else if( ( ctb.grpno == 103 ) //# rayce
                    || ( ctb.grpno == 111 ) ){
                if( ctb.atrno == 10 ){
                    y_hot -= 32;
                }
            }else if( ( ctb.grpno == 127 ) ){
                if( ctb.atrno == 2 ){
                    y_hot -= 20;
                }else if( ctb.atrno == 4 ){
                    // This sets the height to 0, so the priority is just the layer base.
                    y_hot =0;
                }
            }

            // Height lowers priority by 0.01 per unit. Layer 2 gives 780, and a y_hot of 200
            // lowers that to 778, so within one layer a larger y_hot gives a smaller prio.
            prio_w = prio_w - y_hot * 0.01f;
        }

        // Clears debug slots 0–7. Sprite i then writes its x and y to slots 2i and 2i + 1, so four
        // sprites fill exactly these slots.
        for (i = 0; i < 8; ++i) {
            RDebug.Disp(i, 0);
        }

        //各sprite
        for (i = 0; i < ctb.sprcnt; ++i) {
            GameObject go  = ctb.sctb[i].goSprite;
            // A missing sprite object is only logged, and the loop carries on with the same index.
            if (go == null) {
                Debug.Log( "SprDraw:null:ctb.sprcnt="+ctb.sprcnt+" i="+i );
            }
            
            CHR_ATR_IDX_TBL atridx_tbl = ctb.atridx_tbl[i];

            //set---
            //SARのflip属性を変換
            bool flip_x = false;
            bool flip_y = false;
            // Bits 0x10000 and 0x20000 of the sprite status select the horizontal and vertical
            // flips.
            if((ctb.sctb[i].sts & 0x10000u)!=0){
                flip_x = true;
            }
            if((ctb.sctb[i].sts & 0x20000u)!=0){
                flip_y = true;
            }

            xpos = (int)ctb.sctb[i].final_pos.x;
            ypos = (int)ctb.sctb[i].final_pos.y;

            RDebug.Disp(i * 2, xpos);
            RDebug.Disp(i * 2 + 1, ypos);

            // The attribute priority is scaled by 0.0001, so a priority of 100 moves prio by 0.01,
            // the same as one unit of y_hot.
            float prio = prio_w - atridx_tbl.priority * 0.0001f;

            //parent 1体用sprite
            sprptnchr spr_ptn_chr = ctb.sctb[i].ptnchr;
            // Looks the component up on the object when the cached ptnchr reference is null.
            if (spr_ptn_chr == null) {
                spr_ptn_chr = go.GetComponent<sprptnchr>();
            }
            // sprptnchr.ChangeSprite keeps the current sprite when this pattern index has no
            // sprite.
            spr_ptn_chr.ChangeSprite(ctb.sprno[i]);
            util.SetSpriteFlip(go, flip_x, flip_y);
            util.GoSpriteScale(go, 
                               ctb.sctb[i].scale[0],
                               ctb.sctb[i].scale[1]);
            
            Vector3 rot = ctb.sctb[i].rot;
            // Converts radians to degrees and reverses the sign, so π/2 becomes −90.
            rot *= (-180/Mathf.PI);
            util.GoSpriteRotate(go, rot);
            // Each channel is divided by 128, so 128 maps to 1.0, 64 to 0.5 and 192 to 1.5.
            Color col1 = new Color( ctb.sctb[i].col[0].r / 128f,
                                    ctb.sctb[i].col[0].g / 128f, 
                                    ctb.sctb[i].col[0].b / 128f,
                                    ctb.sctb[i].col[0].a / 128f );
            // Darkening scales red, green and blue by 1 − dark_ratio and leaves alpha unchanged;
            // dark_ratio 0.25 keeps 75% of each.
            if( ctb.dark_ratio > 0 ){
                float rate = 1f - ctb.dark_ratio;
                col1.r *= rate;
                col1.g *= rate;
                col1.b *= rate;
            }
            // The shader choice below reads the darkened color, and it checks only red and blue
            // against 1.01. A stored 130 gives about 1.016 and selects shader 1, while 129 gives
            // about 1.008 and stays on 0.
            util.SetSpriteColor( go, col1 );
            //色調1以外なら主に光だからshader使う
            spr_ptn_chr.SetShader((col1.b >= 1.01f || col1.r >= 1.01f )?1:0);    

            // Position is the truncated final_pos; the computed prio is passed as the last
            // argument.
            util.PutGoSprite( go, xpos, ypos, 0,0,prio );
        }

        //初期状態スキップ
        if ((ctb.grpno == 0) && (ctb.atrno == 111)) {
            // Group 0 attribute 111 returns before HitAreaDraw, after its sprites have already
            // been placed.
            return;
        }
        //当たり判定の表示////////////
        HitAreaDraw(ref ctb);
    }

    /////////////////////////////////////////////////////////////
    public static float Layer2Prio(int layer) {
        // Base priority is 900 − (layer + 1) × 40. Layers of 100 and above are divided by 100
        // first. So layer 2 gives 780, layer 250 gives 2.5 and then 760, and layer 100 gives the
        // same 820 as layer 1.
        float layer_w = layer;
        if (layer >= 100) {
            layer_w = layer / 100f;
        }

        float prio_w = 900f - ((layer_w+1) * 40f);
        return prio_w;
    }
}
