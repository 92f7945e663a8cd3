namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    /// <summary>Provides the implementation to consume events originating from a connectable COM object.</summary>
    internal sealed partial class OlkTextBoxEvents_EventProvider : OlkTextBoxEvents_Event, IDisposable
    {
        #region Private data members

        /// <summary>The event sink helpers currently registered with the connection point.</summary>
        private ArrayList m_aEventSinkHelpers;

        /// <summary>The managed wrapper for the source COM object's IConnectionPointContainer interface.</summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>The Connection Point object for the event interface the user wants to handle.</summary>
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        #region Constructor

        /// <summary>Initializes a new instance of the OlkTextBoxEvents_EventProvider class.</summary>
        /// <param name="sourceObject">The source object implementing IConnectionPointContainer interface.</param>
        public OlkTextBoxEvents_EventProvider(object sourceObject)
        {
            // The cast throws InvalidCastException if the source does not implement
            // IConnectionPointContainer. The connection point is looked up lazily on the first
            // add.
            m_ConnectionPointContainer = (IConnectionPointContainer)sourceObject;
        }

        #endregion

        #region Public methods

        /// <summary>Registers a method with the object to be called when the event Click occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_Click(OlkTextBoxEvents_ClickEventHandler eventHandler)
        {
            // All add and remove methods, and the finalizer, lock this same object, so the sink
            // list and the connection point always change together.
            Monitor.Enter(this);

            try
            {
                // Init runs on the first add, and again after the last remove has cleared both
                // fields.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // Advise comes before the delegate is stored and the helper is listed. If Advise
                // throws, the helper is dropped and the list stays as it was.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_ClickDelegate = eventHandler;
                // Each add keeps its own sink, even for a handler that is already registered, so
                // adding a handler twice means it must be removed twice.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                // The lock is released even when Init or Advise throws.
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event Click occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_Click(OlkTextBoxEvents_ClickEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The list is null when nothing was ever added or the last handler was removed,
                // and then the call does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    // The count is taken before RemoveAt, so count <= 1 below means the list has
                    // just become empty.
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only helpers with a Click delegate take part. Delegate Equals
                            // compares target and method, so an equal delegate built anew matches.
                            // A null handler matches nothing.
                            if ((eventSinkHelper.m_ClickDelegate != null) && eventSinkHelper.m_ClickDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The cookie comes from the Advise call in add_Click for this same
                                // helper.
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // Releasing the connection point and clearing both fields
                                    // returns the provider to its initial state, so the next add
                                    // calls Init again.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first matching helper is removed, and the index is no
                                // longer valid after RemoveAt.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event DoubleClick occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_DoubleClick(OlkTextBoxEvents_DoubleClickEventHandler eventHandler)
        {
            // This uses the same lock as every other add and remove and the finalizer.
            Monitor.Enter(this);

            try
            {
                // The connection point is looked up on the first add, or again after the last
                // remove cleared it.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // Advise comes first, so a failed Advise leaves the list untouched.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_DoubleClickDelegate = eventHandler;
                // Every DoubleClick add gets its own sink and cookie, and duplicates are kept.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event DoubleClick occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_DoubleClick(OlkTextBoxEvents_DoubleClickEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // Nothing is registered when the list is null.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    // With the count taken before removal, count <= 1 means the list is now empty.
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only sinks carrying a DoubleClick delegate can match, and a null
                            // handler never matches.
                            if ((eventSinkHelper.m_DoubleClickDelegate != null) && eventSinkHelper.m_DoubleClickDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // The last sink is gone, so the connection point is released
                                    // and both fields are reset for a later Init.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // One call removes at most one matching sink.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event MouseDown occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_MouseDown(OlkTextBoxEvents_MouseDownEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The connection point is initialized lazily on the first add, or after a full
                // cleanup.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // If Advise throws, no helper is listed and the lock is still released.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_MouseDownDelegate = eventHandler;
                // Duplicate MouseDown handlers each get their own sink.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event MouseDown occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_MouseDown(OlkTextBoxEvents_MouseDownEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // This is null before any add and after the last remove.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only the MouseDown delegate is compared here, since the other
                            // delegate fields belong to other events' sinks.
                            if ((eventSinkHelper.m_MouseDownDelegate != null) && eventSinkHelper.m_MouseDownDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                // The sink's own Advise cookie is required to detach it.
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // When the list empties, the connection point is released and
                                    // both fields are reset.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // At most one sink is removed per call.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event MouseMove occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_MouseMove(OlkTextBoxEvents_MouseMoveEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // Init runs when no connection point is held.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // The sink is advised before it is listed, so a failure leaves the list as it was.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_MouseMoveDelegate = eventHandler;
                // Each MouseMove add is tracked separately, duplicates included.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event MouseMove occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_MouseMove(OlkTextBoxEvents_MouseMoveEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The call does nothing when no sinks are registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only sinks holding a MouseMove delegate are considered.
                            if ((eventSinkHelper.m_MouseMoveDelegate != null) && eventSinkHelper.m_MouseMoveDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // Once the last sink is removed, the connection point is
                                    // released and the next add starts over with Init.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // This stops after the first match.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event MouseUp occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_MouseUp(OlkTextBoxEvents_MouseUpEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The connection point is set up lazily.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // Advise runs before the helper is listed.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_MouseUpDelegate = eventHandler;
                // Duplicates of the same MouseUp handler each keep a sink.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event MouseUp occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_MouseUp(OlkTextBoxEvents_MouseUpEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // A null list means nothing is registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // The match is on the MouseUp delegate only, and a null handler
                            // matches nothing.
                            if ((eventSinkHelper.m_MouseUpDelegate != null) && eventSinkHelper.m_MouseUpDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // The connection point is released and the fields are cleared
                                    // when the list empties.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first matching sink is removed.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event Enter occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_Enter(OlkTextBoxEvents_EnterEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // Init runs on the first add or after a full cleanup.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // If Advise throws, the list stays unchanged.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_EnterDelegate = eventHandler;
                // Each Enter subscription is advised separately.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event Enter occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_Enter(OlkTextBoxEvents_EnterEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The call does nothing when no sinks exist.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only Enter delegates are compared.
                            if ((eventSinkHelper.m_EnterDelegate != null) && eventSinkHelper.m_EnterDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // The list is empty, so the connection point is released and
                                    // both fields are reset.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // At most one sink is removed.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event Exit occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_Exit(OlkTextBoxEvents_ExitEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The connection point is looked up lazily.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // Advise comes before the helper is listed.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_ExitDelegate = eventHandler;
                // Duplicate Exit handlers each get a sink.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event Exit occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_Exit(OlkTextBoxEvents_ExitEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // A null list means nothing is registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only Exit delegates are compared, and a null handler matches
                            // nothing.
                            if ((eventSinkHelper.m_ExitDelegate != null) && eventSinkHelper.m_ExitDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // When the last sink goes, the connection point is released
                                    // and the fields are reset.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // This stops at the first match.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event KeyDown occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_KeyDown(OlkTextBoxEvents_KeyDownEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // Init runs on the first add or after a full cleanup.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // If Advise throws, no helper is listed.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_KeyDownDelegate = eventHandler;
                // Each KeyDown subscription keeps its own cookie.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event KeyDown occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_KeyDown(OlkTextBoxEvents_KeyDownEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The call does nothing when no sinks are registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only KeyDown delegates take part in the match.
                            if ((eventSinkHelper.m_KeyDownDelegate != null) && eventSinkHelper.m_KeyDownDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // The connection point is released and the fields are cleared
                                    // once the list is empty.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // One sink is removed per call.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event KeyPress occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_KeyPress(OlkTextBoxEvents_KeyPressEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The connection point is initialized lazily.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // Advise runs before the helper is listed.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_KeyPressDelegate = eventHandler;
                // Duplicate KeyPress handlers are advised separately.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event KeyPress occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_KeyPress(OlkTextBoxEvents_KeyPressEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // A null list means nothing is registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only KeyPress delegates are compared.
                            if ((eventSinkHelper.m_KeyPressDelegate != null) && eventSinkHelper.m_KeyPressDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // When the last sink is removed, the connection point is
                                    // released and both fields are reset.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first match is removed.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event KeyUp occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_KeyUp(OlkTextBoxEvents_KeyUpEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // Init runs on the first add or after a full cleanup.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // If Advise throws, the list is unchanged.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_KeyUpDelegate = eventHandler;
                // Each KeyUp add keeps its own sink.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event KeyUp occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_KeyUp(OlkTextBoxEvents_KeyUpEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The call does nothing when no sinks exist.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only KeyUp delegates are compared.
                            if ((eventSinkHelper.m_KeyUpDelegate != null) && eventSinkHelper.m_KeyUpDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // The connection point is released and both fields are cleared
                                    // when the list empties.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // At most one sink is removed.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event Change occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_Change(OlkTextBoxEvents_ChangeEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The connection point is looked up lazily.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // Advise comes before the helper is listed.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_ChangeDelegate = eventHandler;
                // Duplicate Change handlers each get a sink.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event Change occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_Change(OlkTextBoxEvents_ChangeEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // A null list means nothing is registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only Change delegates are compared, and a null handler matches
                            // nothing.
                            if ((eventSinkHelper.m_ChangeDelegate != null) && eventSinkHelper.m_ChangeDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // The connection point is released and the fields are reset
                                    // once the list is empty.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // This stops after the first match.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event AfterUpdate occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_AfterUpdate(OlkTextBoxEvents_AfterUpdateEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // Init runs on the first add or after a full cleanup.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // If Advise throws, no helper is listed.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_AfterUpdateDelegate = eventHandler;
                // Each AfterUpdate subscription is advised separately.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event AfterUpdate occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_AfterUpdate(OlkTextBoxEvents_AfterUpdateEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The call does nothing when no sinks are registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only AfterUpdate delegates take part in the match.
                            if ((eventSinkHelper.m_AfterUpdateDelegate != null) && eventSinkHelper.m_AfterUpdateDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // When the last sink goes, the connection point is released
                                    // and both fields are cleared.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // One sink is removed per call.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Registers a method with the object to be called when the event BeforeUpdate occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void add_BeforeUpdate(OlkTextBoxEvents_BeforeUpdateEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The connection point is initialized lazily.
                if (m_ConnectionPoint == null)
                    Init();
                // Initialize an event sink helper object and add it to the event sinks collection.
                OlkTextBoxEvents_SinkHelper eventSink = new OlkTextBoxEvents_SinkHelper();
                eventSink.m_dwCookie = 0;
                // Advise runs before the helper is listed.
                m_ConnectionPoint.Advise(eventSink, out eventSink.m_dwCookie);
                eventSink.m_BeforeUpdateDelegate = eventHandler;
                // Duplicate BeforeUpdate handlers each keep a sink.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>Removes a method from those methods called when the event BeforeUpdate occurs.</summary>
        /// <param name="eventHandler">The event handler.</param>
        public void remove_BeforeUpdate(OlkTextBoxEvents_BeforeUpdateEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // A null list means nothing is registered.
                if (m_aEventSinkHelpers != null)
                {
                    // Look for the helper associated with this handler.
                    int count = m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            // Compare the delegates.
                            OlkTextBoxEvents_SinkHelper eventSinkHelper = (OlkTextBoxEvents_SinkHelper)m_aEventSinkHelpers[i];
                            // Only BeforeUpdate delegates are compared.
                            if ((eventSinkHelper.m_BeforeUpdateDelegate != null) && eventSinkHelper.m_BeforeUpdateDelegate.Equals(eventHandler))
                            {
                                // Found it, now remove it from the event sinks collection.
                                m_aEventSinkHelpers.RemoveAt(i);
                                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                                // If the collection is empty, then clean up.
                                if (count <= 1)
                                {
                                    // The connection point is released and the fields are reset
                                    // when the list empties.
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Only the first matching sink is removed.
                                break;
                            }
                        }
                        while (++i < count);
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        #endregion

        #region Private methods

        /// <summary>Initializes the connection to the source object.</summary>
        private void Init()
        {
            // This is the interface id of the event interface whose connection point is requested
            // from the source.
            Guid olkTextBoxEventsIID = new Guid("000672e6-0000-0000-c000-000000000046");
            // If the source has no such connection point, this call throws, and the add that
            // called Init fails without listing a sink.
            m_ConnectionPointContainer.FindConnectionPoint(ref olkTextBoxEventsIID, out m_ConnectionPoint);
            // The list is created only with the connection point, so the remove methods can test
            // the list for null to know whether anything is connected.
            m_aEventSinkHelpers = new ArrayList();
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Dispose runs the finalizer's teardown now: it unadvises every remaining sink and
        /// releases the connection point.
        /// </summary>
        public void Dispose()
        {
            // Finalize is invoked through reflection, which dispatches to this provider's
            // finalizer.
            typeof(object).GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
            // This call keeps the collector from running the same teardown a second time.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
