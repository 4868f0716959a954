/*
 * Lists leader annotation kinds, declared out of numeric order; MText is 0, so an unset value
 * reads as MText.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbLeader::AnnoType")]
    public enum AnnotationType
    {
        // Fields
        BlockRef = 2,
        FeatureControlFrame = 1,
        MText = 0,
        NoAnnotation = 3
    }
}
