/*
 * Texture rectangle given by two UV coordinate pairs, (u1,v1) and (u2,v2).
 */
using UnityEngine;
public class SPR_UV_RECT {
	public float u1;
	public float v1;
	public float u2;
	public float v2;

	public SPR_UV_RECT(float _u1, float _v1, float _u2, float _v2){
		u1 = _u1;
		v1 = _v1;
		u2 = _u2;
		v2 = _v2;
	}
}
