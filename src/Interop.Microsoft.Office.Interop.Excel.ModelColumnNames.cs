/*
 * Declares the late-bound view of a COM collection of model column names, letting managed code
 * count the entries, pick one by a variant index, or enumerate them all. Each item comes back as a
 * ModelColumnName, whose table and column strings can then be read, and every call is routed
 * through IDispatch using the DispIds given here.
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
    /// Casting a COM object to this interface queries for this Guid, so it has to stay the id the
    /// COM side exposes.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("000244e6-0000-0000-c000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ModelColumnNames : IEnumerable
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [DispId(0x94), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [DispId(150), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        [DispId(0x76)]
        int Count { [DispId(0x76), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// Item sends Index as a VARIANT and returns the entry as a COM interface; the COM object
        /// decides whether a number or a name is accepted.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xaa)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Microsoft.Office.Interop.Excel.ModelColumnName Item([In, MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// The indexer is bound to DispId 0, the default dispatch member, and named _Default so its
        /// accessor does not collide with Item.
        /// </summary>
        [IndexerName("_Default"), DispId(0)]
        Microsoft.Office.Interop.Excel.ModelColumnName this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// DispId -4 requests the IEnumVARIANT enumerator, which the custom marshaler adapts to
        /// IEnumerator so foreach yields ModelColumnName objects.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FNonBrowsable), DispId(-4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
