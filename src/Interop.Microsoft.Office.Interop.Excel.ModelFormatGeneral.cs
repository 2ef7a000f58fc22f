/*
 * Represents the general format of a model column and holds no settings, offering only the
 * Application, Creator and Parent back references, each read by DispId through IDispatch.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Its members match ModelFormatBoolean exactly, so only this Guid and the interface type
    /// separate the two formats.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("000244ef-0000-0000-c000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ModelFormatGeneral
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [DispId(0x94), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [DispId(150), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }
}
