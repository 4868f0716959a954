using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    /// <summary>
    /// Handler signature taking the raising object and a BeginInsertEventArgs for the event.
    /// </summary>
    public delegate void BeginInsertEventHandler(object sender, BeginInsertEventArgs e);
}
