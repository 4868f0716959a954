using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum DimensionCenterMarkType
    {
        // Fields
        Line = 1,
        Mark = 0,
        None = 2
    }
}
