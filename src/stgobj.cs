/*
 * Displays one frame from a static sprite table shared by all instances, and flashes by swapping
 * materials for a frame count. Frames are registered one slot at a time through SetResource, while
 * each instance loads its own default and custom materials in Start. ChangeSprite ignores an index
 * at or above 200 and an empty slot, leaving the current sprite unchanged.
 */
using UnityEngine;
//----------------------------------------------------------------------------
public class stgobj : MonoBehaviour {
	//-------------------------------------------------------------------------
	private const int MAX_SPRPTN = 200;
	private const int MAX_MAT = 2;

    private SpriteRenderer   MainSpriteRenderer;

	public	int		m_flash_cnt;
	public static Sprite[]		ptn = new Sprite[MAX_SPRPTN];
    public Material[] mat = new Material[MAX_MAT];

	//-------------------------------------------------------------------------
	void Start() {
        //--- Mainとなるコンポーネントを取得しておく
        MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        mat[0] = ((Material)Resources.Load("Material/Sprite_default"));
        mat[1] = ((Material)Resources.Load("Material/Sprite_custom"));
        MainSpriteRenderer.material = mat[0];
        m_flash_cnt = 0;
    }
	//-------------------------------------------------------------------------
	public void ChangeSprite(int kd) {
		//--- Mainとなるコンポーネントを取得しておく
		if(MainSpriteRenderer == null) {
			MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		}
		if(kd < MAX_SPRPTN) {
			if(ptn[kd] != null) {
				MainSpriteRenderer.sprite = ptn[kd];
			}
		}
	}
	//-------------------------------------------------------------------------
	public static void SetResource(Sprite sprite, int idx) {
        // Overwrites any sprite already in the slot, and idx must lie within the 200-slot table
        // created by the field initializer.
        ptn[idx] = sprite;
	}
	//-------------------------------------------------------------------------
    public void Flash(int cnt) {

		//--- Mainとなるコンポーネントを取得しておく
		if(MainSpriteRenderer == null) {
			MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		}
        // A flash that is already running only has its countdown reset here, and Update restores
        // mat[0] when the count drops from 1 to 0.
        if (m_flash_cnt == 0) {
            MainSpriteRenderer.material = mat[1];
        }
		m_flash_cnt = cnt;
	}
	//-------------------------------------------------------------------------
	void Update() {
        if(m_flash_cnt > 0) {
			m_flash_cnt--;
			if(m_flash_cnt == 0) {
				MainSpriteRenderer.material = mat[0];
			}
		}
	}
}
