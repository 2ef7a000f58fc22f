/*
 * Reads and writes the currency format settings of a model column through late-bound IDispatch
 * calls: the currency symbol as a string and the number of decimal places as an int. Each setting
 * is its own property, changed by a separate dispatch call.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("000244f5-0000-0000-c000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ModelFormatCurrency
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [DispId(0x94), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Symbol crosses the boundary as a BStr in both directions; a null managed string is sent
        /// as a null BStr.
        /// </summary>
        [DispId(0xc94)]
        string Symbol { [DispId(0xc94), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xc94)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DecimalPlaces shares DispId 0x92d with the decimal and percentage formats; the int is
        /// passed by value and no range is checked in managed code.
        /// </summary>
        [DispId(0x92d)]
        int DecimalPlaces { [DispId(0x92d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x92d)] [param: In] set; }
    }
}
