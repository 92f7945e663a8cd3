/*
 * Bridges OlkInfoBarEvents from a COM connection point to .NET events. Adding a handler wraps it
 * in a new sink helper, advises that helper (finding the connection point first if none is held)
 * and records the helper and its cookie. Removing a handler unadvises the first recorded helper
 * with an equal delegate; when that helper was the last, the connection point is released. Dispose
 * runs the finalizer's teardown at once.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    sealed internal class OlkInfoBarEvents_EventProvider : OlkInfoBarEvents_Event, IDisposable
    {
        /// <summary>
        /// The container passed to the constructor, kept so Init can be run again after a full
        /// release.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// The connection point found by Init; it is null whenever no helper is advised through
        /// this provider.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            // The IID given to FindConnectionPoint; it chooses which outgoing interface of the
            // container is connected.
            Guid sink_guid = new Guid(0x000672F7, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
            m_ConnectionPointContainer.FindConnectionPoint(ref sink_guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // Advises a sink helper that holds one handler, and keeps it.
        void Advise(OlkInfoBarEvents_SinkHelper eventSinkHelper)
        {
            // Under the provider lock, the lazy Init and the list append cannot race another add,
            // remove or the finalizer.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                Int32 cookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        // Unadvises the first sink helper that holds the handler; with the last one, releases the connection point.
        void Unadvise(Predicate<OlkInfoBarEvents_SinkHelper> holdsHandler)
        {
            lock (this)
            {
                // A null list means there are no subscriptions, so removing is a no-op until the
                // next add.
                if (m_aEventSinkHelpers != null)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        OlkInfoBarEvents_SinkHelper eventSinkHelper = (OlkInfoBarEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The predicate tests the delegate field for one event only. Helpers
                        // created for other events, or holding a different handler, are passed
                        // over.
                        if (holdsHandler(eventSinkHelper))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // The count was read before the removal, so 1 here means the helper
                            // just removed was the only one. Example: with three click handlers,
                            // two removes keep the connection open, and the third releases it and
                            // resets both fields to null.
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

        public event OlkInfoBarEvents_ClickEventHandler Click
        {
            // Each subscription builds a helper that has only this event's delegate set and
            // advises it on its own.
            add { Advise(new OlkInfoBarEvents_SinkHelper { m_ClickDelegate = value }); }
            // A remove with a handler that was never added, or with null, finds no helper and
            // changes nothing.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ClickDelegate != null && eventSinkHelper.m_ClickDelegate.Equals(value)); }
        }

        public event OlkInfoBarEvents_DoubleClickEventHandler DoubleClick
        {
            add { Advise(new OlkInfoBarEvents_SinkHelper { m_DoubleClickDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_DoubleClickDelegate != null && eventSinkHelper.m_DoubleClickDelegate.Equals(value)); }
        }

        public event OlkInfoBarEvents_MouseDownEventHandler MouseDown
        {
            add { Advise(new OlkInfoBarEvents_SinkHelper { m_MouseDownDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_MouseDownDelegate != null && eventSinkHelper.m_MouseDownDelegate.Equals(value)); }
        }

        public event OlkInfoBarEvents_MouseMoveEventHandler MouseMove
        {
            add { Advise(new OlkInfoBarEvents_SinkHelper { m_MouseMoveDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_MouseMoveDelegate != null && eventSinkHelper.m_MouseMoveDelegate.Equals(value)); }
        }

        public event OlkInfoBarEvents_MouseUpEventHandler MouseUp
        {
            add { Advise(new OlkInfoBarEvents_SinkHelper { m_MouseUpDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_MouseUpDelegate != null && eventSinkHelper.m_MouseUpDelegate.Equals(value)); }
        }

        public OlkInfoBarEvents_EventProvider(Object objWithConnectionPoints)
        {
            // The cast throws at construction for an object that is not an
            // IConnectionPointContainer; the connection point itself is not looked up yet.
            m_ConnectionPointContainer =
                (IConnectionPointContainer)objWithConnectionPoints;
        }

        public void Dispose()
        {
            // Object.Finalize is protected, so it is reached through reflection. Invoke calls the
            // override, which is the destructor below, and SuppressFinalize then prevents the
            // collector from running it again.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~OlkInfoBarEvents_EventProvider()
        {
            lock (this)
            {
                try
                {
                    // With a connection point held, every listed helper's cookie is unadvised
                    // before the release. Any exception is swallowed, which ends the teardown
                    // early.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (OlkInfoBarEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
