/*
 * Connects three COM shortcut events, ShortcutAdd, BeforeShortcutAdd and BeforeShortcutRemove, to
 * .NET delegates through one shared connection point. Every add, for any of the events, advises a
 * new sink helper with only that event's delegate set and appends it to one common list. Each
 * remove looks for a helper whose field for its own event equals the handler and unadvises it. If
 * that helper was the last one of any kind, the connection point is released. All of this runs
 * under a lock on the provider.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using Microsoft.Office.Interop.Outlook;

    sealed internal partial class OutlookBarShortcutsEvents_EventProvider : OutlookBarShortcutsEvents_Event, IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// A single list serves all three events, mixing helpers of every kind; it is null when no
        /// handler of any kind is attached.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by the three events, so it stays open while any helper remains in the list.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            Guid outlook_barshortcuts_events_guid = new Guid(0x0006307C, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
            // The GUID is the outgoing interface requested from the container; the connection
            // point found is stored for every event kind.
            m_ConnectionPointContainer.FindConnectionPoint(ref outlook_barshortcuts_events_guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_ShortcutAdd(OutlookBarShortcutsEvents_ShortcutAddEventHandler EventSink)
        {
            lock (this)
            {
                // Any of the three add methods may be the first one called, so each checks for a
                // missing connection point and runs Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                OutlookBarShortcutsEvents_SinkHelper eventSinkHelper = new OutlookBarShortcutsEvents_SinkHelper();
                Int32 cookie;
                // A helper is advised for this single handler, and an event from the source
                // reaches every advised helper, but only helpers whose field for that event is set
                // pass it on.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Only this one delegate field is set on the new helper; its other two event
                // fields stay null.
                eventSinkHelper.m_ShortcutAddDelegate = EventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        public void remove_ShortcutAdd(OutlookBarShortcutsEvents_ShortcutAddEventHandler EventSink)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // len counts helpers of all three kinds, taken before removal; the break after
                    // RemoveAt means shifted entries are never visited.
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        OutlookBarShortcutsEvents_SinkHelper eventSinkHelper =
                            (OutlookBarShortcutsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers added for other events have a null ShortcutAdd field, so they
                        // fail this test and are skipped.
                        if (eventSinkHelper.m_ShortcutAddDelegate != null && eventSinkHelper.m_ShortcutAddDelegate.Equals(EventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // For example, with the list [ShortcutAdd A, BeforeShortcutRemove B],
                            // removing A sees len 2 and keeps the connection point for B; removing
                            // B afterwards sees len 1 and releases it.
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

        /// <summary>
        /// Same steps as add_ShortcutAdd, except that the new helper carries a BeforeShortcutAdd
        /// handler.
        /// </summary>
        public void add_BeforeShortcutAdd(OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler EventSink)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                OutlookBarShortcutsEvents_SinkHelper eventSinkHelper = new OutlookBarShortcutsEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // BeforeShortcutAdd is the only field filled in; the other two stay null.
                eventSinkHelper.m_BeforeShortcutAddDelegate = EventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        public void remove_BeforeShortcutAdd(OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler EventSink)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        OutlookBarShortcutsEvents_SinkHelper eventSinkHelper =
                            (OutlookBarShortcutsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only helpers that were created for BeforeShortcutAdd can match; the
                        // first one equal to the handler is removed.
                        if (eventSinkHelper.m_BeforeShortcutAddDelegate != null && eventSinkHelper.m_BeforeShortcutAddDelegate.Equals(EventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Releases the shared connection point only when this was the last
                            // helper of any kind in the list.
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

        /// <summary>
        /// Adds a BeforeShortcutRemove handler with the same lazy Init and one Advise per call as
        /// the other add methods.
        /// </summary>
        public void add_BeforeShortcutRemove(OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler EventSink)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                OutlookBarShortcutsEvents_SinkHelper eventSinkHelper = new OutlookBarShortcutsEvents_SinkHelper();
                Int32 cookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // BeforeShortcutRemove is the only delegate set on this helper.
                eventSinkHelper.m_BeforeShortcutRemoveDelegate = EventSink;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        public void remove_BeforeShortcutRemove(OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler EventSink)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        OutlookBarShortcutsEvents_SinkHelper eventSinkHelper =
                            (OutlookBarShortcutsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers without a BeforeShortcutRemove delegate are passed over, and an
                        // unmatched handler leaves the state unchanged.
                        if (eventSinkHelper.m_BeforeShortcutRemoveDelegate != null && eventSinkHelper.m_BeforeShortcutRemoveDelegate.Equals(EventSink))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // An empty list after removal means no event of any kind has
                            // subscribers, so the connection point is released and the next add
                            // runs Init.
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

        /// <summary>
        /// Keeps the source as a connection point container; nothing is looked up until the first
        /// add.
        /// </summary>
        public OutlookBarShortcutsEvents_EventProvider(Object objWithConnectionPoints)
        {
            m_ConnectionPointContainer =
                (IConnectionPointContainer)objWithConnectionPoints;
        }

        /// <summary>
        /// Invokes the Finalize method declared on Object by reflection on this provider, then
        /// suppresses its finalization.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
