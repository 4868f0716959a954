/*
 * Picks the first (0) or second (1) dimension arrow; the Wrapper attribute names DimArrowFlags.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("DimArrowFlags")]
    public enum DimArrowFlag
    {
        // Fields
        FirstArrow = 0,
        SecondArrow = 1
    }
}
