/*
 * Shows the maker logo prefab between a fade-in and a three-second wait, then fades out and
 * destroys itself; OnDestroy then fades in and sets the main game step.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class logo : MonoBehaviour {
	const float TIME_LIMIT = 3.0f;//全体がフェードインして３秒後
	const float TIME_LIMIT2 = 1.0f;
	static float		timer;
	GameObject	goLogo;
	/// <summary>
	/// 0 until the fade-in ends, 1 while timing, 2 once the fade-out starts; static so IsStarted
	/// can read it.
	/// </summary>
	static int		m_stat = 0;
	void Awake() {
		m_stat = 0;
		util.SceneCommonInit();
		goLogo = Instantiate(Resources.Load("Prefab/"+globals.makerlogo_name)) as GameObject;
	}
	void Start() {
		m_stat = 0;
		util.FadeIn(0.5f, Color.black, delegate () {
			m_stat = 1;
			timer = 0.0f;
		},false);
	}
	void OnDestroy() {
		util.FadeIn(0.5f, Color.black, delegate () {
			field.g_step = field.GSTEP.GAMEMAIN;
		},false);
		SceneManager.UnloadSceneAsync("logo");
	}
	void Update() {
		if( m_stat == 1) {
			timer += Time.deltaTime;
			if(timer>= TIME_LIMIT) {
				m_stat = 2;
				util.FadeOut( 0.5f, Color.black, delegate () {
					Destroy(gameObject);
				},false);
			}
		}
	}
	public static bool IsStarted() {
		return !(m_stat == 0);
	}
}
