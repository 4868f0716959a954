/*
 * Margin bits Top 1, Left 2, Bottom 4, Right 8; all four together give 15.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellMargins
    {
        // Fields
        Bottom = 4,
        Left = 2,
        Right = 8,
        Top = 1
    }
}
