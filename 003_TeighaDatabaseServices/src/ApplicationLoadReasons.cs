/*
 * Flags for the conditions under which an application loads, meant to be combined with bitwise OR.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    [Flags]
    public enum ApplicationLoadReasons
    {
        // Fields
        LoadDisabled = 0x10,
        OnAutoCADStartup = 2,
        OnCommandInvocation = 4,
        OnLoadRequest = 8,
        OnProxyDetection = 1,
        TransparentlyLoadable = 0x20
    }
}
