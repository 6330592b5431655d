/*
 * Keeps one screen-fade overlay alive across scene loads. Awake builds a 1x1 white texture and a
 * sprite from it, scaled and placed once. FadeIn and FadeOut set the start and end colours and
 * restart the FadeUpdate coroutine, which blends the shared colour now each frame and then calls
 * the callback. Update tints and shows the sprite while now has any alpha, and OnGUI draws the
 * same texture full-screen instead when sprite use is off.
 */
using UnityEngine;
using System.Collections;

// ===========================================================================
// フェードマネージャ
// ===========================================================================
public class fademan : SingletonMonoBehaviour <fademan>{
	public delegate void OnComplete();	
	public bool isFadeAction = false;

	private Texture2D texture = null;
	private GameObject goSprite = null;
	private Sprite sprite = null;
	private bool use_sprite;
	
	private string sequence = null;
	private Color from;
	private Color to;
	private Color now;
	private float time;
	private fademan.OnComplete callBack;

	public void Awake() {
		// ---------------------------------------------------------
		// Scens切り替えの際で無くならないようにする
		if( this != fademan.Instance ) {
			// Destroy(this) removes only this component and leaves the duplicate's GameObject in
			// place.
			Destroy( this );
			return;
		}
		DontDestroyOnLoad( this.gameObject );
		// ---------------------------------------------------------
		texture = new Texture2D( 1, 1, TextureFormat.ARGB32, false );
		texture.SetPixel (0, 0, Color.white);
		// Apply uploads the SetPixel change so the texture draws white.
		texture.Apply();
		sprite = Sprite.Create(texture,new Rect(0,0,texture.width,texture.height),new Vector2(0.5f, 0.5f));
		
		// スプライトの作成にテクスチャを流用する
		goSprite = new GameObject();
		goSprite.AddComponent< SpriteRenderer >();
		goSprite.GetComponent<SpriteRenderer>().sprite = sprite;
		
		// 1ドット＝1Spriteにする
		util.GoSpriteScale( goSprite, 640, 448);
		var prio = sprctb.Layer2Prio (1549);
		// とりあえす座標はここで設定。つまり使い回し禁止！
		util.PutGoSprite( goSprite, 0, 0, 320, 224, prio);
		use_sprite = true;
	}
	
	// -------------------------------------------------------------------------
	private void Update(){
		if(use_sprite && now.a != 0){
			util.SpriteRenderSwitch(goSprite, true);
			util.SetSpriteColor( goSprite, now );
		}else{
			util.SpriteRenderSwitch(goSprite, false);
		}
	}
	
	void OnGUI(){
		// スプライトを使わない時のGUI描画
		if(use_sprite==false && now.a!=0){	
			GUI.color = now;
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
		}
	}
	

	// ===========================================
	// Use commands
	//
	
	void StartSequence( string function_name ){
		if(sequence != null){
			// Stopping by name works because StartCoroutine was given the same string; a new fade
			// therefore cancels the running one, and that fade's callback never runs.
			StopCoroutine ( sequence );
			sequence = null;
		}
		
		sequence = function_name;
		// Set first: a time of zero or less ends the fade within StartCoroutine, which clears it.
		isFadeAction = true;
		StartCoroutine( sequence );
	}
	
	IEnumerator FadeUpdate(){
		float now_time = 0.0f;
		
		// With time 1 and frames of 0.4 s, t goes 0.4, then 0.8, then 1.2, which Color.Lerp clamps
		// to 1, and the loop ends.
		while ( 0.0f < time && now_time < time ){
			now_time += Time.deltaTime;
			now = Color.Lerp(from,to,now_time/time);
			yield return 0;
		}
		now = to;
		isFadeAction = false;
		// A fade started with a null callback simply ends here.
		if( callBack != null ){
			callBack();
		}
	}
	
	public void FadeIn( float t_time, Color t_color, fademan.OnComplete t_cb, bool use_spr=true){
		callBack = t_cb;
		to = from = t_color;
		// The fade starts at t_color's own alpha and ends fully transparent.
		to.a = 0.0f;
		time = t_time;
		use_sprite = use_spr;
		StartSequence("FadeUpdate");
	}
	
	public void FadeOut( float t_time, Color t_color, fademan.OnComplete t_cb, bool use_spr=true){
		callBack = t_cb;
		to = from = t_color;
		// The fade starts transparent and ends at t_color's alpha, covering the screen.
		from.a = 0.0f;
		time = t_time;
		use_sprite = use_spr;
		StartSequence("FadeUpdate");
	}
}
