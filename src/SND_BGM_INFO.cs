using System.Runtime.InteropServices;

/// <summary>
/// Fields stay in declaration order, two shorts then an int.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct SND_BGM_INFO
{
	private short bankno;	//バンク No.
	private short seqno;		//シーケンス No. or wav_no.
	private int songno;		//ボイスコマンド曲 No.
} ;
