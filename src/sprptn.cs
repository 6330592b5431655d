/*
 * Drives one SpriteRenderer from a local table of up to 40 sprites. ChangeSprite shows a table
 * entry by index, SetResource fills the table from Resources, and Flash swaps in a second material
 * that Update restores after a given number of frames.
 */
using UnityEngine;

//チップ1体のSprite制御
public class sprptn : MonoBehaviour {
	//ＳＡＲテーブルにチップが意味の無い隙間が空いている爲、目次(番兵)が必要。
	//------------------------------------------------
	//定数（これを以上増やすと、グループを壊す
	//------------------------------------------------
	private const int MAX_SPRPTN = 40;
	private const int MAX_MAT = 2;
	//画像の制御のもとはこれ
	private SpriteRenderer MainSpriteRenderer;

	//フラッシュカウンタ。
	public int m_flash_cnt = 0;

	//画像は外部refとして持つのではなく、ローカル保持しておくことにしました
	public Sprite[] ptn = new Sprite[ MAX_SPRPTN ];

	//フラッシュシェーダー制御
	public Material[] mat = new Material[ MAX_MAT ];

	//----------------------------------------------
	// スタートイベント
	//----------------------------------------------
	void Start () {
		//画像制御コンポーネントの取得
		MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();

		//画像シェーダー
		mat[0] = (Material)Resources.Load("Material/Sprite_default");
		// Flash uses mat[1] for every kind.
		mat[1] = (Material)Resources.Load("Material/Sprite_custom");
		MainSpriteRenderer.material = mat[0];
		m_flash_cnt = 0;
	}

	//------------------------------------
	//	ローカル画像テーブルチェンジ
	//	番号振っておけばスプライトをキャラ更新時のみに
	//	チェンジできるかなー、、、
	//------------------------------------
	public void ChangeSprite(int kd)
	{
		if (this.MainSpriteRenderer == null) {
			this.MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		}

		//範囲Over
		if (kd < 0 || kd >= ptn.Length) {
			// The check uses the current table length, which SetResource(string) can change.
			Debug.LogError ("sprptn()over  kd =" + kd);
			return;
		}
		//Sprite、外から取らず、コンポーネント内から直接引っ張る方法に変更(04/13)
		if (kd < MAX_SPRPTN && ptn [kd] != null) {
			// An index of 40 or more, which is possible after LoadAll returns more sprites, leaves
			// the current sprite shown. An empty entry does the same.
			MainSpriteRenderer.sprite = ptn[kd];
		}
	}

	//----------------------------
	//  ResoucesからSprite取得
	//----------------------------
	public void SetResource(string res_name)
	{
		Debug.Log(res_name);
		// Replaces the whole table with every sprite found at that path, so its length becomes the
		// number loaded.
		ptn = Resources.LoadAll<Sprite>(res_name);
	}
	public void SetResource(string res_name,int idx)
	{
		Debug.Log(res_name);
		// Writes into the current table, whose length bounds idx.
		ptn[idx] = Resources.Load<Sprite>(res_name);
	}
	
	//--------------------------------------------
	//	フラッシュ
	//	色設定が外部からされたらシェーダー差し替え
	//--------------------------------------------
	public void Flash ( int cnt ,int kd=0 )
	{
		if (this.MainSpriteRenderer == null) {
			this.MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		}
		//flash シェーダー
		if( m_flash_cnt == 0 || kd == 1 ){
			// If a flash is already running, only its count is reset, unless kd is 1, which
			// applies mat[1] again.
			MainSpriteRenderer.material  = mat[1];
		}
		m_flash_cnt = cnt;
	}

	//--------------------------------------
	//	フラッシュ終了でシェーダーを戻す
	//--------------------------------------
	void Update () {
		if(m_flash_cnt > 0){
			// Counts down once per frame: Flash(3) restores mat[0] on the third Update, and a
			// count of 0 leaves mat[1] in place.
			if((--m_flash_cnt) == 0){
				MainSpriteRenderer.material  = mat[0];
			}
		}
	}
}
