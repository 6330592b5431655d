using System.Runtime.InteropServices;

/// <summary>
/// ByValArray marshals grpix as a fixed block of five ints, one per SE_GROUP entry before
/// SE_GROUP_CNT.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct SND_CTRL {
		// SE の管理データ
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=5)]
		public int[] grpix;		//SE のグループ別 index
		/// <summary>
		/// footwait marshals as exactly two ints; a shorter or longer array does not match
		/// SizeConst.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=2)]
		public int[] footwait;	//足音のウエイト

		public int hitwait;	//掃う SE のウェイト
		public int pomwait;	//ポムのウェイト

		// BGM の管理データ
		public int bgmsts;		//BGM の状態
		public int bgmlast;	//最後に鳴らした bgm の No.
		public int bgmbank;	//BGM のバンク No.

		public int sebank;	//SE のバンク No.

		public int bgm_fadect;	//BGM のフェード用データ
		public int now_play_bgm;	// 演奏中のデーターの、サウンドデーター番号
} ;
