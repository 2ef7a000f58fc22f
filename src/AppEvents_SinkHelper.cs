/*
 * Turns calls that the host makes on the AppEvents interface into calls on managed delegates. The
 * fields are public so the code that builds a helper can store a handler and the cookie directly,
 * and the methods only read them. Each method tests its own field and, when it is set, invokes it
 * with exactly the arguments it received, so object references, enum values and ref flags reach
 * the handler unchanged. ClassInterfaceType.None stops the runtime from generating a class
 * interface, so COM sees the helper only through the interfaces it implements.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sink that AppEvents_EventProvider advises, one per added handler. Only the delegate of
    /// the event it was added for is set; every other method finds its field null and does nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    internal sealed class AppEvents_SinkHelper : AppEvents
    {
        /// <summary>
        /// The cookie that Advise handed back for this helper. The provider passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The delegate fields are named after the AppEvents method that reads them, and each
        /// method reads only its own field. Storing a handler in the wrong field makes it fire for
        /// another event, or never. A field left null turns its event into a silent no-op rather
        /// than a NullReferenceException.
        /// </summary>
        public AppEvents_NewWorkbookEventHandler m_NewWorkbookDelegate;
        public AppEvents_SheetSelectionChangeEventHandler m_SheetSelectionChangeDelegate;
        public AppEvents_SheetBeforeDoubleClickEventHandler m_SheetBeforeDoubleClickDelegate;
        public AppEvents_SheetBeforeRightClickEventHandler m_SheetBeforeRightClickDelegate;
        public AppEvents_SheetActivateEventHandler m_SheetActivateDelegate;
        public AppEvents_SheetDeactivateEventHandler m_SheetDeactivateDelegate;
        public AppEvents_SheetCalculateEventHandler m_SheetCalculateDelegate;
        public AppEvents_SheetChangeEventHandler m_SheetChangeDelegate;
        public AppEvents_WorkbookOpenEventHandler m_WorkbookOpenDelegate;
        public AppEvents_WorkbookActivateEventHandler m_WorkbookActivateDelegate;
        public AppEvents_WorkbookDeactivateEventHandler m_WorkbookDeactivateDelegate;
        public AppEvents_WorkbookBeforeCloseEventHandler m_WorkbookBeforeCloseDelegate;
        public AppEvents_WorkbookBeforeSaveEventHandler m_WorkbookBeforeSaveDelegate;
        public AppEvents_WorkbookBeforePrintEventHandler m_WorkbookBeforePrintDelegate;
        public AppEvents_WorkbookNewSheetEventHandler m_WorkbookNewSheetDelegate;
        public AppEvents_WorkbookAddinInstallEventHandler m_WorkbookAddinInstallDelegate;
        public AppEvents_WorkbookAddinUninstallEventHandler m_WorkbookAddinUninstallDelegate;
        public AppEvents_WindowResizeEventHandler m_WindowResizeDelegate;
        public AppEvents_WindowActivateEventHandler m_WindowActivateDelegate;
        public AppEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
        public AppEvents_SheetFollowHyperlinkEventHandler m_SheetFollowHyperlinkDelegate;
        public AppEvents_SheetPivotTableUpdateEventHandler m_SheetPivotTableUpdateDelegate;
        public AppEvents_WorkbookPivotTableCloseConnectionEventHandler m_WorkbookPivotTableCloseConnectionDelegate;
        public AppEvents_WorkbookPivotTableOpenConnectionEventHandler m_WorkbookPivotTableOpenConnectionDelegate;
        public AppEvents_WorkbookSyncEventHandler m_WorkbookSyncDelegate;
        public AppEvents_WorkbookBeforeXmlImportEventHandler m_WorkbookBeforeXmlImportDelegate;
        public AppEvents_WorkbookAfterXmlImportEventHandler m_WorkbookAfterXmlImportDelegate;
        public AppEvents_WorkbookBeforeXmlExportEventHandler m_WorkbookBeforeXmlExportDelegate;
        public AppEvents_WorkbookAfterXmlExportEventHandler m_WorkbookAfterXmlExportDelegate;
        public AppEvents_WorkbookRowsetCompleteEventHandler m_WorkbookRowsetCompleteDelegate;
        public AppEvents_AfterCalculateEventHandler m_AfterCalculateDelegate;
        public AppEvents_SheetPivotTableAfterValueChangeEventHandler m_SheetPivotTableAfterValueChangeDelegate;
        public AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler m_SheetPivotTableBeforeAllocateChangesDelegate;
        public AppEvents_SheetPivotTableBeforeCommitChangesEventHandler m_SheetPivotTableBeforeCommitChangesDelegate;
        public AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler m_SheetPivotTableBeforeDiscardChangesDelegate;
        public AppEvents_ProtectedViewWindowOpenEventHandler m_ProtectedViewWindowOpenDelegate;
        public AppEvents_ProtectedViewWindowBeforeEditEventHandler m_ProtectedViewWindowBeforeEditDelegate;
        public AppEvents_ProtectedViewWindowBeforeCloseEventHandler m_ProtectedViewWindowBeforeCloseDelegate;
        public AppEvents_ProtectedViewWindowResizeEventHandler m_ProtectedViewWindowResizeDelegate;
        public AppEvents_ProtectedViewWindowActivateEventHandler m_ProtectedViewWindowActivateDelegate;
        public AppEvents_ProtectedViewWindowDeactivateEventHandler m_ProtectedViewWindowDeactivateDelegate;
        public AppEvents_WorkbookAfterSaveEventHandler m_WorkbookAfterSaveDelegate;
        public AppEvents_WorkbookNewChartEventHandler m_WorkbookNewChartDelegate;
        public AppEvents_SheetLensGalleryRenderCompleteEventHandler m_SheetLensGalleryRenderCompleteDelegate;
        public AppEvents_SheetTableUpdateEventHandler m_SheetTableUpdateDelegate;
        public AppEvents_WorkbookModelChangeEventHandler m_WorkbookModelChangeDelegate;
        public AppEvents_SheetBeforeDeleteEventHandler m_SheetBeforeDeleteDelegate;
        public AppEvents_WorkbookBeforeRemoteChangeEventHandler m_WorkbookBeforeRemoteChangeDelegate;
        public AppEvents_WorkbookAfterRemoteChangeEventHandler m_WorkbookAfterRemoteChangeDelegate;
        public AppEvents_RemoteSheetChangeEventHandler m_RemoteSheetChangeDelegate;
        public AppEvents_RemoteWorkbookNewSheetEventHandler m_RemoteWorkbookNewSheetDelegate;
        public AppEvents_RemoteWorkbookNewChartEventHandler m_RemoteWorkbookNewChartDelegate;
        public AppEvents_RemoteSheetBeforeDeleteEventHandler m_RemoteSheetBeforeDeleteDelegate;
        public AppEvents_RemoteSheetPivotTableUpdateEventHandler m_RemoteSheetPivotTableUpdateDelegate;

        /// <summary>
        /// The null test comes first, so with no handler stored the host's call returns at once. A
        /// stored handler runs synchronously on the calling thread, so the host's call does not
        /// return until the handler does. Nothing here catches an exception the handler throws, so
        /// it propagates out of this method.
        /// </summary>
        public void NewWorkbook(Workbook Wb)
        {
            if (m_NewWorkbookDelegate != null)
            {
                m_NewWorkbookDelegate(Wb);
            }
        }

        /// <summary>
        /// Sh is typed object, so a handler gets the sheet untyped and must cast it to the sheet
        /// type it expects. Target is the same Range reference this method received.
        /// </summary>
        public void SheetSelectionChange(object Sh, Range Target)
        {
            if (m_SheetSelectionChangeDelegate != null)
            {
                m_SheetSelectionChangeDelegate(Sh, Target);
            }
        }

        /// <summary>
        /// Cancel is passed by reference straight through, so whatever the handler leaves in it is
        /// what the host reads after this method returns. With no handler stored, the host gets
        /// back the value it passed in.
        /// </summary>
        public void SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel)
        {
            if (m_SheetBeforeDoubleClickDelegate != null)
            {
                m_SheetBeforeDoubleClickDelegate(Sh, Target, ref Cancel);
            }
        }

        /// <summary>
        /// Follows the same ref pattern as SheetBeforeDoubleClick: the handler sees the incoming
        /// Cancel and may overwrite it.
        /// </summary>
        public void SheetBeforeRightClick(object Sh, Range Target, ref bool Cancel)
        {
            if (m_SheetBeforeRightClickDelegate != null)
            {
                m_SheetBeforeRightClickDelegate(Sh, Target, ref Cancel);
            }
        }

        /// <summary>
        /// Only the sheet is passed. Unlike the Workbook methods, no workbook argument is given.
        /// </summary>
        public void SheetActivate(object Sh)
        {
            if (m_SheetActivateDelegate != null)
            {
                m_SheetActivateDelegate(Sh);
            }
        }

        public void SheetDeactivate(object Sh)
        {
            if (m_SheetDeactivateDelegate != null)
            {
                m_SheetDeactivateDelegate(Sh);
            }
        }

        /// <summary>
        /// Carries only Sh. AfterCalculate, further down, carries no argument at all.
        /// </summary>
        public void SheetCalculate(object Sh)
        {
            if (m_SheetCalculateDelegate != null)
            {
                m_SheetCalculateDelegate(Sh);
            }
        }

        /// <summary>
        /// The handler gets the very Range reference this method received, so anything it does
        /// through Target acts on that same object.
        /// </summary>
        public void SheetChange(object Sh, Range Target)
        {
            if (m_SheetChangeDelegate != null)
            {
                m_SheetChangeDelegate(Sh, Target);
            }
        }

        public void WorkbookOpen(Workbook Wb)
        {
            if (m_WorkbookOpenDelegate != null)
            {
                m_WorkbookOpenDelegate(Wb);
            }
        }

        public void WorkbookActivate(Workbook Wb)
        {
            if (m_WorkbookActivateDelegate != null)
            {
                m_WorkbookActivateDelegate(Wb);
            }
        }

        public void WorkbookDeactivate(Workbook Wb)
        {
            if (m_WorkbookDeactivateDelegate != null)
            {
                m_WorkbookDeactivateDelegate(Wb);
            }
        }

        /// <summary>
        /// Of the Workbook methods, BeforeClose, BeforeSave, BeforePrint, BeforeXmlImport and
        /// BeforeXmlExport take ref Cancel. The rest, BeforeRemoteChange included, pass values only
        /// and hand nothing back to the host.
        /// </summary>
        public void WorkbookBeforeClose(Workbook Wb, ref bool Cancel)
        {
            if (m_WorkbookBeforeCloseDelegate != null)
            {
                m_WorkbookBeforeCloseDelegate(Wb, ref Cancel);
            }
        }

        /// <summary>
        /// SaveAsUI is a plain bool passed by value, so only Cancel can carry a change back. A
        /// handler that assigns SaveAsUI changes just its own copy.
        /// </summary>
        public void WorkbookBeforeSave(Workbook Wb, bool SaveAsUI, ref bool Cancel)
        {
            if (m_WorkbookBeforeSaveDelegate != null)
            {
                m_WorkbookBeforeSaveDelegate(Wb, SaveAsUI, ref Cancel);
            }
        }

        public void WorkbookBeforePrint(Workbook Wb, ref bool Cancel)
        {
            if (m_WorkbookBeforePrintDelegate != null)
            {
                m_WorkbookBeforePrintDelegate(Wb, ref Cancel);
            }
        }

        /// <summary>
        /// Wb comes first and the new sheet second, typed object like Sh elsewhere. This order
        /// matches the delegate's parameter list and must stay in step with it.
        /// </summary>
        public void WorkbookNewSheet(Workbook Wb, object Sh)
        {
            if (m_WorkbookNewSheetDelegate != null)
            {
                m_WorkbookNewSheetDelegate(Wb, Sh);
            }
        }

        public void WorkbookAddinInstall(Workbook Wb)
        {
            if (m_WorkbookAddinInstallDelegate != null)
            {
                m_WorkbookAddinInstallDelegate(Wb);
            }
        }

        public void WorkbookAddinUninstall(Workbook Wb)
        {
            if (m_WorkbookAddinUninstallDelegate != null)
            {
                m_WorkbookAddinUninstallDelegate(Wb);
            }
        }

        /// <summary>
        /// The three window methods share the (Wb, Wn) pair and differ only in the field they test.
        /// </summary>
        public void WindowResize(Workbook Wb, Window Wn)
        {
            if (m_WindowResizeDelegate != null)
            {
                m_WindowResizeDelegate(Wb, Wn);
            }
        }

        public void WindowActivate(Workbook Wb, Window Wn)
        {
            if (m_WindowActivateDelegate != null)
            {
                m_WindowActivateDelegate(Wb, Wn);
            }
        }

        public void WindowDeactivate(Workbook Wb, Window Wn)
        {
            if (m_WindowDeactivateDelegate != null)
            {
                m_WindowDeactivateDelegate(Wb, Wn);
            }
        }

        /// <summary>
        /// Target here is a Hyperlink, not a Range, though the shape matches SheetChange.
        /// </summary>
        public void SheetFollowHyperlink(object Sh, Hyperlink Target)
        {
            if (m_SheetFollowHyperlinkDelegate != null)
            {
                m_SheetFollowHyperlinkDelegate(Sh, Target);
            }
        }

        public void SheetPivotTableUpdate(object Sh, PivotTable Target)
        {
            if (m_SheetPivotTableUpdateDelegate != null)
            {
                m_SheetPivotTableUpdateDelegate(Sh, Target);
            }
        }

        public void WorkbookPivotTableCloseConnection(Workbook Wb, PivotTable Target)
        {
            if (m_WorkbookPivotTableCloseConnectionDelegate != null)
            {
                m_WorkbookPivotTableCloseConnectionDelegate(Wb, Target);
            }
        }

        public void WorkbookPivotTableOpenConnection(Workbook Wb, PivotTable Target)
        {
            if (m_WorkbookPivotTableOpenConnectionDelegate != null)
            {
                m_WorkbookPivotTableOpenConnectionDelegate(Wb, Target);
            }
        }

        /// <summary>
        /// SyncEventType arrives as an MsoSyncEventType value and is handed over without any check
        /// against the enum's defined members.
        /// </summary>
        public void WorkbookSync(Workbook Wb, MsoSyncEventType SyncEventType)
        {
            if (m_WorkbookSyncDelegate != null)
            {
                m_WorkbookSyncDelegate(Wb, SyncEventType);
            }
        }

        /// <summary>
        /// Map, Url and IsRefresh go by value, so only Cancel returns to the host. Url is forwarded
        /// as whatever string reference arrived, null included.
        /// </summary>
        public void WorkbookBeforeXmlImport(Workbook Wb, XmlMap Map, string Url, bool IsRefresh, ref bool Cancel)
        {
            if (m_WorkbookBeforeXmlImportDelegate != null)
            {
                m_WorkbookBeforeXmlImportDelegate(Wb, Map, Url, IsRefresh, ref Cancel);
            }
        }

        /// <summary>
        /// After an import there is no Cancel and no Url, unlike the before-import call. Result is
        /// the XlXmlImportResult value as received.
        /// </summary>
        public void WorkbookAfterXmlImport(Workbook Wb, XmlMap Map, bool IsRefresh, XlXmlImportResult Result)
        {
            if (m_WorkbookAfterXmlImportDelegate != null)
            {
                m_WorkbookAfterXmlImportDelegate(Wb, Map, IsRefresh, Result);
            }
        }

        public void WorkbookBeforeXmlExport(Workbook Wb, XmlMap Map, string Url, ref bool Cancel)
        {
            if (m_WorkbookBeforeXmlExportDelegate != null)
            {
                m_WorkbookBeforeXmlExportDelegate(Wb, Map, Url, ref Cancel);
            }
        }

        /// <summary>
        /// The after-export call keeps Url, unlike after-import, and reports Result by value.
        /// </summary>
        public void WorkbookAfterXmlExport(Workbook Wb, XmlMap Map, string Url, XlXmlExportResult Result)
        {
            if (m_WorkbookAfterXmlExportDelegate != null)
            {
                m_WorkbookAfterXmlExportDelegate(Wb, Map, Url, Result);
            }
        }

        /// <summary>
        /// All four arguments are by value, so Success and the two strings are input only for the
        /// handler.
        /// </summary>
        public void WorkbookRowsetComplete(Workbook Wb, string Description, string Sheet, bool Success)
        {
            if (m_WorkbookRowsetCompleteDelegate != null)
            {
                m_WorkbookRowsetCompleteDelegate(Wb, Description, Sheet, Success);
            }
        }

        /// <summary>
        /// This is the only method without parameters, so the handler cannot tell from its
        /// arguments which workbook or sheet was involved.
        /// </summary>
        public void AfterCalculate()
        {
            if (m_AfterCalculateDelegate != null)
            {
                m_AfterCalculateDelegate();
            }
        }

        /// <summary>
        /// The pivot table and the range are passed as separate references, in that order.
        /// </summary>
        public void SheetPivotTableAfterValueChange(object Sh, PivotTable TargetPivotTable, Range TargetRange)
        {
            if (m_SheetPivotTableAfterValueChangeDelegate != null)
            {
                m_SheetPivotTableAfterValueChangeDelegate(Sh, TargetPivotTable, TargetRange);
            }
        }

        /// <summary>
        /// ValueChangeStart and ValueChangeEnd are two ints passed by value, in that order. Cancel
        /// again goes back by reference.
        /// </summary>
        public void SheetPivotTableBeforeAllocateChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_SheetPivotTableBeforeAllocateChangesDelegate != null)
            {
                m_SheetPivotTableBeforeAllocateChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        /// <summary>
        /// Has the same signature as the allocate call and the same ref handling of Cancel.
        /// </summary>
        public void SheetPivotTableBeforeCommitChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_SheetPivotTableBeforeCommitChangesDelegate != null)
            {
                m_SheetPivotTableBeforeCommitChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        /// <summary>
        /// Takes the same four leading arguments as the two methods above but no Cancel, so a
        /// handler here cannot stop anything through its arguments.
        /// </summary>
        public void SheetPivotTableBeforeDiscardChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)
        {
            if (m_SheetPivotTableBeforeDiscardChangesDelegate != null)
            {
                m_SheetPivotTableBeforeDiscardChangesDelegate(Sh, TargetPivotTable, ValueChangeStart, ValueChangeEnd);
            }
        }

        /// <summary>
        /// The protected-view methods take a ProtectedViewWindow instead of a Workbook. Of these,
        /// only BeforeEdit and BeforeClose carry a ref Cancel.
        /// </summary>
        public void ProtectedViewWindowOpen(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowOpenDelegate != null)
            {
                m_ProtectedViewWindowOpenDelegate(Pvw);
            }
        }

        public void ProtectedViewWindowBeforeEdit(ProtectedViewWindow Pvw, ref bool Cancel)
        {
            if (m_ProtectedViewWindowBeforeEditDelegate != null)
            {
                m_ProtectedViewWindowBeforeEditDelegate(Pvw, ref Cancel);
            }
        }

        /// <summary>
        /// Reason is an enum passed by value ahead of Cancel, and only Cancel comes back to the
        /// host.
        /// </summary>
        public void ProtectedViewWindowBeforeClose(ProtectedViewWindow Pvw, XlProtectedViewCloseReason Reason, ref bool Cancel)
        {
            if (m_ProtectedViewWindowBeforeCloseDelegate != null)
            {
                m_ProtectedViewWindowBeforeCloseDelegate(Pvw, Reason, ref Cancel);
            }
        }

        public void ProtectedViewWindowResize(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowResizeDelegate != null)
            {
                m_ProtectedViewWindowResizeDelegate(Pvw);
            }
        }

        public void ProtectedViewWindowActivate(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowActivateDelegate != null)
            {
                m_ProtectedViewWindowActivateDelegate(Pvw);
            }
        }

        public void ProtectedViewWindowDeactivate(ProtectedViewWindow Pvw)
        {
            if (m_ProtectedViewWindowDeactivateDelegate != null)
            {
                m_ProtectedViewWindowDeactivateDelegate(Pvw);
            }
        }

        /// <summary>
        /// Success only reaches the handler, and nothing flows back.
        /// </summary>
        public void WorkbookAfterSave(Workbook Wb, bool Success)
        {
            if (m_WorkbookAfterSaveDelegate != null)
            {
                m_WorkbookAfterSaveDelegate(Wb, Success);
            }
        }

        /// <summary>
        /// Ch is typed Chart, whereas WorkbookNewSheet passes its sheet as object.
        /// </summary>
        public void WorkbookNewChart(Workbook Wb, Chart Ch)
        {
            if (m_WorkbookNewChartDelegate != null)
            {
                m_WorkbookNewChartDelegate(Wb, Ch);
            }
        }

        public void SheetLensGalleryRenderComplete(object Sh)
        {
            if (m_SheetLensGalleryRenderCompleteDelegate != null)
            {
                m_SheetLensGalleryRenderCompleteDelegate(Sh);
            }
        }

        public void SheetTableUpdate(object Sh, TableObject Target)
        {
            if (m_SheetTableUpdateDelegate != null)
            {
                m_SheetTableUpdateDelegate(Sh, Target);
            }
        }

        /// <summary>
        /// Changes is forwarded as the ModelChanges reference received.
        /// </summary>
        public void WorkbookModelChange(Workbook Wb, ModelChanges Changes)
        {
            if (m_WorkbookModelChangeDelegate != null)
            {
                m_WorkbookModelChangeDelegate(Wb, Changes);
            }
        }

        public void SheetBeforeDelete(object Sh)
        {
            if (m_SheetBeforeDeleteDelegate != null)
            {
                m_SheetBeforeDeleteDelegate(Sh);
            }
        }

        /// <summary>
        /// The before and after remote-change calls pass only the workbook, and neither has a
        /// Cancel.
        /// </summary>
        public void WorkbookBeforeRemoteChange(Workbook Wb)
        {
            if (m_WorkbookBeforeRemoteChangeDelegate != null)
            {
                m_WorkbookBeforeRemoteChangeDelegate(Wb);
            }
        }

        public void WorkbookAfterRemoteChange(Workbook Wb)
        {
            if (m_WorkbookAfterRemoteChangeDelegate != null)
            {
                m_WorkbookAfterRemoteChangeDelegate(Wb);
            }
        }

        /// <summary>
        /// Each remote method has its own field, separate from its local counterpart (SheetChange,
        /// WorkbookNewSheet and so on), so a handler stored for the local event is not called for
        /// the remote one.
        /// </summary>
        public void RemoteSheetChange(object Sh, Range Target)
        {
            if (m_RemoteSheetChangeDelegate != null)
            {
                m_RemoteSheetChangeDelegate(Sh, Target);
            }
        }

        public void RemoteWorkbookNewSheet(Workbook Wb, object Sh)
        {
            if (m_RemoteWorkbookNewSheetDelegate != null)
            {
                m_RemoteWorkbookNewSheetDelegate(Wb, Sh);
            }
        }

        public void RemoteWorkbookNewChart(Workbook Wb, Chart Ch)
        {
            if (m_RemoteWorkbookNewChartDelegate != null)
            {
                m_RemoteWorkbookNewChartDelegate(Wb, Ch);
            }
        }

        public void RemoteSheetBeforeDelete(object Sh)
        {
            if (m_RemoteSheetBeforeDeleteDelegate != null)
            {
                m_RemoteSheetBeforeDeleteDelegate(Sh);
            }
        }

        /// <summary>
        /// This is the last of the forwarding methods. Adding an event to AppEvents means adding
        /// one more field and a method like this one that tests and invokes it.
        /// </summary>
        public void RemoteSheetPivotTableUpdate(object Sh, PivotTable Target)
        {
            if (m_RemoteSheetPivotTableUpdateDelegate != null)
            {
                m_RemoteSheetPivotTableUpdateDelegate(Sh, Target);
            }
        }
    }
}
