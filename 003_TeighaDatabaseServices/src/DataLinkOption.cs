/*
 * Data link option bits 1, 2 and 4 that combine into one mask; None 0 is the empty mask.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum DataLinkOption
    {
        // Fields
        Anonymous = 1,
        DisableInLT = 4,
        None = 0,
        PersistCache = 2
    }
}
