/*
 * Handler signature taking the raising object and a BlockInsertionPointsEventArgs for the event.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public delegate void BlockInsertionPointsEventHandler(object sender, BlockInsertionPointsEventArgs e);
}
