/*
 * Plays game audio through one persistent object that owns three AudioSources: one for background
 * music (looping or one-time), one for one-shot sound effects and one for jingles. Awake loads
 * every clip from Resources into tables that are indexed by enum value minus one, so each Play
 * method maps an enum value to a table row and maps STOP or _NONE to a stop. Music volume is the
 * product of a user setting and a fade factor, which a coroutine started by name moves frame by
 * frame. BgmPlay cancels any fade. A repeat guard shared by SePlay and Update drops an effect
 * requested again while the guard still holds its id.
 */
using UnityEngine;
using System.Collections;


public class sndman : SingletonMonoBehaviour<sndman> {
	/// <summary>
	/// Signature of the callback a fade runs once it has reached its target volume.
	/// </summary>
	public delegate void OnComplete();

	//---| BGM定義 |----------
	public enum BGM {
		/// <summary>
		/// Each value after STOP is one more than its row in bgm_res and bgm_tab. BGM00 (1) plays
		/// row 0, and BGM11 (12) plays row 11, whose "N" flag makes it play once instead of
		/// looping.
		/// </summary>
		STOP = 0,
		BGM00,//BGM_STG_01
		BGM01,//BGM_STG_02
		BGM02,//BGM_STG_03
		BGM03,//BGM_STG_04
		BGM04,//BGM_STG_05
		BGM05,//BGM_STG_06
		BGM06,//BGM_STG_07
		BGM07,//BGM_STG_08
		BGM08,//BGM_STG_09
		BGM09,//BGM_STG_10
		BGM10,//BGM_STG_11
		BGM11,//BGM_STG_12
		BGM12,//BGM_STG_13
		BGM13,//BGM_STG_14
		BGM14,//BGM_STG_15
		BGM15,//BGM_STG_16
		BGM16,//BGM_STG_17
		BGM17,//BGM_STG_18
		BGM18,//BGM_STG_19
		BGM19,//BGM_STG_20
		BGM20,//BGM_STG_21
		BGM21,//BGM_STG_22
		BGM22,//BGM_STG_23
		BGM23,//BGM_STG_24
	};
	//list up
	public static string[,] bgm_res = new string[,] {
		{ "BGM00_Stage1","L"	},/*BGM_STG_01*/
		{ "BGM01_Stage2","L"	},/*BGM_STG_02*/
		{ "BGM02_Stage3","L"	},/*BGM_STG_03*/
		{ "BGM03_Stage4","L"	},/*BGM_STG_04*/
		{ "BGM04_Stage5","L"	},/*BGM_STG_05*/
		{ "BGM05_Stage6","L"	},/*BGM_STG_06*/
		{ "BGM06"		,"L"	},/*BGM_STG_07*/
		{ "BGM07_Stage8","L"	},/*BGM_STG_08*/
		{ "BGM08"		,"L"	},/*BGM_STG_09 「入り口C」*/
		{ "BGM09_Boss"	,"L"	},/*BGM_STG_10*/
		{ "BGM10_LastBoss","L"	},/*BGM_STG_11*/
		{ "BGM11"		,"N"	},/*BGM_COMIC_01*/
		{ "BGM12"		,"N"	},/*BGM_TEST_BOSS*/
		{ "BGM13_clear"	,"N"	},/*BGM_GAME_CLEAR*/
		{ "BGM14_map"	,"L"	},//BGM_MAP
		{ "BGM15"		,"L"	},/*BGM_STG_12*/
		{ "BGM16_Intro"	,"L"	},//BGM_INTRO
		{ "BGM17_Opening","L"	},//BGM_OPENING
		{ "BGM18_Ending1","L"	},//BGM_ENDING_1
		{ "BGM19_Ending2","L"	},//BGM_ENDING_2
		{ "BGM20_Ending3","L"	},//BGM_ENDING_3
		{ "BGM21_Staffroll","L"	},/*BGM_ENDING_4*/
		{ "BGM22"		,"L"	},/*BGM_STG_24*/
		{ "BGM21_Staffroll","L"	},/*BGM_EVE_01*/
	};
	//BGMテーブルを保持
	public AudioClip[] bgm_tab = new AudioClip[ bgm_res.GetLength(0) ];
	//BGMの音量
	private float bgm_volume        = 1.0f;//設定音量
	//BGMをならすコンポーネントを保持する
	private AudioSource bgmSource;

	//---| SE定義 |------
	public enum SE {
		/// <summary>
		/// Each value after _NONE is one more than its index in se_res and se_tab. The file names
		/// do not follow the enum names: _0013 (index 12) loads SEBD_SE_0082, and several entries
		/// name the same file.
		/// </summary>
		_NONE = 0, //停止のみ
		_0001,
		_0002,
		_0003,
		_0004,//g_se[ _PLY_BULLET3]
		_0005,
		_0006,
		_0007,
		_0008,//g_se[_ACT_CHGED3]
		_0009,
		_0010,
		_0011,
		_0012,
		_0013,
		_0014,
		_0015,
		_0016,
		_0017,
		_0018,
		_0019,
		_0020,
		_0021,
		_0022,
		_0023,
		_0024,
		_0025,
		_0026,
		_0027,
		_0028,
		_0029,
		_0030,
		_0031,
		_0032,
		_0033,
		_0034,
		_0035,
		_0036,
		_0037,
		_0038,
		_0039,
		_0040,
		_0041,
		_0042,
		_0043,
		_0044,
		_0045,
		_0046,
		_0047,
		_0048,
		_0049,
		_0050,
		_0051,
		_0052,
		_0053,
		_0054,
		_0055,
		_0056,
		_0057,
		_0058,
		_0059,
		_0060,
		_0061,
		_0062,
		_0063,
		_0064,
		_0065,
		_0066,
		_0067,
		_0068,
		_0069,
		_0070,
		_0071,
		_0072,
		_0073,
		_0074,
		_0075,
		_0076,
		_0077,
		_0078,
		_0079,
		_0080,
		_0081,
		_0082,
		_0083,
		_0084,
		_0085,
		_0086,
		_0087,
		_0088,
		_0089,
		_0090,
		_0091,
		_0092,
		_0093,
		_0094,
		_0095,
		_0096,
		_0097,
		_0098,
		_0099,
		_0100,
		_0101,
		_0102,
		_0103,
		_0104,
		_0105,
	};
	//list up
	private static string[] se_res = new string[]{
		"SEBD_SE_0001",
		"SEBD_SE_0002",
		"SEBD_SE_0003",
		"SEBD_SE_0004",
		"SEBD_SE_0005",
		"SEBD_SE_0006",
		"SEBD_SE_0007",
		"SEBD_SE_0008",
		"SEBD_SE_0009",
		"SEBD_SE_0010",
		"SEBD_SE_0011",
		"SEBD_SE_0012",
		"SEBD_SE_0082",
		"SEBD_SE_0080",
		"SEBD_SE_0078",
		"SEBD_SE_0079",
		"SEBD_SE_0078",
		"SEBD_SE_0075",
		"SEBD_SE_0085",
		"SEBD_SE_0011",
		"SEBD_SE_0013",
		"SEBD_SE_0013",
		"SEBD_SE_0023",
		"SEBD_SE_0015",
		"SEBD_SE_0041",
		"SEBD_SE_0026",
		"SEBD_SE_0028",
		"SEBD_SE_0019",
		"SEBD_SE_0020",
		"SEBD_SE_0021",
		"SEBD_SE_0040",
		"SEBD_SE_0031",
		"SEBD_SE_0024",
		"SEBD_SE_0025",
		"SEBD_SE_0034",
		"SEBD_SE_0027",
		"SEBD_SE_0028",
		"SEBD_SE_0029",
		"SEBD_SE_0030",
		"SEBD_SE_0069",
		"SEBD_SE_0024",
		"SEBD_SE_0032",
		"SEBD_SE_0033",
		"SEBD_SE_0034",
		"SEBD_SE_0035",
		"SEBD_SE_0043",
		"SEBD_SE_0045",
		"SEBD_SE_0014",
		"SEBD_SE_0039",
		"SEBD_SE_0040",
		"SEBD_SE_0063",
		"SEBD_SE_0073",
		"SEBD_SE_0070",
		"SEBD_SE_0048",
		"SEBD_SE_0044",
		"SEBD_SE_0047",
		"SEBD_SE_0053",
		"SEBD_SE_0047",
		"SEBD_SE_0057",
		"SEBD_SE_0071",
		"SEBD_SE_0064",
		"SEBD_SE_0057",
		"SEBD_SE_0065",
		"SEBD_SE_0008",
		"SEBD_SE_0067",
		"SEBD_SE_0066",
		"SEBD_SE_0066",
		"SEBD_SE_0074",
		"SEBD_SE_0049",
		"SEBD_SE_0035",
		"SEBD_SE_0050",
		"SEBD_SE_0051",
		"SEBD_SE_0068",
		"SEBD_SE_0000",
		"SEBD_SE_0086",
		"SEBD_SE_0077",
		"SEBD_SE_0056",
		"SEBD_SE_0064",
		"SEBD_SE_0058",
		"SEBD_SE_0084",
		"SEBD_SE_0051",
		"SEBD_SE_0066",
		"SEBD_SE_0066",
		"SEBD_SE_0066",
		"SEBD_SE_0064",
		"SEBD_SE_0065",
		"SEBD_SE_0066",
		"SEBD_SE_0066",
		"SEBD_SE_0086",
		"SEBD_SE_0035",
		"SEBD_SE_0084",
		"SEBD_SE_0089",
		"SEBD_SE_0090",
		"SEBD_SE_0075",
		"SEBD_SE_0048",
		"SEBD_SE_0093",
		"SEBD_SE_0094",
		"SEBD_SE_0095",
		"SEBD_SE_0096",
		"SEBD_SE_0097",
		"SEBD_SE_0098",
		"SEBD_SE_0099",
		"SEBD_SE_0100",
		"SEBD_SE_0101",
		"SEBD_SE_0070",
	};
	//セ@テーブル取得
	public AudioClip[] se_tab = new AudioClip[ se_res.Length ] ;
	//SEの音量
	private float       se_volume        = 1.0f;//設定音量
	/// <summary>
	/// One source serves every effect; SePlay uses PlayOneShot, so effects overlap instead of
	/// cutting each other off.
	/// </summary>
	private AudioSource seSource;
	//同時停止回避用repeat制御
	private int current_se;
	/// <summary>
	/// Together with current_se this forms the repeat guard. SePlay stores the id and zeroes this
	/// count, and Update clears the id once the count passes 1, which is on the second Update after
	/// SePlay.
	/// </summary>
	private int current_se_cnt;


	//---| JGL定義 |------
	public enum JGL {
		/// <summary>
		/// JGL values also sit one above their jgl_res row: BOSS_DEAD1 (1) plays row 0, which is
		/// not looped.
		/// </summary>
		STOP = 0,
		BOSS_DEAD1
	};
	//list up
	private static string[,] jgl_res = new string[,] {
		{ "boss_dead1",	"N"},
	};
	//テーブル取得
	public AudioClip[] jgl_tab = new AudioClip[ jgl_res.GetLength(0) ];
	//JGLの音量
	private float       jgl_volume = 1.0f;//設定音量
	/// <summary>
	/// JglPlay never touches bgmSource, so a jingle does not replace or stop the current track.
	/// </summary>
	private AudioSource jglSource;


	//---| BGMFade制御 |------
	private static int current_bgm = 0;

	/// <summary>
	/// True from StartSequence until FadeUpdate finishes or FadeCancel runs. FadeCancel only stops
	/// the coroutine when this flag is set.
	/// </summary>
	public bool isFadeAction = false;
	/// <summary>
	/// Name of the running fade coroutine. The fade is started by string so that StopCoroutine can
	/// find it by the same name.
	/// </summary>
	private string sequence;

	/// <summary>
	/// from, to and time are shared by FadeIn, FadeOut and FadeUpdate. A new fade overwrites them,
	/// which is why StartSequence stops the old coroutine first.
	/// </summary>
	private float from;
	private float to;
	private float time;
	/// <summary>
	/// Fade factor that UpdateBgmVolumeNow multiplies into bgm_volume; BgmPlay resets it to 1.
	/// </summary>
	private float bgm_fade_volume       = 1.0f;

	/// <summary>
	/// Only one callback is held. A fade that is replaced or cancelled before it ends never calls
	/// the callback it was given.
	/// </summary>
	private OnComplete callBack;


	//プレハブからシーンに
	//ゲーム通してオブジェクトがひとつ増えます
	public void Awake () {
		//実態チェック
		if (this != SingletonMonoBehaviour<sndman>.Instance) {
			// Destroy(this) removes only this component from a duplicate and leaves its
			// GameObject. The return skips creating a second set of sources and clips.
			Destroy (this);
			return;
		}
		// Keeps the audio object, its sources and its loaded clips alive across scene loads.
		DontDestroyOnLoad (this.gameObject);

		//まずSourceインスタンス化
		bgmSource = this.gameObject.AddComponent<AudioSource>();
		seSource  = this.gameObject.AddComponent<AudioSource>();
		jglSource = this.gameObject.AddComponent<AudioSource>();

		//BGM Setup
		bgmSource.loop = true;

		//bgm
		for( int i=0; i<bgm_res.GetLength(0); i++ ){
			// Paths are relative to Resources; row 0, for example, loads sound/BGM/BGM00_Stage1. A
			// missing clip leaves a null entry and logs nothing.
			string bgm_path = "sound/BGM/" + sndman.bgm_res[i,0];
			bgm_tab[i] = Resources.Load (bgm_path) as AudioClip; 
		}

		//se
		for( int i=0; i<se_res.Length; i++ ){
			string se_path = "sound/SE/" + sndman.se_res[i];
			se_tab[i] = Resources.Load (se_path) as AudioClip; 
			// Only effect loads are checked. A failed load is logged, but the null stays in
			// se_tab.
			if( se_tab[i] == null ){
				Debug.LogError( "Load Failed" + se_path );
			}
		}
		//jgl
		for( int i=0; i<jgl_res.GetLength(0); i++ ){
			// Jingles load from the effects folder, not from sound/BGM.
			string se_path = "sound/SE/" + sndman.jgl_res[i,0];
			jgl_tab[i] = Resources.Load (se_path) as AudioClip; 
		}

		//基本音量初期化
		bgm_volume           = 1.0f;
		se_volume            = 1.0f;
		jgl_volume           = 1.0f;
		// With both trackers cleared, the first SePlay of any id passes the repeat guard, and
		// GetCurentBgm reports STOP until a track starts.
		current_se           = (int)SE._NONE;

		bgm_fade_volume      = 1.0f;
		current_bgm          = (int)BGM.STOP;
	}
	//==============================================================
	// Use this for initialization
	//==============================================================
	void Start () {
	}

	//meの同時なり回避、repeat kd制御
	void Update () {
		// While an effect id is held, this counts Update calls and releases the id when the count
		// reaches 2. The count goes 0 in SePlay, then 1, then 2.
		if( current_se > (int)SE._NONE ){
			if( (++current_se_cnt) > 1 ){
				current_se = (int)SE._NONE;
			}
		}
	}


	//==============================================================
	// BGM   
	//==============================================================
	public void BgmPlay( BGM id ){
		// bgmSource is assigned only in Awake, after the singleton check has passed.
		if( bgmSource == null ){
			Debug.Log( "this.bgmSource = null" );
			return;
		}

		//fade volume初期化
		bgm_fade_volume = 1.0f ;
		//Fade実行中なら中止
		FadeCancel();

		//Nullllllllllllllllllllllllllllllllllllllllllllllllllll
		if( id == sndman.BGM.STOP ){
			// STOP only stops the source; current_bgm keeps the id of the last track started.
			bgmSource.Stop();
		}else{
			// id is reused as the row number. Adding 1 back later restores the original enum value
			// for current_bgm.
			int _i = (int)id - 1;
			id = (BGM)_i;
			// For a row past the table end nothing new is played and the current track keeps
			// going.
			if( _i < bgm_res.GetLength(0) ){
				bgmSource.loop = ( bgm_res[(int)id,1] == "L" );
				bgmSource.clip = bgm_tab[(int)id];
				// Setting bgm_volume directly here equals bgm_volume * bgm_fade_volume, because
				// the fade factor was just reset to 1.
				bgmSource.volume = bgm_volume;
				// Play restarts the clip from its start, even when the same track was already
				// playing.
				bgmSource.Play();
				//BGM再生中
				current_bgm = (int)id + 1;
			}
		}
	}

	//==============================================================
	//ボリューム設定
	//==============================================================
	public void BgmSetVolume( float vol ){
		// The new setting takes effect at once and is still scaled by any fade in progress. For
		// example, 0.5 during a fade at 0.4 gives a source volume of 0.2.
		bgm_volume = vol;
		//再生してあるなら即時ここで更新
		UpdateBgmVolumeNow();
	}

	//==============================================================
	//再生状態チェック
	//==============================================================
	public bool BgmisPlaying(){
		return bgmSource.isPlaying;
	}

	//==============================================================
	//bgm pause
	//==============================================================
	public void BgmPause(){
		bgmSource.Pause();
	}

	//==============================================================
	//bgm resume
	//==============================================================
	public void BgmResume(){
		bgmSource.UnPause();
	}

	//==============================================================
	//BGM再生中チェック
	//==============================================================
	public static int GetCurentBgm(){
		// This method is static, so it can be read without the instance. It returns BGM numbering,
		// where 0 is STOP; after BGM11 it returns 12.
		return current_bgm;
	}


	//==============================================================
	// ME
	//==============================================================

	//==============================================================
	//se PLAY
	//==============================================================
	public void SePlay( SE id ){
		if( seSource == null ){
			Debug.Log( "this.seSource = null" );
			return;
		}

		//Nullllllllllllllllllllllllllllllllllllllllllllllllllll
		if( id == sndman.SE._NONE ){
			// Stops the shared effect source. Clearing current_se lets the next request for any id
			// through at once.
			seSource.Stop();
			//me再生中
			current_se = (int)SE._NONE;
		}else{
			//同時句は鳴らさない
			if( (int)id == current_se ){
				// A repeated id that the guard still holds is dropped, even if its sound has
				// already finished.
				return;
			}
			
			
			int _i = (int)id - 1;
			id = (SE)_i;
			// As with BGM, ids past the end of se_res are ignored.
			if( _i < se_res.Length ){
				seSource.volume = se_volume;
				seSource.PlayOneShot( se_tab[ (int)id ] );
				//me再生中
				current_se = (int)id + 1;
				// Zeroing the count restarts the two-Update hold for the new id.
				current_se_cnt = 0;
			}
		}
	}

	//==============================================================
	//ボリューム設定
	//==============================================================
	public void SeSetVolume( float vol ){
		se_volume = vol;
		// Unlike JglSetVolume, this updates the source at once. SePlay sets the volume again
		// before each effect.
		seSource.volume = se_volume;
	}

	//==============================================================
	//再生状態チェック
	//==============================================================
	public bool SeisPlaying(){
		return seSource.isPlaying;
	}

	//==============================================================
	//se pause
	//==============================================================
	public void SePause(){
		seSource.Pause();
	}

	//==============================================================
	//se resume
	//==============================================================
	public void SeResume(){
		seSource.UnPause();
	}


	//==============================================================
	// JGL
	//==============================================================

	//==============================================================
	//JGL PLAY
	//==============================================================
	public void JglPlay( JGL id ){
		if( jglSource == null ){
			Debug.Log( "this.jglSource = null" );
			return;
		}

		//Nullllllllllllllllllllllllllllllllllllllllllllllllllll
		if( id == sndman.JGL.STOP ){
			jglSource.Stop();
		}else{
			int _i = (int)id - 1;
			id = (JGL)_i;
			if( _i < jgl_res.GetLength(0) ){
				// The second column sets looping: "L" loops, and any other value plays once.
				jglSource.loop = ( jgl_res[(int)id,1] == "L" );
				jglSource.clip = jgl_tab[(int)id];
				jglSource.volume = jgl_volume;
				jglSource.Play();
			}
		}
	}

	//==============================================================
	//ボリューム設定
	//==============================================================
	public void JglSetVolume( float vol ){
		// The value is only stored. A jingle that is already playing keeps its volume, and the new
		// value applies from the next JglPlay.
		jgl_volume = vol;
	}

	//==============================================================
	//再生状態チェック
	//==============================================================
	public bool JglisPlaying(){
		return jglSource.isPlaying;
	}

	//==============================================================
	//JGL pause
	//==============================================================
	public void JglPause(){
		jglSource.Pause();
	}

	//==============================================================
	//JGL resume
	//==============================================================
	public void JglResume(){
		jglSource.UnPause();
	}


	//==============================================================
	//Fade
	//==============================================================
	private void StartSequence(string function_name){
		// Stops the previous fade by its stored name before the shared from, to, time and callBack
		// fields are reused.
		if(sequence != null){
			StopCoroutine(sequence);
			sequence = null;
		}
		
		sequence = function_name;
		// Set before StartCoroutine. FadeUpdate leaves its loop at once when time <= 0, and its
		// first step, run within StartCoroutine, clears the flag again.
		isFadeAction = true;
		StartCoroutine(sequence);
	}
	
	private IEnumerator FadeUpdate(){
		
		float now_time = 0;
		
		// A time of 0 or less skips the loop and goes straight to the target. Otherwise the factor
		// moves linearly: a fade from 1 to 0 over 2 seconds reaches 0.5 after one second of
		// deltaTime. Lerp clamps the last step, so the factor never passes to.
		while( 0.0f < time && now_time < time ){
			now_time += Time.deltaTime;
			bgm_fade_volume = Mathf.Lerp( from, to, now_time/time );

			//ここで即時反映します
			UpdateBgmVolumeNow();


			//一旦Noneで止める
			yield return 0;
		}
		
		//最終値にしてお終い
		bgm_fade_volume = to;
		//ここで即時反映します
		UpdateBgmVolumeNow();
		
		isFadeAction = false;
		// Called after the volume is set; a fade started with a null callback simply ends here.
		if( callBack != null ){
			callBack();
		}
	}
	
	//フェード中ならキャンセルしちゃう
	private void FadeCancel(){
		// Only the flag guards the stop. sequence keeps its name, and the stored callback is
		// dropped without being called.
		if( isFadeAction == true ){
			StopCoroutine("FadeUpdate");
			isFadeAction = false;
		}
	}
	
	//////////////////////
	//  引数で渡された値に
	//  指定の秒数でフェードに入る
	//////////////////////
	public void FadeIn(float t_time, float t_vol, OnComplete t_cb){
		callBack = t_cb;

		// FadeIn always starts from a factor of 0, whatever the current level. FadeIn(1, 0.8, cb)
		// drops the factor to 0 and raises it to 0.8 over one second.
		from = 0;
		to   = t_vol;
		time = t_time;

		StartSequence("FadeUpdate");
	}

	//////////////////////
	//  現在の値から
	//　引数で渡された値に
	//　指定の秒数でフェードする
	//////////////////////
	public void FadeOut(float t_time, float t_vol, OnComplete t_cb){
		
		callBack = t_cb;

		// FadeOut starts from a factor of 1.0 whatever the current fade value is, and t_vol may be
		// any target.
		from = 1.0f;
		to   = t_vol;
		time = t_time;
		
		StartSequence("FadeUpdate");
	}

	//はい、ビジーなので即時反映します
	private void UpdateBgmVolumeNow(){
		// The source volume is the user setting times the fade factor, for example 0.8 × 0.5 =
		// 0.4.
		bgmSource.volume = bgm_volume * bgm_fade_volume;
	}

}
