/*
 * Pairs a 16-bit unsigned status with a 16-bit unsigned count; marked Serializable.
 */
using System;
using System.Runtime.CompilerServices;

[Serializable]
public struct GM_EVESTS
{
	public ushort status;

	public ushort count;
}
