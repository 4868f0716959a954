/*
 * Represents one of four kinds of dynamic canvas display, chosen by dType when constructed. Show,
 * Hide and release each route to a separate Module1 function for each kind, passing the canvas
 * pointer. Every method repeats the same nested test on dynamicType in the order Static, Cursor,
 * Moving, Origin. The wrapper owns no native object, so disposing only makes the kind-specific
 * release call on the canvas.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using ValdeLio.Entities;

namespace ValdeLio
{
	public class ClDynamic : System.IDisposable
	{
		internal enum dType
		{
			Static,
			Cursor,
			Moving,
			Origin
		}

		#region Members
		/// <summary>
		/// Canvas pointer shared with the caller; this class never frees it.
		/// </summary>
		private unsafe TdCanvas* m_pCtrl;
		/// <summary>
		/// Fixed at construction; it picks which Module1 function each method calls.
		/// </summary>
		private ClDynamic.dType dynamicType;
		#endregion

		#region Constructor
		internal unsafe ClDynamic(TdCanvas* ctrl, ClDynamic.dType type)
		{
			m_pCtrl = ctrl;
			dynamicType = type;
		}
		#endregion

		#region Destructor
		/// <summary>
		/// For Moving, the Static and Cursor tests fail and the third test selects bcx; Static maps
		/// to bcz, Cursor to bcy and Origin to bcw.
		/// </summary>
		private unsafe void ReleaseDynamic()
		{
			ClDynamic.dType dType2 = dynamicType;
			if (dType2 != ClDynamic.dType.Static)
			{
				if (dType2 != ClDynamic.dType.Cursor)
				{
					if (dType2 != ClDynamic.dType.Moving)
					{
						if (dType2 == ClDynamic.dType.Origin)
						{
							Module1.bcw(m_pCtrl);
						}
					}
					else
					{
						Module1.bcx(m_pCtrl);
					}
				}
				else
				{
					Module1.bcy(m_pCtrl);
				}
			}
			else
			{
				Module1.bcz(m_pCtrl);
			}
		}
		#endregion

		#region Functions
		/// <summary>
		/// Show calls bcu for Static, bct for Cursor, bcs for Moving and bcr for Origin.
		/// </summary>
		public unsafe void Show()
		{
			ClDynamic.dType dType2 = dynamicType;
			if (dType2 != ClDynamic.dType.Static)
			{
				if (dType2 != ClDynamic.dType.Cursor)
				{
					if (dType2 != ClDynamic.dType.Moving)
					{
						if (dType2 == ClDynamic.dType.Origin)
						{
							Module1.bcr(m_pCtrl);
						}
					}
					else
					{
						Module1.bcs(m_pCtrl);
					}
				}
				else
				{
					Module1.bct(m_pCtrl);
				}
			}
			else
			{
				Module1.bcu(m_pCtrl);
			}
		}
		/// <summary>
		/// Hide calls bcq for Static, bcp for Cursor, bco for Moving and bcn for Origin.
		/// </summary>
		public unsafe void Hide()
		{
			ClDynamic.dType dType2 = dynamicType;
			if (dType2 != ClDynamic.dType.Static)
			{
				if (dType2 != ClDynamic.dType.Cursor)
				{
					if (dType2 != ClDynamic.dType.Moving)
					{
						if (dType2 == ClDynamic.dType.Origin)
						{
							Module1.bcn(m_pCtrl);
						}
					}
					else
					{
						Module1.bco(m_pCtrl);
					}
				}
				else
				{
					Module1.bcp(m_pCtrl);
				}
			}
			else
			{
				Module1.bcq(m_pCtrl);
			}
		}
		#endregion

		#region IDispose

		/// <summary>
		/// No flag is kept, so every Dispose call runs the release call again.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.ReleaseDynamic();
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
