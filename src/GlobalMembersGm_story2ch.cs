/// <summary>
/// Scene tables for the story screens. Each array lists its pages in order. Only the first entry of
/// a table gives a non-negative third value (17 to 20); every later entry passes -1.
/// </summary>
public static class GlobalMembersGm_story2ch
{

	private static byte[] _00000000 = new byte[] { 0,0,0,0,0,0,0,0 };
	/// <summary>
	/// Eight-byte arrays whose first byte runs from 1 to 7, with the rest zero. They are passed
	/// only in pairs, (2,3), (4,5) and (6,7), and only on entries whose sixth value is 1. Entries
	/// whose sixth value is 0 pass _00000000 twice.
	/// </summary>
	private static byte[] _10000000 = new byte[] { 1,0,0,0,0,0,0,0 };
	private static byte[] _20000000 = new byte[] { 2,0,0,0,0,0,0,0 };
	private static byte[] _30000000 = new byte[] { 3,0,0,0,0,0,0,0 };
	private static byte[] _40000000 = new byte[] { 4,0,0,0,0,0,0,0 };
	private static byte[] _50000000 = new byte[] { 5,0,0,0,0,0,0,0 };
	private static byte[] _60000000 = new byte[] { 6,0,0,0,0,0,0,0 };
	private static byte[] _70000000 = new byte[] { 7,0,0,0,0,0,0,0 };

	/// <summary>
	/// Has the same pages as G_1POpStory, but each entry's first value is one lower (2/0/4 here
	/// against 3/1/5 there). Edits to the story text should be made in both tables.
	/// </summary>
	public static readonly GMSTORY_INFO [] G_1PTitleStory = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(2,53,17,0,420,0,_00000000,_00000000, "雪女。\n雪山に住む妖怪で、雪や風を操る能力を持つ。\nその美貌で人間を誘い、精気を吸って\n凍えさせるという伝説がある。"),
		new GMSTORY_INFO(0,0,-1,0,360,0,_00000000,_00000000, "たまに男性に恋をすることもあるが、その結末は悲劇が多い。\n雪女というものは代々惚れっぽく、\nそして男運が無いのかもしれない。"),
		new GMSTORY_INFO(0,0,-1,0,300,0,_00000000,_00000000, "「今日も会えるかしら……。\u3000都兎（トト）、いくよ！」\nここにも、人間に恋する雪女がいた。名前を沙雪と言う。"),
		new GMSTORY_INFO(0,0,-1,0,360,0,_00000000,_00000000, "今日も風に乗り、雪うさぎの都兎と共に\n憧れの青年の様子を見に行く。\nもっとも、話はおろかまだ顔を合わせたこともないのだが。"),
		new GMSTORY_INFO(2,-1,-1,0,300,0,_00000000,_00000000, "「あれ……？\u3000今日は出てこないわね……？」\n「きゅー？」"),
		new GMSTORY_INFO(2,54,-1,0,300,0,_00000000,_00000000, "青年を窓から覗いてみると、陽も高いのに寝床にいるようだ。\n不審に思い、町のうわさを聞いて回る沙雪。"),
		new GMSTORY_INFO(0,0,-1,0,420,1,_20000000,_30000000, "「ねえねえ、聞いた？\u3000彼、妖怪の呪いで寝込んでるらしいわよ！」\n「ええ！？\u3000妖怪？\u3000なに言ってるのよ！」\n「だって、見た人がいるって！」\nなんと、妖怪の呪いを受けてしまってうなされていると言う。"),
		new GMSTORY_INFO(2,55,-1,0,360,0,_00000000,_00000000, "山に戻り文献を調べると、雪女族に代々伝わる\n「呪い消しの霊薬」というものがあるらしい。\nそれには、"),
		new GMSTORY_INFO(0,0,-1,0,540,1,_40000000,_50000000, "「巨骨の髄」「霊鏡の粉」「嘆きの書」「物の怪の剛毛」\n「妖怪の羽」「怪クモの糸」「かぼちゃ提灯」\nそして「王の涙」が必要だという。\n沙雪は決心し、青年のために材料を探す旅に出たのであった……。"),
		new GMSTORY_INFO(2,56,-1,0,480,0,_00000000,_00000000, "が！\nそうはさせない！\nみすみす骨だの毛だのとられようとして黙っている妖怪ではない。"),
		new GMSTORY_INFO(4,0,-1,0,420,0,_00000000,_00000000, "雪女のわがままっぷりに困っている妖怪達が、\nここぞとばかりに沙雪の行く手を阻むのであった。\n沙雪ははたして恋を成就させることが出来るのだろうか…？"),
	};

	/// <summary>
	/// Middle pages pass 1 as the first value. The closing page passes 5, as do most other tables.
	/// The title table closes with 4 and G_1PEdStory1's successor ending closes with 7.
	/// </summary>
	public static readonly GMSTORY_INFO [] G_1POpStory = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,53,17,0,420,0,_00000000,_00000000, "雪女。\n雪山に住む妖怪で、雪や風を操る能力を持つ。\nその美貌で人間を誘い、精気を吸って\n凍えさせるという伝説がある。"),
		new GMSTORY_INFO(1,0,-1,0,360,0,_00000000,_00000000, "たまに男性に恋をすることもあるが、その結末は悲劇が多い。\n雪女というものは代々惚れっぽく、\nそして男運が無いのかもしれない。"),
		new GMSTORY_INFO(1,0,-1,0,300,0,_00000000,_00000000, "「今日も会えるかしら……。都兎（トト）、いくよ！」\nここにも、人間に恋する雪女がいた。名前を沙雪と言う。"),
		new GMSTORY_INFO(1,0,-1,0,360,0,_00000000,_00000000, "今日も風に乗り、雪うさぎの都兎と共に\n憧れの青年の様子を見に行く。\nもっとも、話はおろかまだ顔を合わせたこともないのだが。"),
		new GMSTORY_INFO(3,-1,-1,0,300,0,_00000000,_00000000, "「あれ……？\u3000今日は出てこないわね……？」\n「きゅー？」"),
		new GMSTORY_INFO(3,54,-1,0,300,0,_00000000,_00000000, "青年を窓から覗いてみると、陽も高いのに寝床にいるようだ。\n不審に思い、町のうわさを聞いて回る沙雪。"),
		new GMSTORY_INFO(1,0,-1,0,420,1,_20000000,_30000000, "「ねえねえ、聞いた？\u3000彼、妖怪の呪いで寝込んでるらしいわよ！」\n「ええ！？\u3000妖怪？\u3000なに言ってるのよ！」\n「だって、見た人がいるって！」\nなんと、妖怪の呪いを受けてしまってうなされていると言う。"),
		new GMSTORY_INFO(3,55,-1,0,360,0,_00000000,_00000000, "山に戻り文献を調べると、雪女族に代々伝わる\n「呪い消しの霊薬」というものがあるらしい。\nそれには、"),
		new GMSTORY_INFO(1,0,-1,0,540,1,_40000000,_50000000, "「巨骨の髄」「霊鏡の粉」「嘆きの書」「物の怪の剛毛」\n「妖怪の羽」「怪クモの糸」「かぼちゃ提灯」\nそして「王の涙」が必要だという。\n沙雪は決心し、青年のために材料を探す旅に出たのであった……。"),
		new GMSTORY_INFO(3,56,-1,0,480,0,_00000000,_00000000, "が！\nそうはさせない！\nみすみす骨だの毛だのとられようとして黙っている妖怪ではない。"),
		new GMSTORY_INFO(5,0,-1,0,420,0,_00000000,_00000000, "雪女のわがままっぷりに困っている妖怪達が、\nここぞとばかりに沙雪の行く手を阻むのであった。\n沙雪ははたして恋を成就させることが出来るのだろうか……？"),
	};

	/// <summary>
	/// This table and G_1PEdStory2 are the only ones that set the fourth value to 1, and only on
	/// their first entry. Its last two pages are repeated as G_1POpStory_hell, so text changes
	/// there should be mirrored.
	/// </summary>
	public static readonly GMSTORY_INFO [] G_1PEdStory1 = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,57,18,1,0,0,_00000000,_00000000, "見事霊薬を完成させ、青年の枕元に立つ沙雪。\nかぽっ！\u3000青年の口にビンをあて、一気に流し込む。\n「これを飲めば妖怪の呪いなんて一撃よ！」\n「がぼっ！？\u3000んがんぐ……ごっくん！\u3000まず！？」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "青年は目をぐるぐるさせながら器用に目を開けた。\n「き、君はいったい！？」\n「あ……あの……あなたの「妖怪の呪い」\n\u3000を解く薬を作ってきたんです」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "「げほげほっ。\u3000呪い？\u3000なんのこと？\n\u3000俺は流行り病をこじらせて動けないんだけど……」\n……あれ？\u3000どうも話が違う。\n青年は妖怪の呪いで倒れていたはず……？"),
		new GMSTORY_INFO(3,58,-1,0,0,0,_00000000,_00000000, "がらっ！\n「あああ！\u3000またあの妖怪！\u3000ゆゆゆゆ雪女がいる！\n\u3000とり殺そうとしてる～～！」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "え、あたし！？\u3000あたしがその妖怪だと思われてたってこと！？\nひっどーい！！"),
		new GMSTORY_INFO(1,0,-1,0,360,0,_00000000,_00000000, "「とにかく出て行きなさいよ、この妖怪！！」\nタコ殴りにあい、外にほっぽり出されるが、\nそれでもめげない沙雪。"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "「彼の病気を治してみせる！\n\u3000彼ならきっとわかってくれるはず！」"),
		new GMSTORY_INFO(3,55,-1,0,0,0,_00000000,_00000000, "家に帰って「雪女族に代々伝わる１００のレシピ」を見直すと、\n「絶対治る流行病の薬」とある。\nその原材料とは……？"),
		new GMSTORY_INFO(5,0,-1,0,0,1,_60000000,_70000000, "「巨頭骨のかけら」「鏡の粉」「涙の詩集」「巨獣の牙」\n「天狗の団扇」「怪クモの足」「かぼちゃマント」「王のまつげ」\nデ・ジャ・ヴを感じ、がっくりとうな垂れる沙雪。\nしかし気を取り直し、再び旅立つのであった……！"),
	};

	/// <summary>
	/// Repeats the last two pages of G_1PEdStory1. The only difference is that the first page here
	/// passes 18 as its third value, where the original passes -1, because it opens its own table.
	/// </summary>
	public static readonly GMSTORY_INFO [] G_1POpStory_hell = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,55,18,0,0,0,_00000000,_00000000, "家に帰って「雪女族に代々伝わる１００のレシピ」を見直すと、\n「絶対治る流行病の薬」とある。\nその原材料とは……？"),
		new GMSTORY_INFO(5,0,-1,0,0,1,_60000000,_70000000, "「巨頭骨のかけら」「鏡の粉」「涙の詩集」「巨獣の牙」\n「天狗の団扇」「怪クモの足」「かぼちゃマント」「王のまつげ」\nデ・ジャ・ヴを感じ、がっくりとうな垂れる沙雪。\nしかし気を取り直し、再び旅立つのであった……！"),
	};

	/// <summary>
	/// Closes with 7 as the first value rather than the 5 that the other closing pages use.
	/// </summary>
	public static readonly GMSTORY_INFO [] G_1PEdStory2 = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,57,19,1,0,0,_00000000,_00000000, "見事、流行り病の薬を完成させた沙雪。\n「えいっ！」\n「アッー！」\n寝ている青年の口にビンをあて、一気に流し込む！"),
		new GMSTORY_INFO(3,59,-1,0,0,0,_00000000,_00000000, "「んがんぐ……ごっくん……\n\u3000あれっ？\u3000急に楽になったな……君が助けてくれたの？\n「はい！\u3000……あの……私、沙雪って言います」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "「ありがとう。\u3000もしよかったら、君の事教えてくれないか？\n\u3000とりあえずその……体が浮いてるみたいだけど……？」\n「驚かないの？」\n「そりゃびっくりだけど……もしかして君は……？」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "話してみると、彼は根っからの妖怪好き。\n誤解を受けていたのは、彼の「妖怪が……妖怪が……」\nの寝言が原因でもあった。\n沙雪が雪女であることを告白すると大喜び。"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "「こんなに∈麗で……しかも妖怪だなんて、最高だ！」\n「えっ。\u3000そっ、そんなっ……」"),
		new GMSTORY_INFO(3,60,-1,0,0,0,_00000000,_00000000, "「妖怪って本当にいるんだな。\u3000他にもみてみたいよ！」\n彼の見たい妖怪を聞いてみると\n「巨大ドクロ」「鏡の妖怪」「泣き女」「巨獣」\n「天狗」「巨大昆虫」「化けかぼちゃ」「どえらいやつ」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "くらくらっ。となる沙雪。\nそのうち連れて行ってあげる、と約束する。"),
		new GMSTORY_INFO(7,59,-1,0,0,0,_00000000,_00000000, "でも。\nとりあえず今は、今だけは。\n二人きりでいさせて……ね？"),
	};

	/// <summary>
	/// The first entry's (3,62,18) is repeated at the start of G_2PEdStoryDRAW.
	/// </summary>
	public static readonly GMSTORY_INFO [] G_2POpStory = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,62,18,0,0,0,_00000000,_00000000, "「沙雪お姉ちゃん！\u3000今年は負けないからね！」\n「ふふん、なに言ってるのよ小雪。\u3000色気のかけらもないくせに！」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "雪女族恒例の美少女コンテスト。\n美女揃いの雪女の中でも、この姉妹は毎年１位、２位をキープ。\nもはや壮大な姉妹喧嘩と化していた。"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "「今年も一緒にがんばりましょうね」\n「今年は負けないからね、お姉ちゃん」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "今年の審査はトライアルレース。\n並み居る妖怪達を蹴散らし、とにかく進め！\n雪女に必要なのは色気だけじゃなく、力も重要なのだ。\n二人が毎年成績がいいのは、ひとえにこの方針のおかげである。"),
		new GMSTORY_INFO(5,0,-1,0,0,0,_00000000,_00000000, "とにかく各地を回って妖怪達の障害を乗り越え、\n一匹でも多くの小妖怪を倒し、\n雪球を集めた方が優勝である！\n優勝すれば、妖怪界１の美少女と認められるのだ！"),
	};

	/// <summary>
	/// This win ending and G_2PEdStory2PWIN both pass 20 as the third value, while the draw ending
	/// passes 18.
	/// </summary>
	public static readonly GMSTORY_INFO [] G_2PEdStory1PWIN = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,63,20,0,0,0,_00000000,_00000000, "今年の妖怪美少女コンテストは……沙雪嬢の優勝です！！\n「うふふ、私の勝ちです！」\n「お姉ちゃん、またー！？」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "「まだ子供ってことね。\u3000さて、これであの人に会いにいけるわ！」\n「妖怪のコンテストで優勝したからって、\n\u3000人間は関係ないと思うけど……」"),
		new GMSTORY_INFO(5,0,-1,0,0,0,_00000000,_00000000, "「気持ちの問題です！\u3000じゃ、行ってくるわね！」\n「ちょ、お姉ちゃん！\n\u3000なにウエディングドレス着てるのよ！\u3000気が早いって！」"),
	};

	public static readonly GMSTORY_INFO [] G_2PEdStory2PWIN = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,64,20,0,0,0,_00000000,_00000000, "「若さの勝利！」\n「１つしか違わないでしょ！」\n「ふふーんだ、もうお姉ちゃんには負けないもんね！\n\u3000さあ妖怪達、私を崇めるのよ！」"),
		new GMSTORY_INFO(1,0,-1,0,0,0,_00000000,_00000000, "「小雪ちゃーん！」\n「最高ー！」\n「可愛い～～！」"),
		new GMSTORY_INFO(5,0,-1,0,0,0,_00000000,_00000000, "「みんなのってるかーい！？」\n「いぇーーーい！！」\n「じゃあ、一曲、いくよぉ～～！！\n\u3000わん、つー！\u3000わんつーさんしー！」"),
	};

	public static readonly GMSTORY_INFO [] G_2PEdStoryDRAW = new GMSTORY_INFO []
	{
		new GMSTORY_INFO(3,62,18,0,0,0,_00000000,_00000000, "「同点なら、年下の私が勝ちでいいよね！？」\n「なに言ってるの。\u3000手加減してあげたのがわからないのかしら？」\n「キーーーッ！\u3000じゃあ、もう一度勝負よ！」\n「いいわ、何度でもかかってらっしゃい！」"),
		new GMSTORY_INFO(5,0,-1,0,0,0,_00000000,_00000000, "今年のコンテストは同点という結果になり、勝負は振り出しへ。\n付き合わされる妖怪たちのため息をよそに、\n青空の下、再び２人の吹雪が舞うのであった。"),
	};


}
