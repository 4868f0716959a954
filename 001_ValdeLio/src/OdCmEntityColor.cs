/*
 * Mirrors a four-byte native colour as an opaque int, and CopyFrom duplicates it between native
 * pointers by copying those four bytes directly.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct OdCmEntityColor
{
	private int value;

	// Methods
	[SpecialName]
	public static unsafe void CopyFrom(OdCmEntityColor* target, OdCmEntityColor* source)
	{
		*((int*)target) = *((int*)source);
	}
}
