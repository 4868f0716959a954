/*
 * Picks among four points with single-bit values 1, 2, 4 and 8, so several can be OR-ed into one
 * mask.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum AssocFlags
    {
        // Fields
        FirstPoint = 1,
        FourthPoint = 8,
        SecondPoint = 2,
        ThirdPoint = 4
    }
}
