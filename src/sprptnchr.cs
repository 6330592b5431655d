/*
 * Drives the SpriteRenderer of one character sprite. ChangeSprite fetches the sprite for grp_no
 * and a pattern index from chrdata, and SetShader switches between the default and custom
 * materials for SprDraw's tint. Flash holds the custom material for a given number of frames, and
 * Update then restores the default.
 */
using UnityEngine;
//チップ1体のSprite制御
public class sprptnchr : MonoBehaviour {
	//ＳＡＲテーブルにチップが意味の無い隙間が空いている爲、目次(番兵)が必要。
	//------------------------------------------------
	//定数（これを以上増やすと、グループを壊す
	//------------------------------------------------
	private const int MAX_SPRPTN = 500;
	private const int MAX_MAT = 2;
	//画像の制御のもとはこれ
	private SpriteRenderer MainSpriteRenderer;

	//グループ番号
	public int grp_no=0;

	//フラッシュカウンタ。
	public int m_flash_cnt = 0;


	//フラッシュシェーダー制御
	public Material[] mat = new Material[ MAX_MAT ];
	/// <summary>
	/// Last id passed to SetShader. Flash and Update change the material without updating it, so
	/// SetShader compares only against its own last call.
	/// </summary>
	private int current_shader = 0;
	//----------------------------------------------
	// スタートイベント
	//----------------------------------------------
	void Start () {
		//画像制御コンポーネントの取得
		MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();

		//画像シェーダー
		mat[0] = (Material)Resources.Load("Material/Sprite_default");
		mat[1] = (Material)Resources.Load("Material/Sprite_custom");
		//最初default
		MainSpriteRenderer.material = mat[0];
		m_flash_cnt = 0;

		//最初default
		MainSpriteRenderer.material = mat[0];
		current_shader = 0;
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

		//Sprite、外から取らず、コンポーネント内から直接引っ張る方法に変更(04/13)
		Sprite spr = chrdata.GetChrSprite(grp_no,kd);
		// A null lookup keeps the sprite already shown.
		if (spr != null) {
			MainSpriteRenderer.sprite = spr;
		}

	}

	//LoadAwakeのシェーダー切り替え
	public void SetShader( int id ){
		if(current_shader == id){
			return;
		}

		// id indexes mat, so only 0 and 1 are valid.
		MainSpriteRenderer.material  = mat[id];
		current_shader = id;
	}


	//--------------------------------------------
	//	フラッシュ
	//	色設定が外部からされたらシェーダー差し替え
	//--------------------------------------------
	public void Flash ( int cnt )
	{
		if (this.MainSpriteRenderer == null) {
			this.MainSpriteRenderer = this.gameObject.GetComponent<SpriteRenderer> ();
		}
		//flash シェーダー
		if( m_flash_cnt == 0 ){
			// mat[1] is assigned only when no flash is counting; a running flash just has its
			// count replaced.
			MainSpriteRenderer.material  = mat[1];
		}
		m_flash_cnt = cnt;
	}

	//--------------------------------------
	//	フラッシュ終了でシェーダーを戻す
	//--------------------------------------
	void Update () {
		if(m_flash_cnt > 0){
			// Restores mat[0] on the cnt-th Update after Flash; Flash(2) restores it on the
			// second.
			if((--m_flash_cnt) == 0){
				MainSpriteRenderer.material  = mat[0];
			}
		}
	}
}
