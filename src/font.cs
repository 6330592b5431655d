/*
 * Places a single text glyph: each font component sets its SpriteRenderer's sprite from static
 * glyph tables and positions and scales its own GameObject. SetupFontImage fills the six tables of
 * ptn from Resources: 0 ASCII, 1 European, 2 the Shift_JIS table, and 3 to 5 the per-language sets
 * reached through font_gaiji. The static font_kind picks the table for single-byte codes and
 * decides whether two-byte codes are looked up as Shift_JIS or through font_gaiji as UTF-16.
 * Callers go through put, put_sjis, putfullscr or putfullscr_sjis, which call the matching set
 * method and then place the sprite. SetupFontImage must run before anything is drawn.
 */
using System;
using UnityEngine;

public class font : MonoBehaviour
{
	/// <summary>
	/// A jagged array of six glyph tables, indexed by font kind; for UTF-16 text the index is 1 +
	/// globals.lang.
	/// </summary>
	static public Sprite[][] ptn = new Sprite[6][];

    SpriteRenderer MainSpriteRenderer = null;

    private  const int FONT_NUM = 2;
	/// <summary>
	/// Upper bound on the index ChangeSprite accepts for single-byte glyph tables.
	/// </summary>
	private  const int MAX_SPRPTN = 144;
	private  const int MAX_KANJIPT = 3584;

    /// <summary>
    /// These values are both ptn indexes and font_kind values. Any kind of FONT_UTF16 or higher
    /// sends two-byte text through the UTF-16 lookup.
    /// </summary>
    public const int FONT_ASCII = 0;
    public const int FONT_EUROPE = 1;
    public const int FONT_WORLDEND = 2;
    public const int FONT_UTF16 = 3;

    public static int font_kind = 0;

	private  const int MAX_UTFPTN = 1300;
	private  const int MAX_GAIJIPTN = 1000;
	/// <summary>
	/// UTF-16 glyph positions are stored offset by 1300 and the offset is subtracted again in
	/// ChangeSpriteUtf16, so kd 1300 is entry 0 of the language table.
	/// </summary>
	private  const int GAIJIINDEX_OFFSET = MAX_UTFPTN;

    /// <summary>
    /// Inclusive code ranges, each counted in turn to give one running glyph index. The {0, 0} row
    /// ends the scan.
    /// </summary>
    private static UInt16[,] sjis_rangetab = new UInt16[,]
    {
        {0x8140, 0x81FC}, {0x824F, 0x82F1}, {0x8335, 0x83D6}, {0x8440, 0x8491},
        {0x889F, 0x88FC}, {0x8940, 0x89FC}, {0x8A40, 0x8AFC}, {0x8B40, 0x8BFC},
        {0x8C40, 0x8CFC}, {0x8D40, 0x8DFC}, {0x8E40, 0x8EFC}, {0x8F40, 0x8FFC},
        {0x9040, 0x90FC}, {0x9140, 0x91FC}, {0x9240, 0x92FC}, {0x9340, 0x93FC},
        {0x9440, 0x94FC}, {0x9540, 0x95FC}, {0x9640, 0x96FC}, {0x9740, 0x97FC},
        {0x9840, 0x9872}, {0, 0},
    };

    void Awake()
    {
        // font_kind is static, so every font component that awakens resets it to ASCII for all
        // glyphs. Any other kind has to be set with fontkd_set after the glyph objects exist.
        font_kind = FONT_ASCII; // アスキー版
    }

    public  static void SetupFontImage()
    {
        // The LoadAll results below replace these arrays, so each table ends up as long as what
        // Resources returns.
        ptn[0] = new Sprite[MAX_SPRPTN];
        ptn[1] = new Sprite[MAX_SPRPTN];
        ptn[2] = new Sprite[MAX_KANJIPT];
        ptn[3] = new Sprite[MAX_GAIJIPTN];
        ptn[4] = new Sprite[MAX_GAIJIPTN];
        ptn[5] = new Sprite[MAX_GAIJIPTN];

        // ＡＳＣＩＩフォント
        ptn[0] = Resources.LoadAll<Sprite>("etc/font");

        //ワールドエンドフォント
        ptn[2] = Resources.LoadAll<Sprite>("etc/fontJ");

        ptn[3] = Resources.LoadAll<Sprite>("etc/font_kr");
        ptn[4] = Resources.LoadAll<Sprite>("etc/font_ck");
        ptn[5] = Resources.LoadAll<Sprite>("etc/font_ch");

        if (ptn[3] != null && ptn[4] != null && ptn[5] != null) {
            Debug.Log("all font ptn load success!!");
        }

        // ヨーロッパフォント
        ptn[1] = Resources.LoadAll<Sprite>("etc/EUFONT/");

    }


    /// <summary>
    /// Loads the bundle synchronously, puts its sprites into table 1 and returns the bundle so the
    /// caller can unload it.
    /// </summary>
    private static AssetBundle LoadFontImageFromAssetBundle(string fname)
    {
        // 指定Assetbundleをロードする
        string path = Application.streamingAssetsPath + fname;

        AssetBundle assetBundle = AssetBundle.LoadFromFile(path);
        if (assetBundle == null)
        {
            Debug.LogError("Failed to load:" + path);
            return null;
        }

        // アセットバンドルから指定アセットをすべて取得
        ptn[1] = assetBundle.LoadAllAssets<Sprite>();
        return assetBundle;
    }

    // Use this for initialization
    void Start()
    {
        MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
    }

    /// <summary>
    /// The renderer is fetched again when needed, because a glyph can be drawn before Start has run
    /// on a newly created object.
    /// </summary>
    bool ChangeSprite(int kd)
    {
        if (MainSpriteRenderer == null)
        {
            MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        }

        // Only the upper bound is checked; a slot with no sprite leaves the current sprite and
        // returns false.
        if (kd < MAX_SPRPTN && ptn[font_kind][kd] != null)
        {
            MainSpriteRenderer.sprite = ptn[font_kind][kd];
            return true;
        }

        return false;
    }

    /////////////////////////////
    // コードは　ShiftJIS
    /////////////////////////////
    bool ChangeSpriteSjis(int kd)
    {
        if (MainSpriteRenderer == null)
        {
            MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        }

        // Checked against the real table length, since the table comes from LoadAll.
        if (kd >= 0 && kd < ptn[FONT_WORLDEND].Length && ptn[FONT_WORLDEND][kd] != null)
        {
            MainSpriteRenderer.sprite = ptn[FONT_WORLDEND][kd];
            return true;
        }

        return false;
    }
    bool ChangeSpriteUtf16(int kd)
    {
        if (MainSpriteRenderer == null)
        {
            MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();
        }

        // Uses table 1 + globals.lang at kd minus 1300. A kd below 1300 leaves the sprite
        // unchanged.
        if (kd >= GAIJIINDEX_OFFSET)
        {
            MainSpriteRenderer.sprite = ptn[1 + (int)globals.lang][kd - GAIJIINDEX_OFFSET];
        }

        return false;
    }

    // virtualscreen座標系でｘ,ｙを指定する。
    public void put(Byte code, float x, float y, Color col)
    {
        if (set(code, col))
        {
            Int32 anc = 4;

            GameObject obj = this.gameObject;

            // ASCII glyphs are drawn at quarter scale and every other kind at full scale, in
            // virtual screen coordinates.
            if (font_kind == 0)
            {
                util.GoSpriteScale(obj, 0.25f, 0.25f);
            }
            else
            {
                util.GoSpriteScale(obj, 1.0f, 1.0f);
            }
            util.PutGoSprite(obj, x, y, 4, anc, 10.0f);
            util.SpriteRenderSwitch(this.gameObject, true);
        }

	}

    public void put_sjis(UInt16 code, float x, float y, Color col)
    {
        // Kinds of FONT_UTF16 or higher use the UTF-16 lookup and lower kinds use Shift_JIS; the
        // glyph is squeezed to 0.75 of its width.
        bool ret = font_kind >= FONT_UTF16 ? set_utf16(code, col) : set_sjis(code, col);
        if (ret)
        {
            Int32 anc = 4;

            GameObject obj = this.gameObject;

            util.GoSpriteScale(obj, 0.75f, 1.0f);

            util.PutGoSprite(obj, x, y, 4, anc, 10.0f);
            util.SpriteRenderSwitch(this.gameObject, true);
        }

    }
    // B_FULLSCR座標系でｘ,ｙを指定する。
    public void putfullscr(Byte code, float x, float y, Color col)
    {
        if (set(code, col))
        {
            Int32 anc = 4;

            Int32 scm = 4;
            GameObject obj = this.gameObject;
            // Sets the scale only for ASCII; other kinds keep whatever scale the object last had.
            if (font_kind == 0)
            {
                util.GoSpriteScale(obj, 0.25f, 0.25f);
            }
            util.PutGoSpriteFullScr(obj, x, y, scm, anc, 10.0f);
            util.SpriteRenderSwitch(this.gameObject, true);
        }
    }
    public void putfullscr_sjis(UInt16 code, float x, float y, Color col)
    {
        bool ret = font_kind >= FONT_UTF16 ? set_utf16(code, col) : set_sjis(code, col);
        if(ret) { 
            Int32 anc = 4;

            Int32 scm = 4;
            GameObject obj = this.gameObject;

            util.GoSpriteScale(obj, 0.75f, 1.0f);

            util.PutGoSpriteFullScr(obj, x, y, scm, anc, 10.0f);
            util.SpriteRenderSwitch(this.gameObject, true);
        }
    }


    /// <summary>
    /// kd is the character's position in the language string plus 1300. Example: position 5 gives
    /// 1305. The result is never negative.
    /// </summary>
    private Int32 GetFontPosUtf16(UInt16 code)
    {
        Int32 kd;
        kd = font_gaiji.GetIndex( (char) code, globals.lang);

        if (kd >= 0)
        {
            kd += GAIJIINDEX_OFFSET;
        }
        else
        {
            kd = GAIJIINDEX_OFFSET;      // GAIJIINDX_OFFSET番目のフォントは何もないので、何も表示されない
        }
        return kd;
    }

    /// <summary>
    /// Example: 0x8145 lies in the first range and gives 5; 0x824F is past the first range's 189
    /// codes and gives 189. Any code outside all ranges is retried as 0x81A0, which lies in the
    /// first range and gives 96, so the loop ends on its second pass.
    /// </summary>
    private Int32 GetFontPosSjis(UInt16 code)
    {
        Int32 kd = -1;
        Int32 addval;
        while (kd == -1)
        {
            addval = 0;
            for (int i = 0; sjis_rangetab[i, 0] != 0; i++)
            {
                UInt16 sjis_begin = sjis_rangetab[i, 0];
                UInt16 sjis_end = sjis_rangetab[i, 1];
                if (code >= sjis_begin && code <= sjis_end)
                {
                    kd = addval + (code - sjis_begin);
                    break;
                }
                else
                {
                    addval = addval + (sjis_end - sjis_begin + 1);
                }
            }
            if (kd == -1)
            {
                code = 0x81A0;      // 代替文字に変更してやる。
            }
        }
        return kd;
    }

    // コードは　ShiftJIS
    public bool set_sjis(UInt16 code, Color col)
    {
        // kd is never negative here, so success depends only on ChangeSpriteSjis finding a sprite.
        Int32 kd = GetFontPosSjis(code);

        if (kd >= 0)
        {
            if (ChangeSpriteSjis(kd))
            {
                // The color is written only when it differs from the current one.
                if (MainSpriteRenderer != null
                    && MainSpriteRenderer.color != col)
                {
                    MainSpriteRenderer.color = col;
                }
                return true;
            }
        }
        return false;
    }

    public bool set_utf16(UInt16 code, Color col)
    {
        Int32 kd = GetFontPosUtf16(code);

        if (kd >= 0)
        {
            ChangeSpriteUtf16(kd);
            if (MainSpriteRenderer != null
                && MainSpriteRenderer.color != col)
            {
                MainSpriteRenderer.color = col;
            }
            return true;
        }
        return false;
    }

    public bool set(Byte code, Color col)
    {
        // Printable codes 0x20 to 0x7F map to indexes 0 to 95; for example 'A' (0x41) gives 33.
        // Any other byte returns false, so put shows nothing.
        if (code >= 0x20 && code <= 0x7F)
        {
            ChangeSprite(code - 0x20);
            if (MainSpriteRenderer != null
                && MainSpriteRenderer.color != col)
            {
                MainSpriteRenderer.color = col;
            }
            return true;
        }
        return false;
    }


    /// <summary>
    /// Changes the kind for every glyph at once, since font_kind is static.
    /// </summary>
    public static void fontkd_set(Int32 kd)
    {
        font_kind = kd;
    }

    /// <summary>
    /// Sizes in pixels, which gamestr uses as the line height and the step between characters: 8 by
    /// 8 for ASCII, 14 by 16 for European, and 19 by 26 for every other kind.
    /// </summary>
    public static void GetFontSize(ref Int32 wd, ref Int32 ht)
    {
        if (font_kind == FONT_ASCII)
        {
            wd = ht = 8;
        }
        else if (font_kind == FONT_EUROPE) {
            wd = 14; ht = 16;
        }
        else
        {
            wd = 19; ht = 26;
        }
    }

    /// <summary>
    /// Hides the glyph by turning off its renderer; isActive reads that same switch back, and
    /// gamestr relies on it in Clear and GetTail.
    /// </summary>
    public void erase()
    {
        util.SpriteRenderSwitch(this.gameObject, false);
    }

    public bool isActive()
    {
        return util.GetSpriteRenderSwitch(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/// <summary>
/// Per-language character lists: the position of a character in its language's string is its glyph
/// number. The first two entries are empty, so those languages find nothing.
/// </summary>
public class font_gaiji
{
    public static string[] gaiji_tab = {
    "", "",       // JAPANESE, ENGLISH
        "한국어중화대선연결에실패했습니다시도하겠까예아오세이브데터를초기합는되지않정말의잘새로운칭호와점을주받라서요안목높네또십감사불꽃삼보상뒤방향으로탄발각계개덩리가위맴돌적부켜줍팔여덟드래곤염출할수있당신며쓰러뜨려월광승달모양빛총알동난을열면폭두투평후옆날관장애물통바봉파편튑곡분술일곱맞은볼륨설최소효과음량프값종료직련거야자더닦너많것배웠마클첸긴끝났다강인었람들그송해렇게른고행산황만성태나캐릭슛격특무임속타틀．，…", // KOREAN
        "中華大仙无法连接服务器是否重新退出保存数据将置不会后找回已初始化的做得好给你一个头衔和分欢迎光临真有眼力再来谢在三方向上方下射击火球四对角线召唤护八了条龙可以围绕着攻敌人同时颗月形子弹投两炸地面前飞舞爆穿透岩石残片乱反自己身外七设音量最低值效生命默认返主菜单吧挑战试验学到很多东西因此迈克尔陈漫长旅程结束如他所愿成为世界强神们称赞并伟华五行山黄河万里城泰，文简体",       // 中国語简体
        "中華大仙無法連接服務器是否重新退出保存數據將置不會後找回已初始化的做得好給你一個頭銜和分歓迎光臨真有眼力再來謝在三方向，上下射擊火球四對角線召喚護八了條龍可以圍繞著攻敵人同時顆月形子彈投兩炸地面前飛舞爆穿透岩石殘片亂反外七拍攝身設音量最低值效生命默認這您主菜單我吧、挑戰試驗學到很多東西因此邁克爾陳漫長旅程結束如他所願成為世界強神們稱讚並偉五行山黃河萬里城泰文繁體", //  中国語繁体
    };

    /// <summary>
    /// Scans the string from the start and returns the first match, or -1 when the character is
    /// absent.
    /// </summary>
    public static Int32 GetIndex(Char ch, LANG lang)
    {
        Int32 j;
        String str = gaiji_tab[(Int32)lang];
        for (j = 0; j < str.Length; j++)
        {
            if (ch == str[j])
            {
                return j;
            }
        }
        return -1;

    }
}
