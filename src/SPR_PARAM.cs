/*
 * Sprite parameters in sequential layout: a four-color array, a UV rect, three 2D vectors, a
 * texture int, 32-bit status bits and four shorts.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SPR_PARAM
{
	/// <summary>
	/// Marshaled inline as a fixed block of four RGBA_COLOR values.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public RGBA_COLOR[] col ;

		public SPR_UV_RECT uv ;
		public VECTOR_2D size ;
		public VECTOR_2D pos ;
		public VECTOR_2D ofs ;
		public int tex ;
		public UInt32 sts ;
		public short pri ;
		public short layer ;
		public short psprno ;
		public short parent ;
} ;
