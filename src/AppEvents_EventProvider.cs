/*
 * Bridges a COM object's outgoing event interface to managed event handlers. The constructor keeps
 * the wrapped object as a connection point container, and nothing connects until a handler is
 * added. Every event's add accessor takes the same lock, connects through Init when needed,
 * advises a fresh sink helper holding that one delegate, and lists it with its cookie. Every
 * remove accessor takes the lock, finds the earliest helper whose field for that event equals the
 * delegate, unadvises it and drops the connection once the shared list is empty. Dispose unadvises
 * whatever is left.
 */
namespace Microsoft.Office.Interop.Excel
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    /// <summary>
    /// Lets managed handlers subscribe to the application's events through one COM connection
    /// point. Every added handler gets its own sink helper and its own Advise cookie, and all
    /// events share one helper list. The connection point is looked up on the first add and
    /// released when the last helper of any event is removed, or when the provider is disposed.
    /// </summary>
    internal sealed class AppEvents_EventProvider : AppEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor. Init asks it for the connection point each time the
        /// provider connects again after a release, and nothing in this class releases it.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Holds the helpers for all events in the order they were added, so its count decides when
        /// the connection can be dropped. It is null before the first add and null again after each
        /// release; Init creates it together with the connection point.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A null value here means the provider is not connected. Every add tests it before calling
        /// Init, and the final remove and Dispose set it back to null after ReleaseComObject.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only with the lock held, from an add that found no connection point. If the lookup
        /// fails it throws before either field is assigned, so the provider stays unconnected. The
        /// list is created new because each release sets it to null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint point = null;
            // Sixteen bytes in the order the Guid byte-array constructor expects. They form the
            // interface identifier passed to FindConnectionPoint, and the value is fixed for this
            // provider.
            Guid riid = new Guid(new byte[] { 
                0x13, 0x44, 2, 0, 0, 0, 0, 0, 0xc0, 0, 
                0, 0, 0, 0, 0, 70
             });
            // riid goes by ref because the interop signature declares it that way, and the
            // connection point comes back through the out parameter.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each handler added here is kept in a helper's m_NewWorkbookDelegate field, and removal
        /// looks only at that field. The same delegate added to another event is therefore a
        /// separate entry that this remove never touches.
        /// </summary>
        public event AppEvents_NewWorkbookEventHandler NewWorkbook
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Locks on the provider itself, the same lock every other accessor and Dispose
                // take. A concurrent remove therefore cannot release the connection point between
                // the null check and Advise.
                Monitor.Enter(this);
                try
                {
                    // Null on the very first add, and again after the last helper was removed or
                    // the provider was disposed. Init then finds the connection point anew and
                    // starts an empty list.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // A new helper is made on every add, even for a delegate already added. Adding
                    // one delegate twice gives two helpers, two advised sinks and two cookies.
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The helper itself is the sink handed to the connection point, and the
                    // returned cookie identifies this one advise. If Advise throws, the helper
                    // never reaches the list and the finally block still releases the lock.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    // Kept on the helper because Unadvise in remove and Dispose must be given
                    // exactly this cookie.
                    helper.m_dwCookie = pdwCookie;
                    helper.m_NewWorkbookDelegate = value;
                    // Appended at the end, so among equal delegates the earliest added is the one
                    // a remove finds first.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            // Removes at most one helper per call: the first in list order whose NewWorkbook field
            // equals value.
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Null when nothing was ever added or the connection was released. Removing
                    // then does nothing and raises no error.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is read once before the loop, and the break after RemoveAt keeps
                        // the loop from indexing past the shortened list.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers made for other events have this field null and are skipped.
                            // Delegate Equals compares target and method, and for combined
                            // delegates the whole invocation list, so a new delegate to the same
                            // method on the same object still matches. A null value matches
                            // nothing.
                            if ((helper.m_NewWorkbookDelegate != null) && helper.m_NewWorkbookDelegate.Equals(value))
                            {
                                // Taken out of the list before Unadvise. If Unadvise throws, the
                                // helper is already gone from the list and the exception leaves
                                // through the finally block.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count is the size before RemoveAt, so 1 means the list is now
                                // empty. Example: helpers for NewWorkbook and SheetChange give
                                // count 2, so removing the NewWorkbook one keeps the connection;
                                // removing the SheetChange one later sees count 1 and releases it.
                                if (count <= 1)
                                {
                                    // Drops this runtime wrapper's reference to the connection
                                    // point. The fields are cleared next, so the following add
                                    // goes through Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Does more than stop at the first match. With count fixed,
                                // carrying on after RemoveAt would skip the element that slid into
                                // index, then read past the end at the last index and throw
                                // ArgumentOutOfRangeException.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers go into m_SheetSelectionChangeDelegate of their own helper. The provider keeps
        /// no combined delegate, so each handler is a separate advised sink.
        /// </summary>
        public event AppEvents_SheetSelectionChangeEventHandler SheetSelectionChange
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    // Whichever add finds no connection point reconnects through Init, whether it
                    // is the first add ever or the first after a release.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise is called with the lock held, so no remove or Dispose can run between
                    // getting the cookie and listing the helper.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetSelectionChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A remove before any add, or after the connection was released, finds the
                    // list null and returns.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only helpers carrying a SheetSelectionChange delegate can match. One
                            // added for NewWorkbook with the same method is skipped because its
                            // field here is null.
                            if ((helper.m_SheetSelectionChangeDelegate != null) && helper.m_SheetSelectionChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: three helpers are listed with this one at index 1.
                                // count is 3, so after the removal two remain and the connection
                                // stays open.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Ends the search after one removal, so a handler added twice must
                                // be removed twice.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stores handlers in m_SheetBeforeDoubleClickDelegate. Each add creates and advises one
        /// helper, and each matching remove takes one away.
        /// </summary>
        public event AppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Entered before any field is read. Monitor.Exit in the finally block runs even
                // when Init or Advise throws.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If Init has just run and Advise then fails, the connection point stays held
                    // with an empty list, and the next add reuses it without calling Init.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetBeforeDoubleClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // The list is null exactly in the states where the connection point was
                    // released or never found through this provider's adds.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equality is tested on the delegate, so the caller must pass an equal
                            // handler; an equal lambda written a second time is a different
                            // delegate and finds nothing.
                            if ((helper.m_SheetBeforeDoubleClickDelegate != null) && helper.m_SheetBeforeDoubleClickDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Releasing only when the whole list empties, rather than when a
                                // single event loses its last handler, keeps the connection point
                                // open while any event still has a helper.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Each add records its delegate in m_SheetBeforeRightClickDelegate on a fresh helper, and
        /// the remove below searches that field alone.
        /// </summary>
        public event AppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // The helper exists before Advise because the connection point needs the sink
                    // object. The event's delegate is stored once the cookie is known.
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetBeforeRightClickDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list means the provider holds no connection, so there is no helper to
                    // unadvise.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Passing null as value never matches: the field check skips empty
                            // fields, and a stored delegate's Equals(null) is false.
                            if ((helper.m_SheetBeforeRightClickDelegate != null) && helper.m_SheetBeforeRightClickDelegate.Equals(value))
                            {
                                // After RemoveAt the helpers behind this one move down by one
                                // index, which is why the loop is left right after this removal.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With one helper listed before this remove, the list is now empty
                                // and the connection is dropped. With more, only this sink is
                                // unadvised.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_SheetActivateDelegate holds the handler for this event, and helpers of other events
        /// leave it null.
        /// </summary>
        public event AppEvents_SheetActivateEventHandler SheetActivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                // All event accessors share this one lock, so adds and removes on different events
                // are serialized too.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise registers the helper as one more sink on the same connection point
                    // that every event here uses.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetActivateDelegate = value;
                    // A helper joins the list only after Advise has succeeded, so the list never
                    // holds a helper without a cookie.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // The loop bound covers the helpers of all events, not only the
                        // SheetActivate ones.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SheetActivateDelegate != null) && helper.m_SheetActivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The test counts every event's helpers. Losing the last
                                // SheetActivate handler releases nothing while other events still
                                // hold helpers.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // One call removes one subscription, and the first equal delegate
                                // in add order is the one taken.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Stored per helper in m_SheetDeactivateDelegate. Add and remove follow the same locking,
        /// lazy-connect and release rules as the other events.
        /// </summary>
        public event AppEvents_SheetDeactivateEventHandler SheetDeactivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    // Dispose also leaves the connection point null, so a handler added to a
                    // disposed provider reconnects through Init.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // pdwCookie receives the value the connection point chose for this advise, and
                    // the 0 set before the call is overwritten.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetDeactivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Removing a handler that was never added walks the whole list and leaves
                    // everything unchanged.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SheetDeactivateDelegate != null) && helper.m_SheetDeactivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise gets the cookie saved when this helper was advised,
                                // which tells the connection point which of its sinks to drop.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // ReleaseComObject lowers the runtime wrapper's reference
                                    // count on the connection point. The field is nulled next so
                                    // no later call uses the released wrapper.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers are kept one per helper in m_SheetCalculateDelegate.
        /// </summary>
        public event AppEvents_SheetCalculateEventHandler SheetCalculate
        {
            add
            {
                AppEvents_SinkHelper helper;
                // The try block starts right after the lock is taken, so every path out of the
                // add, normal or by exception, passes Monitor.Exit.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init sets both the connection point and the list, and the Advise and Add
                        // below depend on both.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: adding two different handlers gives two helpers with cookies from
                    // two separate Advise calls, and the list grows from 0 to 2.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetCalculateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Example: SheetCalculate handlers h1 and h2 were added in that order.
                        // Removing h2 scans index 0 without a match and removes index 1.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_SheetCalculateDelegate != null) && helper.m_SheetCalculateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A count of zero never reaches this test, because the loop body
                                // does not run on an empty list.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Leaves the loop at once. Any later helper holding the same
                                // SheetCalculate delegate stays advised.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Uses m_SheetChangeDelegate on each helper. A delegate subscribed both here and to
        /// SheetActivate lives in two helpers with two cookies.
        /// </summary>
        public event AppEvents_SheetChangeEventHandler SheetChange
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    // The null test and Init run under the lock, so two threads adding at once
                    // cannot both call Init.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetChangeDelegate = value;
                    // The list holds the helper so that remove can find it, with its cookie,
                    // again.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A remove that overlaps another thread's add waits on the lock, so it sees
                    // the list as it was either before or after that add.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matching is by delegate equality, not by helper identity. Callers
                            // never see helpers and pass only the handler.
                            if ((helper.m_SheetChangeDelegate != null) && helper.m_SheetChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: the list holds one SheetChange helper. count is 1, so
                                // after its removal the connection point is released and both
                                // fields become null.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Subscriptions are stored in m_WorkbookOpenDelegate, one helper per subscription.
        /// </summary>
        public event AppEvents_WorkbookOpenEventHandler WorkbookOpen
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // An exception from Init leaves the add. The lock is released and both
                        // fields keep the values they had.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Each Advise adds one more sink to the connection point, so N handlers across
                    // all events mean N advised sinks.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookOpenDelegate = value;
                    // Helpers are appended whatever their event, so the list mixes all events in
                    // the order they were added.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Guarded because each release sets the list to null, and before the first add
                    // it was never created.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_WorkbookOpenDelegate != null) && helper.m_WorkbookOpenDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The sink stops being advised before the connection point may be
                                // released just below.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The handler goes in m_WorkbookActivateDelegate. As with every event here, a new helper
        /// is made rather than an existing one being reused.
        /// </summary>
        public event AppEvents_WorkbookActivateEventHandler WorkbookActivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Locking on this means any outside code that locks the provider instance contends
                // with these accessors too.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // The sink object handed to Advise is this helper; the handler itself is not
                    // passed to COM.
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookActivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count fixes how many entries the loop may visit. The list does not
                        // change during the scan until the single RemoveAt.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_WorkbookActivateDelegate != null) && helper.m_WorkbookActivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: helpers A, B and C were added in that order, with A for
                                // this event. count is 3, A is removed at index 0, and B and C
                                // keep the connection alive.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Keeps each handler in m_WorkbookDeactivateDelegate of a dedicated helper.
        /// </summary>
        public event AppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Reconnection happens here when needed, and Init asks the container
                        // stored by the constructor once more.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // An exception from Advise leaves the list unchanged, so a helper without a
                    // cookie is not listed.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookDeactivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // value from the caller is compared with each stored
                            // WorkbookDeactivate delegate until the first equal one.
                            if ((helper.m_WorkbookDeactivateDelegate != null) && helper.m_WorkbookDeactivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // After this release the provider is back to the state it had
                                    // right after construction: container set, connection point
                                    // and list null.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers are stored in m_WorkbookBeforeCloseDelegate. These accessors differ from the
        /// other events' only in that field and the handler type.
        /// </summary>
        public event AppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The cookie arrives through an out parameter and is copied onto the helper on
                    // the next line, before the helper is listed.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookBeforeCloseDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Nothing is removed when the list is null, and that includes a remove called
                    // after Dispose.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_WorkbookBeforeCloseDelegate != null) && helper.m_WorkbookBeforeCloseDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise runs while the lock is held, so no add can reuse or
                                // release the connection point during the call.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops after the matching helper, so helpers for the same
                                // delegate added later stay advised.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Each subscriber gets its own helper with m_WorkbookBeforeSaveDelegate set.
        /// </summary>
        public event AppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Reached only when the connection point is null. Init then installs a new
                        // empty list.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: with one helper already listed, this add skips Init, advises a
                    // second sink, and the list count becomes 2.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookBeforeSaveDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A helper stored for WorkbookBeforeSave with the same handler as
                            // value is removed. One stored for WorkbookAfterSave is not, even with
                            // the same handler.
                            if ((helper.m_WorkbookBeforeSaveDelegate != null) && helper.m_WorkbookBeforeSaveDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The connection point is released only after its last sink
                                    // was unadvised on the line above.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WorkbookBeforePrintDelegate is the helper field this pair of accessors writes and
        /// searches.
        /// </summary>
        public event AppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Taking the lock before the null check makes the check, Init, Advise and the list
                // Add appear as one step to other threads.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookBeforePrintDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // The list is read only under the lock, because the release path replaces it
                    // with null.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_WorkbookBeforePrintDelegate != null) && helper.m_WorkbookBeforePrintDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: a count of 1 before removal means this was the last
                                // helper of any event, so the connection point is released and
                                // Init runs on the next add.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers live in m_WorkbookNewSheetDelegate, with one helper and one advise per handler.
        /// </summary>
        public event AppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // No helper is shared between events or handlers, so each cookie maps to
                    // exactly one delegate.
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookNewSheetDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The non-null test comes first so that helpers made for other events,
                            // whose field here is null, are skipped without calling Equals.
                            if ((helper.m_WorkbookNewSheetDelegate != null) && helper.m_WorkbookNewSheetDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // If Unadvise throws, the helper is already out of the list, the
                                // release below is skipped, and the exception leaves after the
                                // lock is freed.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Uses m_WorkbookAddinInstallDelegate for the handlers of this event.
        /// </summary>
        public event AppEvents_WorkbookAddinInstallEventHandler WorkbookAddinInstall
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // A null value is accepted. A helper is still advised and listed, but its
                    // field stays null, so no remove can match it and only Dispose unadvises it.
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookAddinInstallDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Scans from index 0, so the oldest equal subscription goes first.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_WorkbookAddinInstallDelegate != null) && helper.m_WorkbookAddinInstallDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Both fields are cleared together with the release, so the
                                    // list and the connection point are null at the same time.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Each handler added here gets its own helper with m_WorkbookAddinUninstallDelegate set.
        /// </summary>
        public event AppEvents_WorkbookAddinUninstallEventHandler WorkbookAddinUninstall
        {
            add
            {
                AppEvents_SinkHelper helper;
                // The lock is re-entrant for the same thread, so calling another accessor of this
                // provider from inside the lock would not deadlock.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Stored after the cookie; the helper is listed only once both are in place.
                    helper.m_WorkbookAddinUninstallDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only an equal WorkbookAddinUninstall delegate counts. Unequal ones
                            // and other events' helpers leave the loop running.
                            if ((helper.m_WorkbookAddinUninstallDelegate != null) && helper.m_WorkbookAddinUninstallDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The check comes after RemoveAt and Unadvise, so the last sink is
                                // unadvised before its connection point is released.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WindowResizeDelegate carries the handlers for this event.
        /// </summary>
        public event AppEvents_WindowResizeEventHandler WindowResize
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    // After a release this check fails again, and Init asks the container for a
                    // new connection point.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: the first add after construction calls Init, then advises one sink;
                    // the list count goes from 0 to 1.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WindowResizeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list can only follow a release, or come before any add.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A remove for a handler that was added to WindowActivate rather than
                            // here finds no match and changes nothing.
                            if ((helper.m_WindowResizeDelegate != null) && helper.m_WindowResizeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The container field is kept after this release, so the next
                                    // add can look the point up again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers are held in m_WindowActivateDelegate, one helper each.
        /// </summary>
        public event AppEvents_WindowActivateEventHandler WindowActivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                // The same lock guards Dispose, so an add cannot interleave with Dispose
                // unadvising the list.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // A second handler for this event is advised as a separate sink, not combined
                    // with the first.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WindowActivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegates to a static method are equal when they have the same
                            // method, so any such delegate removes the first listed one.
                            if ((helper.m_WindowActivateDelegate != null) && helper.m_WindowActivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 2 where both helpers are WindowActivate handlers;
                                // removing one leaves count 1 and the connection stays until the
                                // other goes.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The break also ends the loop when the match is the last element,
                                // leaving nothing else to scan.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WindowDeactivateDelegate receives the handler on each new helper.
        /// </summary>
        public event AppEvents_WindowDeactivateEventHandler WindowDeactivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init runs inside the lock and the try, so a failure there still releases
                        // the lock.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Each call to Advise yields a cookie for this helper alone, and remove gives
                    // it back through Unadvise.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WindowDeactivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // No list means no connection, so nothing needs to be unadvised.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A handler that was removed once no longer matches here unless it was
                            // added more than once.
                            if ((helper.m_WindowDeactivateDelegate != null) && helper.m_WindowDeactivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 4 before removal leaves three helpers listed and
                                // the connection point open.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers are kept in m_SheetFollowHyperlinkDelegate.
        /// </summary>
        public event AppEvents_SheetFollowHyperlinkEventHandler SheetFollowHyperlink
        {
            add
            {
                AppEvents_SinkHelper helper;
                // The lock covers the whole add, including the COM calls, so slow calls here hold
                // up other accessors.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The connection point, not this provider, keeps the advised sink registered
                    // until Unadvise is called with its cookie.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetFollowHyperlinkDelegate = value;
                    // Appending keeps the order in which handlers were added, and remove relies on
                    // that order for the first match.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Each helper is tested only on its SheetFollowHyperlink field,
                            // whatever else was subscribed.
                            if ((helper.m_SheetFollowHyperlinkDelegate != null) && helper.m_SheetFollowHyperlinkDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Dropping the connection when the list empties means a provider
                                // with no handlers holds no connection point.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_SheetPivotTableUpdateDelegate is set on the helper made by each add.
        /// </summary>
        public event AppEvents_SheetPivotTableUpdateEventHandler SheetPivotTableUpdate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Reached after construction and after every release; in between, adds
                        // reuse the existing connection point.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: three adds to this event mean three Advise calls on one connection
                    // point and three listed helpers.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetPivotTableUpdateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Removing from an empty or released provider is a no-op.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers are checked in list order until one equal delegate is found.
                            if ((helper.m_SheetPivotTableUpdateDelegate != null) && helper.m_SheetPivotTableUpdateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Its own cookie is given back, so the other sinks on the
                                // connection point stay advised.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The list has shrunk by one, so the loop must not continue with
                                // the old count.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_WorkbookPivotTableCloseConnectionDelegate.
        /// </summary>
        public event AppEvents_WorkbookPivotTableCloseConnectionEventHandler WorkbookPivotTableCloseConnection
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Acquired first so the whole add is atomic with respect to other adds, removes
                // and Dispose.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If this throws, the helper is dropped and only the lock release in finally
                    // runs.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookPivotTableCloseConnectionDelegate = value;
                    // Listing the helper is what lets remove and Dispose find and unadvise it
                    // later.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A stored delegate for the matching open-connection event is a
                            // different field and never matches here.
                            if ((helper.m_WorkbookPivotTableCloseConnectionDelegate != null) && helper.m_WorkbookPivotTableCloseConnectionDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: two helpers listed, one per connection event; removing
                                // this one sees count 2, so the other keeps the connection open.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_WorkbookPivotTableOpenConnectionDelegate.
        /// </summary>
        public event AppEvents_WorkbookPivotTableOpenConnectionEventHandler WorkbookPivotTableOpenConnection
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects lazily here, so a provider that never receives a handler never
                        // finds a connection point.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Written after the cookie, completing the helper before it is listed.
                    helper.m_WorkbookPivotTableOpenConnectionDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // The check prevents reading Count on a list that a release set to null.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The first helper whose field equals value is taken; helpers for
                            // other events never match.
                            if ((helper.m_WorkbookPivotTableOpenConnectionDelegate != null) && helper.m_WorkbookPivotTableOpenConnectionDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The release happens under the lock, so no add can be
                                    // advising on this connection point at the same moment.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WorkbookSyncDelegate holds each handler added here.
        /// </summary>
        public event AppEvents_WorkbookSyncEventHandler WorkbookSync
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Both the connection point and the list come from Init on the first add.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: an add after one earlier add to another event advises a second sink
                    // on the existing connection point.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookSyncDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Before the first add to any event the list does not exist yet, so removing
                    // does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Equals on a delegate compares invocation targets and methods, not
                            // references, so two separately made but equal delegates match.
                            if ((helper.m_WorkbookSyncDelegate != null) && helper.m_WorkbookSyncDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 1 before removal leaves an empty list, so the
                                // connection point is released here.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed; repeat the remove for each time
                                // the handler was added.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Each add stores its handler in m_WorkbookBeforeXmlImportDelegate on a new helper.
        /// </summary>
        public event AppEvents_WorkbookBeforeXmlImportEventHandler WorkbookBeforeXmlImport
        {
            add
            {
                AppEvents_SinkHelper helper;
                // The one lock keeps list changes and COM advise calls in the same order for all
                // threads.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The helper is advised on the connection point found by Init, shared with
                    // every other event.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookBeforeXmlImportDelegate = value;
                    // Listing happens last, so a failure in any earlier step leaves the list
                    // unchanged.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only the WorkbookBeforeXmlImport field is tested; the after-import
                            // field of the same helper class is ignored here.
                            if ((helper.m_WorkbookBeforeXmlImportDelegate != null) && helper.m_WorkbookBeforeXmlImportDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // After this release the list reference is dropped as well, so
                                    // the helpers it held are no longer reachable from the
                                    // provider.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WorkbookAfterXmlImportDelegate stores handlers for this event.
        /// </summary>
        public event AppEvents_WorkbookAfterXmlImportEventHandler WorkbookAfterXmlImport
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects only when the connection point is missing; otherwise the
                        // existing one is reused.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Each helper gets one delegate, so a single Unadvise affects exactly one
                    // subscription.
                    helper.m_WorkbookAfterXmlImportDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // The count includes helpers from every event, so it may be larger than
                        // the number of handlers for this one.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_WorkbookAfterXmlImportDelegate != null) && helper.m_WorkbookAfterXmlImportDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise is given the cookie saved at add time, so the right
                                // sink is dropped even when several helpers are advised.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops after one helper, so one remove undoes one add.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_WorkbookBeforeXmlExportDelegate.
        /// </summary>
        public event AppEvents_WorkbookBeforeXmlExportEventHandler WorkbookBeforeXmlExport
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Entered before the connection point is tested, so a release by another thread
                // cannot happen in between.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: first add for any event on a fresh provider runs Init, then Advise,
                    // and the list holds one helper.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookBeforeXmlExportDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list means no helper exists, so nothing can be unadvised.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matching needs both a non-null field and delegate equality with
                            // value.
                            if ((helper.m_WorkbookBeforeXmlExportDelegate != null) && helper.m_WorkbookBeforeXmlExportDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 3 before removal leaves two helpers and the
                                // connection point in place.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WorkbookAfterXmlExportDelegate holds each handler added here.
        /// </summary>
        public event AppEvents_WorkbookAfterXmlExportEventHandler WorkbookAfterXmlExport
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init is called only inside the lock, so its two assignments appear
                        // together to other threads.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookAfterXmlExportDelegate = value;
                    // The helper is appended after being advised, so list order follows the order
                    // of successful adds.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The first listed helper whose WorkbookAfterXmlExport field equals
                            // value is the one removed.
                            if ((helper.m_WorkbookAfterXmlExportDelegate != null) && helper.m_WorkbookAfterXmlExportDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Releasing depends on the total helper count, not on how many of
                                // them belong to this event.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event go into m_WorkbookRowsetCompleteDelegate on a new helper each
        /// time.
        /// </summary>
        public event AppEvents_WorkbookRowsetCompleteEventHandler WorkbookRowsetComplete
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects on demand; the connection point and list are created together.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Every add performs its own Advise, so the number of advised sinks equals the
                    // number of listed helpers.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookRowsetCompleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Reading Count is safe only after this check, since release replaces the list
                    // with null.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A handler never added to this event finds no match, and the remove
                            // ends without effect.
                            if ((helper.m_WorkbookRowsetCompleteDelegate != null) && helper.m_WorkbookRowsetCompleteDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: helpers for this event and for AfterCalculate give
                                // count 2; removing this one keeps the connection.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_AfterCalculateDelegate carries each handler added here.
        /// </summary>
        public event AppEvents_AfterCalculateEventHandler AfterCalculate
        {
            add
            {
                AppEvents_SinkHelper helper;
                // This lock is also taken by remove, so the two never run at once on one provider.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: after the release triggered by the last remove, adding here calls
                    // Init first, then advises one new sink.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_AfterCalculateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Both fields are null after release, so checking the list alone tells whether
                    // anything can be removed.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Tests only the AfterCalculate field of each helper against value.
                            if ((helper.m_AfterCalculateDelegate != null) && helper.m_AfterCalculateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The released connection point is not used again; the field
                                    // is nulled on the next line.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are stored in m_SheetPivotTableAfterValueChangeDelegate.
        /// </summary>
        public event AppEvents_SheetPivotTableAfterValueChangeEventHandler SheetPivotTableAfterValueChange
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // The first add after a release finds the connection point null and
                        // reconnects here.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The delegate is bound to this helper, whose cookie already identifies its
                    // advise.
                    helper.m_SheetPivotTableAfterValueChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A remove with no list does nothing and does not throw.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The first equal handler in add order is matched, so duplicates are
                            // removed oldest first.
                            if ((helper.m_SheetPivotTableAfterValueChangeDelegate != null) && helper.m_SheetPivotTableAfterValueChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 1 before this removal releases the connection
                                // point and leaves both fields null.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_SheetPivotTableBeforeAllocateChangesDelegate.
        /// </summary>
        public event AppEvents_SheetPivotTableBeforeAllocateChangesEventHandler SheetPivotTableBeforeAllocateChanges
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Every accessor enters the same monitor, so all changes to the list and
                // connection point are ordered.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Each add gets its own cookie, even when the same delegate was added before.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetPivotTableBeforeAllocateChangesDelegate = value;
                    // Appended in add order, which is the order remove scans.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only this event's field is compared; helpers of the other pivot
                            // table events are passed over.
                            if ((helper.m_SheetPivotTableBeforeAllocateChangesDelegate != null) && helper.m_SheetPivotTableBeforeAllocateChangesDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Releases the connection point once no helper of any event
                                    // remains.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_SheetPivotTableBeforeCommitChangesDelegate holds the handlers of this event.
        /// </summary>
        public event AppEvents_SheetPivotTableBeforeCommitChangesEventHandler SheetPivotTableBeforeCommitChanges
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connecting happens only on an add that finds the connection point null.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // If this throws, nothing is listed and the exception passes through after the
                    // lock is released.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetPivotTableBeforeCommitChangesDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list means there is nothing to remove and no connection to release.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matching uses the delegate's Equals, so the handler must be equal to
                            // the one added.
                            if ((helper.m_SheetPivotTableBeforeCommitChangesDelegate != null) && helper.m_SheetPivotTableBeforeCommitChangesDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 2 before removal leaves one helper, and the
                                // connection stays open for it.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event go into m_SheetPivotTableBeforeDiscardChangesDelegate.
        /// </summary>
        public event AppEvents_SheetPivotTableBeforeDiscardChangesEventHandler SheetPivotTableBeforeDiscardChanges
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init supplies the connection point and a new list when neither exists.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The same connection point advises sinks for every event, each with its own
                    // cookie.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetPivotTableBeforeDiscardChangesDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // After Dispose or the last remove the list is null, and this remove returns
                    // at once.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers whose field for this event is null belong to other events
                            // and are skipped.
                            if ((helper.m_SheetPivotTableBeforeDiscardChangesDelegate != null) && helper.m_SheetPivotTableBeforeDiscardChangesDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Leaves the loop so the shifted indices after RemoveAt are never
                                // read.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_ProtectedViewWindowOpenDelegate.
        /// </summary>
        public event AppEvents_ProtectedViewWindowOpenEventHandler ProtectedViewWindowOpen
        {
            add
            {
                AppEvents_SinkHelper helper;
                // Locking here means a thread adding a handler waits while another thread's remove
                // or Dispose is in progress.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: two handlers for this event mean two Advise calls and two cookies
                    // on one connection point.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ProtectedViewWindowOpenDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Removing from an unconnected provider finds no list and returns.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The earliest added equal handler for this event is chosen.
                            if ((helper.m_ProtectedViewWindowOpenDelegate != null) && helper.m_ProtectedViewWindowOpenDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 5 before removal leaves four helpers and the
                                // connection point open.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_ProtectedViewWindowBeforeEditDelegate holds each handler added here.
        /// </summary>
        public event AppEvents_ProtectedViewWindowBeforeEditEventHandler ProtectedViewWindowBeforeEdit
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Reached on the first add, or on the first add after the connection was
                        // released.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // One delegate per helper keeps each subscription separately removable.
                    helper.m_ProtectedViewWindowBeforeEditDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // No list means the provider is not connected, so there is nothing to
                    // unadvise.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Tests this event's field only; other events' helpers cannot match.
                            if ((helper.m_ProtectedViewWindowBeforeEditDelegate != null) && helper.m_ProtectedViewWindowBeforeEditDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The last helper is gone, so the connection point is released
                                    // and nulled with the list.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are stored in m_ProtectedViewWindowBeforeCloseDelegate.
        /// </summary>
        public event AppEvents_ProtectedViewWindowBeforeCloseEventHandler ProtectedViewWindowBeforeClose
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init finds the connection point again from the stored container after
                        // any release.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise hands the helper to the connection point and returns the cookie used
                    // later to undo it.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ProtectedViewWindowBeforeCloseDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Skips the search when the list is null, before or after any connection.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A match needs a stored delegate for this event equal to value.
                            if ((helper.m_ProtectedViewWindowBeforeCloseDelegate != null) && helper.m_ProtectedViewWindowBeforeCloseDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Example: count 1 means this was the only helper, so the
                                    // connection point is released now.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_ProtectedViewWindowResizeDelegate carries handlers for this event.
        /// </summary>
        public event AppEvents_ProtectedViewWindowResizeEventHandler ProtectedViewWindowResize
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // After a release, this add reconnects before advising its helper.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ProtectedViewWindowResizeDelegate = value;
                    // The helper stays listed until a matching remove or Dispose.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Each helper is tested on this event's field in list order.
                            if ((helper.m_ProtectedViewWindowResizeDelegate != null) && helper.m_ProtectedViewWindowResizeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvising with the saved cookie drops only this helper's sink.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops at the first match, so one remove undoes one add.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_ProtectedViewWindowActivateDelegate.
        /// </summary>
        public event AppEvents_ProtectedViewWindowActivateEventHandler ProtectedViewWindowActivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // The connection point is created lazily here when it is missing.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: the provider already holds three helpers; this add advises a fourth
                    // sink and the list count becomes 4.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ProtectedViewWindowActivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // With no list there is no helper and no connection, so nothing happens.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only a non-null field equal to value matches.
                            if ((helper.m_ProtectedViewWindowActivateDelegate != null) && helper.m_ProtectedViewWindowActivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 4 before removal; three helpers remain and the
                                // connection stays.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_ProtectedViewWindowDeactivateDelegate holds each handler added here.
        /// </summary>
        public event AppEvents_ProtectedViewWindowDeactivateEventHandler ProtectedViewWindowDeactivate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init runs only when the connection point is null, so an existing
                        // connection is reused.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The handler is attached to the helper just advised.
                    helper.m_ProtectedViewWindowDeactivateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A remove after release finds no list and has no effect.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Compares this event's field only; the first equal delegate in add
                            // order is removed.
                            if ((helper.m_ProtectedViewWindowDeactivateDelegate != null) && helper.m_ProtectedViewWindowDeactivateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The connection point is released once the list is empty
                                    // after this removal.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are stored in m_WorkbookAfterSaveDelegate.
        /// </summary>
        public event AppEvents_WorkbookAfterSaveEventHandler WorkbookAfterSave
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // On a provider with no connection point this add connects first.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: an add here and one to WorkbookBeforeSave with the same handler
                    // create two helpers with different cookies.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookAfterSaveDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list means nothing was added since construction or since the last
                    // release.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only the WorkbookAfterSave field is tested, so a WorkbookBeforeSave
                            // subscription with the same handler stays.
                            if ((helper.m_WorkbookAfterSaveDelegate != null) && helper.m_WorkbookAfterSaveDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Releasing depends on the whole list, so other events keep the
                                // connection open.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WorkbookNewChartDelegate carries handlers for this event.
        /// </summary>
        public event AppEvents_WorkbookNewChartEventHandler WorkbookNewChart
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects when needed; later adds find the connection point set and skip
                        // this.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Each helper holds one delegate, so each subscription maps to one cookie.
                    helper.m_WorkbookNewChartDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A remove with no list does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Handlers are matched by delegate equality in list order.
                            if ((helper.m_WorkbookNewChartDelegate != null) && helper.m_WorkbookNewChartDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // The loop ends after one removal to avoid reading shifted
                                // indices.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_SheetLensGalleryRenderCompleteDelegate.
        /// </summary>
        public event AppEvents_SheetLensGalleryRenderCompleteEventHandler SheetLensGalleryRenderComplete
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init runs on the first add, or after a release, and sets up the
                        // connection point and list.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Every add advises one more sink, whichever event it belongs to.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetLensGalleryRenderCompleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // With no list there is no connection, and the remove returns.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The first equal delegate stored for this event is the one removed.
                            if ((helper.m_SheetLensGalleryRenderCompleteDelegate != null) && helper.m_SheetLensGalleryRenderCompleteDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 1 before removal empties the list and releases
                                // the connection point.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_SheetTableUpdateDelegate holds each handler added here.
        /// </summary>
        public event AppEvents_SheetTableUpdateEventHandler SheetTableUpdate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // A missing connection point is found again here through Init.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_SheetTableUpdateDelegate = value;
                    // Listed after Advise succeeds, in the order of adding.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Tests this event's field against value; other events' helpers are
                            // passed over.
                            if ((helper.m_SheetTableUpdateDelegate != null) && helper.m_SheetTableUpdateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 2 before removal leaves one helper, so the
                                // connection point is kept.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are stored in m_WorkbookModelChangeDelegate.
        /// </summary>
        public event AppEvents_WorkbookModelChangeEventHandler WorkbookModelChange
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects lazily, so adding here on a fresh or released provider calls
                        // Init first.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // The cookie returned here is what a later remove gives back to Unadvise.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookModelChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list means no helper exists to remove.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matches the earliest added helper whose field for this event equals
                            // value.
                            if ((helper.m_WorkbookModelChangeDelegate != null) && helper.m_WorkbookModelChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The connection point is released when this removal leaves no
                                    // helper of any event.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_SheetBeforeDeleteDelegate carries handlers for this event.
        /// </summary>
        public event AppEvents_SheetBeforeDeleteEventHandler SheetBeforeDelete
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Reaching Init here means no connection point is held at the moment.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The helper now carries the handler and its cookie, ready to be listed.
                    helper.m_SheetBeforeDeleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // No list means no connection, and this remove ends without change.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Helpers of the remote delete event use another field and never match
                            // here.
                            if ((helper.m_SheetBeforeDeleteDelegate != null) && helper.m_SheetBeforeDeleteDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Stops after the first removal so the loop stays within the
                                // shortened list.
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_WorkbookBeforeRemoteChangeDelegate.
        /// </summary>
        public event AppEvents_WorkbookBeforeRemoteChangeEventHandler WorkbookBeforeRemoteChange
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects only if no connection point is held.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: adding the same handler here twice yields two helpers, so two
                    // removes are needed to unadvise both.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_WorkbookBeforeRemoteChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A remove before any add finds no list and returns.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only this event's field is compared; the after-change event's
                            // helpers are skipped.
                            if ((helper.m_WorkbookBeforeRemoteChangeDelegate != null) && helper.m_WorkbookBeforeRemoteChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 1 before removal releases the connection and
                                // nulls both fields.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_WorkbookAfterRemoteChangeDelegate holds each handler added here.
        /// </summary>
        public event AppEvents_WorkbookAfterRemoteChangeEventHandler WorkbookAfterRemoteChange
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // The first add after a release reconnects here before advising.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The handler is stored on the helper just advised, beside its cookie.
                    helper.m_WorkbookAfterRemoteChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // Nothing is done when the list is null.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matches the first equal delegate for this event in add order.
                            if ((helper.m_WorkbookAfterRemoteChangeDelegate != null) && helper.m_WorkbookAfterRemoteChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The connection stays open while any helper of any event is still
                                // listed.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_RemoteSheetChangeDelegate, separate from the
        /// SheetChange field.
        /// </summary>
        public event AppEvents_RemoteSheetChangeEventHandler RemoteSheetChange
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Init is reached only without a connection point, so connecting happens
                        // once per connected period.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Example: a handler added both here and to SheetChange is advised twice, once
                    // per helper.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_RemoteSheetChangeDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list means no connection and nothing to remove.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The RemoteSheetChange field alone is tested, so removing here leaves
                            // a SheetChange subscription in place.
                            if ((helper.m_RemoteSheetChangeDelegate != null) && helper.m_RemoteSheetChangeDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 3 before removal leaves two helpers and keeps the
                                // connection point.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_RemoteWorkbookNewSheetDelegate carries handlers for this event.
        /// </summary>
        public event AppEvents_RemoteWorkbookNewSheetEventHandler RemoteWorkbookNewSheet
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects when the connection point is missing, as on every event's add.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // Set on the new helper after its cookie, as for every event.
                    helper.m_RemoteWorkbookNewSheetDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // With no list this remove does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // A WorkbookNewSheet subscription uses another field and is not
                            // matched here.
                            if ((helper.m_RemoteWorkbookNewSheetDelegate != null) && helper.m_RemoteWorkbookNewSheetDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Releases the connection point once the list would otherwise
                                    // stand empty.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are stored in m_RemoteWorkbookNewChartDelegate.
        /// </summary>
        public event AppEvents_RemoteWorkbookNewChartEventHandler RemoteWorkbookNewChart
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // A released or new provider connects here on the add.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Each handler gets its own advised sink and cookie.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_RemoteWorkbookNewChartDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // The list is null when no connection is held, and the remove then ends.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only an equal delegate stored for this event matches.
                            if ((helper.m_RemoteWorkbookNewChartDelegate != null) && helper.m_RemoteWorkbookNewChartDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 2 before removal leaves one helper, so the
                                // connection stays.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// m_RemoteSheetBeforeDeleteDelegate holds each handler added here.
        /// </summary>
        public event AppEvents_RemoteSheetBeforeDeleteEventHandler RemoteSheetBeforeDelete
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // Connects only when no connection point is held.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise adds this helper as a sink; its cookie is saved on the next line.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_RemoteSheetBeforeDeleteDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // A null list means nothing to unadvise.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // The SheetBeforeDelete field is separate, so its subscriptions are
                            // not matched here.
                            if ((helper.m_RemoteSheetBeforeDeleteDelegate != null) && helper.m_RemoteSheetBeforeDeleteDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: count 1 means the last helper is being removed, so the
                                // connection point is released.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Handlers for this event are kept in m_RemoteSheetPivotTableUpdateDelegate.
        /// </summary>
        public event AppEvents_RemoteSheetPivotTableUpdateEventHandler RemoteSheetPivotTableUpdate
        {
            add
            {
                AppEvents_SinkHelper helper;
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        // The last event follows the same rule: connect through Init only when the
                        // connection point is null.
                        this.Init();
                    }
                    helper = new AppEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    // The handler is stored on its own helper, which was advised just above.
                    helper.m_RemoteSheetPivotTableUpdateDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                int index;
                Monitor.Enter(this);
                try
                {
                    AppEvents_SinkHelper helper;
                    // With no list, this remove does nothing and raises no error.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (AppEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Matches the first helper whose field for this event equals value;
                            // the SheetPivotTableUpdate field is separate.
                            if ((helper.m_RemoteSheetPivotTableUpdateDelegate != null) && helper.m_RemoteSheetPivotTableUpdateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // When this was the last helper of any event, the connection point
                                // is released and both fields return to null.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Casts the wrapper to IConnectionPointContainer. An object that does not support it
        /// throws InvalidCastException here, and no connection is made until the first handler is
        /// added.
        /// </summary>
        public AppEvents_EventProvider(object RCWObj)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWObj;
        }

        /// <summary>
        /// Unadvises every listed helper with its own cookie, then releases the connection point.
        /// Both fields end up null, as after the last remove, so a later add connects again through
        /// Init. A provider that holds no connection is left as it is.
        /// </summary>
        public void Dispose()
        {
            // The same lock as the accessors, so Dispose cannot overlap an add or a remove.
            Monitor.Enter(this);
            try
            {
                // With no connection point held, as after the last remove or a second Dispose,
                // nothing is done inside the lock.
                if (this.m_ConnectionPoint != null)
                {
                    // Each listed helper is unadvised with its own cookie. If an Unadvise throws,
                    // the loop stops, the later helpers and the connection point stay as they
                    // were, and the lock is still released.
                    foreach (AppEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                    {
                        this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
            // Called after the lock is released, whether or not a connection existed.
            GC.SuppressFinalize(this);
        }
    }
}
