/*
 * Reserves 32 bytes for a native point, which NativeApi.InitializePoint fills in place through a
 * pointer.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct TdPoint
{
	private long data;

	[SpecialName]
	public static unsafe void Initialize(TdPoint* point)
	{
		NativeApi.InitializePoint(point);
	}
}
