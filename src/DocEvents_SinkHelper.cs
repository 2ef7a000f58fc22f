/*
 * Receives the 21 document events that the host calls through the DocEvents source interface and
 * hands each one to the delegate field of the same event. Each method reads its field and returns
 * at once when the field is null; otherwise it calls the delegate with the host's arguments
 * unchanged. The four events that carry a ref Cancel pass that same variable on by reference, so
 * whatever the handler leaves in it is what the host reads after the call. The fields are public
 * so the code that advises this sink can set the one delegate it was created for.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The sink that DocEvents_EventProvider advises, one per added handler. Only the delegate of
    /// the event it was added for is set; every other method finds its field null and does nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    internal sealed class DocEvents_SinkHelper : DocEvents
    {
        /// <summary>
        /// The cookie that Advise handed back for this helper. The provider passes it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// There is one delegate per event, 21 in all. Each is read only by the method of the same
        /// name below, and nothing else in this class writes them.
        /// </summary>
        public DocEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public DocEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
        public DocEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public DocEvents_ActivateEventHandler m_ActivateDelegate;
        public DocEvents_DeactivateEventHandler m_DeactivateDelegate;
        public DocEvents_CalculateEventHandler m_CalculateDelegate;
        public DocEvents_ChangeEventHandler m_ChangeDelegate;
        public DocEvents_FollowHyperlinkEventHandler m_FollowHyperlinkDelegate;
        public DocEvents_PivotTableUpdateEventHandler m_PivotTableUpdateDelegate;
        public DocEvents_PivotTableAfterValueChangeEventHandler m_PivotTableAfterValueChangeDelegate;
        public DocEvents_PivotTableBeforeAllocateChangesEventHandler m_PivotTableBeforeAllocateChangesDelegate;
        public DocEvents_PivotTableBeforeCommitChangesEventHandler m_PivotTableBeforeCommitChangesDelegate;
        public DocEvents_PivotTableBeforeDiscardChangesEventHandler m_PivotTableBeforeDiscardChangesDelegate;
        public DocEvents_PivotTableChangeSyncEventHandler m_PivotTableChangeSyncDelegate;
        public DocEvents_LensGalleryRenderCompleteEventHandler m_LensGalleryRenderCompleteDelegate;
        public DocEvents_TableUpdateEventHandler m_TableUpdateDelegate;
        public DocEvents_BeforeDeleteEventHandler m_BeforeDeleteDelegate;
        public DocEvents_RemoteChangeEventHandler m_RemoteChangeDelegate;
        public DocEvents_RemoteBeforeDeleteEventHandler m_RemoteBeforeDeleteDelegate;
        public DocEvents_RemotePivotTableUpdateEventHandler m_RemotePivotTableUpdateDelegate;
        public DocEvents_RemotePivotTableChangeSyncEventHandler m_RemotePivotTableChangeSyncDelegate;

        public void SelectionChange(Range Target)
        {
            // The null check is the only guard. The host's arguments are not inspected, so a null
            // Target reaches the handler as it is.
            if (m_SelectionChangeDelegate != null)
            {
                m_SelectionChangeDelegate(Target);
            }
        }

        public void BeforeDoubleClick(Range Target, ref bool Cancel)
        {
            // Cancel is passed by reference, not copied, so a handler that sets it to true makes
            // the host see true after this returns. With no handler, Cancel keeps the value the
            // host passed in. The tests below pass false and expect true back from their recorder.
            if (m_BeforeDoubleClickDelegate != null)
            {
                m_BeforeDoubleClickDelegate(Target, ref Cancel);
            }
        }

        public void BeforeRightClick(Range Target, ref bool Cancel)
        {
            // This passes Cancel back by reference just as BeforeDoubleClick does. The two events
            // keep separate fields, so a handler for one is never called for the other.
            if (m_BeforeRightClickDelegate != null)
            {
                m_BeforeRightClickDelegate(Target, ref Cancel);
            }
        }

        /// <summary>
        /// Activate, Deactivate and Calculate pass no arguments, so the handler learns only that
        /// the event happened.
        /// </summary>
        public void Activate()
        {
            if (m_ActivateDelegate != null)
            {
                m_ActivateDelegate();
            }
        }

        public void Deactivate()
        {
            if (m_DeactivateDelegate != null)
            {
                m_DeactivateDelegate();
            }
        }

        public void Calculate()
        {
            if (m_CalculateDelegate != null)
            {
                m_CalculateDelegate();
            }
        }

        /// <summary>
        /// Change and RemoteChange both take a Range but have separate fields, so a handler added
        /// for one is not called for the other.
        /// </summary>
        public void Change(Range Target)
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate(Target);
            }
        }

        public void FollowHyperlink(Hyperlink Target)
        {
            if (m_FollowHyperlinkDelegate != null)
            {
                m_FollowHyperlinkDelegate(Target);
            }
        }

        public void PivotTableUpdate(PivotTable Target)
        {
            if (m_PivotTableUpdateDelegate != null)
            {
                m_PivotTableUpdateDelegate(Target);
            }
        }

        /// <summary>
        /// The pivot table and the range are forwarded in the order the host passes them.
        /// </summary>
        public void PivotTableAfterValueChange(PivotTable TargetPivotTable, Range TargetRange)
        {
            if (m_PivotTableAfterValueChangeDelegate != null)
            {
                m_PivotTableAfterValueChangeDelegate(TargetPivotTable, TargetRange);
            }
        }

        /// <summary>
        /// ValueChangeStart and ValueChangeEnd are forwarded as the host gives them, with no range
        /// check here. Cancel travels back by reference as in BeforeDoubleClick.
        /// </summary>
        public void PivotTableBeforeAllocateChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_PivotTableBeforeAllocateChangesDelegate != null)
            {
                m_PivotTableBeforeAllocateChangesDelegate(TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        public void PivotTableBeforeCommitChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
        {
            if (m_PivotTableBeforeCommitChangesDelegate != null)
            {
                m_PivotTableBeforeCommitChangesDelegate(TargetPivotTable, ValueChangeStart, ValueChangeEnd, ref Cancel);
            }
        }

        /// <summary>
        /// Unlike the allocate and commit events, this event has no Cancel, so nothing flows back
        /// to the host from this call.
        /// </summary>
        public void PivotTableBeforeDiscardChanges(PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)
        {
            if (m_PivotTableBeforeDiscardChangesDelegate != null)
            {
                m_PivotTableBeforeDiscardChangesDelegate(TargetPivotTable, ValueChangeStart, ValueChangeEnd);
            }
        }

        public void PivotTableChangeSync(PivotTable Target)
        {
            if (m_PivotTableChangeSyncDelegate != null)
            {
                m_PivotTableChangeSyncDelegate(Target);
            }
        }

        public void LensGalleryRenderComplete()
        {
            if (m_LensGalleryRenderCompleteDelegate != null)
            {
                m_LensGalleryRenderCompleteDelegate();
            }
        }

        public void TableUpdate(TableObject Target)
        {
            if (m_TableUpdateDelegate != null)
            {
                m_TableUpdateDelegate(Target);
            }
        }

        public void BeforeDelete()
        {
            if (m_BeforeDeleteDelegate != null)
            {
                m_BeforeDeleteDelegate();
            }
        }

        /// <summary>
        /// This is the remote counterpart of Change, with its own field.
        /// </summary>
        public void RemoteChange(Range Target)
        {
            if (m_RemoteChangeDelegate != null)
            {
                m_RemoteChangeDelegate(Target);
            }
        }

        public void RemoteBeforeDelete()
        {
            if (m_RemoteBeforeDeleteDelegate != null)
            {
                m_RemoteBeforeDeleteDelegate();
            }
        }

        public void RemotePivotTableUpdate(PivotTable Target)
        {
            if (m_RemotePivotTableUpdateDelegate != null)
            {
                m_RemotePivotTableUpdateDelegate(Target);
            }
        }

        /// <summary>
        /// This is the last of the 21 forwarders. A new event in DocEvents needs a method here for
        /// the class to keep implementing the interface, and a field above if it is to reach a
        /// handler.
        /// </summary>
        public void RemotePivotTableChangeSync(PivotTable Target)
        {
            if (m_RemotePivotTableChangeSyncDelegate != null)
            {
                m_RemotePivotTableChangeSyncDelegate(Target);
            }
        }
    }
}
