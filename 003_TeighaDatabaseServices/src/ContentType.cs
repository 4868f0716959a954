/*
 * Kind of content a leader style carries, per OdDbMLeaderStyle::ContentType; NoneContent is 0, so
 * an unset value means no content.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbMLeaderStyle::ContentType")]
    public enum ContentType
    {
        // Fields
        BlockContent = 1,
        MTextContent = 2,
        NoneContent = 0,
        ToleranceContent = 3
    }
}
