/*
 * Runs the game loop and the tile map display. Awake prepares the scene, hides the "fullscr"
 * sprite and loads the logo scene on top. Start initializes sound and background and sets the step
 * to MAKER_LOGO. Update advances a state machine on g_step; nothing in this class moves it past
 * MAKER_LOGO, and GAMEMAIN runs game_init once before switching to INGAME. Map chips come from a
 * pool of 315 GameObjects that the _MapDataLoad coroutine creates once; MapDraw positions them
 * every INGAME frame, but only after isMapdataLoaded is set. Stage saving runs on a low-priority
 * background thread.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Threading;

public class field : MonoBehaviour
{
    /// <summary>
    /// Read by Update every frame to pick the branch; public and static so other code can change
    /// the step.
    /// </summary>
    public static GSTEP g_step = GSTEP.NONE;
    /// <summary>
    /// Set to this instance in Awake, giving static code a way to reach instance methods such as
    /// MapDataLoad, which must run on a MonoBehaviour because it starts coroutines.
    /// </summary>
    public static field fo = null;
    private Int32 m_cnt;    //起動時間
    public static Int32 pl_gx;    //プレイヤ位置
    public static Int32 pl_gy;

    private MAP_STGINFO stgInfo;
    /// <summary>
    /// The "fullscr" object: hidden in Awake and shown again when the GAMEMAIN step runs.
    /// </summary>
    private GameObject kabegami;

    /// <summary>
    /// Steps run in declaration order: NONE until Start, MAKER_LOGO while the logo scene plays,
    /// GAMEMAIN for a single frame of setup, then INGAME from then on.
    /// </summary>
    public enum GSTEP
    {
        NONE,
        MAKER_LOGO,
        GAMEMAIN,
        INGAME,
    };
    //----------------------------------
    // 初期化
    //----------------------------------
    void Awake()
    {
        util.SceneCommonInit();

        m_cnt = 0;
        field.fo = this;          //参照用

        // GameObject.Find gives null if no active object is named "fullscr".
        kabegami = GameObject.Find("fullscr");
        util.SpriteRenderSwitch(kabegami, false);

        // Additive mode keeps this scene and its field object loaded while the logo scene plays.
        SceneManager.LoadScene("logo", LoadSceneMode.Additive);
    }
    void Start()
    {
        GlobalMembersGm_sound.SndInit();
        GlobalMembersBgctrl.bg_init();
        // The MAKER_LOGO branch in Update does nothing, so the game stays on this step until
        // g_step is set to GAMEMAIN from outside this class.
        g_step = GSTEP.MAKER_LOGO;
    }
    void Update()
    {
        //-------------------------------------------------
        // LCDのリフレッシュレートを見てvSyncCountのON/OFFを変える
        // かなり無理矢理な気もするけど、これでたいていは吉
        // でもPCの処理能力次第では遅くなりそう（描画待ちが発生するから）
        //-------------------------------------------------
        if (Screen.currentResolution.refreshRate == 60)
        {
            if (QualitySettings.vSyncCount == 0)
            {
                QualitySettings.vSyncCount = 1;
            }
        }
        else
        {
            if (QualitySettings.vSyncCount != 0)
            {
                QualitySettings.vSyncCount = 0;
            }
        }

        // This check comes before the switch and before both counters, so while resident character
        // sprites are loading no step runs and neither counter advances.
        if (chrdata.IsChrSpriteResidentLoaded() == false)
        {
            return; // キャラファイル読み込み中はスルー
        }

        switch (g_step)
        {
            //メーカロゴ
            case GSTEP.MAKER_LOGO:
                break;
            //ゲーム初期化
            case GSTEP.GAMEMAIN:
                util.SpriteRenderSwitch(kabegami, true);
                // English is the default. The language is set only when Steam has initialized;
                // otherwise game_set_lang is not called here.
                OPTION_LANG lang = OPTION_LANG.ENGLISH;
                if (SteamManager.Initialized) {
                    string steam_langcode = Steamworks.SteamApps.GetCurrentGameLanguage();
                    Debug.Log("STEAM LANGUAGE = " + steam_langcode);
                    if (steam_langcode.ToLower() == "japanese")
                    {
                        lang = OPTION_LANG.JAPANESE;
                        Debug.Log("STEAM LANGUAGE = " + steam_langcode);
                    }
                    GlobalMembersGamemain.game_set_lang(lang);
                }
                // game_init runs once, because the step changes to INGAME in the same frame.
                GlobalMembersGamemain.game_init();
                g_step = GSTEP.INGAME;

                break;
            case GSTEP.INGAME:
                {
                    // Each frame the game logic runs first, then map chips are placed from the
                    // updated screen position, then the background is drawn.
                    GlobalMembersGamemain.game_main();
                    MapDraw();
                    GlobalMembersBgctrl.bg_disp();
                }
                break;
            default:
                break;
        }
        ++m_cnt;
        // Counts every frame that gets past the loading check, including the MAKER_LOGO frames.
        GlobalMembersGamemain.G_SyncCnt++;

    }

    /// <summary>
    /// Both callbacks below write this flag. Losing focus or pausing turns off vibration on pads 0
    /// and 1. Regaining focus only clears the flag and does not restart vibration.
    /// </summary>
    public static bool isPaused = false;
    void OnApplicationFocus(bool hasFocus)
    {
        isPaused = !hasFocus;

        if (isPaused)
        {
            padman.VibrationOff(0);
            padman.VibrationOff(1);
        }
    }

    void OnApplicationPause(bool pauseStatus)
    {
        isPaused = pauseStatus;

        if (isPaused)
        {
            padman.VibrationOff(0);
            padman.VibrationOff(1);
        }
    }
    //------------------------------------------------------
    // マップチップひとつひとつにゲームオブジェクトを割り当てる方式
    //------------------------------------------------------
    private static bool mapchip_init = false;
    private static bool mapchip_active = false;
    /// <summary>
    /// 21 columns by 15 rows of 32-pixel chips, a 672 by 480 pixel area.
    /// </summary>
    const int MAPCHIP_BUFLEN = 15 * 21;

    /// <summary>
    /// The two arrays run in parallel: index jj = row * 21 + column holds a chip object and its
    /// sprptnmp component.
    /// </summary>
    private static GameObject[] mapchip_buf = new GameObject[15 * 21];
    private static sprptnmp[] mapchip_ptn = new sprptnmp[15 * 21];

    private void MapDraw()
    {
        // isMapdataLoaded is set only after the pool is filled, so the loop below never reaches an
        // empty slot.
        if (isMapdataLoaded == false) { return;}
        Int32 scrx; Int32 scry;
        Int32 tilex; Int32 tiley;
        Int32 ii, jj;
        int i;
        // MapChipを表示状態にする
        if (mapchip_active == false)
        {
            for (i = 0; i < MAPCHIP_BUFLEN; i++)
            {
                mapchip_buf[i].SetActive(true);
            }
            mapchip_active = true;
        }

        // Chips are drawn only when this status equals 5; in any other status every chip is parked
        // off screen.
        Int32 bgmode = GlobalMembersMapctrl.map_ctrl_status_get();
        //------------------------------------------------------
        // 画面左上の座標をワールド座標に変換
        //------------------------------------------------------
        scrx = (Int32)GlobalMembersGm_stgplay.G_GmStg.screen.x;
        scry = (Int32)GlobalMembersGm_stgplay.G_GmStg.screen.y;

        // 640 and 448 are multiples of 32, so the tile origin and the sub-tile offset below line
        // up. Example: scrx 1000 gives tilex (1000 - 640) / 32 = 11. Division rounds down, so
        // scrx 620 gives -1, not 0.
        tilex = (Int32)Math.Floor((scrx - 640) / 32.0);
        // With scry 1000, tiley is (1000 - 448) / 32 rounded down, which is 17.
        tiley = (Int32)Math.Floor((scry - 448) / 32.0);

        jj = 0;
        // Loops over 15 rows and 21 columns in row-major order; jj advances by one per chip, so it
        // matches the pool index.
        for (ii = 0; ii < 15; ii++)
        {
            for (i = 0; i < 21; i++)
            {
                GameObject obj = mapchip_buf[jj];

                // The map is 320 tiles wide and 224 tall; a chip outside it is parked.
                if ((tilex + i) >= 0 && (tilex + i) < 320 && (tiley + ii) < 224 && (tiley + ii) >= 0)
                {
                    MAP_PS2BGMAP pMap = mapdata.GetBgMap(tilex + i, tiley + ii);
                    if (pMap.use != 0 && bgmode == 5)
                    {
                        // Shifts all chips left by the part of a tile the screen has scrolled
                        // past. Example: scrx 1000 gives 1000 % 32 = 8, so column 0 sits at -8 and
                        // column 1 at 24.
                        Int32 wx = (-(scrx % 32)) + i * 32;
                        // G_SysWallOfs moves every chip vertically by the same amount.
                        Int32 wy = (-(scry % 32)) + ii * 32 + GlobalMembersGm_sysobj.G_SysWallOfs;

                        util.PutGoSprite(obj, wx, wy, 16, 16, 900.0f);
                        // The sprite index is tex * 4 + uv; for example tex 2 and uv 3 give 11. It
                        // indexes sprptnmp.ptn, which LoadMapChipFromAssetbundle fills in bundle
                        // order.
                        mapchip_ptn[jj].ChangeSprite(pMap.tex * 4 + pMap.uv);
                        // Bit value 2 of flip drives the first flip argument and bit value 1 the
                        // second; flip 3 sets both.
                        util.SetSpriteFlip(obj, !((pMap.flip & 2) == 0), !((pMap.flip & 1) == 0));


                    }
                    else
                    {
                        // Empty chips stay active but are moved to y 10000 with zero size, so they
                        // are hidden without calling SetActive.
                        util.PutGoSprite(obj, 0.0f, 10000.0f, 0, 0, 900.0f);
                    }
                }
                else
                {
                    util.PutGoSprite(obj, 0.0f, 10000.0f, 0, 0, 900.0f);
                }
                jj++;
            }
        }
    }

    //----------------------------------------------------------------------
    // MapChipの輝度（明るさ）を設定する。
    //
    // 明るさパラメータは0.0f～1.0f （全黒～全白）
    //----------------------------------------------------------------------
    public static void SetMapBrightness(float brt)
    {
        // Checks every slot for null, so it does nothing before the pool exists. It also covers
        // inactive chips, so the brightness still holds when they are shown again.
        for (int j = 0; j < mapchip_buf.Length; j++)
        {
            GameObject obj = mapchip_buf[j];
            if (obj != null)
            {
                util.SetSpriteColor(obj, new Color(brt, brt, brt, 1));
            }
        }
    }


    /// <summary>
    /// mode picks the column of fname and is also passed to LoadMapData. Old chips are hidden
    /// first, and MapDraw draws nothing until the coroutine sets isMapdataLoaded again.
    /// </summary>
    public  void MapDataLoad( int mode = 0 )
    {
        Debug.Log("MapDataLoad()"+GlobalMembersGamemain.G_GameInfo.stage);

        MapDataDelete();    // 別ステージのマップチップを消して

        isMapdataLoaded = false; 
        StartCoroutine("_MapDataLoad", mode);       // 新たにStageのMapChipを読み込み

    }

    /// <summary>
    /// Deactivates the chips but keeps the pool. Clearing mapchip_active makes MapDraw turn them
    /// back on after the next load.
    /// </summary>
    public void MapDataDelete()
    {
        for (int i = 0; i < MAPCHIP_BUFLEN; i++)
        {
            if (mapchip_buf[i] != null)
            {
                mapchip_buf[i].SetActive(false);
            }
        }

        mapchip_active = false;
        isMapdataLoaded = false;
    }

    private IEnumerator _MapDataLoad( int mode )
    {
        // Order: stage map data, pool creation if needed, wait for character sprites, chip
        // sprites, then garbage collection, and only then the flag that lets MapDraw run.
        yield return StartCoroutine( mapdata.me.LoadMapData(GlobalMembersGamemain.G_GameInfo.stage, mode) ); // 半チップ判定データ類

        const string tag = "mapchip";
        // The flag is static, so the pool is created once and reused for every later stage load.
        if (mapchip_init == false)
        {
            string path = "Prefab/" + tag;
            Debug.Log(path);
            GameObject prefab = (GameObject)Resources.Load(path);
            if (prefab != null)
            {
                Debug.Log("prefab load ok!!");
            }

            for (int i = 0; i < MAPCHIP_BUFLEN; i++)
            {
                mapchip_buf[i] = GameObject.Instantiate(prefab);
                mapchip_ptn[i] = mapchip_buf[i].GetComponent<sprptnmp>();
                mapchip_buf[i].SetActive(false);
                // Yields at i = 0, 50, … 300, seven times in all, so creating the 315 chips is
                // spread over several frames.
                if (i % 50 == 0)
                {
                    yield return null;
                }
            }
            mapchip_active = false;
            mapchip_init = true;
        }

        // This waits for IsChrSpriteLoaded, a different check from the IsChrSpriteResidentLoaded
        // gate in Update.
        while ( chrdata.IsChrSpriteLoaded() == false)
        {
            yield return null;
        }
        yield return StartCoroutine( LoadMapChipFromAssetbundle(GlobalMembersGamemain.G_GameInfo.stage, mode) );
        // Runs after the old chip sprites have been destroyed and the bundle unloaded.
        GC.Collect();
        isMapdataLoaded = true;
    }

    /// <summary>
    /// One row per stage id 0 to 7 and one column per mode 0 or 1. Each entry is appended to the
    /// streaming assets path; any other id or mode throws IndexOutOfRangeException.
    /// </summary>
    private static readonly string[,] fname = new string[8, 2]
    {
        {"/sprites.parts_ystg0100_","/sprites.parts_yta01000"},
        {"/sprites.parts_ystg0200_","/sprites.parts_yta02000"},
        {"/sprites.parts_ystg0300_","/sprites.parts_yta03000"},
        {"/sprites.parts_ystg0400_","/sprites.parts_yta04000"},
        {"/sprites.parts_ystg0500_","/sprites.parts_yta05000"},
        {"/sprites.parts_ystg0600_","/sprites.parts_yta06000"},
        {"/sprites.parts_ystg0700_","/sprites.parts_yta07000"},
        {"/sprites.parts_ystg0800_","/sprites.parts_yta08000"},
    };

    private  IEnumerator LoadMapChipFromAssetbundle( int id, int mode )
    {
        // 指定Assetbundleをロードする
        string path = Application.streamingAssetsPath + fname[id,mode];

        AssetBundleCreateRequest request = AssetBundle.LoadFromFileAsync(path);
        yield return request;       // 完了まで待機

        // 読み込んだアセットバンドルを取得
        AssetBundle assetBundle = request.assetBundle;
        // If the bundle fails to load, the sprite table is left unchanged. _MapDataLoad still sets
        // isMapdataLoaded, so the sprites already in the table are drawn.
        if (assetBundle == null)
        {
            Debug.LogError("Failed to load:" + path);
            yield break;
        }


        // アセットバンドルから指定アセットをすべて非同期で取得
        AssetBundleRequest rq 
            = assetBundle.LoadAllAssetsAsync(typeof(Sprite));
        yield return rq;

        // 取得したアセット一覧を取得
        UnityEngine.Object[] assets = rq.allAssets; 

        // 各アセットを処理
        for (int j = 0; j < assets.Length; ++j)
        {
            // Replaces table slots in asset order. Slots at or beyond assets.Length keep the
            // sprites they had before.
            if (sprptnmp.ptn[j] != null)
            {
                Destroy(sprptnmp.ptn[j]);       // 先に古いやつを破棄し、メモリ費消を抑える
            }
            sprptnmp.ptn[j] = (Sprite)assets[j]; 
	    }

        yield return new WaitForSeconds( 0.1f );	// 0.1秒待たないと、先頭ブロックが(1,0)になることがある

        // Passing false releases the bundle but keeps the loaded sprites alive for the chips.
        assetBundle.Unload(false);

        yield return null;
	}

    private static bool isMapdataLoaded = false;

    // Mapチップデータがロードされたかどうか
    // 読み込んだ直後はまだロードされていないので、falseを返す。
    public static bool IsMapDataLoaded()
    {
        return isMapdataLoaded;
    }

    //------------------------------------------
    // Dispose S1 とかの処理は軽めのスレッドで走らせて、
    // UIスレッドに過度な影響を与えないようにする。
    //------------------------------------------
    private static Thread thread_S1_StageSave = null;


    /// <summary>
    /// Any save thread still running is aborted first, so at most one save thread exists. The
    /// thread runs at the lowest priority.
    /// </summary>
    public static void S1_StageSaveThread()
    {
        if (field.thread_S1_StageSave != null)
        {
            S1_StageSaveThreadKill();
        }
        field.thread_S1_StageSave = new Thread(GlobalMembersGm_stgplay.S1_StageSave);
        field.thread_S1_StageSave.Priority = ThreadPriority.Lowest;
        field.thread_S1_StageSave.Start();
    }

    static private void S1_StageSaveThreadKill()
    {
        if (field.thread_S1_StageSave != null)
        {
            field.thread_S1_StageSave.Abort();
            field.thread_S1_StageSave = null;
        }
    }

    /// <summary>
    /// Aborts a save that is still running when this object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        S1_StageSaveThreadKill();
    }


}
