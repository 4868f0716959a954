/*
 * Single-bit content layouts 1, 2 and 4; zero names no member, so a default value is undefined.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CellContentLayout
    {
        // Fields
        Flow = 1,
        StackedHorizontal = 2,
        StackedVertical = 4
    }
}
