/*
 * Values 0 to 4 exclude each other, while OrignalPath 0x100 is a separate bit that can be OR-ed
 * onto them.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum DataLinkGetSourceContext
    {
        // Fields
        Etransmit = 1,
        FileWatcher = 3,
        OrignalPath = 0x100,
        Other = 4,
        Unknown = 0,
        XrefManager = 2
    }
}
