namespace Microsoft.Office.Interop.Excel
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The host application object. Declared without members: the interfaces and events here only name
    /// it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Application
    {
    }

    /// <summary>
    /// One change to a data model column, as ModelColumnChanges hands it out. Declared without members:
    /// the interfaces and events here only name it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ModelColumnChange
    {
    }

    /// <summary>
    /// The calculated members of a data model connection. Declared without members: the interfaces and
    /// events here only name it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface CalculatedMembers
    {
    }

    /// <summary>
    /// One header or footer of a page. Declared without members: the interfaces and events here only
    /// name it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface HeaderFooter
    {
    }

    /// <summary>
    /// A workbook. Declared without members: the interfaces and events here only name it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Workbook
    {
    }

    /// <summary>
    /// A range of cells. Declared without members: the interfaces and events here only name it as a
    /// type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range
    {
    }

    /// <summary>
    /// A workbook window. Declared without members: the interfaces and events here only name it as a
    /// type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Window
    {
    }

    /// <summary>
    /// A hyperlink on a sheet. Declared without members: the interfaces and events here only name it as
    /// a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Hyperlink
    {
    }

    /// <summary>
    /// A PivotTable report. Declared without members: the interfaces and events here only name it as a
    /// type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface PivotTable
    {
    }

    /// <summary>
    /// A chart. Declared without members: the interfaces and events here only name it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Chart
    {
    }

    /// <summary>
    /// A table on a sheet. Declared without members: the interfaces and events here only name it as a
    /// type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface TableObject
    {
    }

    /// <summary>
    /// A window in Protected View. Declared without members: the interfaces and events here only name
    /// it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ProtectedViewWindow
    {
    }

    /// <summary>
    /// An XML map of a workbook. Declared without members: the interfaces and events here only name it
    /// as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface XmlMap
    {
    }

    /// <summary>
    /// The changes made to a workbook's data model. Declared without members: the interfaces and events
    /// here only name it as a type.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ModelChanges
    {
    }

    /// <summary>
    /// The application that created an object. Declared without values: no caller uses one.
    /// </summary>
    public enum XlCreator
    {
    }

    /// <summary>
    /// How a connection's CommandText is read. Declared without values: no caller uses one.
    /// </summary>
    public enum XlCmdType
    {
    }

    /// <summary>
    /// What a workbook synchronization reports. Declared without values: no caller uses one.
    /// </summary>
    public enum MsoSyncEventType
    {
    }

    /// <summary>
    /// How an XML import ended. Declared without values: no caller uses one.
    /// </summary>
    public enum XlXmlImportResult
    {
    }

    /// <summary>
    /// How an XML export ended. Declared without values: no caller uses one.
    /// </summary>
    public enum XlXmlExportResult
    {
    }

    /// <summary>
    /// Why a Protected View window closes. Declared without values: no caller uses one.
    /// </summary>
    public enum XlProtectedViewCloseReason
    {
    }
}
