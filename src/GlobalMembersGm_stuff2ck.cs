/// <summary>
/// Holds a fixed table of eight credit entries in Japanese text, where each entry's string lists
/// role headings and indented names on newline-separated lines. Each entry is paired with an
/// eight-byte array whose first byte numbers it from 1 to 8.
/// </summary>
public static class GlobalMembersGm_stuff2ck
{
    static byte[] _00000000;
    /// <summary>
    /// Only the first byte of each array is set, giving 1 through 8. Each entry passes the same
    /// instance for both array arguments.
    /// </summary>
    static byte[] _10000000 = new byte[]{1,0,0,0,0,0,0,0};
    static byte[] _20000000 = new byte[]{2,0,0,0,0,0,0,0};
    static byte[] _30000000 = new byte[]{3,0,0,0,0,0,0,0};
    static byte[] _40000000 = new byte[]{4,0,0,0,0,0,0,0};
    static byte[] _50000000 = new byte[]{5,0,0,0,0,0,0,0};
    static byte[] _60000000 = new byte[]{6,0,0,0,0,0,0,0};
    static byte[] _70000000 = new byte[]{7,0,0,0,0,0,0,0};
    static byte[] _80000000 = new byte[]{8,0,0,0,0,0,0,0};

    /// <summary>
    /// This must stay below the arrays, because static initializers run in declaration order; moved
    /// above them, every entry would receive null. Only the first entry passes 23 rather than -1.
    /// Only the last passes 14 and 900 rather than 2 and 600.
    /// </summary>
    public static readonly _GMSTUFF_INFO[] G_StuffList = new _GMSTUFF_INFO[]
    {
        new _GMSTUFF_INFO(2,3,23,0,600,1, _10000000, _10000000, "\n\nディレクター\n　ＯＷＬ\n\n企画\nシナリオ\n　田中　はるか"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _20000000, _20000000, "\n\nプログラム\n　くるみ\n　みんと\n\nデータ作成\n　みんと\n　森川　健一\n　風鈴\n\n"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _30000000, _30000000, "\n\nキャラクターデザイン\n　青木　信也\n\n背景\n　小川　悠斗\n　石井　亮\n　松本　浩二\n　きたのゆうき"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _40000000, _40000000, "\n\n妖怪作成\n　ピクセルラボ\n　村上　陽介\n　ネオアーツ\n　西田　誠\n　田中　はるか\n　林　美咲"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _50000000, _50000000, "\n\n音楽・効果音\n　原田　拓海"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _60000000, _60000000, "\n\nポーティング\nプログラム\n　株式会社サンプルワークス\n\nディレクター\n　岡田　直樹\n\nアシスタントディレクター\n　中村　翔"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _70000000, _70000000, "\n\n\n\n製作\n\nブルーバード・スタジオ\nあそび研究所"),
        new _GMSTUFF_INFO(14,3,-1,0,900,1, _80000000, _80000000, "\n\n\n\n\n\nＴｈａｎｋ　Ｙｏｕ★")
    };
}
