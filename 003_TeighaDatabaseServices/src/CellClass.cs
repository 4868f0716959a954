/*
 * Flags marking a cell as Label, Data, both (value 3) or None (0).
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    [Flags]
    public enum CellClass
    {
        // Fields
        Data = 2,
        Label = 1,
        None = 0
    }
}
