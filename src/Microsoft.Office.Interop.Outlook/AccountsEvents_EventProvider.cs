/*
 * Connects the COM AutoDiscoverComplete event to .NET delegates. Each added handler gets its own
 * advised sink helper, which is appended to a list. Removing a handler unadvises the first helper
 * whose delegate equals it. All work happens under a lock on the provider. The connection point is
 * found on the first add, and it is released with the list once the last helper is removed, so the
 * cycle can start again.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using Microsoft.Office.Interop.Outlook;

    sealed internal partial class AccountsEvents_EventProvider : AccountsEvents_Event, IDisposable
    {
        /// <summary>
        /// Assigned only by the constructor from the object passed to it.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per successful add; null until Init runs and again once the last helper is
        /// removed.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            Guid accounts_sink_guid = new Guid(0x00063105, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
            // The GUID is the outgoing interface asked for; FindConnectionPoint stores the
            // connection point it finds in the field.
            m_ConnectionPointContainer.FindConnectionPoint(ref accounts_sink_guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_AutoDiscoverComplete(AccountsEvents_AutoDiscoverCompleteEventHandler EventSink)
        {
            lock (this)
            {
                // A null connection point means there are no subscribers, so Init rebuilds both
                // the connection point and the helper list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                AccountsEvents_SinkHelper eventSinkHelper = new AccountsEvents_SinkHelper();
                Int32 cookie;
                // A separate Advise for every add, so a delegate added twice has two helpers and
                // is invoked twice for each event.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_AutoDiscoverCompleteDelegate = EventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        public void remove_AutoDiscoverComplete(AccountsEvents_AutoDiscoverCompleteEventHandler EventSink)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before removal; the break after RemoveAt keeps the loop
                    // off the shifted indices.
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        AccountsEvents_SinkHelper eventSinkHelper =
                            (AccountsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Matches by delegate equality and removes at most one helper per call; an
                        // unknown handler leaves the list and the connection point as they were.
                        if (eventSinkHelper.m_AutoDiscoverCompleteDelegate != null && eventSinkHelper.m_AutoDiscoverCompleteDelegate.Equals(EventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The removed helper was the only one, so the connection point is
                            // released and both fields are nulled for the next add to
                            // reinitialise.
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

        public AccountsEvents_EventProvider(Object objWithConnectionPoints)
        {
            m_ConnectionPointContainer =
                (IConnectionPointContainer)objWithConnectionPoints;
        }

        /// <summary>
        /// Invokes Object's non-public Finalize on this instance by reflection, then suppresses
        /// finalization of the provider.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
