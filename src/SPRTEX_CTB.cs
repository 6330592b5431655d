/*
 * Two private char fields, _tex then _clut, in sequential layout.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
public struct SPRTEX_CTB {
		private char _tex;
		private char _clut;
} ;
