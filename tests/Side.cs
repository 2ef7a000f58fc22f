namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Excel;
    using Stubs;

    /// <summary>
    /// One event provider on a stand-in host, created as the runtime creates it: the provider type
    /// is read off the event interface's [ComEventInterface]. Handlers of any event are added and
    /// removed by name through the interface's add_ and remove_ methods, which are the event
    /// accessors of AppEvents_Event and the plain methods of DocEvents_Event.
    /// </summary>
    internal sealed class Side
    {
        public readonly Type Events;
        public readonly Type Source;
        public readonly HostObject Host;
        public readonly object Provider;

        public Side(Type events, params Type[] sourced)
        {
            Events = events;
            Source = EventInterface(events).SourceInterface;
            Host = new HostObject("host", sourced.Length == 0 ? new[] { Source } : sourced);
            Provider = Create(events, Host);
        }

        public static object Create(Type events, object hostObject)
        {
            return Call(() => Activator.CreateInstance(EventInterface(events).EventProvider,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { hostObject }, null));
        }

        private static ComEventInterfaceAttribute EventInterface(Type events)
        {
            return (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(events, typeof(ComEventInterfaceAttribute));
        }

        private bool IsApp
        {
            get { return Events == typeof(AppEvents_Event); }
        }

        /// <summary>
        /// Two events whose handlers take the same arguments, so one Probe serves both.
        /// </summary>
        public string First
        {
            get { return IsApp ? "WorkbookActivate" : "Activate"; }
        }

        public string Second
        {
            get { return IsApp ? "WorkbookDeactivate" : "Deactivate"; }
        }

        public int Sinks
        {
            get { return Host.Sinks(Source).Length; }
        }

        public bool Connected
        {
            get { return Host.IsConnected(Source); }
        }

        public IEnumerable<string> EventNames
        {
            get { return Events.GetMethods().Where(m => m.Name.StartsWith("add_")).Select(m => m.Name.Substring(4)); }
        }

        public Type HandlerType(string name)
        {
            return Events.GetMethod("add_" + name).GetParameters()[0].ParameterType;
        }

        public Delegate Handler(string name, Probe probe)
        {
            return Delegate.CreateDelegate(HandlerType(name), probe, "Hit");
        }

        public void Add(string name, Delegate handler)
        {
            Call(() => Events.GetMethod("add_" + name).Invoke(Provider, new object[] { handler }));
        }

        public void Remove(string name, Delegate handler)
        {
            Call(() => Events.GetMethod("remove_" + name).Invoke(Provider, new object[] { handler }));
        }

        /// <summary>
        /// Raises First or Second, with a workbook where the event hands one over.
        /// </summary>
        public void Raise(string name)
        {
            Host.Raise(name, IsApp ? new object[] { new HostObject("Book1") } : new object[0]);
        }

        private static object Call(Func<object> call)
        {
            try
            {
                return call();
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }

    /// <summary>
    /// A handler target for First and Second: each call writes the probe's name to a shared log.
    /// </summary>
    internal sealed class Probe
    {
        private readonly string m_Name;
        private readonly List<string> m_Log;

        public Probe(string name, List<string> log)
        {
            m_Name = name;
            m_Log = log;
        }

        public void Hit(Workbook Wb)
        {
            m_Log.Add(m_Name);
        }

        public void Hit()
        {
            m_Log.Add(m_Name);
        }
    }
}
