/*
 * Holds an eight-byte pointer into a shared native buffer; CopyFrom copies the pointer into the
 * target and then adds a reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SharedBlock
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
	public static unsafe void CopyFrom(SharedBlock* target, SharedBlock* source)
	{
		long num = *((long*)source);
		*((long*)target) = num;
		// The reference goes to the address 0x10 bytes before the stored pointer, the size of
		// Buffer, so a stored 0x2010 passes 0x2000.
		NativeApi.AddBufferReference(num - 0x10L);
	}
}
