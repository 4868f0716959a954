/*
 * Whether content or leader is drawn first; DrawContentFirst is 0, so it is the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbMLeaderStyle::DrawMLeaderOrderType")]
    public enum DrawMLeaderOrderType
    {
        // Fields
        DrawContentFirst = 0,
        DrawLeaderFirst = 1
    }
}
