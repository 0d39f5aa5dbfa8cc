/*
 * Connects a COM object's connection-point events to .NET delegates for seven events: ProcNumber,
 * IncomingCall, Ring, Connected, CallerID, Disconnected and Idle. The constructor keeps the object
 * as an IConnectionPointContainer. The first add for any event calls Init, which finds the
 * connection point for the __cCallerID interface GUID and creates an empty sink list. Each add
 * advises a new __cCallerID_SinkHelper that carries the delegate in its field for that event. Each
 * remove unadvises the first helper whose field equals the delegate and drops it; when the last
 * helper goes, the connection point is released and both fields return to null, so a later add
 * starts over through Init.
 */
namespace Caller_ID_ActiveX
{
    /// <summary>
    /// Implements the event interface explicitly. The public add_ and remove_ methods hold the
    /// logic, and the interface events only forward to them.
    /// </summary>
    sealed class __cCallerID_EventProvider : __cCallerID_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init, which may run again after every
        /// teardown, so it is kept for the provider's whole life.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds helpers for all seven events mixed together, in the order they were added. It is
        /// null before the first add and after the last remove, and non-null whenever
        /// m_ConnectionPoint is set.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no advise is active. Every add tests it to decide whether Init must run
        /// first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// A failure HRESULT from FindConnectionPoint surfaces as an exception before either field
        /// is assigned. The add that called Init then fails, and the next add tries again.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            System.Guid tmpGuid = typeof(__cCallerID).GUID;
            // GUID is a property and FindConnectionPoint takes it by ref, so it goes through a
            // local copy.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // Init only runs while m_ConnectionPoint is null, which is also when the list is null,
            // so no live helpers are ever replaced here.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Must be called with a non-null container from the constructor; Init casts nothing
        /// further and calls straight into it.
        /// </summary>
        public void add_ProcNumber(__cCallerID_ProcNumberEventHandler RHS)
        {
            // Add, remove and Finalize all lock on the instance, so the list and the connection
            // point never change from two threads at once.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Lazy setup: no connection point is requested until someone subscribes to any
                // event.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __cCallerID_SinkHelper tmp = new __cCallerID_SinkHelper();
                // Each handler gets its own sink and cookie, so adding the same handler twice
                // makes two separate subscriptions. If Advise throws, nothing is added to the
                // list. The cookie is kept so the matching remove can pass it to Unadvise.
                m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
                // Only this one delegate field is set; the other six stay null, so the remove
                // methods for other events skip this helper.
                tmp.m_ProcNumberDelegate = RHS;
                // The helper is added to the list only after Advise succeeds. Every listed helper
                // therefore has a valid cookie for Unadvise.
                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Does nothing when the list is null, when RHS is null (Equals on a delegate returns false
        /// for null) or when no helper holds an equal delegate.
        /// </summary>
        public void remove_ProcNumber(__cCallerID_ProcNumberEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read once before the loop. This is sound only because the loop
                    // breaks right after RemoveAt and never reads past the shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate equality compares target and method, so a new delegate built
                        // from the same instance method matches. Example: the same handler added
                        // twice gives helpers [A1, A2]; the first remove drops A1, the second
                        // drops A2.
                        if (tmpEventSinkHelper.m_ProcNumberDelegate != null && tmpEventSinkHelper.m_ProcNumberDelegate.Equals(RHS) == true)
                        {
                            // The helper leaves the list before Unadvise, and the lock is released
                            // by finally whatever Unadvise does.
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            // count is the size before RemoveAt, so 1 means the list is now empty.
                            // Example: one Ring and one Idle helper give count 2, so removing
                            // either keeps the connection point.
                            if (count == 1)
                            {
                                // Releases this wrapper's hold on the COM connection point, so
                                // nothing stays referenced once no sinks remain.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // With the list null, later removes return at once and the next
                                // add goes through Init, which creates a fresh list.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_ProcNumber, but the delegate goes into m_IncomingCallDelegate. Each
        /// call advises its own sink, even for a handler already added.
        /// </summary>
        public void add_IncomingCall(__cCallerID_IncomingCallEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __cCallerID_SinkHelper tmp = new __cCallerID_SinkHelper();
                m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
                tmp.m_IncomingCallDelegate = RHS;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only on m_IncomingCallDelegate and removes at most one helper per call. It tears
        /// down the connection point when the last helper of any event goes.
        /// </summary>
        public void remove_IncomingCall(__cCallerID_IncomingCallEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        if (tmpEventSinkHelper.m_IncomingCallDelegate != null && tmpEventSinkHelper.m_IncomingCallDelegate.Equals(RHS) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Advises a new sink for the Ring handler and stores it in m_RingDelegate; it shares the
        /// connection point with every other event.
        /// </summary>
        public void add_Ring(__cCallerID_RingEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __cCallerID_SinkHelper tmp = new __cCallerID_SinkHelper();
                m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
                tmp.m_RingDelegate = RHS;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_ProcNumber, keyed on m_RingDelegate.
        /// </summary>
        public void remove_Ring(__cCallerID_RingEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        if (tmpEventSinkHelper.m_RingDelegate != null && tmpEventSinkHelper.m_RingDelegate.Equals(RHS) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for Connected. The helper carries only m_ConnectedDelegate, so other
        /// events' removes never match it.
        /// </summary>
        public void add_Connected(__cCallerID_ConnectedEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __cCallerID_SinkHelper tmp = new __cCallerID_SinkHelper();
                m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
                tmp.m_ConnectedDelegate = RHS;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose m_ConnectedDelegate equals RHS. The count check after
        /// RemoveAt decides whether the shared connection point is released.
        /// </summary>
        public void remove_Connected(__cCallerID_ConnectedEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        if (tmpEventSinkHelper.m_ConnectedDelegate != null && tmpEventSinkHelper.m_ConnectedDelegate.Equals(RHS) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for CallerID, stored in m_CallerIDDelegate.
        /// </summary>
        public void add_CallerID(__cCallerID_CallerIDEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __cCallerID_SinkHelper tmp = new __cCallerID_SinkHelper();
                m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
                tmp.m_CallerIDDelegate = RHS;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keyed on m_CallerIDDelegate. An unmatched or null handler leaves the list and the
        /// connection point as they were.
        /// </summary>
        public void remove_CallerID(__cCallerID_CallerIDEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        if (tmpEventSinkHelper.m_CallerIDDelegate != null && tmpEventSinkHelper.m_CallerIDDelegate.Equals(RHS) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for Disconnected, stored in m_DisconnectedDelegate.
        /// </summary>
        public void add_Disconnected(__cCallerID_DisconnectedEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __cCallerID_SinkHelper tmp = new __cCallerID_SinkHelper();
                m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
                tmp.m_DisconnectedDelegate = RHS;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keyed on m_DisconnectedDelegate, with the same single-match break and last-helper
        /// teardown as the other removes.
        /// </summary>
        public void remove_Disconnected(__cCallerID_DisconnectedEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        if (tmpEventSinkHelper.m_DisconnectedDelegate != null && tmpEventSinkHelper.m_DisconnectedDelegate.Equals(RHS) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern for Idle, stored in m_IdleDelegate.
        /// </summary>
        public void add_Idle(__cCallerID_IdleEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                __cCallerID_SinkHelper tmp = new __cCallerID_SinkHelper();
                m_ConnectionPoint.Advise(tmp, out tmp.m_dwCookie);
                tmp.m_IdleDelegate = RHS;
                m_aEventSinkHelpers.Add(tmp);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keyed on m_IdleDelegate. It ends the methods that share the one list, the one connection
        /// point and the lock on this.
        /// </summary>
        public void remove_Idle(__cCallerID_IdleEventHandler RHS)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        if (tmpEventSinkHelper.m_IdleDelegate != null && tmpEventSinkHelper.m_IdleDelegate.Equals(RHS) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                            if (count == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The interface's events, joined to the add and remove methods above.
        /// </summary>
        event __cCallerID_ProcNumberEventHandler __cCallerID_Event.ProcNumber
        {
            // Because these are explicit implementations, += and -= on a reference typed as
            // __cCallerID_Event land here. Code holding the class type calls add_ and remove_
            // directly, and both paths do the same work.
            add { add_ProcNumber(value); }
            remove { remove_ProcNumber(value); }
        }

        event __cCallerID_IncomingCallEventHandler __cCallerID_Event.IncomingCall
        {
            add { add_IncomingCall(value); }
            remove { remove_IncomingCall(value); }
        }

        event __cCallerID_RingEventHandler __cCallerID_Event.Ring
        {
            add { add_Ring(value); }
            remove { remove_Ring(value); }
        }

        event __cCallerID_ConnectedEventHandler __cCallerID_Event.Connected
        {
            add { add_Connected(value); }
            remove { remove_Connected(value); }
        }

        event __cCallerID_CallerIDEventHandler __cCallerID_Event.CallerID
        {
            add { add_CallerID(value); }
            remove { remove_CallerID(value); }
        }

        event __cCallerID_DisconnectedEventHandler __cCallerID_Event.Disconnected
        {
            add { add_Disconnected(value); }
            remove { remove_Disconnected(value); }
        }

        event __cCallerID_IdleEventHandler __cCallerID_Event.Idle
        {
            add { add_Idle(value); }
            remove { remove_Idle(value); }
        }

        /// <summary>
        /// Unadvises every sink still held and releases the connection point, under the same lock
        /// as add and remove. Errors are swallowed, as this is cleanup.
        /// </summary>
        public void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // m_ConnectionPoint and the list are set together in Init and cleared together in
                // remove, so when this test passes the list is non-null.
                if (m_ConnectionPoint != null)
                {
                    // Walks helpers of every event, not just one kind, since they all share the
                    // same connection point.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        __cCallerID_SinkHelper tmpEventSinkHelper = (__cCallerID_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
                    }
                    // Runs after all the Unadvise calls, so no sink cookie is used after the
                    // connection point is released.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object does not implement
        /// IConnectionPointContainer. No connection point is requested here; that waits for the
        /// first add.
        /// </summary>
        public __cCallerID_EventProvider(object pIConnectionPointContainerObject)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)pIConnectionPointContainerObject;
        }

        /// <summary>
        /// Runs the same cleanup as Finalize under the instance lock, then tells the garbage
        /// collector not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
