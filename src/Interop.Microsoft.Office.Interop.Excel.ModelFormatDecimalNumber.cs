/*
 * Controls the decimal number format of a model column with two settable properties: whether a
 * thousands separator is shown and how many decimal places are used. It has the same members and
 * DispIds as ModelFormatPercentageNumber, and only the Guid and interface type differ.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("000244f1-0000-0000-c000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface ModelFormatDecimalNumber
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [DispId(0x94), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [DispId(150), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// UseThousandSeparator is a managed bool that interop converts to a VARIANT boolean on
        /// every get and set.
        /// </summary>
        [DispId(0xc8f)]
        bool UseThousandSeparator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xc8f)] get; [DispId(0xc8f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// DecimalPlaces is a plain int with no range check in managed code; DispId 0x92d matches
        /// the currency and percentage formats.
        /// </summary>
        [DispId(0x92d)]
        int DecimalPlaces { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x92d)] get; [DispId(0x92d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
