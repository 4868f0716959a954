/*
 * Drag stage per OdDb::DragStatus: DragStart 0, DragEnd 1, DragAbort 2.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDb::DragStatus")]
    public enum DragStatus
    {
        // Fields
        DragAbort = 2,
        DragEnd = 1,
        DragStart = 0
    }
}
