/*
 * Selects unite, intersect or subtract; BoolUnite is 0, so an unset value means unite.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum BooleanOperationType
    {
        // Fields
        BoolIntersect = 1,
        BoolSubtract = 2,
        BoolUnite = 0
    }
}
