/*
 * Holds an opaque eight-byte native string whose copy and destroy operations are both handed to
 * NativeApi rather than done on the raw bits.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public struct OdString
{
	private long data;

	[SpecialName]
	public static unsafe void CopyFrom(OdString* target, OdString* source)
	{
		NativeApi.CopyString(target, source);
	}

	[SpecialName]
	public static unsafe void Destroy(OdString* value)
	{
		NativeApi.DestroyString(value);
	}
}
