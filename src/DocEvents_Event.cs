/*
 * Lets managed code subscribe to a sheet's events through one add_ and remove_ pair for each
 * DocEvents method, each pair taking a delegate type declared below. Each delegate has the same
 * parameters as its DocEvents method, in the same order and with the same ref flags. A handler
 * therefore sees the values the sheet sent, and its writes to Cancel flow back. ComVisible(false)
 * on the interface and on every delegate keeps them out of what COM sees, so they serve managed
 * callers only.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The managed view of DocEvents. The provider implements it with plain add and remove methods,
    /// so it declares those instead of events. The runtime reads ComEventInterface to find that
    /// provider and creates it with the sheet object.
    /// </summary>
    [ComEventInterface(typeof(DocEvents), typeof(DocEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface DocEvents_Event
    {
        /// <summary>
        /// Each remove_ takes the same delegate type as its add_, so the same handler instance can
        /// be passed to both.
        /// </summary>
        void add_SelectionChange(DocEvents_SelectionChangeEventHandler handler);
        void remove_SelectionChange(DocEvents_SelectionChangeEventHandler handler);

        void add_BeforeDoubleClick(DocEvents_BeforeDoubleClickEventHandler handler);
        void remove_BeforeDoubleClick(DocEvents_BeforeDoubleClickEventHandler handler);

        void add_BeforeRightClick(DocEvents_BeforeRightClickEventHandler handler);
        void remove_BeforeRightClick(DocEvents_BeforeRightClickEventHandler handler);

        /// <summary>
        /// The pairs follow the member order of DocEvents one for one, which keeps the two lists
        /// easy to check against each other.
        /// </summary>
        void add_Activate(DocEvents_ActivateEventHandler handler);
        void remove_Activate(DocEvents_ActivateEventHandler handler);

        void add_Deactivate(DocEvents_DeactivateEventHandler handler);
        void remove_Deactivate(DocEvents_DeactivateEventHandler handler);

        void add_Calculate(DocEvents_CalculateEventHandler handler);
        void remove_Calculate(DocEvents_CalculateEventHandler handler);

        void add_Change(DocEvents_ChangeEventHandler handler);
        void remove_Change(DocEvents_ChangeEventHandler handler);

        void add_FollowHyperlink(DocEvents_FollowHyperlinkEventHandler handler);
        void remove_FollowHyperlink(DocEvents_FollowHyperlinkEventHandler handler);

        void add_PivotTableUpdate(DocEvents_PivotTableUpdateEventHandler handler);
        void remove_PivotTableUpdate(DocEvents_PivotTableUpdateEventHandler handler);

        void add_PivotTableAfterValueChange(DocEvents_PivotTableAfterValueChangeEventHandler handler);
        void remove_PivotTableAfterValueChange(DocEvents_PivotTableAfterValueChangeEventHandler handler);

        void add_PivotTableBeforeAllocateChanges(DocEvents_PivotTableBeforeAllocateChangesEventHandler handler);
        void remove_PivotTableBeforeAllocateChanges(DocEvents_PivotTableBeforeAllocateChangesEventHandler handler);

        void add_PivotTableBeforeCommitChanges(DocEvents_PivotTableBeforeCommitChangesEventHandler handler);
        void remove_PivotTableBeforeCommitChanges(DocEvents_PivotTableBeforeCommitChangesEventHandler handler);

        void add_PivotTableBeforeDiscardChanges(DocEvents_PivotTableBeforeDiscardChangesEventHandler handler);
        void remove_PivotTableBeforeDiscardChanges(DocEvents_PivotTableBeforeDiscardChangesEventHandler handler);

        void add_PivotTableChangeSync(DocEvents_PivotTableChangeSyncEventHandler handler);
        void remove_PivotTableChangeSync(DocEvents_PivotTableChangeSyncEventHandler handler);

        void add_LensGalleryRenderComplete(DocEvents_LensGalleryRenderCompleteEventHandler handler);
        void remove_LensGalleryRenderComplete(DocEvents_LensGalleryRenderCompleteEventHandler handler);

        void add_TableUpdate(DocEvents_TableUpdateEventHandler handler);
        void remove_TableUpdate(DocEvents_TableUpdateEventHandler handler);

        void add_BeforeDelete(DocEvents_BeforeDeleteEventHandler handler);
        void remove_BeforeDelete(DocEvents_BeforeDeleteEventHandler handler);

        /// <summary>
        /// add_RemoteChange subscribes to the remote call only. A handler given to add_Change
        /// belongs to a different pair.
        /// </summary>
        void add_RemoteChange(DocEvents_RemoteChangeEventHandler handler);
        void remove_RemoteChange(DocEvents_RemoteChangeEventHandler handler);

        void add_RemoteBeforeDelete(DocEvents_RemoteBeforeDeleteEventHandler handler);
        void remove_RemoteBeforeDelete(DocEvents_RemoteBeforeDeleteEventHandler handler);

        void add_RemotePivotTableUpdate(DocEvents_RemotePivotTableUpdateEventHandler handler);
        void remove_RemotePivotTableUpdate(DocEvents_RemotePivotTableUpdateEventHandler handler);

        void add_RemotePivotTableChangeSync(DocEvents_RemotePivotTableChangeSyncEventHandler handler);
        void remove_RemotePivotTableChangeSync(DocEvents_RemotePivotTableChangeSyncEventHandler handler);
    }

    [ComVisible(false)]
    public delegate void DocEvents_SelectionChangeEventHandler(Range Target);

    /// <summary>
    /// ref bool Cancel mirrors the [In, Out] parameter of DocEvents.BeforeDoubleClick. Without ref,
    /// the signatures would no longer match and a forwarded Cancel could not return.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_BeforeDoubleClickEventHandler(Range Target, ref bool Cancel);

    [ComVisible(false)]
    public delegate void DocEvents_BeforeRightClickEventHandler(Range Target, ref bool Cancel);

    /// <summary>
    /// Has no parameters, as in DocEvents.Activate, so a handler that needs the sheet must capture
    /// it when it subscribes.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void DocEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void DocEvents_CalculateEventHandler();

    [ComVisible(false)]
    public delegate void DocEvents_ChangeEventHandler(Range Target);

    /// <summary>
    /// Target here is a Hyperlink rather than a Range, matching DocEvents.FollowHyperlink.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_FollowHyperlinkEventHandler(Hyperlink Target);

    [ComVisible(false)]
    public delegate void DocEvents_PivotTableUpdateEventHandler(PivotTable Target);

    [ComVisible(false)]
    public delegate void DocEvents_PivotTableAfterValueChangeEventHandler(PivotTable TargetPivotTable, Range TargetRange);

    /// <summary>
    /// Takes four parameters in the DocEvents order: the pivot table, the two ints by value, then
    /// ref Cancel.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_PivotTableBeforeAllocateChangesEventHandler(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);

    [ComVisible(false)]
    public delegate void DocEvents_PivotTableBeforeCommitChangesEventHandler(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);

    /// <summary>
    /// Is the commit delegate minus Cancel, matching DocEvents.PivotTableBeforeDiscardChanges.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_PivotTableBeforeDiscardChangesEventHandler(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);

    /// <summary>
    /// PivotTableChangeSync and its remote counterpart both take just the PivotTable.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_PivotTableChangeSyncEventHandler(PivotTable Target);

    /// <summary>
    /// LensGalleryRenderComplete, BeforeDelete and RemoteBeforeDelete handlers, like Activate,
    /// receive nothing.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_LensGalleryRenderCompleteEventHandler();

    [ComVisible(false)]
    public delegate void DocEvents_TableUpdateEventHandler(TableObject Target);

    [ComVisible(false)]
    public delegate void DocEvents_BeforeDeleteEventHandler();

    /// <summary>
    /// Remote delegates are distinct types from their local twins even where the parameters match,
    /// so a RemoteChange delegate instance cannot be passed to add_Change without wrapping it.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_RemoteChangeEventHandler(Range Target);

    [ComVisible(false)]
    public delegate void DocEvents_RemoteBeforeDeleteEventHandler();

    [ComVisible(false)]
    public delegate void DocEvents_RemotePivotTableUpdateEventHandler(PivotTable Target);

    /// <summary>
    /// This is the last delegate. Each new DocEvents method needs a delegate here and an
    /// add_/remove_ pair above with matching parameters.
    /// </summary>
    [ComVisible(false)]
    public delegate void DocEvents_RemotePivotTableChangeSyncEventHandler(PivotTable Target);
}
