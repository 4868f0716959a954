/*
 * Bit masks for the four cell edges; OR them to select several, e.g. Top plus Bottom gives 5.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellEdgeMasks
    {
        // Fields
        BottomMask = 4,
        LeftMask = 8,
        RightMask = 2,
        TopMask = 1
    }
}
