/*
 * Keeps an eight-byte pointer into a shared native buffer; copying duplicates that pointer and
 * registers one more reference through NativeApi.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SharedBuffer
{
	private long data;

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct Buffer
	{
		private int header;
	}

	// Methods
	[SpecialName]
	public static unsafe void CopyFrom(SharedBuffer* target, SharedBuffer* source)
	{
		long num = *((long*)source);
		*((long*)target) = num;
		// The pointer is offset past a 16-byte Buffer header, so the reference call steps back
		// 0x10; a stored 0x5010 passes 0x5000.
		NativeApi.AddBufferReference(num - 0x10L);
	}
}
