/*
 * Controls the percentage format of a model column through two settable properties, one turning
 * the thousands separator on or off and one giving the number of decimal places. Both use the same
 * DispIds as the decimal number format, so only the Guid tells the two apart.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("000244f3-0000-0000-c000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ModelFormatPercentageNumber
    {
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(150)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// UseThousandSeparator uses DispId 0xc8f, as in ModelFormatDecimalNumber, and is marshaled
        /// as a VARIANT boolean.
        /// </summary>
        [DispId(0xc8f)]
        bool UseThousandSeparator { [DispId(0xc8f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] get; [DispId(0xc8f), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// DecimalPlaces is passed by value as an int; managed code applies no limits and leaves
        /// any checking to the COM object.
        /// </summary>
        [DispId(0x92d)]
        int DecimalPlaces { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x92d)] get; [DispId(0x92d), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
