/*
 * Default lighting of one or two distant lights; OneDistantLight is 0, hence the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum DefaultLightingType
    {
        // Fields
        OneDistantLight = 0,
        TwoDistantLights = 1
    }
}
