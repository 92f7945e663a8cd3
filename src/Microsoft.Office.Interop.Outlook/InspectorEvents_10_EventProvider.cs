/*
 * Connects .NET handlers to a COM object's outgoing Inspector events through the connection-point
 * protocol. The constructor keeps the object as an IConnectionPointContainer; the first add looks
 * up the connection point, and each add wraps its handler in a new sink helper, advises it and
 * keeps the helper with its cookie in a list. Removing unadvises the first helper whose delegate
 * for that event equals the handler, and after the last one releases the connection point so the
 * next add starts over. All of this, and the finalizer's teardown, runs under a lock on the
 * provider.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    sealed internal class InspectorEvents_10_EventProvider : InspectorEvents_10_Event, IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised helpers in the order they were added; null until the first add and
        /// again after the last remove.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            Guid sink_guid = new Guid(0x0006302A, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
            // If this call throws, the list is not created and the add fails; m_ConnectionPoint
            // stays null, so a later add tries the lookup again.
            m_ConnectionPointContainer.FindConnectionPoint(ref sink_guid, out m_ConnectionPoint);
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // Advises a sink helper that holds one handler, and keeps it.
        void Advise(InspectorEvents_10_SinkHelper eventSinkHelper)
        {
            // The lock makes the null check, Init and the list add one step, so two threads adding
            // the first handler at once cannot both run Init.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                Int32 cookie;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // Kept on the helper because both Unadvise and the finalizer need the cookie to
                // disconnect that helper.
                eventSinkHelper.m_dwCookie = cookie;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        // Unadvises the first sink helper that holds the handler; with the last one, releases the connection point.
        void Unadvise(Predicate<InspectorEvents_10_SinkHelper> holdsHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int len = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < len; i++)
                    {
                        InspectorEvents_10_SinkHelper eventSinkHelper = (InspectorEvents_10_SinkHelper)m_aEventSinkHelpers[i];
                        // Only the first match is removed: after adding the same handler twice,
                        // one -= leaves one helper advised.
                        if (holdsHandler(eventSinkHelper))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // len is the count read before RemoveAt. Example: with helpers A and
                            // B, removing A sees len 2 and keeps the connection point; removing B
                            // then sees len 1, releases it and clears both fields, so the next add
                            // runs Init again.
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

        public event InspectorEvents_10_ActivateEventHandler Activate
        {
            // Each add builds a new helper with only this event's delegate set; its other delegate
            // fields stay null.
            add { Advise(new InspectorEvents_10_SinkHelper { m_ActivateDelegate = value }); }
            // The null check skips helpers made for other events, so removing an Activate handler
            // never matches a Deactivate helper holding the same delegate.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ActivateDelegate != null && eventSinkHelper.m_ActivateDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_DeactivateEventHandler Deactivate
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_DeactivateDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_DeactivateDelegate != null && eventSinkHelper.m_DeactivateDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_CloseEventHandler Close
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_CloseDelegate = value }); }
            // Delegate Equals compares target and method, so Close += OnClose followed by Close -=
            // OnClose matches even though each use of the method group creates a separate delegate
            // object.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_CloseDelegate != null && eventSinkHelper.m_CloseDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_BeforeMaximizeEventHandler BeforeMaximize
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_BeforeMaximizeDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeMaximizeDelegate != null && eventSinkHelper.m_BeforeMaximizeDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_BeforeMinimizeEventHandler BeforeMinimize
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_BeforeMinimizeDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeMinimizeDelegate != null && eventSinkHelper.m_BeforeMinimizeDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_BeforeMoveEventHandler BeforeMove
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_BeforeMoveDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeMoveDelegate != null && eventSinkHelper.m_BeforeMoveDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_BeforeSizeEventHandler BeforeSize
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_BeforeSizeDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeSizeDelegate != null && eventSinkHelper.m_BeforeSizeDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_PageChangeEventHandler PageChange
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_PageChangeDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_PageChangeDelegate != null && eventSinkHelper.m_PageChangeDelegate.Equals(value)); }
        }

        public event InspectorEvents_10_AttachmentSelectionChangeEventHandler AttachmentSelectionChange
        {
            add { Advise(new InspectorEvents_10_SinkHelper { m_AttachmentSelectionChangeDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_AttachmentSelectionChangeDelegate != null && eventSinkHelper.m_AttachmentSelectionChangeDelegate.Equals(value)); }
        }

        public InspectorEvents_10_EventProvider(Object objWithConnectionPoints)
        {
            // The cast happens here, so an object that is not a connection-point container fails
            // at construction rather than at the first add.
            m_ConnectionPointContainer =
                (IConnectionPointContainer)objWithConnectionPoints;
        }

        public void Dispose()
        {
            // Reflection is used because C# does not allow calling a finalizer directly.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Suppressing finalization after the teardown stops the GC from running it a second
            // time on the same cookies.
            System.GC.SuppressFinalize(this);
        }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~InspectorEvents_10_EventProvider()
        {
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (InspectorEvents_10_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
