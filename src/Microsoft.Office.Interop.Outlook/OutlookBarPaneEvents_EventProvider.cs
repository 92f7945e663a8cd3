/*
 * Connects Outlook bar pane events from COM to .NET delegates. The sink helper implements the
 * event interface and forwards BeforeNavigate and BeforeGroupSwitch to whichever delegate field is
 * set, passing Cancel by reference back to the caller. The provider finds the connection point on
 * the first add of either event and advises one new helper per handler, keeping them all in a
 * shared list. On remove it unadvises the first helper whose matching field equals the handler,
 * and it releases the connection point when that helper was the only one left.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// Hidden in the type library and given no class interface, so COM sees only the event
    /// interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OutlookBarPaneEvents_SinkHelper : OutlookBarPaneEvents
    {
        /// <summary>
        /// The provider below sets only one of these two fields per helper, which is how remove
        /// tells the two events apart.
        /// </summary>
        public OutlookBarPaneEvents_BeforeNavigateEventHandler m_BeforeNavigateDelegate;
        public OutlookBarPaneEvents_BeforeGroupSwitchEventHandler m_BeforeGroupSwitchDelegate;
        /// <summary>
        /// Set after Advise and passed to Unadvise when the handler is removed.
        /// </summary>
        public int m_dwCookie;
 
		// Methods
		public void BeforeNavigate(OutlookBarShortcut Target, ref bool Cancel)
		{
			// An unset delegate means the call is ignored. A handler that changes Cancel changes
			// the value the COM caller sees.
			if (this.m_BeforeNavigateDelegate != null)
			{
				this.m_BeforeNavigateDelegate(Target, ref Cancel);
			}
			return;
		}
 
		public void BeforeGroupSwitch(OutlookBarGroup Target, ref bool Cancel)
		{
			// Same forwarding rule as BeforeNavigate, for group switches.
			if (this.m_BeforeGroupSwitchDelegate != null)
			{
				this.m_BeforeGroupSwitchDelegate(Target, ref Cancel);
			}
			return;
		}
 
 
		// Constructors
		internal OutlookBarPaneEvents_SinkHelper()
		{
			// These explicit resets match the field defaults.
			this.m_dwCookie = 0;
			this.m_BeforeNavigateDelegate = null;
			this.m_BeforeGroupSwitchDelegate = null;
			return;
		}
    }
    
    internal sealed partial class OutlookBarPaneEvents_EventProvider : OutlookBarPaneEvents_Event, IDisposable
    {
        /// <summary>
        /// Stored by the constructor; read only when Init looks up the connection point.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per added handler for either event; null before the first add and after the
        /// last remove.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null whenever no handler is subscribed; remove releases it when the list empties.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
 
		// Methods
        private void Init()
		{
            // Fixed interface id handed to FindConnectionPoint. If this call throws,
            // m_ConnectionPoint stays null and the next add retries.
            Guid iid = new Guid(new byte[] { 0x7a, 0x30, 6, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 70 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
            this.m_aEventSinkHelpers = new ArrayList();
			return;
		}
 
        #region Explicit Event Definitions
        public event OutlookBarPaneEvents_BeforeNavigateEventHandler BeforeNavigate
        {
            add
            {
                bool lockTaken = false;
                OutlookBarPaneEvents_SinkHelper helper;
                int cookie;
                try
                {
                    // The lock is the instance itself, shared with the other event, and it is
                    // released in finally only if it was taken.
                    Monitor.Enter(this, ref lockTaken);
                    // Lazy setup on the first subscription, or on the first one after everything
                    // was removed.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new OutlookBarPaneEvents_SinkHelper();
                    // Each handler gets its own connection and cookie. If Advise throws, nothing
                    // is added to the list.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_BeforeNavigateDelegate = value;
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
                OutlookBarPaneEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // The size before removal, counting helpers for both events.
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (OutlookBarPaneEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method; only the first
                            // matching helper is removed, so a handler added twice needs two
                            // removes.
                            if ((helper.m_BeforeNavigateDelegate != null) && helper.m_BeforeNavigateDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: one BeforeNavigate and one BeforeGroupSwitch handler
                                // give count 2, so removing either keeps the connection point for
                                // the other. Removing the second one then finds count 1 and
                                // releases it.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Last helper gone: release the connection point and null both
                                // fields so the next add runs Init again.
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
        /// Same scheme as BeforeNavigate, matched through m_BeforeGroupSwitchDelegate.
        /// </summary>
        public event OutlookBarPaneEvents_BeforeGroupSwitchEventHandler BeforeGroupSwitch
        {
            add
            {
                bool lockTaken = false;
                OutlookBarPaneEvents_SinkHelper helper;
                int cookie;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    helper = new OutlookBarPaneEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_BeforeGroupSwitchDelegate = value;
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
                OutlookBarPaneEvents_SinkHelper helper;
                try
                {
                    Monitor.Enter(this, ref lockTaken);
                    if (this.m_aEventSinkHelpers != null)
                    {
                        count = this.m_aEventSinkHelpers.Count;
                        for (index = 0; index < count; index++)
                        {
                            helper = (OutlookBarPaneEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if ((helper.m_BeforeGroupSwitchDelegate != null) && helper.m_BeforeGroupSwitchDelegate.Equals(value))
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
        #endregion
 
		// Constructors
        public OutlookBarPaneEvents_EventProvider(object container)
		{
			// Throws InvalidCastException when the object does not expose
			// IConnectionPointContainer.
			this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
			return;
		}
 
 
		public void Dispose()
		{
			// Finalize cannot be called directly from C#, so it is invoked through reflection, and
			// the runtime is then told not to finalize this object again.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
    }
}
