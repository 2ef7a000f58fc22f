/*
 * Declares the source interface the host calls to report application-level events, with one void
 * method for each event and 54 methods in all. Advised sinks implement these methods, and
 * AppEvents_Event mirrors them one for one, with the same names, the same order and matching
 * parameter lists. Most sheet parameters are an untyped IDispatch object, while other host objects
 * are typed interfaces, strings are BStr, and enums and ints are passed by value. Eleven methods
 * end with a by-reference Cancel flag, which is the only way a sink can hand a value back to the
 * host.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of the application's events. Sinks advised on the connection point that
    /// the host hands out for this Guid must implement it; the host then calls one method per event
    /// on each of them. A handler that sets Cancel hands the value back to the host through the ref.
    /// </summary>
    [ComImport, Guid("00024413-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface AppEvents
    {
        /// <summary>
        /// Each method carries PreserveSig with InternalCall, which keeps the signature exactly as
        /// declared and leaves the body to the runtime. A Workbook argument is marshaled as a typed
        /// interface pointer, so handlers receive it without a cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewWorkbook([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        /// <summary>
        /// Sh is declared as object and marshaled as IDispatch, so a handler gets it untyped and
        /// must cast it before using any sheet members, while Target arrives as a typed Range.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetSelectionChange([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Range Target);

        /// <summary>
        /// [In, Out] on the ref bool makes Cancel travel both ways: the host's current value goes
        /// in, and whatever the sink leaves there comes back out. As a parameter of a COM
        /// interface, the bool uses the VARIANT_BOOL form by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetBeforeDoubleClick([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Range Target, [In, Out] ref bool Cancel);

        /// <summary>
        /// This method takes the same parameters in the same order as the double-click method, so
        /// only the method name tells the two events apart.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetBeforeRightClick([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Range Target, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetActivate([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetDeactivate([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        /// <summary>
        /// Only the sheet is passed here, with no range, unlike SheetChange further down, which
        /// adds the Target range.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetCalculate([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetChange([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Range Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookOpen([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookActivate([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookDeactivate([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        /// <summary>
        /// The example raises this method with Cancel set to false and attaches a handler that sets
        /// it to true, then reads that argument slot back to see what the host gets.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforeClose([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, Out] ref bool Cancel);

        /// <summary>
        /// SaveAsUI is [In] only, so it is a plain value the sink cannot change, and Cancel is the
        /// only argument that comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforeSave([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In] bool SaveAsUI, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforePrint([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, Out] ref bool Cancel);

        /// <summary>
        /// Here the sheet comes second, after the workbook, and is again an untyped IDispatch
        /// object.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookNewSheet([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookAddinInstall([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookAddinUninstall([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WindowResize([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] Window Wn);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WindowActivate([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] Window Wn);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WindowDeactivate([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] Window Wn);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetFollowHyperlink([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Hyperlink Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetPivotTableUpdate([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookPivotTableCloseConnection([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookPivotTableOpenConnection([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);

        /// <summary>
        /// Enum parameters such as SyncEventType carry no MarshalAs and are passed by value as
        /// their underlying integer type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookSync([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In] MsoSyncEventType SyncEventType);

        /// <summary>
        /// Url is marshaled as a BStr string and IsRefresh is in only, which leaves Cancel, the
        /// last argument, as the only one a sink can change.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforeXmlImport([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] XmlMap Map, [In, MarshalAs(UnmanagedType.BStr)] string Url, [In] bool IsRefresh, [In, Out] ref bool Cancel);

        /// <summary>
        /// This method has no Url and no Cancel, so a sink can only observe it, and Result is an
        /// enum passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookAfterXmlImport([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] XmlMap Map, [In] bool IsRefresh, [In] XlXmlImportResult Result);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforeXmlExport([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] XmlMap Map, [In, MarshalAs(UnmanagedType.BStr)] string Url, [In, Out] ref bool Cancel);

        /// <summary>
        /// Unlike the after-import method, the after-export method keeps Url, which it places
        /// before Result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookAfterXmlExport([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] XmlMap Map, [In, MarshalAs(UnmanagedType.BStr)] string Url, [In] XlXmlExportResult Result);

        /// <summary>
        /// Description and Sheet are both BStr strings, and Success is a plain in-only bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookRowsetComplete([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.BStr)] string Description, [In, MarshalAs(UnmanagedType.BStr)] string Sheet, [In] bool Success);

        /// <summary>
        /// This is the only method in the interface with no parameters, so its delegate takes none
        /// either.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void AfterCalculate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetPivotTableAfterValueChange([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In, MarshalAs(UnmanagedType.Interface)] Range TargetRange);

        /// <summary>
        /// ValueChangeStart and ValueChangeEnd are in-only ints sent along with the pivot table,
        /// and Cancel follows them as the last argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetPivotTableBeforeAllocateChanges([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetPivotTableBeforeCommitChanges([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd, [In, Out] ref bool Cancel);

        /// <summary>
        /// Unlike the allocate and commit methods, the discard method has no Cancel, so a sink can
        /// observe it but has no argument to write back.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetPivotTableBeforeDiscardChanges([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd);

        /// <summary>
        /// The ProtectedViewWindow methods take the window object as their first argument in place
        /// of a workbook.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProtectedViewWindowOpen([In, MarshalAs(UnmanagedType.Interface)] ProtectedViewWindow Pvw);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProtectedViewWindowBeforeEdit([In, MarshalAs(UnmanagedType.Interface)] ProtectedViewWindow Pvw, [In, Out] ref bool Cancel);

        /// <summary>
        /// Reason is an enum passed by value ahead of Cancel, and Cancel is the only writable
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProtectedViewWindowBeforeClose([In, MarshalAs(UnmanagedType.Interface)] ProtectedViewWindow Pvw, [In] XlProtectedViewCloseReason Reason, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProtectedViewWindowResize([In, MarshalAs(UnmanagedType.Interface)] ProtectedViewWindow Pvw);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProtectedViewWindowActivate([In, MarshalAs(UnmanagedType.Interface)] ProtectedViewWindow Pvw);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void ProtectedViewWindowDeactivate([In, MarshalAs(UnmanagedType.Interface)] ProtectedViewWindow Pvw);

        /// <summary>
        /// Success is a by-value bool, and this method has no Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookAfterSave([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In] bool Success);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookNewChart([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] Chart Ch);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetLensGalleryRenderComplete([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetTableUpdate([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] TableObject Target);

        /// <summary>
        /// ModelChanges is passed as a typed interface, in the same way as Workbook.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookModelChange([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] ModelChanges Changes);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetBeforeDelete([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforeRemoteChange([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookAfterRemoteChange([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb);

        /// <summary>
        /// Each Remote method repeats the parameter list of its local counterpart:
        /// RemoteSheetChange matches SheetChange, RemoteWorkbookNewSheet matches WorkbookNewSheet,
        /// and so on to the end. None of them takes Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteSheetChange([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] Range Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteWorkbookNewSheet([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteWorkbookNewChart([In, MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In, MarshalAs(UnmanagedType.Interface)] Chart Ch);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteSheetBeforeDelete([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

        /// <summary>
        /// This method ends the list that AppEvents_Event mirrors event for event, and the two
        /// lists are kept in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteSheetPivotTableUpdate([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);
    }
}
