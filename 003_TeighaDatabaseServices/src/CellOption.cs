/*
 * Whether a cell inherits its format; None is 0 and so the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellOption
    {
        // Fields
        InheritCellFormat = 1,
        None = 0
    }
}
