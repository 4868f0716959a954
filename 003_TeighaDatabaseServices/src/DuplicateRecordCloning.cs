/*
 * Handling of duplicate records when cloning, per OdDb::DuplicateRecordCloning; NotApplicable 0 is
 * the default and the others run 1 to 5.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Teigha.Runtime;

namespace Teigha.DatabaseServices
{
    [Wrapper("OdDb::DuplicateRecordCloning")]
    public enum DuplicateRecordCloning
    {
        // Fields
        Ignore = 1,
        MangleName = 4,
        NotApplicable = 0,
        RefMangleName = 3,
        Replace = 2,
        UnmangleName = 5
    }
}
