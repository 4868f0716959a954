/*
 * Selects a helix constraint, per the Wrapper attribute naming OdDbHelix::ConstrainType;
 * TurnHeight is 0, the default.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbHelix::ConstrainType")]
    public enum ConstrainType
    {
        // Fields
        Height = 2,
        Turns = 1,
        TurnHeight = 0
    }
}
