/*
 * Column mode: none (0, the default), static (1) or dynamic (2).
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum ColumnType
    {
        // Fields
        DynamicColumns = 2,
        NoColumns = 0,
        StaticColumns = 1
    }
}
