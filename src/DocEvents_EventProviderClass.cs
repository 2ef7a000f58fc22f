/*
 * Turns a COM connection-point event source into per-event add and remove methods for .NET
 * delegates. The constructor stores the source object as an IConnectionPointContainer. The first
 * add that runs calls Init, which looks up one connection point by interface ID and creates the
 * list of sink helpers. Each add creates a new DocEvents_SinkHelper, advises it on that connection
 * point, and stores the returned cookie and the caller's delegate in it. Each remove unadvises the
 * first helper whose field for its event equals the given delegate, and releases the connection
 * point when that helper was the only one left, so the next add starts over with Init.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;
	using System.Collections;

	/// <summary>
    /// Implementation for the DocEvents event provider.
    /// </summary>
	internal sealed partial class DocEvents_EventProvider : DocEvents_Event , IDisposable
	{
        #region Private Members

        /// <summary>
        /// Source object cast in the constructor. None of the accessors release or replace it, so
        /// Init can ask it again for a connection point after the last remove has released the
        /// previous one.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one DocEvents_SinkHelper per successful add, in the order added. It is null before
        /// the first Init and again after the last helper is removed, which is why every remove
        /// checks it for null before scanning.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point Init found, shared by every event in this provider. Each add tests
        /// it for null to decide whether Init must run first, and a remove sets it back to null
        /// when the list empties.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        /// <summary>
        /// Initializes connection point.
        /// </summary>
        private void Init()
        {
            // Init runs only from an add method, under that method's lock, whenever
            // m_ConnectionPoint is null: on the first subscription and again after a remove has
            // released the connection point.
            IConnectionPoint oConnectionPoint = null;
            // Fixed identifier of the outgoing interface whose connection point is requested from
            // the container.
            Guid riid = new Guid(0x00024411, 0x0000, 00, 0xc0, 00, 00, 00, 00, 00, 0x00, 0x46);

            // The ComTypes declaration of FindConnectionPoint turns a failing HRESULT into an
            // exception. If the container has no matching point, this throws before either field
            // below is assigned, and the calling add passes the exception on without advising
            // anything.
            m_ConnectionPointContainer.FindConnectionPoint(ref riid, out oConnectionPoint);
            m_ConnectionPoint = oConnectionPoint;
            // m_ConnectionPoint and this list are set together here and cleared together in the
            // removes, so they are null or non-null as a pair. Because Init only runs while the
            // connection point is null, a list that still holds helpers is never replaced.
            m_aEventSinkHelpers = new ArrayList();
        }

        #region DocEvents_Event Members

        /// <summary>
        /// Subscribes handler to SelectionChange. Each call, even with a delegate that was already
        /// added, creates and advises a separate helper. Adding the same handler twice therefore
        /// leaves two advised helpers, and both must be removed.
        /// </summary>
        public void add_SelectionChange(DocEvents_SelectionChangeEventHandler handler)
        {
            // Locking on the instance serializes every add and remove on this provider. Init, the
            // Advise call and the list update happen as one step with respect to the other
            // accessors.
            lock (this)
            {
                // The connection point is looked up lazily: only when the first handler of any
                // event is added, or the first one after the last helper was removed.
                if(m_ConnectionPoint == null)
                    Init();

                // A new helper per subscription, rather than one shared sink, gives each delegate
                // its own cookie, so each can be unadvised on its own.
                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Advise registers the helper with the event source and returns a cookie for this
                // connection. If it throws, the helper is never stored, so the list only ever
                // holds helpers that were advised.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // The cookie is the only handle Unadvise accepts, so it is kept on the helper for
                // the matching remove call.
                eventSinkHelper.m_dwCookie = cookie;
                // Only this delegate field is set. The remove method finds the helper by comparing
                // this field with the handler it is given.
                eventSinkHelper.m_SelectionChangeDelegate = handler;
                // Appended at the end of the list. Removes scan from index 0, so among equal
                // handlers the one added earliest is removed first.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one occurrence of handler from SelectionChange. A handler that was never
        /// added, or a call made when no helper exists, changes nothing.
        /// </summary>
        public void remove_SelectionChange(DocEvents_SelectionChangeEventHandler handler)
        {
            lock (this)
            {
                // The list is null before any add and after every helper has been removed; in that
                // case there is nothing to unadvise.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read once before the loop. It stays correct because the loop
                    // breaks right after its single RemoveAt, and it still holds the size before
                    // removal for the last-helper test below.
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Helpers created for other events have this field null, so the null test
                        // skips them before Equals is called. Delegate Equals compares method and
                        // target, so a new delegate built from the same method and target matches
                        // the stored one.
                        if ((eventSinkHelper.m_SelectionChangeDelegate != null) && 
                            eventSinkHelper.m_SelectionChangeDelegate.Equals(handler))
                        {
                            // The index is in range here because index is less than count and
                            // nothing has been removed yet in this call.
                            m_aEventSinkHelpers.RemoveAt(index);
                            // The stored cookie tells the connection point which of its advises to
                            // end.
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // count is the size before RemoveAt, so 1 means the list is now empty.
                            // For example, with helpers [A, B] and A removed, count is 2 and the
                            // connection point stays open for B.
                            if (count == 1)
                            {
                                // Releases this runtime wrapper's reference on the connection
                                // point once no helper needs it.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Clearing both fields makes the next add run Init again, which
                                // asks the container that is still held for the connection point.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after the first match, so a handler added twice must be
                            // removed twice.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to BeforeDoubleClick through the same connection point used by every
        /// event here. The event kind is told apart only by which delegate field the helper
        /// carries.
        /// </summary>
        public void add_BeforeDoubleClick(DocEvents_BeforeDoubleClickEventHandler handler)
        {
            lock (this)
            {
                // If a helper for any other event already exists, m_ConnectionPoint is set and
                // Init is skipped, so this event shares that point.
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Every subscription adds its own advise on the single connection point, whatever
                // its event. Three handlers across two events mean three cookies.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                // Storing the delegate after Advise means the cookie and the delegate on a helper
                // always come from the same call.
                eventSinkHelper.m_BeforeDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeDoubleClick handler. Helpers for other events are skipped even
        /// while they are scanned.
        /// </summary>
        public void remove_BeforeDoubleClick(DocEvents_BeforeDoubleClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // With the list [S for SelectionChange, D for BeforeDoubleClick] and D's
                        // handler passed in, index 0 is skipped because S has a null
                        // BeforeDoubleClick field, and D matches at index 1.
                        if ((eventSinkHelper.m_BeforeDoubleClickDelegate != null) && 
                            eventSinkHelper.m_BeforeDoubleClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // In that case count is 2, so the release is skipped and S stays
                                // advised on the open connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to BeforeRightClick in the same way as the other add methods. Only
        /// the field name set on the helper differs.
        /// </summary>
        public void add_BeforeRightClick(DocEvents_BeforeRightClickEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Advise runs while the instance lock is held, so a slow call into the event
                // source blocks other accessors on this provider until it returns.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_BeforeRightClickDelegate = handler;
                // After this Add, the helper's cookie is in the list and can be found by
                // remove_BeforeRightClick.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeRightClick handler and ends its advise.
        /// </summary>
        public void remove_BeforeRightClick(DocEvents_BeforeRightClickEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        if ((eventSinkHelper.m_BeforeRightClickDelegate != null) && 
                            eventSinkHelper.m_BeforeRightClickDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The release depends only on the list size before this removal. If
                            // helpers for other events remain, the connection point stays open
                            // even though no BeforeRightClick handler is left.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to Activate. The first call on a new provider is where Init runs, so
        /// a missing connection point surfaces here as an exception.
        /// </summary>
        public void add_Activate(DocEvents_ActivateEventHandler handler)
        {
            lock (this)
            {
                // Re-entering Init after a full release works because the container reference from
                // the constructor is never cleared.
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                // The helper keeps the Activate delegate alongside the cookie from the Advise just
                // above.
                eventSinkHelper.m_ActivateDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one Activate handler. Removing a handler that was already removed is a
        /// no-op, because no remaining helper's Activate field equals it.
        /// </summary>
        public void remove_Activate(DocEvents_ActivateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Equality is by value of the delegate, not by the helper instance, so
                        // callers pass the handler itself, not anything returned by the add.
                        if ((eventSinkHelper.m_ActivateDelegate != null) && 
                            eventSinkHelper.m_ActivateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // Reached only when this Activate helper was the last helper of
                                // any event.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to Deactivate. Activate and Deactivate handlers live in separate
        /// helpers even when the same object handles both.
        /// </summary>
        public void add_Deactivate(DocEvents_DeactivateEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Advise hands the helper to the source as its event sink for this connection.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_DeactivateDelegate = handler;
                // The list keeps the helper alive for as long as it stays advised.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one Deactivate handler. The scan is linear in the number of helpers for all
        /// events together.
        /// </summary>
        public void remove_Deactivate(DocEvents_DeactivateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // The null test comes first so Equals is never called on a missing field.
                        if ((eventSinkHelper.m_DeactivateDelegate != null) && 
                            eventSinkHelper.m_DeactivateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: with only one Deactivate helper in the list, count is 1, so
                            // after Unadvise the connection point is released and both fields are
                            // cleared.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to Calculate. Repeated adds of handlers h1 and h2 produce two helpers
        /// with two distinct cookies in list order [h1, h2].
        /// </summary>
        public void add_Calculate(DocEvents_CalculateEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // The cookie value comes from the connection point; this code only stores it and
                // passes it back.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_CalculateDelegate = handler;
                // Once added, this helper counts toward the size that decides when removes release
                // the connection point.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one Calculate handler. In the [h1, h2] example, removing h2 skips index 0
        /// and removes index 1, leaving h1 advised.
        /// </summary>
        public void remove_Calculate(DocEvents_CalculateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Only the Calculate field is compared, so the same method subscribed to
                        // another event is not matched here.
                        if ((eventSinkHelper.m_CalculateDelegate != null) && 
                            eventSinkHelper.m_CalculateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // With the [h1, h2] list, count is 2, so removing either one keeps the
                            // connection point open.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to Change. Calls made while a remove holds the lock wait, so an add
        /// never sees a half-cleared pair of fields.
        /// </summary>
        public void add_Change(DocEvents_ChangeEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // If the previous last helper was just removed, this Advise uses the connection
                // point Init found again, not the released one.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ChangeDelegate = handler;
                // The list was created by Init earlier in this call or in an earlier one, so it is
                // never null here.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one Change handler from the first helper that holds it.
        /// </summary>
        public void remove_Change(DocEvents_ChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // A helper matches only if it was created by add_Change with an equal
                        // delegate.
                        if ((eventSinkHelper.m_ChangeDelegate != null) && 
                            eventSinkHelper.m_ChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Only the last helper overall triggers the release; the event type
                            // plays no part.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to FollowHyperlink. After a sequence of add, remove, add, the second
        /// add runs Init again because the remove nulled the connection point.
        /// </summary>
        public void add_FollowHyperlink(DocEvents_FollowHyperlinkEventHandler handler)
        {
            lock (this)
            {
                // This null check is what lets subscription resume after a full release.
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_FollowHyperlinkDelegate = handler;
                // The helper is added only after Advise succeeded, so the list never holds a
                // helper with an unset cookie.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one FollowHyperlink handler. A call made while the list is null returns
        /// without touching the connection point.
        /// </summary>
        public void remove_FollowHyperlink(DocEvents_FollowHyperlinkEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Helpers for other events skip this comparison because their
                        // FollowHyperlink field is null.
                        if ((eventSinkHelper.m_FollowHyperlinkDelegate != null) && 
                            eventSinkHelper.m_FollowHyperlinkDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // Releasing here and looking the point up again on the next add
                                // keeps no COM reference while nothing is subscribed.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to PivotTableUpdate in the shared way: optional Init, new helper,
        /// Advise, store cookie and delegate, append.
        /// </summary>
        public void add_PivotTableUpdate(DocEvents_PivotTableUpdateEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // A failure in Advise leaves the list as it was, with Init's result kept for the
                // next attempt.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PivotTableUpdateDelegate = handler;
                // Order in the list follows call order across all events, not grouped by event.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one PivotTableUpdate handler. With the same handler added twice, [p, p],
        /// the first call removes index 0 and the second removes the remaining one.
        /// </summary>
        public void remove_PivotTableUpdate(DocEvents_PivotTableUpdateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // In the [p, p] case this matches index 0 first, and the break leaves the
                        // second helper advised.
                        if ((eventSinkHelper.m_PivotTableUpdateDelegate != null) && 
                            eventSinkHelper.m_PivotTableUpdateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The second removal in [p, p] sees count 1 and releases the
                            // connection point.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to PivotTableAfterValueChange. Each add costs one Advise round trip
        /// to the source while the lock is held.
        /// </summary>
        public void add_PivotTableAfterValueChange(DocEvents_PivotTableAfterValueChangeEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // The connection point used here was returned by the container for the fixed
                // interface ID in Init.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PivotTableAfterValueChangeDelegate = handler;
                // Stored so remove_PivotTableAfterValueChange can find this cookie later.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one PivotTableAfterValueChange handler, ending exactly one advise.
        /// </summary>
        public void remove_PivotTableAfterValueChange(DocEvents_PivotTableAfterValueChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // A match requires this specific field, so the removal cannot affect
                        // helpers of the other pivot-table events.
                        if ((eventSinkHelper.m_PivotTableAfterValueChangeDelegate != null) && 
                            eventSinkHelper.m_PivotTableAfterValueChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // A count of 1 before removal means this call emptied the list.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to PivotTableBeforeAllocateChanges with its own helper and cookie.
        /// </summary>
        public void add_PivotTableBeforeAllocateChanges(DocEvents_PivotTableBeforeAllocateChangesEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Each advise is independent, so ending one later does not disturb the others on
                // the same point.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PivotTableBeforeAllocateChangesDelegate = handler;
                // Added under the same lock as Advise, so no remove can see this helper before its
                // cookie is stored.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one PivotTableBeforeAllocateChanges handler.
        /// </summary>
        public void remove_PivotTableBeforeAllocateChanges(DocEvents_PivotTableBeforeAllocateChangesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Equality is checked only against non-null fields of this event's type.
                        if ((eventSinkHelper.m_PivotTableBeforeAllocateChangesDelegate != null) && 
                            eventSinkHelper.m_PivotTableBeforeAllocateChangesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // After this release, any remove that runs before the next add
                                // finds the list null and returns.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to PivotTableBeforeCommitChanges. Init is shared by all events and
        /// runs at most once per period in which helpers exist.
        /// </summary>
        public void add_PivotTableBeforeCommitChanges(DocEvents_PivotTableBeforeCommitChangesEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // The out cookie starts at zero, but Advise sets it before it is stored.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PivotTableBeforeCommitChangesDelegate = handler;
                // The new helper sits at the end of the list, behind helpers for every other
                // event.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one PivotTableBeforeCommitChanges handler; scanning starts at index 0 each
        /// call.
        /// </summary>
        public void remove_PivotTableBeforeCommitChanges(DocEvents_PivotTableBeforeCommitChangesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // The first helper with an equal delegate in this field wins, even if
                        // later ones hold the same delegate.
                        if ((eventSinkHelper.m_PivotTableBeforeCommitChangesDelegate != null) && 
                            eventSinkHelper.m_PivotTableBeforeCommitChangesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Other events' helpers keep the connection point open whenever count
                            // is greater than 1.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to PivotTableBeforeDiscardChanges; the method follows the same
        /// sequence as every other add.
        /// </summary>
        public void add_PivotTableBeforeDiscardChanges(DocEvents_PivotTableBeforeDiscardChangesEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // A new advise is made even if an equal handler is already subscribed to this
                // event.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PivotTableBeforeDiscardChangesDelegate = handler;
                // The list entry is what ties the cookie to this event's delegate for later
                // removal.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one PivotTableBeforeDiscardChanges handler, if any helper holds it.
        /// </summary>
        public void remove_PivotTableBeforeDiscardChanges(DocEvents_PivotTableBeforeDiscardChangesEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Helpers whose delegate for this event is null, that is all helpers for
                        // other events, are passed over.
                        if ((eventSinkHelper.m_PivotTableBeforeDiscardChangesDelegate != null) && 
                            eventSinkHelper.m_PivotTableBeforeDiscardChangesDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // The reference is dropped only after Unadvise above has ended the
                                // last advise.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to PivotTableChangeSync; it shares the lock, connection point and
        /// list with every other event.
        /// </summary>
        public void add_PivotTableChangeSync(DocEvents_PivotTableChangeSyncEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // This advise adds one more connection on the point Init looked up.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_PivotTableChangeSyncDelegate = handler;
                // The helper's single set field marks it as belonging to PivotTableChangeSync.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one PivotTableChangeSync handler and, if it was the only helper, releases
        /// the connection point.
        /// </summary>
        public void remove_PivotTableChangeSync(DocEvents_PivotTableChangeSyncEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Only a helper whose PivotTableChangeSync field equals the handler
                        // matches.
                        if ((eventSinkHelper.m_PivotTableChangeSyncDelegate != null) && 
                            eventSinkHelper.m_PivotTableChangeSyncDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // Releasing here and nulling below happen under the lock, so no
                                // add can use the released point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to LensGalleryRenderComplete through its own new helper.
        /// </summary>
        public void add_LensGalleryRenderComplete(DocEvents_LensGalleryRenderCompleteEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // The cookie returned here is this subscription's only key for unadvising.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_LensGalleryRenderCompleteDelegate = handler;
                // Appended so the remove below can locate it by delegate equality.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one LensGalleryRenderComplete handler; unmatched handlers are ignored
        /// silently.
        /// </summary>
        public void remove_LensGalleryRenderComplete(DocEvents_LensGalleryRenderCompleteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // The null test excludes helpers created by every other add method.
                        if ((eventSinkHelper.m_LensGalleryRenderCompleteDelegate != null) && 
                            eventSinkHelper.m_LensGalleryRenderCompleteDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // Count before removal was 1, so no helpers remain to need the
                                // connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to TableUpdate, looking up the connection point first if none is
        /// held.
        /// </summary>
        public void add_TableUpdate(DocEvents_TableUpdateEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Advise is made on the shared connection point that all other events also use.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_TableUpdateDelegate = handler;
                // The list now holds one more helper, which raises the count the next remove
                // reads.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one TableUpdate handler from the earliest helper that holds it.
        /// </summary>
        public void remove_TableUpdate(DocEvents_TableUpdateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Matching uses delegate equality on the TableUpdate field only.
                        if ((eventSinkHelper.m_TableUpdateDelegate != null) && 
                            eventSinkHelper.m_TableUpdateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // This is the same release as in every remove, triggered only when
                                // this helper was the last one.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to BeforeDelete with a dedicated helper and cookie.
        /// </summary>
        public void add_BeforeDelete(DocEvents_BeforeDeleteEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // The helper is exposed to the source here, before its fields are filled below.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_BeforeDeleteDelegate = handler;
                // Stored under the lock together with the cookie assignment above.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one BeforeDelete handler; does nothing when the list is null.
        /// </summary>
        public void remove_BeforeDelete(DocEvents_BeforeDeleteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Other events' helpers have no BeforeDelete delegate and are skipped.
                        if ((eventSinkHelper.m_BeforeDeleteDelegate != null) && 
                            eventSinkHelper.m_BeforeDeleteDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // Reached only when the whole list has just become empty.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to RemoteChange; a provider with only Remote handlers uses the same
        /// single connection point.
        /// </summary>
        public void add_RemoteChange(DocEvents_RemoteChangeEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // One advise per call, as for every other event.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_RemoteChangeDelegate = handler;
                // The helper joins the list shared by all events.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one RemoteChange handler.
        /// </summary>
        public void remove_RemoteChange(DocEvents_RemoteChangeEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Compares only the RemoteChange field, so Change handlers are never
                        // matched here.
                        if ((eventSinkHelper.m_RemoteChangeDelegate != null) && 
                            eventSinkHelper.m_RemoteChangeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // Releasing makes the provider hold no connection point until the
                                // next add.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to RemoteBeforeDelete with its own helper, separate from
        /// BeforeDelete.
        /// </summary>
        public void add_RemoteBeforeDelete(DocEvents_RemoteBeforeDeleteEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Advise here is independent of any BeforeDelete advise, even for the same handler
                // object.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_RemoteBeforeDeleteDelegate = handler;
                // Stored after the cookie so the helper is complete once it is in the list.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one RemoteBeforeDelete handler.
        /// </summary>
        public void remove_RemoteBeforeDelete(DocEvents_RemoteBeforeDeleteEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Only the RemoteBeforeDelete field is tested, keeping BeforeDelete
                        // subscriptions untouched.
                        if ((eventSinkHelper.m_RemoteBeforeDeleteDelegate != null) && 
                            eventSinkHelper.m_RemoteBeforeDeleteDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // Happens only when this removal emptied the list.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to RemotePivotTableUpdate in the same sequence as the other adds.
        /// </summary>
        public void add_RemotePivotTableUpdate(DocEvents_RemotePivotTableUpdateEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // A cookie is issued per Advise call, even for an equal delegate.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_RemotePivotTableUpdateDelegate = handler;
                // The helper stays in the list until a matching remove unadvises it.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one RemotePivotTableUpdate handler.
        /// </summary>
        public void remove_RemotePivotTableUpdate(DocEvents_RemotePivotTableUpdateEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Compared separately from the PivotTableUpdate field, so each event keeps
                        // its own subscriptions.
                        if ((eventSinkHelper.m_RemotePivotTableUpdateDelegate != null) && 
                            eventSinkHelper.m_RemotePivotTableUpdateDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // The last helper's removal releases the point shared by every
                                // event.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes handler to RemotePivotTableChangeSync, the last event this provider maps.
        /// </summary>
        public void add_RemotePivotTableChangeSync(DocEvents_RemotePivotTableChangeSyncEventHandler handler)
        {
            lock (this)
            {
                if(m_ConnectionPoint == null)
                    Init();

                DocEvents_SinkHelper eventSinkHelper = new DocEvents_SinkHelper();
                int cookie = 0;

                // Advise is made on the shared connection point, as in every add.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_RemotePivotTableChangeSyncDelegate = handler;
                // The list entry records this event's delegate and cookie together.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one RemotePivotTableChangeSync handler.
        /// </summary>
        public void remove_RemotePivotTableChangeSync(DocEvents_RemotePivotTableChangeSyncEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;

                    for (int index = 0; index < count; index++)
                    {
                        DocEvents_SinkHelper eventSinkHelper =
                            ((DocEvents_SinkHelper)m_aEventSinkHelpers[index]);

                        // Only this event's field is compared, separate from PivotTableChangeSync.
                        if ((eventSinkHelper.m_RemotePivotTableChangeSyncDelegate != null) && 
                            eventSinkHelper.m_RemotePivotTableChangeSyncDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                // After the release, the next add on any event runs Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        #endregion
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public DocEvents_EventProvider(Object objToConvert)
        {
            // Casting queries the object for IConnectionPointContainer, and an object without it
            // makes the cast throw InvalidCastException. A null argument is stored as null and
            // only fails later, when an add calls Init. No connection point is requested until the
            // first add.
            m_ConnectionPointContainer = (IConnectionPointContainer) objToConvert;
        }

        /// <summary>
        /// Public disposal entry point; the disposal work itself is in the Dispose overload that
        /// takes a bool.
        /// </summary>
        public void Dispose()
        {
            // Passing true marks this as an explicit call, not one made from a finalizer.
            Dispose(true);
            // Tells the runtime not to run a finalizer for this instance, since disposal has
            // already been requested explicitly.
            GC.SuppressFinalize(this);
        }
	}
}
