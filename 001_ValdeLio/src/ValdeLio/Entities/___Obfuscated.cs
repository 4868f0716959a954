/*
 * Defines entity wrapper types derived from ClEntity. Each is built from a canvas pointer, a
 * native entity pointer and a userDispose flag, which its internal constructor passes unchanged to
 * the base class. Most of the types add nothing beyond a Dispose override with an empty managed
 * cleanup step, so their behaviour comes from ClEntity. ClViewport and ClWipeout reinterpret the
 * inherited entity pointer as TdViewport or TdWipeout and forward reads and writes to Module1
 * functions, copying layer names into unmanaged UTF-16 strings where a call needs them.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using ValdeLio;

namespace ValdeLio.Entities
{
	/// <summary>
	/// Has no members of its own; the constructor only forwards its arguments to ClEntity.
	/// </summary>
	public class ClPolygonMesh : ClEntity
	{
		internal unsafe ClPolygonMesh(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		/// <summary>
		/// Empty hook for managed cleanup, called only from Dispose with disposing true.
		/// </summary>
		private void ReleaseManagedResources()
		{
		}
		/// <summary>
		/// Every class here follows the same pattern. With disposing true, the return inside try
		/// skips base.Dispose(false) while finally still calls base.Dispose(true). With disposing
		/// false, only base.Dispose(false) runs.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	/// <summary>
	/// Like ClPolygonMesh, this only forwards its constructor arguments to ClEntity and uses the
	/// same two-path Dispose.
	/// </summary>
	public class ClRegion : ClEntity
	{
		internal unsafe ClRegion(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	/// <summary>
	/// Adds no members; all of its behaviour comes from ClEntity.
	/// </summary>
	public class ClProxyEntity : ClEntity
	{
		internal unsafe ClProxyEntity(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	/// <summary>
	/// Adds no members; all of its behaviour comes from ClEntity.
	/// </summary>
	public class ClSpline : ClEntity
	{
		internal unsafe ClSpline(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	public class ClSurface : ClEntity
	{
		internal unsafe ClSurface(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	public class ClLeader : ClEntity
	{
		internal unsafe ClLeader(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	public class ClMLeader : ClEntity
	{
		internal unsafe ClMLeader(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	public class ClPolyline : ClEntity
	{
		internal unsafe ClPolyline(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	/// <summary>
	/// Adds no members; all of its behaviour comes from ClEntity.
	/// </summary>
	public class ClHatch : ClEntity
	{
		internal unsafe ClHatch(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	public class ClRasterImage : ClEntity
	{
		internal unsafe ClRasterImage(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	/// <summary>
	/// Every method here casts m_pEntity to TdViewport*. The cast is not checked at run time, so
	/// the wrapped pointer must refer to a viewport object.
	/// </summary>
	public class ClViewport : ClEntity
	{
		internal unsafe ClViewport(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		/// <summary>
		/// Returns whatever Module1.bow reports for the viewport; nothing is cached on the managed
		/// side, so each call goes to the native code.
		/// </summary>
		public unsafe double getWidth()
		{
			return Module1.bow((TdViewport*)this.m_pEntity);
		}
		public unsafe double getHeight()
		{
			return Module1.bov((TdViewport*)this.m_pEntity);
		}
		public unsafe double getCustomScale()
		{
			return Module1.bou((TdViewport*)this.m_pEntity);
		}
		/// <summary>
		/// The width and height writes also pass canvasPtr, while setCustomScale passes only the
		/// viewport.
		/// </summary>
		public unsafe void setWidth(double width)
		{
			Module1.boq((TdViewport*)this.m_pEntity, width, this.canvasPtr);
		}
		public unsafe void setHeight(double height)
		{
			Module1.bop((TdViewport*)this.m_pEntity, height, this.canvasPtr);
		}
		public unsafe void setCustomScale(double scale)
		{
			Module1.boo((TdViewport*)this.m_pEntity, scale);
		}
		public unsafe void freezeLayerInViewport(string layer)
		{
			// The layer name is copied into unmanaged UTF-16 memory for the call and freed right
			// after it, so the native side must not keep the pointer.
			IntPtr from = Marshal.StringToHGlobalUni(layer);
			ushort* to = (ushort*)(void*)from;
			Module1.bom((TdViewport*)this.m_pEntity, to);
			Marshal.FreeHGlobal((IntPtr)((void*)to));
		}
		public unsafe void thawLayerInViewport(string layer)
		{
			// Same copy, call and free sequence as freezeLayerInViewport, with Module1.bol in
			// place of bom.
			IntPtr from = Marshal.StringToHGlobalUni(layer);
			ushort* to = (ushort*)(void*)from;
			Module1.bol((TdViewport*)this.m_pEntity, to);
			Marshal.FreeHGlobal((IntPtr)((void*)to));
		}
		public unsafe void setLayerColourInViewport(string layer, int colourR, int colourG, int colourB)
		{
			// The colour components go through as plain ints; nothing here checks their range, so
			// values outside 0 to 255 reach Module1.bok unchanged.
			IntPtr from = Marshal.StringToHGlobalUni(layer);
			ushort* to = (ushort*)(void*)from;
			Module1.bok((TdViewport*)this.m_pEntity, to, colourR, colourG, colourB);
			Marshal.FreeHGlobal((IntPtr)((void*)to));
		}
		public unsafe void zoomExtents()
		{
			// Acts on this one viewport entity through Module1.boj, not through the ClZoomTool
			// commands.
			Module1.boj((TdViewport*)this.m_pEntity);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
	/// <summary>
	/// Wipeout wrapper whose one added method reads a count through Module1.boy, with m_pEntity
	/// cast to TdWipeout*; the cast is not checked, so the entity must be a wipeout.
	/// </summary>
	public class ClWipeout : ClEntity
	{
		internal unsafe ClWipeout(TdCanvas* ctrl, TdEntity* entity, [MarshalAs(UnmanagedType.U1)] bool userDispose)
			: base(ctrl, entity, userDispose)
		{
		}
		private void ReleaseManagedResources()
		{
		}
		public unsafe int getNumberOfVertices()
		{
			return Module1.boy((TdWipeout*)this.m_pEntity);
		}
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
					return;
				}
				finally
				{
					base.Dispose(true);
				}
			}
			base.Dispose(false);
		}
	}
}
