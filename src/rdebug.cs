/*
 * Gates debug output behind two static flags that start false. Log forwards to Unity's Debug.Log
 * only while _debugPrint is set, and Disp returns at once when _debugDisp is clear.
 */
using UnityEngine;

public static class RDebug
{
	public static bool _debugPrint = false;
	public static bool _debugDisp = false;

	//===========================================================================
	// デバッグログの表示
	//===========================================================================
	public static void Log(string s)
	{
		// Returns before calling Debug.Log, so nothing reaches the console while printing is off.
		if(_debugPrint == false) {
			return;
		}
		Debug.Log(s);
	}

	//===========================================================================
	// デバッグログの表示フラグをセットする　
	//===========================================================================
	public static void SetLogFlag(bool flg)
	{
		// Applies to the next Log call; messages that were skipped are not replayed.
		_debugPrint = flg;
	}

	//===========================================================================
	// デバッグ情報の表示　画面準拠のデバッグ情報の表示
	//===========================================================================
	public static void Disp(int idx, int value)
	{
		if(_debugDisp == false) {
			return;
		}
	}

	//===========================================================================
	// デバッグ情報の表示フラグをセットする
	//===========================================================================
	public static void SetDispFlag(bool flg)
	{
		// Read by Disp on every call, so it can be toggled at any time.
		_debugDisp = flg;
	}
}
