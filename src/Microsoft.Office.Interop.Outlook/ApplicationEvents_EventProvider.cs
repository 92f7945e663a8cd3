/*
 * Bridges Outlook application-level COM events to .NET delegates through the connection-point
 * protocol. The first subscription to any of the six events runs Init. Init asks the wrapped
 * container for one connection point and starts an empty list of sink helpers. Every add then
 * creates a fresh sink helper, Advises it on that shared connection point, stores the returned
 * cookie and the one delegate, and appends it to the list. Remove Unadvises the first helper whose
 * matching delegate field equals the handler; when that was the last helper, the connection point
 * is released and both fields are nulled so the next add starts over.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Microsoft.Office.Interop.Outlook
{
    internal sealed partial class ApplicationEvents_EventProvider : ApplicationEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and read only by Init; each connection point this class uses
        /// comes from this container.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers for all six events share this one list, one entry per add call. It is null
        /// before the first add and again after the last remove, which is how remove knows there is
        /// nothing to undo.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add; while it is non-null, every helper in the list is advised on
        /// it. Remove releases it and sets it back to null when the list empties.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
 
		// Methods
        private void Init()
		{
            // Fixed interface id handed to FindConnectionPoint to choose which outgoing interface
            // to connect to.
            Guid iid = new Guid(new byte[] { 0x4e, 0x30, 6, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 70 });
            // The connection point is looked up before the list is created. If this call throws,
            // m_ConnectionPoint stays null and the next add runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            // A fresh empty list goes with each new connection point, so helpers from a released
            // connection point are never carried over.
            this.m_aEventSinkHelpers = new ArrayList();
			return;
		}
 
        #region Explicit Event Definitions
        /// <summary>
        /// Each handler added here gets its own sink helper and its own COM connection; handlers
        /// are not combined into one multicast delegate.
        /// </summary>
        public event ApplicationEvents_ItemSendEventHandler ItemSend
        {
            add
            {
                bool lockTaken = false;
                ApplicationEvents_SinkHelper helper;
                int cookie;
                try
                {
                    // The lockTaken form lets the finally block exit the monitor only if Enter
                    // actually took it. The lock is the instance itself, shared by every add and
                    // remove in this class, so all six events are serialized against one another.
                    Monitor.Enter(this, ref lockTaken);
                    // Lazy setup: there is no connection point before the first add or after the
                    // last remove, whichever event those were for.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new ApplicationEvents_SinkHelper();
                    // Advise hands the helper to the COM source and returns the cookie that
                    // Unadvise later needs. If Advise throws, the helper is never stored and the
                    // list is unchanged.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Only this event's field is set on the new helper, and remove matches on
                    // exactly this field to find the helper for a handler.
                    helper.m_ItemSendDelegate = value;
                    // Added only after Advise succeeded, so every listed helper holds a live
                    // cookie.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                int count;
                int index;
                ApplicationEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    // Null when nothing is subscribed, in which case removing any handler does
                    // nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Read before any removal, so it counts the helper about to be removed;
                        // the count > 1 test below relies on that.
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (ApplicationEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method. The same handler added
                            // twice therefore has two helpers, and each remove call takes out only
                            // the first one found. A handler that was never added matches nothing
                            // and is ignored.
                            if ((helper.m_ItemSendDelegate != null) && helper.m_ItemSendDelegate.Equals(value))
                            {
                                // Removing inside the loop does no harm because every path after a
                                // match breaks out at once.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other helpers, for this or any other event, still use the
                                // connection point, so it stays open. Example: one ItemSend and
                                // one Quit handler give count 2 here, so removing ItemSend keeps
                                // the connection point for Quit.
                                if (count > 1)
                                {
                                    break;
                                }
                                // This was the last helper, so release the connection point and
                                // null both fields; the next add on any event then runs Init
                                // again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add and remove scheme as ItemSend, with the helper's NewMail delegate field as the
        /// key.
        /// </summary>
        public event ApplicationEvents_NewMailEventHandler NewMail
        {
            add
            {
                bool lockTaken = false;
                ApplicationEvents_SinkHelper helper;
                int cookie;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new ApplicationEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Only the NewMail field is set, so ItemSend or other removes never match this
                    // helper.
                    helper.m_NewMailDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                int count;
                int index;
                ApplicationEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (ApplicationEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_NewMailDelegate != null) && helper.m_NewMailDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Count is the list size before removal; 1 means no helper for any
                                // event remains.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scheme again, matched through m_ReminderDelegate.
        /// </summary>
        public event ApplicationEvents_ReminderEventHandler Reminder
        {
            add
            {
                bool lockTaken = false;
                ApplicationEvents_SinkHelper helper;
                int cookie;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new ApplicationEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_ReminderDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                int count;
                int index;
                ApplicationEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (ApplicationEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_ReminderDelegate != null) && helper.m_ReminderDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Keeps the shared connection point while helpers for other events
                                // remain.
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scheme, matched through m_OptionsPagesAddDelegate.
        /// </summary>
        public event ApplicationEvents_OptionsPagesAddEventHandler OptionsPagesAdd
        {
            add
            {
                bool lockTaken = false;
                ApplicationEvents_SinkHelper helper;
                int cookie;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new ApplicationEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OptionsPagesAddDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                int count;
                int index;
                ApplicationEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (ApplicationEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_OptionsPagesAddDelegate != null) && helper.m_OptionsPagesAddDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scheme, matched through m_StartupDelegate.
        /// </summary>
        public event ApplicationEvents_StartupEventHandler Startup
        {
            add
            {
                bool lockTaken = false;
                ApplicationEvents_SinkHelper helper;
                int cookie;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new ApplicationEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_StartupDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                int count;
                int index;
                ApplicationEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (ApplicationEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_StartupDelegate != null) && helper.m_StartupDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }
        
        /// <summary>
        /// Same scheme, matched through m_QuitDelegate.
        /// </summary>
        public event ApplicationEvents_QuitEventHandler Quit
        {
            add
            {
                bool lockTaken = false;
                ApplicationEvents_SinkHelper helper;
                int cookie;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new ApplicationEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_QuitDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
            remove
            {
                bool lockTaken = false;
                int count;
                int index;
                ApplicationEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (ApplicationEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_QuitDelegate != null) && helper.m_QuitDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // Reached only when the removed helper was the sole entry.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(this);
                    }
                }
            }
        }
        #endregion
 
		// Constructors
		public ApplicationEvents_EventProvider(object container)
		{
			// The cast throws InvalidCastException when the object does not expose
			// IConnectionPointContainer. Nothing is connected until the first add.
			this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
			return;
		}
 
 
		public void Dispose()
		{
			// Finalize cannot be called directly from C#, so it is looked up on object and invoked
			// through reflection on this instance.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Tells the runtime not to finalize this object again later.
			GC.SuppressFinalize(this);
		}
    }
}
