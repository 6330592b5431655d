/*
 * Loads and serves the game's character graphics. Start launches a coroutine that waits for the
 * logo and fills a pool with 700 sprite objects made from a prefab. It then walks loading_order,
 * and for each group it parses the binary attribute and animation tables from a Resources text
 * asset into grp_buffer and copies the numbered sprites out of a StreamingAssets asset bundle into
 * sprptn_buf. Callers poll IsSpriteReady, IsChrSpriteResidentLoaded or IsChrSpriteLoaded, then
 * read sprites through GetChrSprite and tables through get_grp. A second coroutine loads
 * background images; it keeps a single sprite in spr_bg, which callers reach with group number -1.
 * Character and background loads take turns through the static chr_assetbundle_busy flag, so only
 * one bundle is open at a time.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// One scene instance runs the loading coroutines, while nearly all state is static and so outlives
/// that instance. Every public reader is static except get_grp and LoadBgSprite, which other
/// objects reach through go.
/// </summary>
public class chrdata : MonoBehaviour {
	/// <summary>
	/// Upper bound on numbered patterns per group and language. It sizes the third dimension of
	/// sprptn_buf, stops the asset-name scan in LoadSpriteFromAssetbundle after _0299, and makes
	/// GetChrSprite return null for any kd of 300 or more.
	/// </summary>
	const	int	MAX_SPRPTN	=300;

	/// <summary>
	/// Number of ChrObj instances SetupSprite creates and hands back to the pool before any sprite
	/// is loaded. After that, GetSpriteObj can draw on them during play.
	/// </summary>
	const	int	OBJ_PRECREATE_NUM = 700;
	/// <summary>
	/// Set to the live instance in Awake. Other code reaches the instance-only members, such as
	/// LoadBgSprite and get_grp, through this field.
	/// </summary>
	public	static	chrdata	go	=	null;

	/// <summary>
	/// Sprites indexed by [group number, language slot, pattern number]. Every loaded group fills
	/// slot 0, and only the four groups SetupSprite loads twice fill slot 1. Entries past the last
	/// pattern found in a bundle stay null.
	/// </summary>
	private	static	Sprite[,,] sprptn_buf	=	new Sprite[chr_no.GRP_CHR_MAX,2,MAX_SPRPTN];
	/// <summary>
	/// The one current background sprite. GetChrSprite returns it for group -1, and _LoadBgSprite
	/// destroys it and replaces it when a new background is loaded.
	/// </summary>
	private	static	Sprite	spr_bg	=	null;
	static	public	GameObject[]	spr_buffer	=	new GameObject[chr_no.GRP_CHR_MAX];		// シナリオ上で立ちキャラや背景として識別される
	/// <summary>
	/// Raised only when SetupSprite has worked through the whole loading_order list.
	/// </summary>
	private	static	bool	isSpriteAllLoad	=	false;
	/// <summary>
	/// False while _LoadBgSprite is running and set to true only after goBgSpr and spr_bg have both
	/// been set.
	/// </summary>
	private	static	bool	isBgSpriteAllLoad = false;

	/// <summary>
	/// Copy of the sprite prefab with a ChrObj component added at run time. It is registered with
	/// PoolObj&lt;ChrObj&gt;.SetOriginal, so pooled objects are cloned from it.
	/// </summary>
	static public GameObject	spr_template;
	/// <summary>
	/// Filled by GrpDataSetup for each group reached in loading_order. An entry stays null when
	/// that group's text asset could not be loaded.
	/// </summary>
	public	static	GRP_DATA[]	grp_buffer	=	new GRP_DATA[chr_no.GRP_CHR_MAX];		// グラフィックファイルとしての単位

	// ゲーム中の再生ファイルはこれを切り替えながらやるべしだけど、同時に読むファイルは４つ程度にとどめましょう
	static	int[] loading_order =	{0, 78, 79, 80, 129, 51, 126, 10, 12, 13, 14, 15, 16, 17, 18, 19, 20, 24, 27, 28, 29, 30, 31, 35, 48, 77, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 116, 117, 118, 119, 120, 121, 122, 123, 81, 82, 83, 84, 85, 86, 87, 88, 125, 127, 128, 130, 131, 53, 54, 55, 56, 57,};
	/// <summary>
	/// Position reached in loading_order. It advances only after an entry's tables and sprites are
	/// done, so loading_order[0..sprite_load_idx) is exactly the finished set that IsSpriteReady
	/// and IsChrSpriteResidentLoaded test. The values in loading_order are group numbers into
	/// grp_filename_tab, grp_buffer and sprptn_buf. Each listed group needs a non-null name,
	/// because the bundle path calls ToLower on it.
	/// </summary>
	static	int	sprite_load_idx	=	0;
	/// <summary>
	/// Set while any asset bundle is open. Coroutines all run on the main thread, so nothing can
	/// run between a loader's wait loop ending and its assignment of true. A loader that failed to
	/// clear the flag would stall every later character and background load.
	/// </summary>
	static	bool	chr_assetbundle_busy	=	false;

	void	Awake()
	{
		// Assigned in Awake so that go is already set when other objects' Start methods run, since
		// Unity runs all Awake calls of a loaded scene before any Start.
		go	=	this;
	
	}
	// Use this for initialization
	void Start () {
		// Started by name. The coroutine spreads pool creation, file parsing and bundle loading
		// over many frames, so Start returns at once and callers must poll the loaded flags
		// instead of assuming data is present.
		StartCoroutine ("SetupSprite");

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Returns the parsed tables for a group, or null when the group has not been reached yet or
	/// its text asset was missing. id must lie in 0..GRP_CHR_MAX-1 or the array access throws.
	/// </summary>
	public GRP_DATA get_grp(int id)
	{
		return grp_buffer[id];
	}
	/// <summary>
	/// kd is the pattern number. For a group in range, it returns the current language's sprite
	/// when that slot was loaded, and otherwise the slot 0 sprite, so groups with one shared set
	/// serve every language. Example: for group 10, loaded only into slot 0, with globals.lang 1,
	/// slot 1 is null and the slot 0 pattern is returned.
	/// </summary>
	public static Sprite GetChrSprite(int grp_no,int kd)
	{
		// 背景多めさん処理
		if (grp_no == -1) {
			// Group -1 is the number _LoadBgSprite gives the background object. The result stays
			// null until a background has finished loading and is null again after a failed load.
			return spr_bg;
		}
		if (grp_no < 0 || grp_no >= chr_no.GRP_CHR_MAX)		return	null;
		if (kd >= MAX_SPRPTN)		return	null;
		// The language value is cast to index a dimension of size 2, so it must be 0 or 1 here.
		if (sprptn_buf [grp_no, (uint)globals.lang, kd] != null)
			return	sprptn_buf [grp_no, (uint)globals.lang, kd];
		return	sprptn_buf [grp_no, 0, kd];
	}

	/// <summary>
	/// Takes a ChrObj from the pool and tags its ptnchr with group id so the object knows which
	/// sprite set it belongs to. The pool's original is the spr_template registered in SetupSprite.
	/// Every object taken here should go back through DestroySpriteObj.
	/// </summary>
	public static	ChrObj	GetSpriteObj(int id)
	{
		ChrObj	obj	=	PoolObj<ChrObj>.Create();
		obj.ptnchr.grp_no	=	id;

		return	obj;
	}
	/// <summary>
	/// Returns the object to the pool instead of destroying it, so the caller must drop its own
	/// reference afterwards and must not return the same object twice.
	/// </summary>
	public	static	void	DestroySpriteObj(ChrObj	obj)
	{
		PoolObj<ChrObj>.Pool(obj);
	}


	/// <summary>
	/// Linear scan of the finished part of loading_order. Example: once five entries are done,
	/// sprite_load_idx is 5 and group 129, the fifth entry, reports true. Group 51, the sixth,
	/// still reports false while its files are being read.
	/// </summary>
	public	static	bool	IsSpriteReady(GRP_ID id)
	{
		for (int i = 0; i < sprite_load_idx; ++i) {
			if (loading_order [i] == (int)id)
				return	true;
		}

		return	false;
	}

	/// <summary>
	/// Runs once, from Start, and the order of its steps matters. The pool gets its original before
	/// the prewarm loop, the prewarm finishes before any group file is parsed, and the groups then
	/// load strictly in loading_order so the resident ones at the front are ready first.
	/// </summary>
	IEnumerator	SetupSprite()
	{
		// ロゴ表示がスタートするまで待つ
		while (!logo.IsStarted ()) {
			// Checks once per frame until the logo reports that it has started, so none of the
			// loading below competes with the logo's first frames.
			yield	return	null;
		}

		// The same prefab is loaded again by _LoadBgSprite for the background object.
		var	prefab	=(GameObject)Resources.Load("Prefab/spr_obj");

		isSpriteAllLoad	=	false;

		// 作成時の負荷がでかいのでチマチマ作る
		spr_template = GameObject.Instantiate (prefab);
		// The component is added to the template itself, so clones made from it by the pool carry
		// a ChrObj without the prefab needing one.
		spr_template.AddComponent<ChrObj> ();
		PoolObj<ChrObj>.SetOriginal(spr_template);

		{
			// All 700 objects are held in a local array and only returned in the second loop. A
			// frame yield after i = 0, 50, ..., 650 splits the creation over 14 frames.
			ChrObj[]	chrobj_tmp	=	new ChrObj[OBJ_PRECREATE_NUM];
			for (int i = 0; i < OBJ_PRECREATE_NUM; ++i) {
				chrobj_tmp [i] = PoolObj<ChrObj>.Create ();
				if (i % 50 == 0)
					yield return null;
			}
			// Handing every prewarmed object back leaves them in the pool for GetSpriteObj.
			for (int i = 0; i < OBJ_PRECREATE_NUM; ++i) {
				PoolObj<ChrObj>.Pool (chrobj_tmp [i]);
			}

		}

		// Font images are set up after the pool prewarm and one frame before sprite loading
		// begins.
		font.SetupFontImage ();

		yield	return	null;

		// From here, IsSpriteReady reports nothing until the first entry is finished.
		sprite_load_idx	=	0;
		// 常駐sprite(descembed save 含む５つ）できるまではブロック
		for (; sprite_load_idx < loading_order.Length; ++sprite_load_idx) {
			// idx is a group number that indexes grp_filename_tab, grp_buffer and the first
			// dimension of sprptn_buf.
			int		idx = loading_order[sprite_load_idx];

			// Each part is skipped if already present, so a group listed twice would be parsed and
			// loaded only once. Example: idx 0 builds the Resources path chrdata/GMSYS3_grp.
			if (grp_buffer [idx] == null) {
				var	fname	=	"chrdata/" + grp_filename_tab [idx] + "_grp";
				Debug.Log ("grp file setup" + fname);
				GrpLoadAndSSetup (ref grp_buffer[idx], fname);
			}

			// Pattern 0 of slot 0 serves as the marker that this group's sprites are loaded. If
			// the bundle lacks a _0000 asset, the marker stays null and the bundle is opened again
			// whenever the group comes up.
			if (sprptn_buf [idx, 0, 0] == null) {
				int	lnum	=	1;
				// These four groups are loaded for both language slots. Every other group loads
				// only slot 0, which GetChrSprite falls back to for all languages.
				if (idx == (int)GRP_ID.GRP_ID_SYSTITLE || idx == 0 || idx == (int)GRP_ID.GRP_ID_SYSRESULT1	|| idx == (int)GRP_ID.GRP_ID_YSYSTA) {	// 日英分離リソース
					lnum = 2;
				}

				for (int lg = 0; lg < lnum; ++lg) {
					// Yielding on the nested coroutine waits for that bundle to close before the
					// next language or group begins, so loads run one after another in
					// loading_order.
					yield return StartCoroutine (LoadSpriteFromAssetbundle (idx,lg));
				}
			}
		}

		// Set after the last group is processed, whether or not each group's files were found.
		isSpriteAllLoad	=	true;
	}

	static public bool	IsChrSpriteLoaded()
	{
		return	isSpriteAllLoad;
	}

	/// <summary>
	/// True once sprite_load_idx reaches 4, meaning loading_order entries 0, 78, 79 and 80 have
	/// their tables and sprites in place. Group 129, the next entry, may still be loading.
	/// </summary>
	static	public	bool	IsChrSpriteResidentLoaded()
	{
		return	sprite_load_idx >= 4;
	}
	/// <summary>
	/// id is a group number and lang a language slot. The bundle path is StreamingAssets, then
	/// sprites., then the lower-cased group file name, plus a suffix from ltb. Example: group 0
	/// gives sprites.gmsys3 for slot 0 and sprites.gmsys3j for slot 1.
	/// </summary>
	IEnumerator	LoadSpriteFromAssetbundle(int id,int lang)
	{
		// AssetBundleプラットフォーム名はUnity３系はスラッシュ区切り、Unity4はアンダーバー区切りになっているので、
		// ストリーミングアセットから拡張子ベースで持ってくることにしますか。

		var	s	=	Application.streamingAssetsPath + "/sprites." +	grp_filename_tab[id].ToLower();
		// Slot 0 takes no suffix and slots 1 to 4 all take j.
		string[]	ltb	=	{ "", "j", "j", "j", "j" };
		s	+=	ltb [lang];
    
		// Waits a frame at a time while any other character or background bundle is open.
		while (chr_assetbundle_busy) {
			yield	return	null;
		}
		chr_assetbundle_busy = true;
		// The async load hands control back to Unity until the file is read. request.assetBundle
		// is null if the file is missing or cannot be opened as a bundle.
		var request = AssetBundle.LoadFromFileAsync(s);
		yield return request;
    
		var assetBundle = request.assetBundle;
		if (assetBundle == null){
			Debug.LogError ("Failed to load:"+s);
			// The flag is cleared on this early exit too; otherwise every later bundle load would
			// wait forever. The group's sprite slots stay null.
			chr_assetbundle_busy = false;
			yield	break;
		}

		// Patterns are looked up as name_0000, name_0001 and so on up to name_0299, and the scan
		// stops at the first missing number, so a gap hides every later pattern. Example: with
		// GMSYS3_0000 to GMSYS3_0011 in the bundle, slots 0 to 11 fill and the loop ends at i =
		// 12.
		for (int i = 0; i < MAX_SPRPTN; ++i) {
			s = grp_filename_tab[id] + "_" + i.ToString ("D4");
			var	spr		=	assetBundle.LoadAsset<Sprite>(s);
			if (spr != null) {
				Debug.Log (s);
				sprptn_buf [id, lang, i] = spr;
			} else
				break;
		}
		// Waits about one frame at 30 fps. Unload(false) then closes the bundle while keeping the
		// sprites already loaded from it, which stay referenced in sprptn_buf.
		yield return new WaitForSeconds (0.033333333f);
		// ここを有効にするとファイル端が無くなるぽ
		assetBundle.Unload(false);

		// Released only after the unload, so the next bundle is opened only once this one is
		// closed.
		chr_assetbundle_busy = false;

		yield	return	null;
	}


	// -------------------------------------


	private	static	GameObject goBgSpr	=	null;

	// 背景画像のロード
	public	void	LoadBgSprite(int id)
	{
		// Starts the background coroutine by name with id as its only argument. id indexes
		// bg_fname. Callers poll IsBgSpriteLoaded and then call GetBgSprite.
		StartCoroutine ("_LoadBgSprite",id);
	}
	public	static	bool	IsBgSpriteLoaded()
	{
		return	isBgSpriteAllLoad;
	}
	/// <summary>
	/// Null while a load is running, because _LoadBgSprite clears it first.
	/// </summary>
	public	static	GameObject	GetBgSprite()
	{
		return	goBgSpr;
	}
	/// <summary>
	/// Clears both the flag and the object before doing anything else, so pollers cannot mistake
	/// the previous background for the new one. It then waits its turn on chr_assetbundle_busy,
	/// gets one sprite through the callback, and finally builds a new object and swaps spr_bg.
	/// </summary>
	IEnumerator	_LoadBgSprite(int id)
	{
		isBgSpriteAllLoad	=	false;
		goBgSpr	=	null;
		var	prefab	=(GameObject)Resources.Load("Prefab/spr_obj");

		// 背景スプライトの作成
		Sprite	spr	=	null;

		while (chr_assetbundle_busy) {
			yield	return	null;
		}
		chr_assetbundle_busy = true;

		// The lambda stores the sprite in the local spr. If the bundle fails to open, the callback
		// never runs and spr stays null.
		yield	return	StartCoroutine(LoadBgSpriteFromAssetbundle(id,(Sprite a)=>{ spr = a;}));

		// Released here, after the nested coroutine has unloaded the bundle, because
		// LoadBgSpriteFromAssetbundle does not touch the flag itself.
		chr_assetbundle_busy	=	false;

		// A new object is made from the character prefab for every background load.
		goBgSpr	=	GameObject.Instantiate (prefab);
		sprptnchr	ptnchr	=	goBgSpr.GetComponent<sprptnchr> ();
		// Group -1 is the value GetChrSprite maps to spr_bg rather than to sprptn_buf.
		ptnchr.grp_no = -1;
		// The previous background sprite is destroyed before the new one is stored, so only one
		// background sprite is held at a time. After a failed load, spr_bg becomes null.
		if (spr_bg != null)
			UnityEngine.Object.Destroy (spr_bg);

		spr_bg	=	spr;
		
		// Raised last, after goBgSpr and spr_bg are both set.
		isBgSpriteAllLoad	=	true;
	}
	/// <summary>
	/// All backgrounds come from the one bundle sprites.bgsys, and id selects the asset name from
	/// bg_fname. Example: 4 gives MapBG1 and 49 gives titleBG. The busy flag is held by the caller
	/// around this whole call.
	/// </summary>
	IEnumerator	LoadBgSpriteFromAssetbundle(int id,UnityEngine.Events.UnityAction<Sprite> callback )
	{

		var	s	=	Application.streamingAssetsPath + "/sprites.bgsys";
	
		var request = AssetBundle.LoadFromFileAsync(s);
		yield return request;
		
		var assetBundle = request.assetBundle;
		if (assetBundle == null){
			Debug.LogError ("Failed to load:"+s);
			// Returns without calling the callback, leaving the caller's sprite null. The caller
			// clears the busy flag.
			yield	break;
		}
		
		s	=	bg_fname[id];

		// Loads the one named sprite asynchronously. rq.asset is null if the bundle has no sprite
		// of that name, and null is still passed to the callback.
		var	rq	=	assetBundle.LoadAssetAsync<Sprite>(s);

		yield	return	rq;
		var	spr	= rq.asset as Sprite;
		if (spr != null) {
			Debug.Log (s);
		}
		// The callback runs before the unload. The sprite survives Unload(false) and is kept in
		// spr_bg.
		callback(spr);
		yield	return	null;
		assetBundle.Unload(false);
		
		yield	return	null;
	}
	// endof chrdata

	// -----------------------------------------

	// リソース初期化部分


	void	GrpLoadAndSSetup(ref GRP_DATA	gd,string resname)
	{
		TextAsset asset = Resources.Load(resname) as TextAsset;
		if( asset==null )
		{
			Debug.LogError("cannot load grpdata="+resname);
			return;
		}
		Debug.Log(resname+"Load ok!!");
		GrpDataSetup(ref gd, asset.bytes);
	}

	/// <summary>
	/// Parses one group file into a new GRP_DATA assigned through gd. The file opens with a 64-byte
	/// header of sixteen 32-bit words; the ones used below give counts and absolute byte offsets
	/// for the attribute-offset, attribute-index, attribute and animation tables. BitConverter
	/// reads in host byte order, so the file layout must match it. An offset or count reaching past
	/// the end of rawdata makes a read throw.
	/// </summary>
	void	GrpDataSetup(ref GRP_DATA gd,byte[] rawdata)
	{
		// gd is replaced, not filled in place, so parsing the same group again discards its old
		// tables.
		gd	=	new	GRP_DATA();

		//
		gd.grp_header.PixelCnt	=	BitConverter.ToUInt32 (rawdata, 0);
		gd.grp_header.PixelAddr	=	BitConverter.ToUInt32 (rawdata, 4);
		gd.grp_header.ClutCnt	=	BitConverter.ToUInt32 (rawdata, 8);
		gd.grp_header.ClutAddr	=	BitConverter.ToUInt32 (rawdata, 12);

		gd.grp_header.AtrOfsCnt	=	BitConverter.ToUInt32 (rawdata, 16);
		gd.grp_header.AtrOfsAddr = 	BitConverter.ToUInt32 (rawdata, 20);
		gd.grp_header.AtrIdxSize = 	BitConverter.ToUInt32 (rawdata, 24);
		gd.grp_header.AtrIdxAddr = 	BitConverter.ToUInt32 (rawdata, 28);
		gd.grp_header.AtrCnt	 = 	BitConverter.ToUInt32 (rawdata, 32);
		
		gd.grp_header.AtrAddr 	= 	BitConverter.ToUInt32 (rawdata, 36);
		gd.grp_header.AnmCnt 	= 	BitConverter.ToUInt32 (rawdata, 40);
		gd.grp_header.AnmAddr 	= 	BitConverter.ToUInt32 (rawdata, 44);
		gd.grp_header.GrpNo 	= 	BitConverter.ToUInt32 (rawdata, 48);
		gd.grp_header.PixelClutAddr = BitConverter.ToUInt32 (rawdata, 52);
		
		gd.grp_header.res1 	= 	BitConverter.ToUInt32 (rawdata, 56);
		gd.grp_header.res2 	= 	BitConverter.ToUInt32 (rawdata, 60);
		
		Debug.Log ("gd.grp_header.AtrOfsCnt = " + gd.grp_header.AtrOfsCnt);
		Debug.Log ("gd.grp_header.AtrIdxSize = " + gd.grp_header.AtrIdxSize);
		Debug.Log ("gd.grp_header.AtrCnt = " + gd.grp_header.AtrCnt);

		// Offset table of 4 bytes per entry starting at AtrOfsAddr: a 16-bit cnt, then a 16-bit
		// idx. Example: entry 2 reads cnt at AtrOfsAddr + 8 and idx at AtrOfsAddr + 10.
		gd.atrofs_tab	=	new CHR_ATR_OFS_TBL[gd.grp_header.AtrOfsCnt];

		for (int i = 0; i < gd.grp_header.AtrOfsCnt; ++i) {
			uint ofsadr	=	(uint)(gd.grp_header.AtrOfsAddr + i*4);
			gd.atrofs_tab [i].cnt = BitConverter.ToUInt16 (rawdata, (int)ofsadr);
			gd.atrofs_tab [i].idx = BitConverter.ToUInt16 (rawdata, (int)ofsadr+2);
			Debug.Log ("gd.atrofs_tab #" + i + " cnt=" + gd.atrofs_tab [i].cnt + " idx=" + gd.atrofs_tab [i].idx);
			
			
		}

		// Index table of 4 bytes per entry starting at AtrIdxAddr: a 16-bit idx, then one byte
		// each for parent and priority. AtrIdxSize is therefore an entry count, as the loop steps
		// 4 bytes per entry.
		gd.atridx_tab	=	new CHR_ATR_IDX_TBL[gd.grp_header.AtrIdxSize];

		for (int i = 0; i < gd.grp_header.AtrIdxSize; ++i) {
			int ofsadr	=	(int)(gd.grp_header.AtrIdxAddr + i*4);		// uint=>int
			
			gd.atridx_tab [i].idx	= BitConverter.ToUInt16 (rawdata, ofsadr);
			gd.atridx_tab [i].parent	= rawdata [ofsadr + 2];
			gd.atridx_tab [i].priority	= rawdata [ofsadr + 3];
			Debug.Log ("gd.atridx_tab #" + i + " idx=" + gd.atridx_tab [i].idx +" parent="+gd.atridx_tab[i].parent + " prio=" + gd.atridx_tab[i].priority );
			
			
		}

		// Attribute records are 96 bytes each, starting at AtrAddr. By offset they hold: 0, four
		// 8-byte hit boxes; 32, four floats; 48, position; 52, shadow zoom; 56 and 60, two packed
		// words; 64, three animation numbers; 76, two reserved words; 84, hp; 86, score; 88 to 90,
		// size and direction bytes; 91 to 95, reserved bytes.
		gd.atr_tbl	=	new CHR_ATR_TBL[gd.grp_header.AtrCnt];
		int	adr;
		for (int i = 0; i < gd.grp_header.AtrCnt; ++i) {
			adr	=	(int)(gd.grp_header.AtrAddr + i*96);
			
			gd.atr_tbl[i] = new CHR_ATR_TBL ();
			
			// Each hit box is four signed 16-bit values x, y, w, h, and box n starts at adr + 8n.
			gd.atr_tbl[i].hit1 = new CHR_ATR_SQUARE[4];
			
			gd.atr_tbl [i].hit1[0].x = BitConverter.ToInt16 (rawdata, adr);
			gd.atr_tbl [i].hit1[0].y = BitConverter.ToInt16 (rawdata, adr + 2);
			gd.atr_tbl [i].hit1[0].w = BitConverter.ToInt16 (rawdata, adr + 4);
			gd.atr_tbl [i].hit1[0].h = BitConverter.ToInt16 (rawdata, adr + 6);
			gd.atr_tbl [i].hit1[1].x = BitConverter.ToInt16 (rawdata, adr + 8);
			gd.atr_tbl [i].hit1[1].y = BitConverter.ToInt16 (rawdata, adr + 10);
			gd.atr_tbl [i].hit1[1].w = BitConverter.ToInt16 (rawdata, adr + 12);
			gd.atr_tbl [i].hit1[1].h = BitConverter.ToInt16 (rawdata, adr + 14);
			gd.atr_tbl [i].hit1[2].x = BitConverter.ToInt16 (rawdata, adr + 16);
			gd.atr_tbl [i].hit1[2].y = BitConverter.ToInt16 (rawdata, adr + 18);
			gd.atr_tbl [i].hit1[2].w = BitConverter.ToInt16 (rawdata, adr + 20);
			gd.atr_tbl [i].hit1[2].h = BitConverter.ToInt16 (rawdata, adr + 22);
			gd.atr_tbl [i].hit1[3].x = BitConverter.ToInt16 (rawdata, adr + 24);
			gd.atr_tbl [i].hit1[3].y = BitConverter.ToInt16 (rawdata, adr + 26);
			gd.atr_tbl [i].hit1[3].w = BitConverter.ToInt16 (rawdata, adr + 28);
			gd.atr_tbl [i].hit1[3].h = BitConverter.ToInt16 (rawdata, adr + 30);
			
			// st4 holds four floats at record offsets 32 to 47, read in the order sx, sy, ex, ey.
			gd.atr_tbl[i].st4.sx = BitConverter.ToSingle (rawdata, adr + 32);
			gd.atr_tbl[i].st4.sy = BitConverter.ToSingle (rawdata, adr + 32 + 4);
			gd.atr_tbl[i].st4.ex = BitConverter.ToSingle (rawdata, adr + 32 + 8);
			gd.atr_tbl[i].st4.ey = BitConverter.ToSingle (rawdata, adr + 32 + 12);

			// 座標とシャドーサイズ
			gd.atr_tbl [i].pos.x = BitConverter.ToInt16 (rawdata, adr + 32 + 16 + 0);
			gd.atr_tbl [i].pos.y = BitConverter.ToInt16 (rawdata, adr + 32 + 16 + 2);

			// シャドーサイズ　(zoom level)

			gd.atr_tbl [i].shadow.s_zoom = BitConverter.ToSingle (rawdata, adr + 32 + 16+4+ 0);
			// First packed word, low bit first: PixelNo 7 bits, CLutNo 8 bits, single bits Disp,
			// XFlip, YFlip and Tex, two 4-bit fields Hit1_0 and Hit1_1, a 2-bit Hit2, then single
			// bits sky_flag, item and Shadow, which together fill all 32 bits. Example: 0x00018085
			// gives PixelNo 5, CLutNo 1, Disp 1, XFlip 1 and zero for every other field.
			uint	atr	=	BitConverter.ToUInt32 (rawdata, adr + 32 + 16+ 4+ 4);
			gd.atr_tbl [i].PixelNo = (byte)((atr >> 0) & 0x7f);
			gd.atr_tbl [i].CLutNo = (byte)((atr >> 7) & 0xff);
			gd.atr_tbl [i].Disp = (byte)((atr >> 15) & 1);
			gd.atr_tbl [i].XFlip = (byte)((atr >> 16) & 1);
			gd.atr_tbl [i].YFlip = (byte)((atr >> 17) & 1);
			gd.atr_tbl [i].Tex = (byte)((atr >> 18) & 1);
			gd.atr_tbl [i].Hit1_0 = (byte)((atr >> 19) & 0xf);
			gd.atr_tbl [i].Hit1_1 = (byte)((atr >> 23) & 0xf);
			gd.atr_tbl [i].Hit2 = (byte)((atr >> 27) & 3);
			gd.atr_tbl [i].sky_flag = (byte)((atr >> 29) & 1);
			gd.atr_tbl [i].item = (byte)((atr >> 30) & 1);
			gd.atr_tbl [i].Shadow = (byte)((atr >> 31) & 1);
			
			
			// Second packed word holds eight 4-bit fields, low nibble first: hit_wall, hit_sayo,
			// hit_huda, hit_bou, then the dmg_ fields in the same order. Example: 0x00300021 gives
			// hit_wall 1, hit_sayo 2 and dmg_sayo 3.
			atr	=	BitConverter.ToUInt32 (rawdata, adr + 32 +16+ 4+ 4 + 4);
			gd.atr_tbl [i].hit_wall = (byte)((atr >> 0) & 0xf);
			gd.atr_tbl [i].hit_sayo = (byte)((atr >> 4) & 0xf);
			gd.atr_tbl [i].hit_huda = (byte)((atr >> 8) & 0xf);
			gd.atr_tbl [i].hit_bou = (byte)((atr >> 12) & 0xf);
			gd.atr_tbl [i].dmg_wall = (byte)((atr >> 16) & 0xf);
			gd.atr_tbl [i].dmg_sayo = (byte)((atr >> 20) & 0xf);
			gd.atr_tbl [i].dmg_huda = (byte)((atr >> 24) & 0xf);
			gd.atr_tbl [i].dmg_bou = (byte)((atr >> 28) & 0xf);
			
			// Three signed 32-bit animation numbers at record offsets 64, 68 and 72.
			gd.atr_tbl [i].AnmNo = new int[3];
			
			gd.atr_tbl [i].AnmNo [0] = BitConverter.ToInt32 (rawdata, adr + 32 +16+ 4+ 4 + 8);;
			gd.atr_tbl [i].AnmNo [1] = BitConverter.ToInt32 (rawdata, adr + 32 + 16+ 4+ 4 + 8 + 4);;
			gd.atr_tbl [i].AnmNo [2] = BitConverter.ToInt32 (rawdata, adr + 32 + 16+ 4+ 4 + 8 + 8);;
			
			gd.atr_tbl [i].ReserveI = new uint[2];
			gd.atr_tbl [i].ReserveI [0] = BitConverter.ToUInt32 (rawdata, adr +32+ 16+ 4+ 4 + 8 + 12);
			gd.atr_tbl [i].ReserveI [1] = BitConverter.ToUInt32 (rawdata, adr + 32+ 16+ 4+ 4 + 8 + 12+ 4);
			
			// hp and score are signed 16-bit values at offsets 84 and 86. The eight bytes from 88
			// to 95 are read one at a time as unsigned bytes.
			gd.atr_tbl [i].def_hp =  BitConverter.ToInt16 (rawdata, adr + 32 + 16+ 4+ 4 + 8 + 12+ 8);
			gd.atr_tbl [i].score = BitConverter.ToInt16 (rawdata, adr + 32 + 16+ 4+ 4 + 8 + 12+ 8+ 2);	
			
			gd.atr_tbl [i].sizex = rawdata [adr + 32 + 16+ 4+ 4 + 8 + 12+ 8 + 4];
			gd.atr_tbl [i].sizey = rawdata [adr + 32 + 16+ 4+ 4 + 8 + 12+ 8 + 4 + 1];
			gd.atr_tbl [i].dir = rawdata [adr + 32 + 16+ 4+ 4 + 8 + 12+ 8 + 4 + 2];
			gd.atr_tbl [i].ReserveC = new byte[5];
			gd.atr_tbl [i].ReserveC [0] = rawdata [adr + 32 + 16+ 4+ 4 + 8 + 12+ 8 + 4 + 3];
			gd.atr_tbl [i].ReserveC [1] = rawdata [adr + 32+ 16+ 4+ 4 + 8 + 12+ 8 + 4 + 4];
			gd.atr_tbl [i].ReserveC [2] = rawdata [adr + 32 + 16+ 4+ 4 + 8 + 12+ 8 + 4 + 5];
			gd.atr_tbl [i].ReserveC [3] = rawdata [adr + 32 + 16+ 4+ 4 + 8 + 12+ 8 + 4 + 6];
			gd.atr_tbl [i].ReserveC [4] = rawdata [adr + 32+ 16+ 4+ 4 + 8 + 12+ 8 + 4 + 7];
			
			
			Debug.Log ("atr_tab #" + i + " pos.x=" + gd.atr_tbl [i].pos.x + " pos.y=" + gd.atr_tbl [i].pos.y +
			           " flipx=" + gd.atr_tbl [i].XFlip + " flipY="+gd.atr_tbl[i].YFlip+" pixno=" + gd.atr_tbl [i].PixelNo);
			
		}

		// Size of one animation command as the marshaller lays out ANM_DATA_STRUCT. Each command
		// begins with a 16-bit command number and a 16-bit pic, with its parameters from byte 4,
		// and the next command starts this many bytes later.
		int anm_struct_size	=	System.Runtime.InteropServices.Marshal.SizeOf (typeof(ANM_DATA_STRUCT));
		// Capacity of the flat command table shared by all animations of this group. Parsing stops
		// storing commands once it is full.
		int MaxAnm	=	19000;

		gd.anm_tbl	=	new ANM_DATA[MaxAnm];

		// anmoffs_tab[i] is the index in anm_tbl of animation i's first command.
		gd.anmoffs_tab	=	new int[gd.grp_header.AnmCnt];

		ANM_DATA_STRUCT	anm_st;

		Debug.Log ("AnmDataSize=" + anm_struct_size);

		Debug.Log ("AnmCnt=" + gd.grp_header.AnmCnt + " addr=" + gd.grp_header.AnmAddr.ToString("x") );
		// Running write position in anm_tbl, carried across animations so their commands sit back
		// to back.
		int	anm_data_seq	=	0;
		for (int i = 0; i < gd.grp_header.AnmCnt; ++i) {
			// The list at AnmAddr holds one absolute 32-bit byte offset per animation. Animation i
			// is read from its offset up to, but not including, the next animation's offset; the
			// last animation is bounded by the file length minus one record.
			int	offsadr	=	BitConverter.ToInt32 (rawdata, (int)gd.grp_header.AnmAddr + i * 4);
			int	next_offsadr	=	(i+1 < gd.grp_header.AnmCnt) ? BitConverter.ToInt32	(rawdata, (int)gd.grp_header.AnmAddr + (i + 1) * 4) : rawdata.Length - anm_struct_size;

			bool	stopflag	=	false;

			Debug.Log ("offsadr=" + offsadr.ToString ("x") + " nxtoffs=" + next_offsadr.ToString ("x"));

			// Example: if animation 0 has three commands ending in CHAR_END, anm_tbl[0..2] hold
			// them, anmoffs_tab[0] is 0 and anmoffs_tab[1] is 3.
			gd.anmoffs_tab [i] = anm_data_seq;

			// The loop stops at the byte bound, at a full table, or just after storing a CHAR_END.
			// The increment runs before the condition is tested, so the CHAR_END command itself is
			// kept and counted.
			for (;anm_data_seq < MaxAnm && ! stopflag && offsadr < next_offsadr; ++anm_data_seq) {
				gd.anm_tbl [anm_data_seq] = new ANM_DATA ();

				gd.anm_tbl [anm_data_seq].cmd = BitConverter.ToInt16 (rawdata, offsadr);
				gd.anm_tbl [anm_data_seq].pic = BitConverter.ToInt16 (rawdata, offsadr + 2);

				// dt_offs is where the command's parameters begin. Each case reads its named
				// fields from here and copies its remaining words into its dmy array.
				int	dt_offs	=	offsadr + 4;

				// A command value not named in any case keeps only cmd and pic, with its parameter
				// data left at the default.
				switch ((ANM)gd.anm_tbl [anm_data_seq].cmd) {
					/*
					 * 共通パラメータコマンド。
					 * これは個別に処理する必要はない
					 */
				case ANM.ANM_NON:
				case ANM.ANM_DISP_ON:
				case ANM.ANM_DISP_OFF:
				case ANM.ANM_CHAR_END:
				case ANM.ANM_CASHX:
				case ANM.ANM_CASHY:
				case ANM.ANM_CASHXY:
				case ANM.ANM_RESET_MTX:
				case ANM.ANM_RESET_VERTEX:
				case ANM.ANM_FLIPX:
				case ANM.ANM_FLIPX_ON:
				case ANM.ANM_FLIPX_OFF:
				case ANM.ANM_FLIPY:
				case ANM.ANM_FLIPY_ON:
				case ANM.ANM_FLIPY_OFF:
				case ANM.ANM_FLIPXY:
				case ANM.ANM_FLIPXY_ON:
				case ANM.ANM_FLIPXY_OFF:
				case ANM.ANM_PAC_CUT:
				case ANM.ANM_EARTHC_OFF:
				case ANM.ANM_SHADOW_OFF:
				case ANM.ANM_PRIORITY_UP:
				case ANM.ANM_PRIORITY_DOWN:
				case ANM.ANM_HP_REFRESH:
				case ANM.ANM_SHOTWATCH:
				case ANM.ANM_DMG_ADDXY:
					{
						// These commands have no named parameters, so all seven parameter words,
						// from dt_offs to dt_offs + 27, are kept raw in AnmNon.dmy.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmNon.dmy = new int[7];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmNon.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmNon.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + j * 4);
						}
					}
					break;

				case ANM.ANM_DEL:	// 自分を消す
					{
						// The first word is an attribute index and the other six words are copied
						// raw.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmDel.AtrIdx = BitConverter.ToInt32 (rawdata, dt_offs);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmDel.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmDel.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmDel.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 * (1 + j));
						}
					}
					break;
				case ANM.ANM_CHAR_UV:
					{
						// Four floats for the UV corners, two 16-bit half sizes at +16 and +18,
						// then four raw words from +20.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.u1 = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.v1 = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.u2 = BitConverter.ToSingle (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.v2 = BitConverter.ToSingle (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.half_x = BitConverter.ToUInt16 (rawdata, dt_offs + 16);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.half_y = BitConverter.ToUInt16 (rawdata, dt_offs + 16 + 2);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.dmy = new int[4];
						int j = 0;
						for (; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharUv.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 16 + 4 + 4 * j);
						}

					}
					break;
				case ANM.ANM_CHAR_TEX:					// 指定文字の、パレット・テクスチャ番号の指定
					{
						// Like CHAR_UV, but with 32-bit texture and CLUT numbers at +16 and +20,
						// the half sizes at +24 and +26, and two raw words from +28.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.dmy = new int[2];
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.u1 = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.v1 = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.u2 = BitConverter.ToSingle (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.v2 = BitConverter.ToSingle (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.TexNo = BitConverter.ToInt32 (rawdata, dt_offs + 16);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.ClutNo = BitConverter.ToInt32 (rawdata, dt_offs + 20);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.half_x = BitConverter.ToUInt16 (rawdata, dt_offs + 24);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.half_y = BitConverter.ToUInt16 (rawdata, dt_offs + 24 + 2);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.dmy [0] = BitConverter.ToInt32 (rawdata, dt_offs + 24 + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmCharTex.dmy [1] = BitConverter.ToInt32 (rawdata, dt_offs + 24 + 4 + 4);
					}
					break;
				case ANM.ANM_JMP_SET:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpSet.dmy = new int[6];

						// TblIdx is the first parameter word, and the next six are copied raw.
						// JMP_ADD and TBL_CHG below use the same one-word layout.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpSet.TblIdx = BitConverter.ToInt32 (rawdata, dt_offs);
						for (int j = 0; j < 6; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpSet.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 * (1 + j));
						}
					}
					break;
				case ANM.ANM_JMP_ADD:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpAdd.dmy = new int[6];

						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpAdd.TblIdx = BitConverter.ToInt32 (rawdata, dt_offs);
						for (int j = 0; j < 6; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpAdd.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 * (1 + j));
						}
					}
					break;
				case ANM.ANM_TBL_CHG:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAtrChg.AtrIdx = BitConverter.ToInt32 (rawdata, dt_offs);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAtrChg.dmy = new int[6];
						for (int j = 0; j < 6; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAtrChg.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 * (1 + j));
						}
					}
					break;
				case ANM.ANM_JMP_LOOP:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpLoop.dmy = new int[5];
						// A jump target and a loop count fill the first two words, leaving five
						// raw words from +8.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpLoop.TblIdx = BitConverter.ToInt32 (rawdata, dt_offs);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpLoop.LoopCnt = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						for (int j = 0; j < 5; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmJmpLoop.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 * (2 + j));
						}
					}
					break;
				case ANM.ANM_ADDX:
					{
						
						// The single-axis commands ADDX, ADDY, SETX and SETY share one layout: one
						// float at +0 and six raw words from +4. The paired XY forms put floats at
						// +0 and +4 and keep five raw words from +8.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddX.x = BitConverter.ToSingle (rawdata, dt_offs);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
					
				case ANM.ANM_ADDY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddY.y = BitConverter.ToSingle (rawdata, dt_offs);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
					
				case ANM.ANM_ADDXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddXY.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddXY.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddXY.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmAddXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(2 + j));
						}
					}
					break;
				case ANM.ANM_SETX:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetX.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_SETY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetY.y = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_SETXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetXY.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetXY.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetXY.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSetXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(2 + j));
						}
					}
					break;
				case ANM.ANM_OFS_SETMOVX:
					{
						
						// The offset-move commands follow the same single-axis and XY layouts as
						// the position commands above.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetX.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_OFS_SETMOVY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetY.y = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_OFS_SETMOVXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetXY.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetXY.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetXY.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsSetXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(2 + j));
						}
					}
					break;
				case ANM.ANM_OFS_ADDMOVX:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddX.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_OFS_ADDMOVY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddY.y = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_OFS_ADDMOVXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddXY.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddXY.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddXY.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmOfsAddXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(2 + j));
						}
					}
					break;
				case ANM.ANM_1PXY:
					{
						
						// The three targeting commands 1PXY, 2PXY and PLAYERXY share one layout:
						// speed, maximum direction and a range flag as 32-bit ints, then four raw
						// words from +12.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm1pXY.MovSpd = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm1pXY.MaxDir = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm1pXY.RangeFlag = BitConverter.ToInt32 (rawdata, dt_offs +8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm1pXY.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm1pXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm1pXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 + 4*(j));
						}
					}
					break;
				case ANM.ANM_2PXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm2pXY.MovSpd = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm2pXY.MaxDir = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm2pXY.RangeFlag = BitConverter.ToInt32 (rawdata, dt_offs +8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm2pXY.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm2pXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.Anm2pXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 + 4*(j));
						}
					}
					break;
				case ANM.ANM_PLAYERXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmPlayerXY.MovSpd = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmPlayerXY.MaxDir = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmPlayerXY.RangeFlag = BitConverter.ToInt32 (rawdata, dt_offs +8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmPlayerXY.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmPlayerXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmPlayerXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 + 4*(j));
						}
					}
					break;
				case ANM.ANM_HORMING_PLAYER:
					{
						
						// Unlike the targeting commands, all three named fields here, flag
						// included, are read as floats.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHormingPlayer.radian = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHormingPlayer.speed = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHormingPlayer.flag = BitConverter.ToSingle (rawdata,dt_offs+ 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHormingPlayer.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHormingPlayer.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHormingPlayer.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 + 4*(j));
						}
					}
					break;
				case ANM.ANM_TURN_ADDX:
					{
						
						// The single-axis rotation commands use the one-float-plus-six-words
						// layout. The XYZ forms below take three floats and four raw words from
						// +12.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddX.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
					
				case ANM.ANM_TURN_ADDY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddY.y = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
					
				case ANM.ANM_TURN_ADDZ:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddZ.z = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddZ.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddZ.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddZ.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_TURN_SETX:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetX.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_TURN_SETY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetY.y = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_TURN_SETZ:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetZ.z = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetZ.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetZ.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetZ.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_TURN_ADDXYZ:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddXYZ.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddXYZ.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddXYZ.z = BitConverter.ToSingle (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddXYZ.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddXYZ.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnAddXYZ.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 + 4*(j));
						}
					}
					break;
				case ANM.ANM_TURN_SETXYZ:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetXYZ.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetXYZ.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetXYZ.z = BitConverter.ToSingle (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetXYZ.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetXYZ.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmTurnSetXYZ.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 + 4*(j));
						}
					}
					break;
				case ANM.ANM_ZOOM_ADDX:
					{
						
						// The zoom commands reuse the single-axis and XY layouts of the position
						// commands.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddX.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_ZOOM_ADDY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddY.y = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_ZOOM_SETX:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetX.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetX.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_ZOOM_SETY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetY.y = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetY.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(1 + j));
						}
					}
					break;
				case ANM.ANM_ZOOM_ADDXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddXY.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddXY.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddXY.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomAddXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(2 + j));
						}
					}
					break;
				case ANM.ANM_ZOOM_SETXY:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetXY.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetXY.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetXY.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetXY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmZoomSetXY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4*(2 + j));
						}
					}
					break;
				case ANM.ANM_COL_SET:
					{
						
						// Four 32-bit color words, then three raw words from +16. COL_ADD below
						// uses the same layout.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.col = new int[4];
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.col [0] = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.col [1] = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.col [2] = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.col [3] = BitConverter.ToInt32 (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.dmy = new int[3];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColSet.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 16 + 4*(j));
						}
					}
					break;
				case ANM.ANM_COL_ADD:
					{
						
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.col = new int[4];
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.col [0] = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.col [1] = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.col [2] = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.col [3] = BitConverter.ToInt32 (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.dmy = new int[3];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmColAdd.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 16 + 4*(j));
						}
					}
					break;
				case ANM.ANM_SHADOW_CHG:
					{
						// A 32-bit flag and a float zoom, then five raw words from +8.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmShadowChg.ShadowFlag = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmShadowChg.szoom = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmShadowChg.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmShadowChg.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmShadowChg.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 8 + 4*(j));
						}
					}
					break;
				case ANM.ANM_SPR_START:
					{
						// Six signed 16-bit fields packed into the first 12 bytes, a 32-bit status
						// at +12, and three raw words from +16.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.ListNo = BitConverter.ToInt16 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.AtrNo = BitConverter.ToInt16 (rawdata, dt_offs + 2);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.x = BitConverter.ToInt16 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.y = BitConverter.ToInt16 (rawdata, dt_offs + 6);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.layer_no = BitConverter.ToInt16 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.start_flag = BitConverter.ToInt16 (rawdata, dt_offs + 10);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.sts = BitConverter.ToInt32 (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.dmy = new int[3];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSprStart.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12+4 + 4*(j));
						}
					}
					break;
				case ANM.ANM_IF_SHOTCNT:
					{
						// SHOTCNT, RND, HP, SHOTHIT, DEADTYPE and POWERUP share this layout: an
						// attribute number at +0, a test value at +4, a jump flag at +8 and four
						// raw words from +12.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShotcnt.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShotcnt.ShotIf = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShotcnt.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShotcnt.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShotcnt.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShotcnt.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_RND:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfRnd.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfRnd.RndCnt = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfRnd.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfRnd.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfRnd.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfRnd.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_HP:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfHp.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfHp.Hp = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfHp.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfHp.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfHp.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfHp.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_WALL:
					{
						// Three attribute numbers fill the first 12 bytes, leaving four raw words
						// from +12.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfWall.AtrNo0 = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfWall.AtrNo1 = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfWall.AtrNo2 = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfWall.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfWall.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfWall.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_SHOTHIT:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShothit.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShothit.ShotHit = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShothit.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShothit.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShothit.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfShothit.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_SAYO_RANGE:
					{
						// An attribute number, four floats giving an offset and a size, a jump
						// flag at +20 and one raw word at +24.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.OfsX = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.OfsY = BitConverter.ToSingle (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.SizeX = BitConverter.ToSingle (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.SizeY = BitConverter.ToSingle (rawdata, dt_offs + 16);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 20);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.dmy = new int[1];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfSayoRange.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 24 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_DISP_X:
					{
						// Attribute number, up/down flag, an integer coordinate read as a 32-bit
						// int, and a jump flag, then three raw words from +16. IF_DISP_Y below
						// mirrors this layout for y.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispX.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispX.UpDownFlag = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispX.x = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispX.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispX.dmy = new int[3];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispX.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispX.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 16 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_DISP_Y:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispY.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispY.UpDownFlag = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispY.y = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispY.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispY.dmy = new int[3];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispY.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDispY.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 16 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_DEADTYPE:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDeadType.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDeadType.DeadType = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDeadType.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDeadType.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDeadType.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDeadType.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_POWERUP:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfPwerup.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfPwerup.Pwerup = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfPwerup.jmp_flag = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfPwerup.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfPwerup.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfPwerup.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 +4 *(j));
						}
					}
					break;
				case ANM.ANM_IF_DIR:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDir.AtrNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						// The two signed 16-bit directions share the second word, so the raw words
						// begin at +8.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDir.s_dir = BitConverter.ToInt16 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDir.e_dir = BitConverter.ToInt16 (rawdata, dt_offs + 4+2);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDir.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDir.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmIfDir.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4+4 +4 *(j));
						}
					}
					break;
				case ANM.ANM_WIN_BOSS_MOVE:
					{
						// Two float coordinates and a 32-bit pic, then four raw words from +12.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmBossMov.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmBossMov.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmBossMov.pic = BitConverter.ToInt32 (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmBossMov.dmy = new int[4];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmBossMov.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmBossMov.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 12 + 4*(j));
						}
					}
					break;
				case ANM.ANM_SEPLAY:
					{
						// The sound number is the first word, followed by six raw words. CLUT_CHG,
						// EARTHC_ON and LAYER_SET below use the same one-word layout.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSeplay.SeNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSeplay.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSeplay.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmSeplay.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 +4 *(j));
						}
					}
					break;
				case ANM.ANM_HIT_ON:
					{
						// HIT_ON, HIT_OFF and HIT_ONOFF share one layout: a set number, an
						// unsigned status word at +4 and five raw words from +8.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOn.set_no = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOn.sts = BitConverter.ToUInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOn.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOn.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOn.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 8 +4 *(j));
						}
					}
					break;
				case ANM.ANM_HIT_OFF:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOff.set_no = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOff.sts = BitConverter.ToUInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOff.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOff.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOff.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 8 +4 *(j));
						}
					}
					break;
				case ANM.ANM_HIT_ONOFF:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOnOff.set_no = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOnOff.sts = BitConverter.ToUInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOnOff.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOnOff.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitOnOff.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 8 +4 *(j));
						}
					}
					break;
				case ANM.ANM_HIT_SET:
					{
						// A float rectangle x, y, w, h, then the set number at +16, an unsigned
						// status at +20 and one raw word at +24.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.x = BitConverter.ToSingle (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.y = BitConverter.ToSingle (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.w = BitConverter.ToSingle (rawdata, dt_offs + 8);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.h = BitConverter.ToSingle (rawdata, dt_offs + 12);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.set_no  = BitConverter.ToInt32 (rawdata, dt_offs + 16);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.sts = BitConverter.ToUInt32 (rawdata, dt_offs + 20);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.dmy = new int[1];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmHitSet.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 24 +4 *(j));
						}
					}
					break;
				case ANM.ANM_CLUT_CHG:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmClutChg.ClutNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmClutChg.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmClutChg.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmClutChg.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 +4 *(j));
						}
					}
					break;
				case ANM.ANM_EARTHC_ON:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchOn.pt = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchOn.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchOn.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchOn.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 +4 *(j));
						}
					}
					break;
				case ANM.ANM_EARTHC_CNT:
					{
						// A point and a count in the first two words, then five raw words from +8.
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchCnt.pt = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchCnt.cnt = BitConverter.ToInt32 (rawdata, dt_offs + 4);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchCnt.dmy = new int[5];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchCnt.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmEartchCnt.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 8 +4 *(j));
						}
					}
					break;
				case ANM.ANM_LAYER_SET:
					{
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmLayerSet.LayerNo = BitConverter.ToInt32 (rawdata, dt_offs + 0);
						gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmLayerSet.dmy = new int[6];
						for (int j = 0; j < gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmLayerSet.dmy.Length; ++j) {
							gd.anm_tbl [anm_data_seq].anm_cmd_data.AnmLayerSet.dmy [j] = BitConverter.ToInt32 (rawdata, dt_offs + 4 +4 *(j));
						}
					}
					break;
					// 未実装anmcmd
				case ANM.ANM_DISP_ONOFF:
				case ANM.ANM_EARTHC_ONOFF:
				case ANM.ANM_SHOT_SAYO:
				case ANM.ANM_JMP_LOOP_P:
					// For these commands nothing past cmd and pic is decoded.
					break;
				}

				// Checked after the switch so the end command is stored before the loop stops.
				if (gd.anm_tbl [anm_data_seq].cmd == (short)ANM.ANM_CHAR_END) {
					stopflag	=	true;
				}

				// Records have a fixed size, so the next command starts exactly anm_struct_size
				// bytes later, whatever the current command was.
				offsadr	+=	anm_struct_size;

			}
		}
		Debug.Log ("anm_data total num=" + anm_data_seq);
	}

	/// <summary>
	/// Copies structSize bytes starting at offset into unmanaged memory and marshals them into a
	/// new ANM_DATA. bytes must hold at least structSize bytes from offset. The unmanaged buffer is
	/// freed before returning, since the result no longer needs it.
	/// </summary>
	static ANM_DATA ToStruct(byte[] bytes, int offset){
		// 構造体のサイズを取得
		int structSize = Marshal.SizeOf(typeof(ANM_DATA));
		
		// byte配列の先頭ポインタを取得
		IntPtr allocIntPtr = Marshal.AllocHGlobal(structSize);
		
		// byte配列の先頭ポインタを構造体に変換
		Marshal.Copy(bytes, offset, allocIntPtr, structSize);
		ANM_DATA structObject = (ANM_DATA)Marshal.PtrToStructure(allocIntPtr, typeof(ANM_DATA));
		
		// ポインタを開放
		Marshal.FreeHGlobal(allocIntPtr);
		
		return structObject;
	}

	/// <summary>
	/// Reverse of ToStruct: marshals the struct into a fresh unmanaged buffer and copies it out as
	/// a new byte array of Marshal.SizeOf(ANM_DATA) bytes.
	/// </summary>
	static byte[] ToBytes(ANM_DATA obj ){
		int size = Marshal.SizeOf(typeof(ANM_DATA));
		IntPtr classPointer = Marshal.AllocHGlobal(size);
		// fDeleteOld is false because the buffer was just allocated and holds no earlier structure
		// to release.
		Marshal.StructureToPtr(obj, classPointer , false);	
		
		byte[] s = new byte[size];	
		Marshal.Copy(classPointer, s, 0, size);
		Marshal.FreeHGlobal(classPointer);
		return s;
	}

	/// <summary>
	/// Background asset names indexed by the id passed to LoadBgSprite. A null entry has no
	/// background and should not be requested. Example: 3 gives BLACK and 66 gives MapBG4J.
	/// </summary>
	private	static	string[] bg_fname	=	{
		null,null,null,"BLACK","MapBG1","MapBG2","MapBG3","MapBG4",null,null,
			   null,null,null,null,null,null,null,null,null,null,
			   null,null,null,null,null,null,null,null,null,null,
			   null,null,null,null,null,null,null,null,null,null,
		"resBG","resBG2","scoreBG0","scoreBG1","scoreBG2",null,null,"TABG0001","TABG0002","titleBG",
		"titleBG2","UFO_LOGO","WHITE","Yivent01","Yivent02",
		"Yivent03","Yivent04","Yivent05","Yivent06","Yivent07",
		"Yivent08","Yivent09","Yivent10","Yivent11","Yivent12",
		"MapBG3J","MapBG4J"
	};
	/// <summary>
	/// File name stem per group number, used for both the grp text asset path and the sprite bundle
	/// path. A name can appear at two indices, such as YGMEL01 at 97 and 105 or GMMAP06 at 48 and
	/// 86; each index then loads the same files into its own group slot.
	/// </summary>
	public	static	string[] grp_filename_tab	=	{
		"GMSYS3",null,null,null,null,null,null,null,null,null,
			"GMES04",null,"GMES06","GMES07","GMES08","GMES09","GMES10","GMES12","GMES13","GMES14",	// ～20
			"GMES15",null,null,null,"GMES20",null,null,"GMES23","GMES24","GMES26",	// ～30
			"GMES27","GMES28",null,null,null,"GMES32",null,null,null,null,
			null,null,null,null,null,null,null,null,"GMMAP06",null,
			null,"YSYStitle",null,"sysresult","sysres2","SYSENDING","SYSSCORE","ysysname",null,null,	// ～60
			null,null,null,null,null,null,null,null,null,null,	// ～70
			null,null,null,null,null,null,null,"GMES11","GMYUKI01","GMYUKI02",	// ～80
			"GMTOTO","YGMMP01","YGMMP02","YGMMP03","YGMMP04","YGMMP05","GMMAP06","YGMMP07","YGMMP08",null,	// ～90
			null,null,null,null,null,null,null,"YGMEL01","YGMEL02","YGMEL03",	// ～100
			"YGMEL04","YGMEL05","YGMEL06","YGMEL07","YGMEL08","YGMEL01","YGMEL02","YGMEL03","YGMEL04","YGMEL05",	// ～110
			"YGMEL06","YGMEL07","YGMEL08","YGMES01","YGMES02",null,"YGMES04","YGMES05","YGMES06","YGMES07",	// ～120
			"YGMES08","ygmes09","YGMES10","YGMES11",null,"SYSEVENT","YSYSTA","YTAOBJ","SYSEVENT2","UFO",	// ～130
			"SYSSTAFF","SYSSHOW"
	};
}
