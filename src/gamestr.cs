/*
 * A single persistent component owns a pool of 1000 font glyph objects and writes strings into
 * them. Every Draw method turns the string into bytes in the static str_buf. Drawing starts at
 * slot idx, or at the current m_curpos when idx is negative, and uses one slot per drawn
 * character, advancing m_curpos. The English and fixed-cell paths use ASCII bytes; the two-byte
 * paths use Shift_JIS or UTF-16 depending on font.font_kind. Clear hides slots from a given
 * position onward and moves the cursor back there.
 */
using System;
using System.Linq;
using UnityEngine;

public class gamestr : SingletonMonoBehaviour<gamestr>
{
    /// <summary>
    /// Static so the pool is shared by every caller; each slot holds a glyph object and its font
    /// component.
    /// </summary>
    private static GameObject[] font_buf = new GameObject[FONT_NUM];
    private static font[] m_font_scr = new font[FONT_NUM];

    private const int FONT_NUM = 1000;
    private const int FONTBUF_LEN = 1000;

    // 改行記号（文字コード）
    public const int HEADER_CY = 0x1;
    /// <summary>
    /// Newline byte value; DrawG and DrawGSjis move to the next line when they meet it.
    /// </summary>
    public const int MSG_CY = 0xa;    // '\n'

    public const float LEFTINFO_X = (8 * 32)              // プレイ左欄Ｘ座標
        ;
    public const float LEFTINFO_YTOP = (3 * 32);         // プレイ左欄Ｙ座標
    public const float LEFTINFO_YHT = (3 * 32);                 // プレイ左欄Ｙ座標
    public const float RTINFO_X = 1024 + 512;                // プレイ右欄Ｘ座標
    public const float RTINFO_YTOP = (2 * 32 * 2);         // プレイ右欄Ｙ座標
    public const float RTINFO_YHT = (2 * 32 * 2);               // プレイ右欄Ｙ座標

    /// <summary>
    /// A duplicate instance destroys only this component and returns. The surviving one makes
    /// itself and all 1000 glyph objects persist across scene loads.
    /// </summary>
    public new void Awake()
    {
        if (this != SingletonMonoBehaviour<gamestr>.Instance)
        {
            Destroy(this);
            return;
        }
        DontDestroyOnLoad(this.gameObject);
        // obj_init
        int i;
		GameObject m_baseobj = (GameObject)Resources.Load("Prefab/font");

        for (i = 0; i < FONT_NUM; i++)
        {
            font_buf[i] = GameObject.Instantiate(m_baseobj);
            DontDestroyOnLoad(font_buf[i]);
            m_font_scr[i] = font_buf[i].GetComponent<font>();
        }
    }
    static private int m_curpos;
    static private int m_max;
    static private byte[] str_buf;
    static int font_wd;
    static int font_ht;

    // Use this for initialization
    void Start()
    {

        // Starts with the cursor at 0 and every glyph hidden.
        m_curpos = 0;
        Clear(0);

    }
    private static void setup_draw(string str, int idx)
    {
        // ASCII encoding replaces each character outside ASCII with '?'.
        str_buf = System.Text.Encoding.ASCII.GetBytes(str);

        // A negative idx continues where the last call stopped. Example: Draw("AB", 10) fills
        // slots 10 and 11, then Draw("C", -1) fills slot 12.
        if (idx >= 0)
        {
            m_curpos = idx;
        }

        // The limit and font size are set again on every call, so a change to font_kind between
        // calls is picked up.
        m_max = FONT_NUM;
        font_wd = font_ht = 0;
        font.GetFontSize(ref font_wd, ref font_ht);

    }
    private static void setup_draw_sjis(string str, int idx)
    {
        // UTF-16 kinds take the string as little-endian UTF-16 bytes; lower kinds convert it to
        // Shift_JIS bytes.
        if (font.font_kind >= font.FONT_UTF16)
        {
            str_buf = System.Text.Encoding.Unicode.GetBytes(str);
        }
        else
        {
            System.Text.Encoding utf16, sjis;
            utf16 = System.Text.Encoding.Unicode;
            sjis = System.Text.Encoding.GetEncoding("shift_jis");

            byte[] bytes = utf16.GetBytes(str);
            byte[] bytesConvert = System.Text.Encoding.Convert(utf16, sjis, bytes);
            str_buf = bytesConvert;
        }

        if (idx >= 0)
        {
            m_curpos = idx;
        }

        m_max = FONT_NUM;
        font_wd = font_ht = 0;
        font.GetFontSize(ref font_wd, ref font_ht);

    }

    // 画面左上隅が(0,0)
    // 主に、オプションのコンフィグ画面とかで使用される。
    public static void Draw(string str, Int32 idx, float cx, float cy, Color col)
    {
        setup_draw(str, idx);

        for (int i = 0; i < str_buf.Length; i++)
        {
            if (m_curpos >= m_max)
            {
                Debug.Log("Draw Over!!");
                break;
            }

            // cx and cy are character cells multiplied by the font size; for example, ASCII cell 3
            // is x 24. Any byte that set rejects still uses a slot and a cell but shows nothing.
            m_font_scr[m_curpos].put(str_buf[i], cx * font_wd, cy * font_ht, col);
            m_curpos++;
            cx += 1;
        }
    }

    // 文字表示用、cx, cyには 文字座標を指定する。
    // 例えば、consoleUnder(int mode ), consoleAbove(int mode )とかで使われる。
    public static void DrawG(string str, Int32 idx, float gx, float gy, Color col, Int32 lht = 2)
    {
        // Every language except English takes the two-byte path. English uses the single-byte
        // path below.
        if (globals.lang != LANG.ENGLISH)
        {
            DrawGSjis(str, idx, gx, gy, col, lht);
            return;
        }

        // 画面上端、左端からの座標でｘ,ｙを表示する
        Int32 i;
        // Kept so a newline can return to the starting column.
        float save_x= gx;

        setup_draw(str, idx);
        for (i = 0; i < str_buf.Length; i++)
        {
            if (m_curpos >= m_max)
            {
                Debug.Log("Draw Over!!");
                break;
            }
            // A newline moves down by font_ht + lht, 8 + 2 = 10 pixels for ASCII with the default
            // lht. Other bytes below 0x20 are skipped and use no slot.
            if (str_buf[i] == gamestr.MSG_CY)
            {
                gy += (font_ht + lht);
                gx = save_x;
            }
            else if(str_buf[i] >= 0x20) {
                m_font_scr[m_curpos].put(str_buf[i], gx, gy, col);
                m_curpos++;
                // Steps in pixels by the font width, unlike Draw, which steps in cells.
                gx += font_wd;
            }
        }
    }

    public static void DrawGSjis(string str, Int32 idx, float gx, float gy, Color col, Int32 lht = 2)
    {
        // 画面上端、左端からの座標でｘ,ｙを表示する
        Int32 i;
        float save_x = gx;

        setup_draw_sjis(str, idx);
        for (i = 0; i < str_buf.Length; i++)
        {
            if (m_curpos >= m_max)
            {
                Debug.Log("Draw Over!!");
                break;
            }
            if (str_buf[i] == gamestr.MSG_CY)
            {
                gy += (font_ht + lht);
                gx = save_x;
                // For UTF-16 kinds the byte after a newline is skipped as well.
                if (font.font_kind >= font.FONT_UTF16)
                {
                    i++;    // \r\nだから＋２文字飛ばして読み取り
                }
            }
            else
            {
                // Shift_JIS single-byte characters (ASCII and half-width katakana) are skipped,
                // while a lead byte starts a pair. Example: 0x82 followed by 0x4F gives 0x824F.
                if (font.font_kind >= font.FONT_UTF16 || IsLeadByte(str_buf[i]))
                {
                    UInt16 cc = (UInt16)(str_buf[i + 1] | (str_buf[i] << 8));
                    m_font_scr[m_curpos].put_sjis(cc, gx, gy, col);
                    m_curpos++;
                    i++;
                    // Each two-byte glyph advances one font width, for example 19 pixels for the
                    // kinds that are neither ASCII nor European.
                    gx += font_wd;
                }
            }
        }
    }

    // フル画面座標系で文字列を表示
    public static void DrawFullScr(string str, Int32 idx, float gx, float gy, Color col)
    {

        setup_draw(str, idx);
        for (int i = 0; i < str_buf.Length; i++)
        {
            if (m_curpos >= m_max)
            {
                Debug.Log("DrawFullScr Over!!");
                break;
            }
            // Every byte uses a slot, even one that set rejects, and the position steps by the
            // font width in pixels.
            m_font_scr[m_curpos].putfullscr(str_buf[i], gx, gy, col);
            m_curpos++;
            gx += font_wd;
        }
    }

    // フル画面座標系で文字列を表示
    public static void DrawFullScrSjis(string str, Int32 idx, float gx, float gy, Color col)
    {

        setup_draw_sjis(str, idx);
        // Two-byte codes are drawn, and Shift_JIS single-byte characters skipped, as in DrawGSjis.
        for (int i = 0; i < str_buf.Length; i++)
        {
            if (m_curpos >= m_max)
            {
                Debug.Log("DrawFullScr Over!!");
                break;
            }
            // Skips single bytes without using a slot.
            if (font.font_kind < font.FONT_UTF16 && !IsLeadByte(str_buf[i]))
            {
                continue;
            }
            UInt16 cc = (UInt16)(str_buf[i + 1] | (str_buf[i] << 8));
            m_font_scr[m_curpos].putfullscr_sjis(cc, gx, gy, col);
            m_curpos++;
            i++;
            gx += font_wd;
        }
    }

    // Shift_JIS lead bytes are 0x81-0x9F and 0xE0-0xFC; 0xA1-0xDF are half-width katakana.
    private static bool IsLeadByte(byte b)
    {
        return (b >= 0x81 && b <= 0x9F) || (b >= 0xE0 && b <= 0xFC);
    }



    /// <summary>
    /// Hides slots from the given position to the end and moves the cursor there. Clear(10) keeps
    /// slots 0 to 9 on screen.
    /// </summary>
    public static void Clear( Int32 from = 0 )
    {
        for (int i = from; i < m_font_scr.Length; i++)
        {
            if (m_font_scr[i] != null)
            {
                m_font_scr[i].erase();
            }
        }
        m_curpos = from;
    }

    /// <summary>
    /// Returns one past the highest visible slot. It also returns 1 when no slot is visible, the
    /// same as when only slot 0 is.
    /// </summary>
    public static Int32 GetTail()
    {
        Int32 ii;
        Int32 last_pos = 0 ;
        for (ii = 0; ii < m_font_scr.Length; ii++)
        {
            if (m_font_scr[ii].isActive())
            {
                last_pos = ii;
            }
        }
        return last_pos + 1;
    }

    void Update()
    {
    }
}
