/*
 * Lists the allowed leader segment angle steps; its Wrapper attribute names
 * OdDbMLeaderStyle::SegmentAngleType.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbMLeaderStyle::SegmentAngleType")]
    public enum AngleConstraint
    {
        // Fields
        DegreesAny = 0,
        Degrees015 = 1,
        Degrees030 = 2,
        Degrees045 = 3,
        Degrees060 = 4,
        /// <summary>
        /// Value 5 is skipped, so a cast int of 5 gives no named member.
        /// </summary>
        Degrees090 = 6,
        DegreesHorz = 12
    }
}
