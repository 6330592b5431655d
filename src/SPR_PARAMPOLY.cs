/*
 * Same field order as SPR_PARAM but without uv and tex; every field except the color array is
 * private.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SPR_PARAMPOLY {
		/// <summary>
		/// Marshaled inline as a fixed block of four colors.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray,SizeConst=4)]
		public RGBA_COLOR[] col ;

		private VECTOR_2D size ;
		private VECTOR_2D pos ;
		private VECTOR_2D ofs ;
		private uint sts ;
		private short pri ;
		private short layer ;
		private short psprno ;
		private short parent ;
} ;
