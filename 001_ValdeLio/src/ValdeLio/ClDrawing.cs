/*
 * Wraps a native drawing created for one named block of a canvas and passes each query and
 * boundary call to a Module1 function along with that pointer. The constructor copies the block
 * name into a temporary unmanaged buffer just for the creation call. Dispose releases and deletes
 * the native object and then nulls the pointer, so a later Dispose does nothing.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ValdeLio.Entities;

namespace ValdeLio
{
	public class ClDrawing : System.IDisposable
	{
		#region Members
		/// <summary>
		/// Native drawing owned by this wrapper; set by the constructor and reset to null by
		/// ReleaseDrawing.
		/// </summary>
		private unsafe TdDrawing* m_pDrawing;
		#endregion

		#region Constructor
		/// <summary>
		/// The native drawing of the named block of the canvas's drawing.
		/// </summary>
		internal unsafe ClDrawing(TdCanvas* ctrl, string blockName, [MarshalAs(UnmanagedType.U1)] bool isLayout, [MarshalAs(UnmanagedType.U1)] bool recordIdsAndCalcExtents, [MarshalAs(UnmanagedType.U1)] bool emptyContents, [MarshalAs(UnmanagedType.U1)] bool returnNewEntityObjects)
		{
			// StringToHGlobalUni copies the name as null-terminated UTF-16, which is why it can be
			// read as a ushort* wide string.
			ushort* pName = (ushort*)Marshal.StringToHGlobalUni(blockName).ToPointer();
			m_pDrawing = NativeApi.CreateDrawing(ctrl, pName, isLayout, recordIdsAndCalcExtents, emptyContents, returnNewEntityObjects);
			// The buffer is freed straight after creation, so pName is only valid during the
			// CreateDrawing call.
			Marshal.FreeHGlobal((IntPtr)pName);
		}
		#endregion

		#region Destructor
		private unsafe void ReleaseDrawing()
		{
			TdDrawing* pD = m_pDrawing;
			if (pD != null)
			{
				// Module1.bbq runs on the drawing before delete frees its memory, because the
				// pointer is invalid after delete.
				Module1.bbq(pD);
				Module1.@delete((void*)pD, 48UL);
				// Nulling the pointer makes the null check above skip a second release.
				m_pDrawing = null;
			}
		}
		#endregion

		#region Functions
		public unsafe void StartHatchBoundary()
		{
			Module1.bbp(m_pDrawing);
		}
		public unsafe void StopHatchBoundary()
		{
			Module1.bbo(m_pDrawing);
		}
		public unsafe void StartRegionBoundary()
		{
			Module1.bbn(m_pDrawing);
		}
		public unsafe void StopRegionBoundary()
		{
			Module1.bbm(m_pDrawing);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsLayout()
		{
			return Module1.bbl(m_pDrawing);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsXRef()
		{
			return Module1.bbk(m_pDrawing);
		}
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsModelSpace()
		{
			return Module1.bbg(m_pDrawing);
		}
		public unsafe int EntityCount()
		{
			return Module1.bbd(m_pDrawing);
		}
		#endregion

		#region IDispose

		/// <summary>
		/// The native drawing is released only when called with disposing true, which is what
		/// Dispose() passes.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseDrawing();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
