/*
 * Deep-clone operation kinds, per the Wrapper attribute naming OdDb::DeepCloneType; values span 0
 * to 11 but 5 is unused, and members are listed by name.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDb::DeepCloneType")]
    public enum DeepCloneType
    {
        // Fields
        Block = 2,
        Copy = 0,
        Explode = 1,
        Insert = 6,
        InsertCopy = 10,
        Objects = 8,
        SymbolTableMerge = 4,
        Wblock = 7,
        WblockObjects = 11,
        XrefBind = 3,
        XrefInsert = 9
    }
}
