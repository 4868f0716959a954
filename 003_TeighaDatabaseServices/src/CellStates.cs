/*
 * Cell state bits: content and format each have locked, read-only and modified-after-update bits,
 * plus Linked 4; None 0 clears all.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellStates
    {
        // Fields
        ContentLocked = 1,
        ContentModifiedAfterUpdate = 8,
        ContentReadOnly = 2,
        FormatLocked = 0x10,
        FormatModifiedAfterUpdate = 0x40,
        FormatReadOnly = 0x20,
        Linked = 4,
        None = 0
    }
}
