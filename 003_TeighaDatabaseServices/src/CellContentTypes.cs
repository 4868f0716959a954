/*
 * Cell content kinds as bits 1, 2 and 4, with Unknown 0 when none applies.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellContentTypes
    {
        // Fields
        Block = 4,
        Field = 2,
        Unknown = 0,
        Value = 1
    }
}
