/*
 * A point as two floats, laid out in order and taking 8 bytes.
 */
using System.Runtime.InteropServices;
// 8 bytes
[StructLayout(LayoutKind.Sequential)]
public struct Finger
{
	public float x;
	public float y;
}
