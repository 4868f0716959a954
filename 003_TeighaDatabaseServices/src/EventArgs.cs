/*
 * Declares one EventArgs subclass for each kind of database, insert, wblock, xref, proxy, plot
 * style and system-variable notification. None adds any members, so a handler learns only which
 * notification fired and from which sender. Keeping them as separate types gives each event its
 * own argument type.
 */
using System;

namespace Teigha.DatabaseServices
{
    public class BeginInsertEventArgs : EventArgs { }
    public class BeginWblockBlockEventArgs : EventArgs { }
    public class BeginWblockEntireDatabaseEventArgs : EventArgs { }
    public class BeginWblockObjectsEventArgs : EventArgs { }
    public class BeginWblockSelectedObjectsEventArgs : EventArgs { }
    public class BlockInsertionPointsEventArgs : EventArgs { }
    public class DatabaseIOEventArgs : EventArgs { }
    public class PlotStyleTableChangedEventArgs : EventArgs { }
    public class ProxyResurrectionCompletedEventArgs : EventArgs { }
    public class SystemVariableChangedEventArgs : EventArgs { }
    public class SystemVariableChangingEventArgs : EventArgs { }
    public class WblockNoticeEventArgs : EventArgs { }
    public class XrefBeginOperationEventArgs : EventArgs { }
    public class XrefComandeeredEventArgs : EventArgs { }
    public class XrefPreXrefLockFileEventArgs : EventArgs { }
    public class XrefRedirectedEventArgs : EventArgs { }
    public class XrefSubCommandEventArgs : EventArgs { }
    public class XrefVetoableSubCommandEventArgs : EventArgs { }
}
