using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Handler signature taking the raising object and a BeginWblockBlockEventArgs for the event.
    /// </summary>
    public delegate void BeginWblockBlockEventHandler(object sender, BeginWblockBlockEventArgs e);
}
