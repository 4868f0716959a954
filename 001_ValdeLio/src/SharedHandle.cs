/*
 * Stores an eight-byte pointer into a shared native buffer; CopyFrom writes the same pointer to
 * the target, then adds a buffer reference.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
internal struct SharedHandle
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
	public static unsafe void CopyFrom(SharedHandle* target, SharedHandle* source)
	{
		long num = *((long*)source);
		*((long*)target) = num;
		// NativeApi gets the address 0x10 below the stored pointer, where the 16-byte Buffer
		// starts; a stored 0x3010 yields 0x3000.
		NativeApi.AddBufferReference(num - 0x10L);
	}
}
