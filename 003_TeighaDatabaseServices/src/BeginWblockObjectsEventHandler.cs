using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Handler signature taking the raising object and a BeginWblockObjectsEventArgs for the event.
    /// </summary>
    public delegate void BeginWblockObjectsEventHandler(object sender, BeginWblockObjectsEventArgs e);
}
