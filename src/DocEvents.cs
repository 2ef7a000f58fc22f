/*
 * Describes to the runtime the dispatch-only shape of a sheet's event callbacks, so managed code
 * can implement them in a sink and have the arguments marshaled. Object arguments arrive as COM
 * interface pointers wrapped as Range, PivotTable and the like, and ints arrive by value. Bools
 * arrive by value too, except the ref Cancel flags. DocEvents_Event declares a delegate for each
 * method here with the same parameters in the same order, which lets a sink forward each call
 * unchanged.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Source interface of a sheet's events. Sinks advised on the connection point that the sheet
    /// hands out for this Guid must implement it; the sheet then calls one method per event on each
    /// of them. A handler that sets Cancel hands the value back to the host through the ref.
    /// </summary>
    [ComImport, Guid("00024411-0000-0000-C000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FHidden), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface DocEvents
    {
        /// <summary>
        /// Every method carries the same MethodImpl flags and returns void, so a sink can report
        /// nothing back except through ref parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SelectionChange([In, MarshalAs(UnmanagedType.Interface)] Range Target);

        /// <summary>
        /// [In, Out] marshals Cancel both ways: the host's value goes in, and the sink's final
        /// value comes back out.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeDoubleClick([In, MarshalAs(UnmanagedType.Interface)] Range Target, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeRightClick([In, MarshalAs(UnmanagedType.Interface)] Range Target, [In, Out] ref bool Cancel);

        /// <summary>
        /// Activate, Deactivate and Calculate take no arguments, so the sink must already know
        /// which sheet it is attached to.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Activate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Deactivate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Calculate();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Change([In, MarshalAs(UnmanagedType.Interface)] Range Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void FollowHyperlink([In, MarshalAs(UnmanagedType.Interface)] Hyperlink Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PivotTableUpdate([In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PivotTableAfterValueChange([In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In, MarshalAs(UnmanagedType.Interface)] Range TargetRange);

        /// <summary>
        /// ValueChangeStart and ValueChangeEnd are [In] only. Of the three pivot-change methods,
        /// Allocate and Commit end in ref Cancel and Discard does not.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PivotTableBeforeAllocateChanges([In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PivotTableBeforeCommitChanges([In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd, [In, Out] ref bool Cancel);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PivotTableBeforeDiscardChanges([In, MarshalAs(UnmanagedType.Interface)] PivotTable TargetPivotTable, [In] int ValueChangeStart, [In] int ValueChangeEnd);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void PivotTableChangeSync([In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void LensGalleryRenderComplete();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TableUpdate([In, MarshalAs(UnmanagedType.Interface)] TableObject Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void BeforeDelete();

        /// <summary>
        /// The Remote methods are separate members from Change, BeforeDelete, PivotTableUpdate and
        /// PivotTableChangeSync, so a sink receives them through different calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteChange([In, MarshalAs(UnmanagedType.Interface)] Range Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemoteBeforeDelete();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemotePivotTableUpdate([In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void RemotePivotTableChangeSync([In, MarshalAs(UnmanagedType.Interface)] PivotTable Target);
    }
}
