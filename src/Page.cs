/*
 * Declares a dispatch-only COM interface for a page, with six read-only properties, each returning
 * the header or footer section for the left, center or right position.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Calls go through IDispatch by dispatch ID, so each DispId must match the type library's
    /// value, whatever the declaration order.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("000244A2-0000-0000-C000-000000000046")]
    public interface Page
    {
        [DispId(1018)]
        HeaderFooter LeftHeader
        {
            // Getter only: the section comes back as a COM interface pointer.
            [DispId(1018)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1011)]
        HeaderFooter CenterHeader
        {
            [DispId(1011)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1026)]
        HeaderFooter RightHeader
        {
            [DispId(1026)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1017)]
        HeaderFooter LeftFooter
        {
            [DispId(1017)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        [DispId(1010)]
        HeaderFooter CenterFooter
        {
            [DispId(1010)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Each footer ID sits just below its header's ID, as 1025 here against 1026 for
        /// RightHeader.
        /// </summary>
        [DispId(1025)]
        HeaderFooter RightFooter
        {
            [DispId(1025)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
