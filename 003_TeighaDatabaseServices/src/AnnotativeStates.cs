/*
 * Three-state annotative setting where True is 0, so a default-initialized value reads as True.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public enum AnnotativeStates
    {
        // Fields
        False = 1,
        NotApplicable = 2,
        True = 0
    }
}
