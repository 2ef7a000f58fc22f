// Stand-in for the host's side of a COM connection point; no host program runs on these machines.
// It is a native object to the runtime, so the providers' Advise, Unadvise and ReleaseComObject
// calls cross a real COM boundary.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One connection point for one source interface. Its native object is a single field that
    /// points to a table of eight function pointers: IUnknown's three, then IConnectionPoint's five.
    /// The sinks are kept under their cookies, in the order they were advised.
    /// </summary>
    internal sealed class ConnectionPoint
    {
        private const int S_OK = 0;
        private const int E_NOTIMPL = unchecked((int)0x80004001);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private static readonly Guid IID_IUnknown = new Guid("00000000-0000-0000-C000-000000000046");
        private static readonly Guid IID_IConnectionPoint = typeof(System.Runtime.InteropServices.ComTypes.IConnectionPoint).GUID;

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int QueryInterfaceMethod(IntPtr self, ref Guid riid, out IntPtr ppv);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int CountMethod(IntPtr self);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int AdviseMethod(IntPtr self, IntPtr pUnkSink, out int pdwCookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int UnadviseMethod(IntPtr self, int dwCookie);
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int NotImplementedMethod(IntPtr self, IntPtr argument);

        // Static, so the delegates outlive every wrapper: the runtime's finalizer may call Release
        // through them after a caller has long finished with its point.
        private static readonly QueryInterfaceMethod s_QueryInterface = QueryInterface;
        private static readonly CountMethod s_AddRef = AddRef;
        private static readonly CountMethod s_Release = Release;
        private static readonly AdviseMethod s_Advise = Advise;
        private static readonly UnadviseMethod s_Unadvise = Unadvise;
        private static readonly NotImplementedMethod s_NotImplemented = NotImplemented;
        private static readonly IntPtr s_VTable = MakeVTable();
        private static readonly Dictionary<IntPtr, ConnectionPoint> s_Points = new Dictionary<IntPtr, ConnectionPoint>();

        private readonly SortedDictionary<int, object> m_Sinks = new SortedDictionary<int, object>();
        private readonly IntPtr m_Native;
        private int m_NextCookie;
        private int m_RefCount;

        public ConnectionPoint()
        {
            // The native object is never freed, so a released pointer is never handed out again.
            m_Native = Marshal.AllocHGlobal(IntPtr.Size);
            Marshal.WriteIntPtr(m_Native, s_VTable);
            lock (s_Points)
            {
                s_Points.Add(m_Native, this);
            }
            Wrapper = Marshal.GetObjectForIUnknown(m_Native);
        }

        /// <summary>
        /// The runtime's wrapper, as FindConnectionPoint hands it out.
        /// </summary>
        public object Wrapper { get; }

        /// <summary>
        /// True once every reference the runtime took has been released again.
        /// </summary>
        public bool Released
        {
            get { lock (this) { return m_RefCount == 0; } }
        }

        /// <summary>
        /// The advised sinks, in the order they were advised.
        /// </summary>
        public object[] Sinks
        {
            get { lock (this) { return new List<object>(m_Sinks.Values).ToArray(); } }
        }

        private static IntPtr MakeVTable()
        {
            Delegate[] methods = { s_QueryInterface, s_AddRef, s_Release, s_NotImplemented, s_NotImplemented, s_Advise, s_Unadvise, s_NotImplemented };
            IntPtr table = Marshal.AllocHGlobal(IntPtr.Size * methods.Length);
            for (int slot = 0; slot < methods.Length; slot++)
            {
                Marshal.WriteIntPtr(table, slot * IntPtr.Size, Marshal.GetFunctionPointerForDelegate(methods[slot]));
            }
            return table;
        }

        private static ConnectionPoint Of(IntPtr self)
        {
            lock (s_Points)
            {
                return s_Points[self];
            }
        }

        private static int QueryInterface(IntPtr self, ref Guid riid, out IntPtr ppv)
        {
            if (riid == IID_IUnknown || riid == IID_IConnectionPoint)
            {
                AddRef(self);
                ppv = self;
                return S_OK;
            }
            ppv = IntPtr.Zero;
            return E_NOINTERFACE;
        }

        private static int AddRef(IntPtr self)
        {
            ConnectionPoint point = Of(self);
            lock (point)
            {
                return ++point.m_RefCount;
            }
        }

        private static int Release(IntPtr self)
        {
            ConnectionPoint point = Of(self);
            lock (point)
            {
                return --point.m_RefCount;
            }
        }

        private static int Advise(IntPtr self, IntPtr pUnkSink, out int pdwCookie)
        {
            ConnectionPoint point = Of(self);
            object sink = Marshal.GetObjectForIUnknown(pUnkSink);
            lock (point)
            {
                pdwCookie = ++point.m_NextCookie;
                point.m_Sinks.Add(pdwCookie, sink);
            }
            return S_OK;
        }

        private static int Unadvise(IntPtr self, int dwCookie)
        {
            ConnectionPoint point = Of(self);
            lock (point)
            {
                return point.m_Sinks.Remove(dwCookie) ? S_OK : CONNECT_E_NOCONNECTION;
            }
        }

        private static int NotImplemented(IntPtr self, IntPtr argument)
        {
            return E_NOTIMPL;
        }
    }
}
