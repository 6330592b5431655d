/// <summary>
/// Holds a fixed table of seven English credit entries, where each entry's string stacks role
/// headings over names indented by two spaces. Each entry is paired with an eight-byte array
/// numbered by its first byte. The entries use the arrays numbered 1 and 3 through 8.
/// </summary>
public static class GlobalMembersGm_stuff2e
{
    static byte[] _00000000;
    /// <summary>
    /// Each array holds eight bytes, and only the first is nonzero. The second and third arguments
    /// of every entry are the same instance.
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
    /// It is declared after the arrays so that they are already built when this initializer runs.
    /// readonly fixes only this reference, and the elements can still be replaced. The opening
    /// entry alone passes 23 instead of -1, and the closing one passes 14 and 900 instead of 2 and
    /// 600.
    /// </summary>
    public static readonly _GMSTUFF_INFO[] G_StuffList = new _GMSTUFF_INFO[]
    {
        new _GMSTUFF_INFO(2,3,23,0,600,1, _10000000, _10000000, "\nDirector\n  OWL\n\n\nProject\n  HARUKA TANAKA\n\n\nProgram\n  KURUMI\n  MINT"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _30000000, _30000000, "\n\nData Creation\n  MINT\n  KENICHI MORIKAWA\n  FURIN\n\nScenario\n  HARUKA TANAKA\n\nCharacter Design\n  SHINYA AOKI"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _40000000, _40000000, "\n\n\nBackground\n  YUTO OGAWA\n  RYO ISHII\n  KOJI MATSUMOTO\n  KITANOYUUKI"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _50000000, _50000000, "\n\n\nMonster Creation\n  Pixel Lab\n  YOSUKE MURAKAMI\n  NEO ARTS\n  MAKOTO NISHIDA\n  HARUKA TANAKA\n  MISAKI HAYASHI"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _60000000, _60000000, "\n\n\n\n\nMusic&Sound\n  TAKUMI HARADA"),
        new _GMSTUFF_INFO(2,3,-1,0,600,1, _70000000, _70000000, "\n\n\nPorting\nProgram\n  SAMPLE WORKS INC.\n\nDirector\n  NAOKI OKADA\n\nAssistant Director\n  SHO NAKAMURA"),
        new _GMSTUFF_INFO(14,3,-1,0,900,1, _80000000, _80000000, "\n\n\nProduction\n\n  BLUEBIRD STUDIO\n  ASOBI INSTITUTE")
    };
}
