/*
 * Stage selection screen: eight buttons set a static stage index that outlives this scene, and a
 * label shows the chosen stage. START destroys this object, and its OnDestroy then loads the field
 * scene.
 */
using UnityEngine;
using System.Collections.Generic;  // これはListを利用するのに必要です
using UnityEngine.SceneManagement;

public class testmen : MonoBehaviour {
	/// <summary>
	/// Static, so the value stays set after this scene is unloaded.
	/// </summary>
	public static int stage;

	//-------------------------------------------------------------------------
	void Awake () {
        util.SceneCommonInit();
	}
	//-------------------------------------------------------------------------
	void Start () {
		stage = 0;
	}
	//-------------------------------------------------------------------------
	// Update is called once per frame
	void Update() {
	}
	//-------------------------------------------------------------------------
	void OnDestroy() {
		// Runs whenever this object is destroyed, and pressing START is the path in this script
		// that causes that.
		SceneManager.LoadScene("field");
	}
	//-------------------------------------------------------------------------
	void OnGUI() {
	float x, y, w, h;

		w = Screen.width / 10f;
		h = Screen.height / 12f;
		// Starting four button widths left of centre centres the row of eight: at 1920 pixels
		// wide, w is 192 and the row spans 192 to 1728.
		x = Screen.width / 2f - (w * 8 / 2f);
		y = Screen.height / 2f;
		if(GUI.Button(new Rect(x, y, w, h), "1")){
			stage = 0;
		}
		x = x + w;
		if(GUI.Button(new Rect(x, y, w, h), "2")){
			stage = 1;
		}
		x = x + w;
		if(GUI.Button(new Rect(x, y, w, h), "3")){
			stage = 2;
		}
		x = x + w;
		if(GUI.Button(new Rect(x, y, w, h), "4")){
			stage = 3;
		}
		x = x + w;
		if(GUI.Button(new Rect(x, y, w, h), "5")){
			stage = 4;
		}
		x = x + w;
		if(GUI.Button(new Rect(x, y, w, h), "6")){
			stage = 5;
		}
		x = x + w;
		if(GUI.Button(new Rect(x, y, w, h), "7")){
			stage = 6;
		}
		x = x + w;
		if(GUI.Button(new Rect(x, y, w, h), "8")){
			stage = 7;
		}


		w = Screen.width / 5f;
		h = Screen.height / 8f;
		x = Screen.width / 2f - w / 2f;
		y = Screen.height / 6f;
   		GUI.Label(new Rect(x, y, w, h), "STAGE " + (stage + 1).ToString());

		w = Screen.width / 5f;
		h = Screen.height / 8f;
		x = Screen.width / 2f - w / 2f;
		y = Screen.height - h * 2;
		if(GUI.Button(new Rect(x, y, w, h), "START")){
			Destroy(this.gameObject);
		}
	}
}
