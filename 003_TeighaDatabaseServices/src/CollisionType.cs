/*
 * Collision choice: None is 0 and the default, Solid is 1.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum CollisionType
    {
        // Fields
        None = 0,
        Solid = 1
    }
}
