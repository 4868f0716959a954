/*
 * Scaling rule for block table records: Any is 0 and so the default, Uniform is 1.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbBlockTableRecord::BlockScaling")]
    public enum BlockScaling
    {
        // Fields
        Any = 0,
        Uniform = 1
    }
}
