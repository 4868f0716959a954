/*
 * Names the two audit passes, numbered from 1; zero, the default, matches no member.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDbAuditInfo::AuditPass")]
    public enum AuditPass
    {
        // Fields
        Pass1 = 1,
        Pass2 = 2
    }
}
