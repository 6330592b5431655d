/*
 * Shows one frame from a sprite table shared by every instance, and flashes the sprite by swapping
 * its material for a set number of frames. SetResource fills the static table from a resource
 * path. ChangeSprite then picks a frame by index and silently ignores an index at or past the
 * limit or an empty slot. Flash switches to the custom material, and Update counts frames down,
 * restoring the default material when the count reaches zero.
 */
using UnityEngine;
//----------------------------------------------------------------------------
public class sprptnmp : MonoBehaviour {
	//-------------------------------------------------------------------------
	private const int MAX_SPRPTN = 5000;
	private const int MAX_MAT = 2;

    private SpriteRenderer   MainSpriteRenderer;

	public	int		m_flash_cnt;
	/// <summary>
	/// Static, so loading it once through SetResource changes the frames available to all
	/// instances.
	/// </summary>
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
	public static void SetResource(string res_name) {
        Debug.Log(res_name);
        ptn = Resources.LoadAll<Sprite>(res_name);
	}
	//-------------------------------------------------------------------------
    public void Flash(int cnt) {

		//--- Mainとなるコンポーネントを取得しておく
		if(MainSpriteRenderer == null) {
			MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		}
        // Only the first call of a flash swaps materials, and a call during a flash just restarts
        // the countdown. Flash(3) followed by three Updates takes the count to 2, 1 and 0, and the
        // default comes back on the third.
        if (m_flash_cnt == 0) {
            MainSpriteRenderer.material = mat[1];
        }
		m_flash_cnt = cnt;
	}
	//-------------------------------------------------------------------------
    // Update is called once per frame
    void Update() {
        if(m_flash_cnt > 0) {
			m_flash_cnt--;
			if(m_flash_cnt == 0) {
				MainSpriteRenderer.material = mat[0];
			}
		}
	}
}
