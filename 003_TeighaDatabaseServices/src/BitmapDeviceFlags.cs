/*
 * Single-bit bitmap device options 1, 2, 4 and 8 that can be OR-ed into one mask value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum BitmapDeviceFlags
    {
        // Fields
        For2dExportRender = 2,
        For2dExportRenderHLR = 4,
        ForThumbnail = 8,
        UseSoftwareHLR = 1
    }
}
