/*
 * Wraps a native entity on a canvas and exposes its name, layer, linetype, colour and handle
 * through Module1 calls on the entity pointer. Each string input is copied into a temporary
 * unmanaged UTF-16 buffer, which is freed as soon as the native call returns. Colour takes
 * BYLAYER, BYBLOCK or an R,G,B triple, while ColourIndex reads and writes a single integer colour.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ValdeLio.Entities
{
	public partial class ClEntity : System.IDisposable
	{
		#region Members
		protected unsafe TdCanvas* canvasPtr;
		protected unsafe TdEntity* m_pEntity;
		protected string entityName;
		protected bool userDispose=false;
		#endregion

		#region Properties
		public string Name
		{
			get
			{
				return entityName;
			}
		}
        public unsafe string Layer
        {
            set
            {
				ushort* pChar = (ushort*)(Marshal.StringToHGlobalUni(value)).ToPointer();
				Module1.beg(m_pEntity, pChar);
				Marshal.FreeHGlobal((IntPtr)pChar);
				// Unlike Linetype, setting Layer also passes the canvas pointer to Module1.bdg
				// after the buffer is freed.
				Module1.bdg(canvasPtr);
            }
        }
		public unsafe string Linetype
        {
            set
            {
				ushort* pChar = (ushort*)(Marshal.StringToHGlobalUni(value)).ToPointer();
				Module1.bea(m_pEntity, pChar);
				Marshal.FreeHGlobal((IntPtr)pChar);
            }
        }
		public unsafe string Colour
		{
            set
            {
				// The comparison is ordinal and case-insensitive, so "bylayer" also selects
				// ByLayer.
				if (string.Compare(value, "BYLAYER", StringComparison.OrdinalIgnoreCase) == 0)
				{
					Module1.bed(m_pEntity, Teigha.Colors.ColorMethod.ByLayer);
				}
				else
				{
					if (string.Compare(value, "BYBLOCK", StringComparison.OrdinalIgnoreCase) == 0)
					{
						Module1.bed(m_pEntity, Teigha.Colors.ColorMethod.ByBlock);
					}
					else
					{
						// Other values are split on commas and the first three parts are trimmed
						// and parsed as integers. For example, " 255, 128 ,0" gives bed(ptr, 255,
						// 128, 0), and any parts after the third are ignored. int.Parse throws
						// FormatException on a part that is not an integer.
						string[] items = value.Split(",".ToCharArray());
						Module1.bed(m_pEntity, int.Parse(items[0].Trim()), int.Parse(items[1].Trim()), int.Parse(items[2].Trim()));
					}
				}
            }
        }
		public unsafe int ColourIndex
        {
            get
            {
				return Module1.bee(m_pEntity);
            }
            set
			{
				// The setter uses the single-integer bed overload, while Colour uses the
				// ColorMethod or three-integer overloads.
				Module1.bed(m_pEntity, value);
            }
        }
		#endregion

		#region Functions
		public unsafe void Duplicate()
		{
			Module1.bdx(m_pEntity);
		}
		public unsafe void Erase()
		{
			Module1.bdy(m_pEntity);
		}
		public unsafe string Handle
		{
			get
			{
				// A new managed string is built from the native characters that beh returns.
				return new string(Module1.beh(m_pEntity));
			}
		}

		#endregion

		#region IDispose

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Cleanup through bpk runs only on the disposing path.
			if (disposing)
			{
				bpk();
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
