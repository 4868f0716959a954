/*
 * Tags the type of a stored cell value; values run 0 to 11 with no gaps, though Double (2) is
 * listed last.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellType
    {
        // Fields
        Bool = 10,
        CharPtr = 3,
        HardOwnerId = 6,
        HardPtrId = 8,
        Integer = 1,
        ObjectId = 5,
        Point = 4,
        SoftOwnerId = 7,
        SoftPtrId = 9,
        Unknown = 0,
        Vector = 11,
        Double = 2
    }
}
