/*
 * Handler signature taking the raising object and a DatabaseIOEventArgs for the event.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Teigha.DatabaseServices
{
    public delegate void DatabaseIOEventHandler(object sender, DatabaseIOEventArgs e);
}
