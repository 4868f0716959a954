/*
 * Color method codes run without gaps from 0xC0 to 0xC8 (200); none is zero, so a default
 * ColorMethod matches no member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.Colors
{
    [Wrapper("OdCmEntityColor::ColorMethod")]
    public enum ColorMethod
    {
        // Fields
        ByBlock = 0xc1,
        ByColor = 0xc2,
        ByAci = 0xc3,
        ByPen = 0xc4,
        Foreground = 0xc5,
        LayerFrozen = 0xc7,
        /// <summary>
        /// LayerOff 0xC6 comes before LayerFrozen 0xC7 by number, though it is listed after it.
        /// </summary>
        LayerOff = 0xc6,
        ByLayer = 0xc0,
        None = 200
    }
}
