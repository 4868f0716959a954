/*
 * Nine cell alignments numbered 1 to 9 row by row from TopLeft to BottomRight; zero has no member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellAlignment
    {
        // Fields
        BottomCenter = 8,
        BottomLeft = 7,
        BottomRight = 9,
        MiddleCenter = 5,
        MiddleLeft = 4,
        MiddleRight = 6,
        TopCenter = 2,
        TopLeft = 1,
        TopRight = 3
    }
}
