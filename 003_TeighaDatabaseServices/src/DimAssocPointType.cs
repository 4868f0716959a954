/*
 * Point indices for associative dimensions; members for different dimension kinds share values 0
 * to 3, so many names alias one value.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum DimAssocPointType
    {
        // Fields
        AngLineEnd = 3,
        AngLineStart = 2,
        CenterPoint = 1,
        ChordPoint = 0,
        DefiningPoint = 1,
        FarChordPoint = 1,
        JogPoint = 3,
        LeaderPoint = 0,
        OriginPoint = 0,
        OverrideCenterPoint = 2,
        VertexPoint = 2,
        Xline1End = 1,
        Xline1Point = 0,
        Xline1Start = 0,
        Xline2End = 3,
        Xline2Point = 1,
        Xline2Start = 2
    }
}
