/*
 * Raster image clip boundary shape, per the Wrapper attribute naming
 * OdDbRasterImage::ClipBoundaryType; Invalid 0 is what an unset value holds.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbRasterImage::ClipBoundaryType")]
    public enum ClipBoundaryType
    {
        // Fields
        Invalid = 0,
        Poly = 2,
        Rectangle = 1
    }
}
