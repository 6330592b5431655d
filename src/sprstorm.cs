/*
 * Draws snowstorm frames with the same flash mechanism as the other sprite scripts, but keeps both
 * its frame table and its two materials static. Setup loads the materials and every sprite under
 * etc/snowstorm, and it must run before any instance starts, because Start assigns mat[0]
 * directly. ChangeSprite picks a frame, SetShader chooses a material by index, and Flash with
 * Update switches to the custom material for a frame count and then back to the default.
 */
using UnityEngine;
//----------------------------------------------------------------------------
public class sprstorm : MonoBehaviour {
	//-------------------------------------------------------------------------
	private const int MAX_SPRPTN = 10;
	private const int MAX_MAT = 2;

    private SpriteRenderer   MainSpriteRenderer;
	private int current_shader;

	public	int		m_flash_cnt;
	public static Sprite[]		ptn = new Sprite[MAX_SPRPTN];
    public static Material[] mat = new Material[MAX_MAT];

	//-------------------------------------------------------------------------
    // Start is called before the first frame update
	void Start() {
        //--- Mainとなるコンポーネントを取得しておく
        MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
        MainSpriteRenderer.material = mat[0];
        m_flash_cnt = 0;
		MainSpriteRenderer.material = mat[0];
		current_shader = 0;
    }
	//-------------------------------------------------------------------------
	public static void Setup() {
        mat[0] = ((Material)Resources.Load("Material/Sprite_default"));
        mat[1] = ((Material)Resources.Load("Material/Sprite_custom"));
        ptn = Resources.LoadAll<Sprite>("etc/snowstorm");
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
    public void SetShader(int id) {
		// Repeating the current id returns early, skipping a redundant material assignment.
		if(current_shader == id) {
			return;
		}
		MainSpriteRenderer.material = mat[id];
		// current_shader records only ids passed here, because Flash and Update change the
		// material without updating it.
		current_shader = id;
	}
	//-------------------------------------------------------------------------
    public void Flash(int cnt) {

		//--- Mainとなるコンポーネントを取得しておく
		if(MainSpriteRenderer == null) {
			MainSpriteRenderer = gameObject.GetComponent<SpriteRenderer>();
		}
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
