/*
 * Two block connection modes; the Wrapper attribute names OdDbMLeaderStyle::BlockConnectionType,
 * and ConnectExtents is 0, hence the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbMLeaderStyle::BlockConnectionType")]
    public enum BlockConnectionType
    {
        // Fields
        ConnectBase = 1,
        ConnectExtents = 0
    }
}
