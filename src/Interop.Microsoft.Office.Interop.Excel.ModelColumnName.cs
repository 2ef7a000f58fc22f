/*
 * Exposes, through late-bound IDispatch calls, a read-only pair of strings naming a table and a
 * column in the model, together with the Application, Creator and Parent back references.
 */
namespace Microsoft.Office.Interop.Excel
{
    using Microsoft.Vbe.Interop;
    using Microsoft.Win32;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [Guid("000244e5-0000-0000-c000-000000000046"), TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ModelColumnName
    {
        /// <summary>
        /// Application, Creator and Parent reuse DispIds 0x94, 0x95 and 150 seen on the other
        /// interfaces; dispatch ids are looked up per interface, so the shared values do not
        /// collide.
        /// </summary>
        [DispId(0x94)]
        Microsoft.Office.Interop.Excel.Application Application { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x94)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        [DispId(0x95)]
        Microsoft.Office.Interop.Excel.XlCreator Creator { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0x95)] get; }

        [DispId(150)]
        object Parent { [DispId(150), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }

        /// <summary>
        /// Both name properties have only getters, and each BStr result is converted to a managed
        /// string by the marshaler.
        /// </summary>
        [DispId(0x2b0)]
        string TableName { [DispId(0x2b0), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; }

        [DispId(0xc54)]
        string ColumnName { [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(0xc54)] [return: MarshalAs(UnmanagedType.BStr)] get; }
    }
}
