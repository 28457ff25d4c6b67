/*
 * Relays events from a COM connection point to .NET delegates for seven workflow events. Adding a
 * handler finds the connection point on the weakly held container if there is none yet, creates a
 * sink helper that carries only that handler, advises it and keeps the helper together with its
 * cookie. Removing a handler finds the first helper holding an equal delegate, drops it from the
 * list and unadvises its cookie. When that was the last helper, the connection point is released
 * and both fields are reset, so the next add starts over from Init. Every add and remove runs
 * under a lock on the provider itself, and every handler gets its own COM advise rather than
 * sharing one sink.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
namespace RendaVan
{
    internal sealed partial class IWFHandlerEvents_EventProvider : IWFHandlerEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Held weakly, without resurrection tracking, so this provider does not keep the COM
        /// container alive. Init reads its Target whenever the connection point has to be looked up
        /// again.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, each with its own advise cookie. It is null until the
        /// first add and again after the last helper is removed, which is why the remove methods
        /// test it before use.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for the event interface. Null means no subscription is active, and the
        /// add methods call Init when they find it null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface on the container and starts a
        /// fresh, empty helper list. Called only under the lock from the add methods, when the
        /// connection point is null and the list is therefore null as well.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;
            // Interface identifier of the event interface, passed by reference to
            // FindConnectionPoint.
            System.Guid IID_IWFHandlerEvents = new System.Guid(new byte[] {
			74,
			214,
			248,
			30,
			59,
			178,
			108,
			71,
			144,
			122,
			133,
			118,
			28,
			155,
			1,
			185
		});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) m_wkConnectionPointContainer.Target)
                    .FindConnectionPoint(ref IID_IWFHandlerEvents, out cp);
            m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint) cp;
            // A new list is made on every Init, so helpers always go into the list that belongs to
            // the current connection point.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by advising a new sink helper. Adding the same delegate twice
        /// creates two helpers and two COM subscriptions, so two removes are needed to drop both.
        /// </summary>
        public void add_WorkflowBegin(RendaVan.IWFHandlerEvents_WorkflowBeginEventHandler handler)
        {
            // Locking on this serializes every add and remove, keeping the connection point and
            // the helper list consistent with each other.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    // First subscription, or first one after the list was emptied: fetch the
                    // connection point again.
                    Init();
                }
                IWFHandlerEvents_SinkHelper helper = new IWFHandlerEvents_SinkHelper();
                int dwCookie = 0;
                // Advise happens before the helper is stored, so if it throws, the helper is never
                // added and the finally block still releases the lock.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                // The cookie identifies this advise and is the only thing Unadvise needs later.
                helper.m_dwCookie = dwCookie;
                // Only this event's delegate is set on the helper, and the remove methods rely on
                // that to tell helpers for different events apart.
                helper.m_WorkflowBeginDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                // Released in finally, so an exception from Init or Advise does not leave the
                // provider locked.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose delegate for this event equals the handler, that is,
        /// the same method and target. A handler that was never added, or a call made before any
        /// add, does nothing.
        /// </summary>
        public void remove_WorkflowBegin(RendaVan.IWFHandlerEvents_WorkflowBeginEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null when nothing is subscribed, for example before any add or after the last
                // remove.
                if (null != m_aEventSinkHelpers)
                {
                    // Count is read before removal, so it is 1 exactly when the helper about to be
                    // removed is the only one left.
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        IWFHandlerEvents_SinkHelper helper = (IWFHandlerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        // Helpers registered for other events hold null here and are skipped.
                        if (null != helper.m_WorkflowBeginDelegate && helper.m_WorkflowBeginDelegate.Equals(handler))
                        {
                            // The index stays valid because the loop breaks right after this
                            // removal.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise uses the cookie that was saved when this helper was
                            // advised.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // When len was 1 the list is now empty, so the connection point is
                            // released and both fields are set to null, which makes the next add
                            // run Init again.
                            if (1 == len)
                            {
                                // ReleaseComObject drops the runtime wrapper's reference to the
                                // connection point before the field is cleared.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after one match, so each call undoes at most one add.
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
        /// Same subscription steps as add_WorkflowBegin, but the handler goes into the WorkflowEnd
        /// slot of its own helper.
        /// </summary>
        public void add_WorkflowEnd(RendaVan.IWFHandlerEvents_WorkflowEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IWFHandlerEvents_SinkHelper helper = new IWFHandlerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_WorkflowEndDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like remove_WorkflowBegin but only matches helpers whose WorkflowEnd delegate is
        /// set.
        /// </summary>
        public void remove_WorkflowEnd(RendaVan.IWFHandlerEvents_WorkflowEndEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        IWFHandlerEvents_SinkHelper helper = (IWFHandlerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (null != helper.m_WorkflowEndDelegate && helper.m_WorkflowEndDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // len counts the helpers for every event, so this release happens only
                            // when no event of any kind is still subscribed.
                            if (1 == len)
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
        /// Adds a WorkflowInfo subscription. If Begin and End handlers were already added, the
        /// provider now holds three helpers and three cookies on the same connection point.
        /// </summary>
        public void add_WorkflowInfo(RendaVan.IWFHandlerEvents_WorkflowInfoEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IWFHandlerEvents_SinkHelper helper = new IWFHandlerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_WorkflowInfoDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removing WorkflowInfo from those three helpers leaves two, so the connection point stays
        /// advised for the other events.
        /// </summary>
        public void remove_WorkflowInfo(RendaVan.IWFHandlerEvents_WorkflowInfoEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        IWFHandlerEvents_SinkHelper helper = (IWFHandlerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (null != helper.m_WorkflowInfoDelegate && helper.m_WorkflowInfoDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == len)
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
        /// Subscribes to entering interactive mode through its own helper and advise.
        /// </summary>
        public void add_EnterInteractiveMode(RendaVan.IWFHandlerEvents_EnterInteractiveModeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IWFHandlerEvents_SinkHelper helper = new IWFHandlerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_EnterInteractiveModeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the EnterInteractiveMode slot only, so a helper advised for leaving
        /// interactive mode is never removed here.
        /// </summary>
        public void remove_EnterInteractiveMode(RendaVan.IWFHandlerEvents_EnterInteractiveModeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        IWFHandlerEvents_SinkHelper helper = (IWFHandlerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (null != helper.m_EnterInteractiveModeDelegate &&
                            helper.m_EnterInteractiveModeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == len)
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
        /// Entering and leaving interactive mode are separate subscriptions, so removing one leaves
        /// the other advised.
        /// </summary>
        public void add_LeaveInteractiveMode(RendaVan.IWFHandlerEvents_LeaveInteractiveModeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IWFHandlerEvents_SinkHelper helper = new IWFHandlerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_LeaveInteractiveModeDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors the other remove methods, matching only on the LeaveInteractiveMode slot.
        /// </summary>
        public void remove_LeaveInteractiveMode(RendaVan.IWFHandlerEvents_LeaveInteractiveModeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        IWFHandlerEvents_SinkHelper helper = (IWFHandlerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (null != helper.m_LeaveInteractiveModeDelegate &&
                            helper.m_LeaveInteractiveModeDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == len)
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
        /// Gives the NewWorkflowObject handler a helper and cookie of its own, like every other
        /// event here.
        /// </summary>
        public void add_NewWorkflowObject(RendaVan.IWFHandlerEvents_NewWorkflowObjectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IWFHandlerEvents_SinkHelper helper = new IWFHandlerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_NewWorkflowObjectDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same first-match removal and last-helper release as the other remove methods.
        /// </summary>
        public void remove_NewWorkflowObject(RendaVan.IWFHandlerEvents_NewWorkflowObjectEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        IWFHandlerEvents_SinkHelper helper = (IWFHandlerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (null != helper.m_NewWorkflowObjectDelegate &&
                            helper.m_NewWorkflowObjectDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == len)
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
        /// Subscribes to state changes through a new helper. Init runs only if no other event is
        /// currently subscribed.
        /// </summary>
        public void add_WorkflowStateChanged(RendaVan.IWFHandlerEvents_WorkflowStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                IWFHandlerEvents_SinkHelper helper = new IWFHandlerEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_WorkflowStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one WorkflowStateChanged subscription. The connection point is released only if
        /// it was the last helper of any event.
        /// </summary>
        public void remove_WorkflowStateChanged(RendaVan.IWFHandlerEvents_WorkflowStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        IWFHandlerEvents_SinkHelper helper = (IWFHandlerEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (null != helper.m_WorkflowStateChangedDelegate &&
                            helper.m_WorkflowStateChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (1 == len)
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
        /// Stores only a weak reference to the container, and the connection point is not looked up
        /// until the first add. The cast throws InvalidCastException if the container does not
        /// implement IConnectionPointContainer.
        /// </summary>
        public IWFHandlerEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container, false);
        }

        /// <summary>
        /// Calls Finalize directly and then tells the garbage collector not to run the finalizer
        /// again for this object.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
