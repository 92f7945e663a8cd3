/*
 * Connects the COM ModuleSwitch event to .NET delegates. Each add advises a fresh sink helper that
 * carries that handler and keeps it in a list. Each remove finds the first helper holding an equal
 * delegate and unadvises it. A lock on the provider guards the shared fields. The connection point
 * is obtained lazily on the first add and released together with the list when its last helper is
 * removed.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using Microsoft.Office.Interop.Outlook;

    sealed internal partial class NavigationPaneEvents_12_EventProvider : NavigationPaneEvents_12_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor through a cast of the source object.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers in the order they were added; null whenever no handler is attached.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            Guid sink_guid = new Guid(0x000630F3, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
            // The GUID identifies the outgoing interface whose connection point is requested and
            // kept.
            m_ConnectionPointContainer.FindConnectionPoint(ref sink_guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ModuleSwitch(NavigationPaneEvents_12_ModuleSwitchEventHandler EventSink)
        {
            lock (this)
            {
                // No connection point means there are no current subscribers, so Init sets up the
                // connection point and the list afresh.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                NavigationPaneEvents_12_SinkHelper eventSinkHelper = new NavigationPaneEvents_12_SinkHelper();
                Int32 cookie;
                // Every add is its own connection, so duplicate subscriptions fire a handler once
                // per subscription.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ModuleSwitchDelegate = EventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        public void remove_ModuleSwitch(NavigationPaneEvents_12_ModuleSwitchEventHandler EventSink)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // len is the count before removal; the break stops the loop before any shifted
                    // entry is read.
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        NavigationPaneEvents_12_SinkHelper eventSinkHelper =
                            (NavigationPaneEvents_12_SinkHelper)m_aEventSinkHelpers[i];
                        // Equality on delegates means the same target and method; only the first
                        // such helper is removed, and a miss changes nothing.
                        if (eventSinkHelper.m_ModuleSwitchDelegate != null && eventSinkHelper.m_ModuleSwitchDelegate.Equals(EventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The only helper has just been removed, so the connection point is
                            // released and the state is reset so the next add calls Init.
                            if (len == 1)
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

        public NavigationPaneEvents_12_EventProvider(Object objWithConnectionPoints)
        {
            m_ConnectionPointContainer =
                (IConnectionPointContainer)objWithConnectionPoints;
        }

        /// <summary>
        /// Calls Object's Finalize on this instance through reflection, then suppresses the
        /// provider's finalization.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
