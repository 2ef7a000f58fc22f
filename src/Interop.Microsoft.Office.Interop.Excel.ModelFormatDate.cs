/*
 * Lets managed code read and change the date format of a model column as a single format string,
 * passed to and from the COM object through IDispatch.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("000244f0-0000-0000-c000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ModelFormatDate
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [DispId(150), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// FormatString is marshaled as a BStr each way, and the pattern goes through unchanged:
        /// managed code does no validation and only the COM object interprets it.
        /// </summary>
        [DispId(0xc8d)]
        string FormatString { [DispId(0xc8d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [DispId(0xc8d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
