/*
 * Gives managed code one event for each AppEvents source method, using the same names in the same
 * order. Each event is typed by a delegate declared below that repeats its method's parameters
 * without the marshaling attributes. The ComEventInterface attribute names the provider type, and
 * that provider is created with the host object, as the example's CreateProvider does through
 * reflection. Handlers are then attached and detached with += and -= on the provider, viewed
 * through this interface. The events whose delegates have a ref bool Cancel let a handler pass a
 * value back.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The managed view of AppEvents: one event per source method. The runtime reads
    /// ComEventInterface to find the provider that connects these events to the host's connection
    /// point, and creates it with the host object.
    /// </summary>
    [ComEventInterface(typeof(AppEvents), typeof(AppEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface AppEvents_Event
    {
        /// <summary>
        /// Each event name equals the AppEvents method it stands for, so NewWorkbook here pairs
        /// with AppEvents.NewWorkbook.
        /// </summary>
        event AppEvents_NewWorkbookEventHandler NewWorkbook;
        event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        /// <summary>
        /// Events whose delegate ends in ref bool Cancel let a handler write a value back, and the
        /// events without Cancel are notifications only.
        /// </summary>
        event AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        event AppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
        event AppEvents_SheetActivateEventHandler SheetActivate;
        event AppEvents_SheetDeactivateEventHandler SheetDeactivate;
        event AppEvents_SheetCalculateEventHandler SheetCalculate;
        /// <summary>
        /// The example subscribes to this event with a two-argument lambda, which receives Sh as an
        /// object and Target as a Range.
        /// </summary>
        event AppEvents_SheetChangeEventHandler SheetChange;
        event AppEvents_WorkbookOpenEventHandler WorkbookOpen;
        event AppEvents_WorkbookActivateEventHandler WorkbookActivate;
        event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        /// <summary>
        /// The example's handler for this event sets Cancel to true, and the example then checks
        /// the flag that comes back.
        /// </summary>
        event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        event AppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint;
        event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet;
        event AppEvents_WorkbookAddinInstallEventHandler WorkbookAddinInstall;
        event AppEvents_WorkbookAddinUninstallEventHandler WorkbookAddinUninstall;
        event AppEvents_WindowResizeEventHandler WindowResize;
        event AppEvents_WindowActivateEventHandler WindowActivate;
        event AppEvents_WindowDeactivateEventHandler WindowDeactivate;
        event AppEvents_SheetFollowHyperlinkEventHandler SheetFollowHyperlink;
        event AppEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate;
        event AppEvents_WorkbookPivotTableCloseConnectionEventHandler WorkbookPivotTableCloseConnection;
        event AppEvents_WorkbookPivotTableOpenConnectionEventHandler WorkbookPivotTableOpenConnection;
        event AppEvents_WorkbookSyncEventHandler WorkbookSync;
        event AppEvents_WorkbookBeforeXmlImportEventHandler WorkbookBeforeXmlImport;
        event AppEvents_WorkbookAfterXmlImportEventHandler WorkbookAfterXmlImport;
        event AppEvents_WorkbookBeforeXmlExportEventHandler WorkbookBeforeXmlExport;
        event AppEvents_WorkbookAfterXmlExportEventHandler WorkbookAfterXmlExport;
        event AppEvents_WorkbookRowsetCompleteEventHandler WorkbookRowsetComplete;
        event AppEvents_AfterCalculateEventHandler AfterCalculate;
        event AppEvents_SheetPivotTableAfterValueChangeEventHandler SheetPivotTableAfterValueChange;
        event AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler SheetPivotTableBeforeAllocateChanges;
        event AppEvents_SheetPivotTableBeforeCommitChangesEventHandler SheetPivotTableBeforeCommitChanges;
        event AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler SheetPivotTableBeforeDiscardChanges;
        event AppEvents_ProtectedViewWindowOpenEventHandler ProtectedViewWindowOpen;
        event AppEvents_ProtectedViewWindowBeforeEditEventHandler ProtectedViewWindowBeforeEdit;
        event AppEvents_ProtectedViewWindowBeforeCloseEventHandler ProtectedViewWindowBeforeClose;
        event AppEvents_ProtectedViewWindowResizeEventHandler ProtectedViewWindowResize;
        event AppEvents_ProtectedViewWindowActivateEventHandler ProtectedViewWindowActivate;
        event AppEvents_ProtectedViewWindowDeactivateEventHandler ProtectedViewWindowDeactivate;
        event AppEvents_WorkbookAfterSaveEventHandler WorkbookAfterSave;
        event AppEvents_WorkbookNewChartEventHandler WorkbookNewChart;
        event AppEvents_SheetLensGalleryRenderCompleteEventHandler SheetLensGalleryRenderComplete;
        event AppEvents_SheetTableUpdateEventHandler SheetTableUpdate;
        event AppEvents_WorkbookModelChangeEventHandler WorkbookModelChange;
        event AppEvents_SheetBeforeDeleteEventHandler SheetBeforeDelete;
        event AppEvents_WorkbookBeforeRemoteChangeEventHandler WorkbookBeforeRemoteChange;
        event AppEvents_WorkbookAfterRemoteChangeEventHandler WorkbookAfterRemoteChange;
        event AppEvents_RemoteSheetChangeEventHandler RemoteSheetChange;
        event AppEvents_RemoteWorkbookNewSheetEventHandler RemoteWorkbookNewSheet;
        event AppEvents_RemoteWorkbookNewChartEventHandler RemoteWorkbookNewChart;
        event AppEvents_RemoteSheetBeforeDeleteEventHandler RemoteSheetBeforeDelete;
        /// <summary>
        /// This is the last of the 54 events, which match the 54 methods of AppEvents one to one.
        /// </summary>
        event AppEvents_RemoteSheetPivotTableUpdateEventHandler RemoteSheetPivotTableUpdate;
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of what is exposed to COM, as it does for the
    /// interface, so they serve only managed handlers.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_NewWorkbookEventHandler(Workbook Wb);

    [ComVisible(false)]
    public delegate void AppEvents_SheetSelectionChangeEventHandler(object Sh, Range Target);

    /// <summary>
    /// When several handlers are combined into one delegate, each receives Cancel as the previous
    /// handler left it, so the value written by the last handler is the one that ends up in the
    /// ref.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_SheetBeforeDoubleClickEventHandler(object Sh, Range Target, ref bool Cancel);

    [ComVisible(false)]
    public delegate void AppEvents_SheetBeforeRightClickEventHandler(object Sh, Range Target, ref bool Cancel);

    /// <summary>
    /// Sh is a plain object, so a handler must cast it to the sheet type it expects, and a cast to
    /// the wrong type throws InvalidCastException.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_SheetActivateEventHandler(object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_SheetDeactivateEventHandler(object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_SheetCalculateEventHandler(object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_SheetChangeEventHandler(object Sh, Range Target);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookOpenEventHandler(Workbook Wb);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookActivateEventHandler(Workbook Wb);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookDeactivateEventHandler(Workbook Wb);

    /// <summary>
    /// The example assigns Cancel = true in a lambda of this type, then reads the flag back at
    /// index 1 of the argument array.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler(Workbook Wb, ref bool Cancel);

    /// <summary>
    /// SaveAsUI is passed by value, so any change a handler makes to it stays local, and only
    /// Cancel goes back by ref.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler(Workbook Wb, bool SaveAsUI, ref bool Cancel);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforePrintEventHandler(Workbook Wb, ref bool Cancel);

    /// <summary>
    /// The workbook comes first and the untyped sheet second, which is the reverse of the sheet
    /// events, where Sh leads.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookNewSheetEventHandler(Workbook Wb, object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookAddinInstallEventHandler(Workbook Wb);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookAddinUninstallEventHandler(Workbook Wb);

    [ComVisible(false)]
    public delegate void AppEvents_WindowResizeEventHandler(Workbook Wb, Window Wn);

    [ComVisible(false)]
    public delegate void AppEvents_WindowActivateEventHandler(Workbook Wb, Window Wn);

    [ComVisible(false)]
    public delegate void AppEvents_WindowDeactivateEventHandler(Workbook Wb, Window Wn);

    [ComVisible(false)]
    public delegate void AppEvents_SheetFollowHyperlinkEventHandler(object Sh, Hyperlink Target);

    [ComVisible(false)]
    public delegate void AppEvents_SheetPivotTableUpdateEventHandler(object Sh, PivotTable Target);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookPivotTableCloseConnectionEventHandler(Workbook Wb, PivotTable Target);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookPivotTableOpenConnectionEventHandler(Workbook Wb, PivotTable Target);

    /// <summary>
    /// An enum parameter arrives by value as its enum type, not as a bare integer.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookSyncEventHandler(Workbook Wb, MsoSyncEventType SyncEventType);

    /// <summary>
    /// Url is a managed string here and a BStr on the COM side, IsRefresh is passed by value, and
    /// Cancel comes last by ref.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeXmlImportEventHandler(Workbook Wb, XmlMap Map, string Url, bool IsRefresh, ref bool Cancel);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookAfterXmlImportEventHandler(Workbook Wb, XmlMap Map, bool IsRefresh, XlXmlImportResult Result);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeXmlExportEventHandler(Workbook Wb, XmlMap Map, string Url, ref bool Cancel);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookAfterXmlExportEventHandler(Workbook Wb, XmlMap Map, string Url, XlXmlExportResult Result);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookRowsetCompleteEventHandler(Workbook Wb, string Description, string Sheet, bool Success);

    /// <summary>
    /// This delegate has no parameters, so only a parameterless lambda such as () =&gt; ... fits
    /// it.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_AfterCalculateEventHandler();

    [ComVisible(false)]
    public delegate void AppEvents_SheetPivotTableAfterValueChangeEventHandler(object Sh, PivotTable TargetPivotTable, Range TargetRange);

    /// <summary>
    /// ValueChangeStart and ValueChangeEnd are by-value ints, and nothing in this type relates the
    /// two to each other.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);

    [ComVisible(false)]
    public delegate void AppEvents_SheetPivotTableBeforeCommitChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);

    /// <summary>
    /// This delegate has the same parameters as the allocate and commit delegates minus Cancel, so
    /// a handler of this type cannot write anything back.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);

    [ComVisible(false)]
    public delegate void AppEvents_ProtectedViewWindowOpenEventHandler(ProtectedViewWindow Pvw);

    [ComVisible(false)]
    public delegate void AppEvents_ProtectedViewWindowBeforeEditEventHandler(ProtectedViewWindow Pvw, ref bool Cancel);

    /// <summary>
    /// Reason comes before Cancel, matching the order in the source method.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_ProtectedViewWindowBeforeCloseEventHandler(ProtectedViewWindow Pvw, XlProtectedViewCloseReason Reason, ref bool Cancel);

    [ComVisible(false)]
    public delegate void AppEvents_ProtectedViewWindowResizeEventHandler(ProtectedViewWindow Pvw);

    [ComVisible(false)]
    public delegate void AppEvents_ProtectedViewWindowActivateEventHandler(ProtectedViewWindow Pvw);

    [ComVisible(false)]
    public delegate void AppEvents_ProtectedViewWindowDeactivateEventHandler(ProtectedViewWindow Pvw);

    /// <summary>
    /// Success is a by-value bool here too, so handlers of this event can only observe it.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookAfterSaveEventHandler(Workbook Wb, bool Success);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookNewChartEventHandler(Workbook Wb, Chart Ch);

    [ComVisible(false)]
    public delegate void AppEvents_SheetLensGalleryRenderCompleteEventHandler(object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_SheetTableUpdateEventHandler(object Sh, TableObject Target);

    /// <summary>
    /// ModelChanges arrives as a typed interface, so its members can be reached without a cast,
    /// unlike Sh.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookModelChangeEventHandler(Workbook Wb, ModelChanges Changes);

    [ComVisible(false)]
    public delegate void AppEvents_SheetBeforeDeleteEventHandler(object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeRemoteChangeEventHandler(Workbook Wb);

    [ComVisible(false)]
    public delegate void AppEvents_WorkbookAfterRemoteChangeEventHandler(Workbook Wb);

    /// <summary>
    /// The Remote delegates repeat the signatures of their local counterparts, so the same lambda
    /// body fits both. The delegate types still differ, however, and a delegate of one type cannot
    /// be assigned to the other.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_RemoteSheetChangeEventHandler(object Sh, Range Target);

    [ComVisible(false)]
    public delegate void AppEvents_RemoteWorkbookNewSheetEventHandler(Workbook Wb, object Sh);

    [ComVisible(false)]
    public delegate void AppEvents_RemoteWorkbookNewChartEventHandler(Workbook Wb, Chart Ch);

    [ComVisible(false)]
    public delegate void AppEvents_RemoteSheetBeforeDeleteEventHandler(object Sh);

    /// <summary>
    /// This last delegate completes the one-to-one set with the events above.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_RemoteSheetPivotTableUpdateEventHandler(object Sh, PivotTable Target);
}
