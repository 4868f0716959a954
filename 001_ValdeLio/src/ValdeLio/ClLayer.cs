/*
 * Keeps a managed copy of one canvas layer's properties and records which of them have been
 * changed, so that UpdateLayer can send both the values and their change flags back in one
 * TdCanvasHelper.TdCanvasUpdateLayer call. The internal constructor fills every property and
 * clears all change flags. After that, the setters and DeleteLayer raise flags, and UpdateLayer
 * passes the values and flags on together with the layer id and canvas pointer.
 */
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace ValdeLio
{
	public class ClLayer
	{
		/// <summary>
		/// Canvas pointer taken from the constructor; it is passed to TdCanvasUpdateLayer together
		/// with layerId.
		/// </summary>
		private unsafe TdCanvas* m_pCtrl;

		private int layerId;

		private string layerName;

		private int colourIndex;

		private Color colourRGB;

		private string linetypeName;

		private bool isFrozen;

		private bool isOff;

		private bool isLocked;

		private bool isPlottable;

		/// <summary>
		/// Raised when a visibility, lock, plot or delete state actually changes; the setters leave
		/// it alone when the new value equals the old one.
		/// </summary>
		private bool isSet;

		private bool isNameSet;

		private bool isRGBSet;

		private bool isColourSet;

		private bool isDeleted;

		private string material;

		public string Name
		{
			get
			{
				return layerName;
			}
			set
			{
				this.isNameSet = true;
				layerName = value;
			}
		}

		public bool IsVisible
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return !isFrozen && !isOff;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				// Each flag becomes !value, so a match here means that flag is about to change.
				// For example, with both flags false (visible), setting value to false matches,
				// raises isSet, and turns both flags true.
				if (value == isFrozen || value == isOff)
				{
					isSet = true;
				}
				isFrozen = !value;
				isOff = !value;
			}
		}

		public bool IsFrozen
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return isFrozen;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value != isFrozen)
				{
					isSet = true;
				}
				isFrozen = value;
			}
		}

		public bool IsOff
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return isOff;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value != isOff)
				{
					isSet = true;
				}
				isOff = value;
			}
		}

		public bool IsPlottable
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return isPlottable;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value != isPlottable)
				{
					isSet = true;
				}
				isPlottable = value;
			}
		}

		public bool IsLocked
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return isLocked;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				if (value != isLocked)
				{
					isSet = true;
				}
				isLocked = value;
			}
		}

		public int ColourIndex
		{
			get
			{
				return colourIndex;
			}
			set
			{
				// Unlike the boolean setters, this marks isColourSet on every assignment, even
				// when the value is unchanged; ColourRGB and Name behave the same way.
				colourIndex = value;
				isColourSet = true;
			}
		}

		public Color ColourRGB
		{
			get
			{
				return colourRGB;
			}
			set
			{
				colourRGB = value;
				isRGBSet = true;
			}
		}

		/// <summary>
		/// Read-only here and not passed by UpdateLayer, so it only reports the value given at
		/// construction.
		/// </summary>
		public string LinetypeName
		{
			get
			{
				return linetypeName;
			}
		}

		/// <summary>
		/// Like LinetypeName, this is read-only and UpdateLayer does not send it.
		/// </summary>
		public string Material
		{
			get
			{
				return material;
			}
		}

		internal unsafe ClLayer(TdCanvas* ctrl, int id, string name, int colourIndex, Color colourRGB, string linetypeName, [MarshalAs(UnmanagedType.U1)] bool isFrozen, [MarshalAs(UnmanagedType.U1)] bool isOff, [MarshalAs(UnmanagedType.U1)] bool isLocked, [MarshalAs(UnmanagedType.U1)] bool isPlottable, string material)
		{
			this.m_pCtrl = ctrl;
			this.layerId = id;
			this.layerName = name;
			this.colourIndex = colourIndex;
			this.colourRGB = colourRGB;
			this.linetypeName = linetypeName;
			this.isFrozen = isFrozen;
			this.isOff = isOff;
			this.isLocked = isLocked;
			this.isPlottable = isPlottable;
			this.material = material;
			this.isDeleted = false;
			this.isSet = false;
			this.isNameSet = false;
			this.isColourSet = false;
			this.isRGBSet = false;
		}

		public void DeleteLayer()
		{
			// Only the first call raises isSet; after that the layer stays marked deleted, because
			// no member here clears isDeleted.
			if (!isDeleted)
			{
				isSet = true;
			}
			isDeleted = true;
		}

		/// <summary>
		/// Writes the changes that the flags mark back to the layer on the canvas.
		/// </summary>
		public unsafe void UpdateLayer()
		{
			// The name is copied into unmanaged UTF-16 memory for the native call and freed right
			// after it. The flags are not reset afterwards, so a second call sends the same
			// changes again.
			ushort* pName = (ushort*)Marshal.StringToHGlobalUni(layerName).ToPointer();
			TdCanvasHelper.TdCanvasUpdateLayer(m_pCtrl, layerId, pName, isNameSet, colourIndex, isColourSet, colourRGB.R, colourRGB.G, colourRGB.B, isRGBSet, isFrozen, isOff, isLocked, isPlottable, isSet, isDeleted);
			Marshal.FreeHGlobal((System.IntPtr)pName);
		}
	}
}
