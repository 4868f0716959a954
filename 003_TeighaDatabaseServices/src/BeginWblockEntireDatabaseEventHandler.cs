using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Handler signature taking the raising object and a BeginWblockEntireDatabaseEventArgs for the
    /// event.
    /// </summary>
    public delegate void BeginWblockEntireDatabaseEventHandler(object sender, BeginWblockEntireDatabaseEventArgs e);
}
