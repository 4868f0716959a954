/*
 * Transparency method per OdCmTransparency::transparencyMethod; ByLayer 0 is the default and
 * ErrorValue is 3.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.Colors
{
    [Wrapper("OdCmTransparency::transparencyMethod")]
    public enum TransparencyMethod
    {
        // Fields
        ByAlpha = 2,
        ByBlock = 1,
        ByLayer = 0,
        ErrorValue = 3
    }
}
