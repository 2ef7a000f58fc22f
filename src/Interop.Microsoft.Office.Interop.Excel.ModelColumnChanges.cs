/*
 * Declares the late-bound view of a COM collection of model column change objects, so managed code
 * can read its count, fetch one item by a variant index, or walk all items with foreach. Each
 * member is reached through IDispatch by its DispId rather than by vtable slot, so the DispId
 * values, not the order of members, decide which COM member a call lands on.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// The Guid must match the interface id the COM object answers to, because casting a runtime
    /// callable wrapper to this interface queries for it; ComImport means no managed class
    /// implements it.
    /// </summary>
    [Guid("000244e8-0000-0000-c000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ModelColumnChanges : IEnumerable
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [DispId(150), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x76)]
        int Count { [DispId(0x76), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Index is marshaled as a VARIANT, so a number or a string is passed through unchanged and
        /// the COM object decides which values it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xaa)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.ModelColumnChange Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// DispId 0 is the dispatch default member and backs the C# indexer; IndexerName renames
        /// the accessor to _Default so it does not clash with the Item method.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        Microsoft.Office.Interop.Excel.ModelColumnChange this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId -4 asks the COM object for its IEnumVARIANT, and the custom marshaler wraps that
        /// in an IEnumerator so foreach works.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
