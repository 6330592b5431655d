/*
 * Pooled sprite wrapper: Init wakes it with the standard shader, no flash and a visible renderer,
 * and Sleep parks it far above the scene, hidden and inactive.
 */
using UnityEngine;

//=============================================================================
// キャラビューの呆け
//=============================================================================
public class ChrObj : PoolObj <ChrObj>{
	public sprptnchr ptnchr;
	public SpriteRenderer MainSpriteRenderer;

	public override void Init(){
		// Components are looked up only while the fields are unset, so later Init calls reuse
		// them.
		if (ptnchr == null) ptnchr = gameObject.GetComponent<sprptnchr> ();
		if (MainSpriteRenderer == null) MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer> ();
		ptnchr.SetShader (S_SHADER.STD);
		ptnchr.m_flash_cnt = 0;
		MainSpriteRenderer.enabled = true;
		gameObject.SetActive (true);
	}
	public override void Sleep(){
		gameObject.transform.position = new Vector3 (0, 10000, 0);
		MainSpriteRenderer.enabled = false;
		gameObject.SetActive (false);
	}
}
