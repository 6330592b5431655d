/*
 * One entry of type, background, music, fade, wait, attribute count, two byte tables and text.
 */
using UnityEngine;

public class _GMSTUFF_INFO{
	public short	type;          
	public short	bgno;          
	public short	bgm;           
	public short	fade;          
	public int		wait;          
	public int		atrct;          
	public byte[]	atrno = new byte[ 8 ];          
	public byte[]	setno = new byte[ 8 ];          
	public string	text;   

	/// <summary>
	/// The two byte arrays are stored by reference, replacing the 8-byte arrays made by the
	/// initializers.
	/// </summary>
	public _GMSTUFF_INFO ( short _type, short _bgno, short _bgm, short _fade, int _wait, int _atrct, byte[] _atrno, byte[] _setno, string _text) {
		type	= _type;      
		bgno	= _bgno;      
		bgm		= _bgm;       
		fade	= _fade;      
		wait	= _wait;      
		atrct	= _atrct;      
		atrno	= _atrno;      
		setno	= _setno;      
		text	= _text;      
	}
}
