/*
 * Whether the leader head or tail is drawn first, per OdDbMLeaderStyle::DrawLeaderOrderType; head
 * first is 0 and the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbMLeaderStyle::DrawLeaderOrderType")]
    public enum DrawLeaderOrderType
    {
        // Fields
        DrawLeaderHeadFirst = 0,
        DrawLeaderTailFirst = 1
    }
}
