/*
 * Describes a data model connection as a late-bound COM interface: callers read or set the command
 * text and its command type, and can reach the connection's ADO connection object and its
 * calculated members. CommandText and CommandType are the only members with setters; the rest are
 * read-only.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("000244d1-0000-0000-c000-000000000046"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ModelConnection
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [DispId(0x95), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; }

        [DispId(150)]
        object Parent { [DispId(150), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// CommandText is a VARIANT in both directions, so the getter returns whatever value type
        /// the COM object holds and callers must cast it rather than assume a string.
        /// </summary>
        [DispId(0x725)]
        object CommandText { [DispId(0x725), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [DispId(0x725), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }

        /// <summary>
        /// CommandType is an XlCmdType enum passed by value and is read and set by its own dispatch
        /// call, separate from CommandText.
        /// </summary>
        [DispId(0x726)]
        Microsoft.Office.Interop.Excel.XlCmdType CommandType { [DispId(0x726), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [DispId(0x726), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// ADOConnection is typed only as object and marshaled as IDispatch, so callers must cast
        /// it to an ADO interface they reference themselves or call it late-bound.
        /// </summary>
        [DispId(0x81a)]
        object ADOConnection { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x81a)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// CalculatedMembers is read-only and comes back as a COM interface pointer rather than a
        /// plain IDispatch object.
        /// </summary>
        [DispId(0x84d)]
        Microsoft.Office.Interop.Excel.CalculatedMembers CalculatedMembers { [DispId(0x84d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
