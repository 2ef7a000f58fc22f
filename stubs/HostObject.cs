// Stand-in for the host's objects; no host program runs on these machines. It is not a host: it
// only hands out connection points and calls the advised sinks when told to raise an event.
namespace Stubs
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Microsoft.Office.Interop.Excel;

    /// <summary>
    /// Any host object: the application, a workbook, a sheet, a range, a window and the rest. It
    /// carries a name so handlers can tell objects apart, and it is a connection point container
    /// for the source interfaces it was created with, and for no other.
    /// </summary>
    public sealed class HostObject : IConnectionPointContainer,
        Application, Workbook, Range, Window, Hyperlink, PivotTable, Chart, TableObject,
        ProtectedViewWindow, XmlMap, ModelChanges, ModelColumnChange, CalculatedMembers, HeaderFooter
    {
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        private readonly Type[] m_SourceInterfaces;
        private readonly Dictionary<Type, ConnectionPoint> m_Points = new Dictionary<Type, ConnectionPoint>();

        public HostObject(string name, params Type[] sourceInterfaces)
        {
            Name = name;
            m_SourceInterfaces = sourceInterfaces;
        }

        public string Name { get; }

        /// <summary>
        /// How often FindConnectionPoint was called, whether it found a point or not.
        /// </summary>
        public int Lookups { get; private set; }

        /// <summary>
        /// Hands out the point of a sourced interface: the one handed out before, until it was
        /// released, then a new one. Any other interface ID is refused by throwing.
        /// </summary>
        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            lock (m_Points)
            {
                Lookups++;
                foreach (Type source in m_SourceInterfaces)
                {
                    if (source.GUID == riid)
                    {
                        ConnectionPoint point;
                        if (!m_Points.TryGetValue(source, out point) || point.Released)
                        {
                            point = new ConnectionPoint();
                            m_Points[source] = point;
                        }
                        ppCP = (IConnectionPoint)point.Wrapper;
                        return;
                    }
                }
            }
            throw new COMException("No connection point for " + riid, CONNECT_E_NOCONNECTION);
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// True while the point handed out for the source interface holds a reference.
        /// </summary>
        public bool IsConnected(Type sourceInterface)
        {
            lock (m_Points)
            {
                ConnectionPoint point;
                return m_Points.TryGetValue(sourceInterface, out point) && !point.Released;
            }
        }

        /// <summary>
        /// The sinks advised on the point of the source interface, in the order they were advised.
        /// </summary>
        public object[] Sinks(Type sourceInterface)
        {
            lock (m_Points)
            {
                ConnectionPoint point;
                return m_Points.TryGetValue(sourceInterface, out point) ? point.Sinks : new object[0];
            }
        }

        /// <summary>
        /// Calls the event's method of the source interface on every advised sink, in the order
        /// they were advised. All sinks share one argument array, so a Cancel set by one reaches
        /// the next, and the array handed back holds the value the last one left.
        /// </summary>
        public object[] Raise(string eventName, params object[] arguments)
        {
            foreach (Type source in m_SourceInterfaces)
            {
                MethodInfo method = source.GetMethod(eventName);
                if (method != null)
                {
                    foreach (object sink in Sinks(source))
                    {
                        method.Invoke(sink, arguments);
                    }
                    return arguments;
                }
            }
            throw new ArgumentException("No source interface has the event " + eventName, "eventName");
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
