/*
 * Two-float vector; its constructor takes optional ints, each defaulting to 0.
 */
using UnityEngine;
using System;

[Serializable]
public struct _VECTOR_2D {
	public float x, y;
	public _VECTOR_2D ( int _x = 0, int _y = 0){
		x = _x;
		y = _y;
	}
}
