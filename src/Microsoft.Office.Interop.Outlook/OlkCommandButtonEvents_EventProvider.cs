/*
 * Exposes OlkCommandButtonEvents as .NET events over a COM connection point. The connection point
 * is found lazily on the first add. Each added handler gets its own sink helper, which is advised
 * separately and kept in a list together with its cookie. A remove unadvises the first helper
 * holding an equal handler, and removing the last one releases the connection point so that the
 * next add starts over. Dispose and the finalizer unadvise whatever helpers remain.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    sealed internal class OlkCommandButtonEvents_EventProvider : OlkCommandButtonEvents_Event, IDisposable
    {
        /// <summary>
        /// The COM object given to the constructor; Init asks it for the connection point.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The sink helpers currently advised, in the order they were added. It is null before the
        /// first add and again after the last remove.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until Init and again after the last remove; Advise tests it to decide whether Init
        /// must run.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            // The IID passed to FindConnectionPoint, which selects the outgoing interface of the
            // container that this provider connects to.
            Guid sink_guid = new Guid(0x000672E0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
            m_ConnectionPointContainer.FindConnectionPoint(ref sink_guid, out m_ConnectionPoint);
            // A fresh list is made on each Init, because the last Unadvise sets this field back to
            // null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // Advises a sink helper that holds one handler, and keeps it.
        void Advise(OlkCommandButtonEvents_SinkHelper eventSinkHelper)
        {
            // The lock makes Init, the COM Advise and the list update one step with respect to
            // Unadvise and the finalizer, which take the same lock.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                Int32 cookie;
                // The connection point returns a cookie for this helper. Storing it on the helper
                // lets Unadvise and the finalizer detach this one connection later.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        // Unadvises the first sink helper that holds the handler; with the last one, releases the connection point.
        void Unadvise(Predicate<OlkCommandButtonEvents_SinkHelper> holdsHandler)
        {
            lock (this)
            {
                // A null list means nothing is advised, so a remove before any add, or after the
                // last remove, does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        OlkCommandButtonEvents_SinkHelper eventSinkHelper = (OlkCommandButtonEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only the first matching helper is removed and the loop then stops. A
                        // handler added twice therefore needs two removes, and a handler that was
                        // never added matches nothing.
                        if (holdsHandler(eventSinkHelper))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // len is the count taken before RemoveAt, so len == 1 at a match means
                            // the list is now empty. Example: with handlers A and B added,
                            // removing A finds it with len 2 and keeps the connection; removing B
                            // then sees len 1, releases the connection point and nulls both
                            // fields, and the next add calls Init again.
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
        /// Every add creates and advises a new helper that holds only this handler, so each
        /// subscription is a separate COM connection.
        /// </summary>
        public event OlkCommandButtonEvents_ClickEventHandler Click
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_ClickDelegate = value }); }
            // Matches a helper whose delegate for this event is set and equal to the handler by
            // Delegate.Equals. Helpers made for other events have this field null and are skipped,
            // and a null handler matches nothing.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ClickDelegate != null && eventSinkHelper.m_ClickDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_DoubleClickEventHandler DoubleClick
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_DoubleClickDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_DoubleClickDelegate != null && eventSinkHelper.m_DoubleClickDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_MouseDownEventHandler MouseDown
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_MouseDownDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_MouseDownDelegate != null && eventSinkHelper.m_MouseDownDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_MouseMoveEventHandler MouseMove
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_MouseMoveDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_MouseMoveDelegate != null && eventSinkHelper.m_MouseMoveDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_MouseUpEventHandler MouseUp
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_MouseUpDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_MouseUpDelegate != null && eventSinkHelper.m_MouseUpDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_EnterEventHandler Enter
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_EnterDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_EnterDelegate != null && eventSinkHelper.m_EnterDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_ExitEventHandler Exit
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_ExitDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ExitDelegate != null && eventSinkHelper.m_ExitDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_KeyDownEventHandler KeyDown
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_KeyDownDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_KeyDownDelegate != null && eventSinkHelper.m_KeyDownDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_KeyPressEventHandler KeyPress
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_KeyPressDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_KeyPressDelegate != null && eventSinkHelper.m_KeyPressDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_KeyUpEventHandler KeyUp
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_KeyUpDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_KeyUpDelegate != null && eventSinkHelper.m_KeyUpDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_AfterUpdateEventHandler AfterUpdate
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_AfterUpdateDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_AfterUpdateDelegate != null && eventSinkHelper.m_AfterUpdateDelegate.Equals(value)); }
        }

        public event OlkCommandButtonEvents_BeforeUpdateEventHandler BeforeUpdate
        {
            add { Advise(new OlkCommandButtonEvents_SinkHelper { m_BeforeUpdateDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeUpdateDelegate != null && eventSinkHelper.m_BeforeUpdateDelegate.Equals(value)); }
        }

        /// <summary>
        /// Only stores the container, so no COM call happens until the first add. An object that
        /// does not implement IConnectionPointContainer fails this cast here.
        /// </summary>
        public OlkCommandButtonEvents_EventProvider(Object objWithConnectionPoints)
        {
            m_ConnectionPointContainer =
                (IConnectionPointContainer)objWithConnectionPoints;
        }

        public void Dispose()
        {
            // Looks up Object.Finalize by reflection. Invoke dispatches virtually, so the
            // destructor below runs now, under its own lock.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Keeps the garbage collector from running the same teardown a second time.
            System.GC.SuppressFinalize(this);
        }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~OlkCommandButtonEvents_EventProvider()
        {
            lock (this)
            {
                try
                {
                    // The helpers still listed are unadvised one by one, and then the connection
                    // point is released. An exception stops the loop and is discarded by the empty
                    // catch.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (OlkCommandButtonEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
