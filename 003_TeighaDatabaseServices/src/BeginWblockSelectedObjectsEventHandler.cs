using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Handler signature taking the raising object and a BeginWblockSelectedObjectsEventArgs for
    /// the event.
    /// </summary>
    public delegate void BeginWblockSelectedObjectsEventHandler(object sender, BeginWblockSelectedObjectsEventArgs e);
}
