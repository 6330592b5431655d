using UnityEngine;

/// <summary>
/// Engine helpers: sprites placed in game-screen pixels (640x448, y down) on a GameObject's
/// SpriteRenderer and transform, fades over fademan, sound over sndman.
/// </summary>
public static class util
{
	public const float DegToRadMagick = 0.0174532924f;	// PI / 180

	// World units per screen pixel (sprites at 100 pixels per unit); world 0,0 is the screen centre.
	const float PIX = 0.01f;

	public static void SceneCommonInit()
	{
		Cursor.visible = false;
	}

	//---- sprite
	public static void SpriteRenderSwitch(GameObject go, bool on)
	{
		go.GetComponent<SpriteRenderer>().enabled = on;
	}

	public static bool GetSpriteRenderSwitch(GameObject go)
	{
		return go.GetComponent<SpriteRenderer>().enabled;
	}

	// x,y: top-left on the screen; w,h: offset of the sprite's pivot from it; prio: z (larger is further back).
	public static void PutGoSprite(GameObject go, float x, float y, int w, int h, float prio)
	{
		go.transform.position = new Vector3((x + w - 320f) * PIX, (224f - y - h) * PIX, prio);
	}

	// x,y on the whole window: 448 high, as wide as its aspect, the game screen centred in it.
	public static void PutGoSpriteFullScr(GameObject go, float x, float y, int scm, int anc, float prio)
	{
		PutGoSprite(go, x - (448f * Screen.width / Screen.height - 640f) / 2f, y, scm, anc, prio);
	}

	public static void GoSpriteScale(GameObject go, float sx, float sy)
	{
		go.transform.localScale = new Vector3(sx, sy, 1f);
	}

	public static void GoSpriteRotate(GameObject go, Vector3 rot)
	{
		go.transform.localEulerAngles = rot;
	}

	public static void SetSpriteFlip(GameObject go, bool flipx, bool flipy)
	{
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		sr.flipX = flipx;
		sr.flipY = flipy;
	}

	public static void SetSpriteColor(GameObject go, Color col)
	{
		go.GetComponent<SpriteRenderer>().color = col;
	}

	public static void SetSpriteAlpha(GameObject go, float alpha)
	{
		SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
		Color col = sr.color;
		col.a = alpha;
		sr.color = col;
	}

	public static void SetSpriteZ(GameObject go, float z)
	{
		Vector3 pos = go.transform.position;
		pos.z = z;
		go.transform.position = pos;
	}

	//---- fade
	public static void FadeIn(float time, Color color, fademan.OnComplete callback, bool use_spr)
	{
		fademan.Instance.FadeIn(time, color, callback, use_spr);
	}

	public static void FadeOut(float time, Color color, fademan.OnComplete callback, bool use_spr)
	{
		fademan.Instance.FadeOut(time, color, callback, use_spr);
	}

	//---- sound
	public static void BgmPlay(sndman.BGM id)
	{
		sndman.Instance.BgmPlay(id);
	}

	public static void BgmFadeOut(float time, sndman.OnComplete callback)
	{
		sndman.Instance.FadeOut(time, 0f, callback);
	}

	public static void BgmPause()
	{
		sndman.Instance.BgmPause();
	}

	public static void BgmResume()
	{
		sndman.Instance.BgmResume();
	}

	public static void SePlay(sndman.SE id)
	{
		sndman.Instance.SePlay(id);
	}

	//---- etc
	// min and max both included.
	public static int GetRandInt(int min, int max)
	{
		return Random.Range(min, max + 1);
	}

	public static T DeepCopy<T>(T src)
	{
		return System.ObjectExtensions.Copy(src);
	}
}
