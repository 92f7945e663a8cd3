/*
 * Maps .NET add and remove calls for option-button events onto a COM connection point. The
 * constructor keeps the given object as an IConnectionPointContainer. The first add runs Init,
 * which looks up the connection point and creates the helper list. Each add Advises a fresh sink
 * helper, stores its cookie and one delegate on it, and appends it. Each remove finds the first
 * helper holding an equal delegate for that event, drops it and Unadvises its cookie. When the
 * list empties, the connection point is released and both fields are nulled, so the next add
 * starts again with Init.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class OlkOptionButtonEvents_EventProvider : OlkOptionButtonEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds one helper per added handler across all events. It is null before the first add
        /// and again after the last remove, and the remove methods test that to return early.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and cleared when the last helper is removed. The add methods test it for
        /// null to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Set once by the constructor and never cleared, which is what lets Init run again after a
        /// full teardown.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Called only from the add methods while they hold the lock and only after they have seen
        /// m_ConnectionPoint as null. It does not check for an existing connection point itself.
        /// </summary>
        private void Init()
        {
            // Interface ID of the event interface whose connection point is requested. The bytes
            // are used exactly as given.
            Guid riid = new Guid(new byte[] { 
                0xe1, 0x72, 6, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 70
             });
            // FindConnectionPoint reports failure as an exception. If it fails, the helper list
            // below is not created and the calling add method fails before any Advise.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out this.m_ConnectionPoint);
            // The list is created only after the lookup succeeds, so a non-null list always goes
            // together with a held connection point, which the remove methods rely on.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Attaches cb to AfterUpdate through its own helper and its own Advise call. Adding the
        /// same delegate twice therefore makes two connections, and two removes are needed.
        /// </summary>
        public void add_AfterUpdate(OlkOptionButtonEvents_AfterUpdateEventHandler cb)
        {
            // Monitor.Enter sets lockTaken only once the lock is actually held, so the finally
            // block releases the lock only if it was acquired.
            bool lockTaken = false;
            try
            {
                // Locks on this instance, so every add and remove on one provider runs one at a
                // time against the same list and connection point.
                Monitor.Enter(this, ref lockTaken);
                // A null connection point means either nothing was ever added or the last handler
                // was removed. In both cases Init must look it up again.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise hands the helper to the event source and returns a cookie naming this
                // connection. If Advise throws, the helper never reaches the list, so no remove
                // can find it.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // The cookie is kept on the helper because Unadvise in the remove methods needs
                // exactly this value to detach this one connection.
                helper.m_dwCookie = pdwCookie;
                helper.m_AfterUpdateDelegate = cb;
                // The helper is appended only after Advise succeeded, so every helper in the list
                // has a live connection and its cookie.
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

        /// <summary>
        /// Same steps as add_AfterUpdate. The new helper carries cb in m_BeforeUpdateDelegate, and
        /// remove_BeforeUpdate searches that field.
        /// </summary>
        public void add_BeforeUpdate(OlkOptionButtonEvents_BeforeUpdateEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_BeforeUpdateDelegate = cb;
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

        /// <summary>
        /// Adds one Change connection per call. cb ends up in m_ChangeDelegate, and only
        /// remove_Change looks at that field.
        /// </summary>
        public void add_Change(OlkOptionButtonEvents_ChangeEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Only this delegate field is assigned, so a helper created here is matched only
                // by remove_Change.
                helper.m_ChangeDelegate = cb;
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

        /// <summary>
        /// Adds one Click connection per call, following the lazy Init, Advise, then append order
        /// of add_AfterUpdate.
        /// </summary>
        public void add_Click(OlkOptionButtonEvents_ClickEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ClickDelegate = cb;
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

        /// <summary>
        /// Adds one DoubleClick connection. cb is stored in m_DoubleClickDelegate after the cookie
        /// is recorded.
        /// </summary>
        public void add_DoubleClick(OlkOptionButtonEvents_DoubleClickEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_DoubleClickDelegate = cb;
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

        /// <summary>
        /// Adds one Enter connection. If this is the first handler of any event, Init runs here
        /// first.
        /// </summary>
        public void add_Enter(OlkOptionButtonEvents_EnterEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_EnterDelegate = cb;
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

        /// <summary>
        /// Adds one Exit connection. The helper joins the same list shared by all events, which
        /// counts toward the teardown check in every remove method.
        /// </summary>
        public void add_Exit(OlkOptionButtonEvents_ExitEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_ExitDelegate = cb;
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

        /// <summary>
        /// Adds one KeyDown connection. cb goes into m_KeyDownDelegate, which remove_KeyDown
        /// compares against.
        /// </summary>
        public void add_KeyDown(OlkOptionButtonEvents_KeyDownEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_KeyDownDelegate = cb;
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

        /// <summary>
        /// Adds one KeyPress connection, with its own cookie kept on the new helper.
        /// </summary>
        public void add_KeyPress(OlkOptionButtonEvents_KeyPressEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_KeyPressDelegate = cb;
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

        /// <summary>
        /// Adds one KeyUp connection. A failing Advise leaves the list unchanged and releases the
        /// lock through the finally block.
        /// </summary>
        public void add_KeyUp(OlkOptionButtonEvents_KeyUpEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_KeyUpDelegate = cb;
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

        /// <summary>
        /// Adds one MouseDown connection. cb is stored in m_MouseDownDelegate.
        /// </summary>
        public void add_MouseDown(OlkOptionButtonEvents_MouseDownEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseDownDelegate = cb;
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

        /// <summary>
        /// Adds one MouseMove connection. Each call Advises again even if the same delegate is
        /// already attached.
        /// </summary>
        public void add_MouseMove(OlkOptionButtonEvents_MouseMoveEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseMoveDelegate = cb;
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

        /// <summary>
        /// Adds one MouseUp connection, the last of the add methods, all of which differ only in
        /// the delegate field they fill.
        /// </summary>
        public void add_MouseUp(OlkOptionButtonEvents_MouseUpEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                OlkOptionButtonEvents_SinkHelper helper = new OlkOptionButtonEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MouseUpDelegate = cb;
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

        /// <summary>
        /// The cast throws InvalidCastException if the object does not support
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public OlkOptionButtonEvents_EventProvider(object RCWDispInterface)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWDispInterface;
        }

        /// <summary>
        /// Invokes Finalize on this instance through reflection, which dispatches virtually to any
        /// override. It then suppresses finalization so the garbage collector does not call it
        /// again.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Detaches one registration of cb from AfterUpdate. A delegate added n times needs n
        /// calls, and one that was never added leaves everything unchanged.
        /// </summary>
        public void remove_AfterUpdate(OlkOptionButtonEvents_AfterUpdateEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                // A null list means nothing is connected, so the call returns without touching the
                // connection point.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is read before the loop and before RemoveAt. The loop breaks right
                    // after a removal, so shifted indices are never visited.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate.Equals matches the same target and method, so a separate
                        // delegate wrapping the same method on the same object still matches.
                        // Helpers from other add methods keep their delegate in a different field.
                        if ((helper.m_AfterUpdateDelegate != null) && helper.m_AfterUpdateDelegate.Equals(cb))
                        {
                            // Only the first matching helper is removed. A second registration of
                            // the same delegate stays with its own cookie.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise with this helper's cookie detaches only its connection, and
                            // the other helpers stay connected.
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count is the size before RemoveAt, so 1 means the list is now empty.
                            // Example: Click added twice with cookies c1 and c2. The first remove
                            // sees count 2 and only unadvises c1; the second sees count 1,
                            // unadvises c2 and tears down.
                            if (count == 1)
                            {
                                // Releases the runtime wrapper of the connection point and nulls
                                // both fields, so the next add finds m_ConnectionPoint null and
                                // runs Init with a fresh list.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stopping after the first match makes a single call remove exactly
                            // one registration.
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

        /// <summary>
        /// Same search as remove_AfterUpdate over m_BeforeUpdateDelegate. Teardown depends on the
        /// total helper count for all events, not on this event alone.
        /// </summary>
        public void remove_BeforeUpdate(OlkOptionButtonEvents_BeforeUpdateEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Example: one BeforeUpdate and one Click helper exist. Removing
                        // BeforeUpdate sees count 2 and keeps the connection point for Click.
                        if ((helper.m_BeforeUpdateDelegate != null) && helper.m_BeforeUpdateDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes the first helper whose m_ChangeDelegate equals cb and Unadvises its cookie.
        /// </summary>
        public void remove_Change(OlkOptionButtonEvents_ChangeEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ChangeDelegate != null) && helper.m_ChangeDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one Click registration. If that helper was the only one left, the connection
        /// point is released.
        /// </summary>
        public void remove_Click(OlkOptionButtonEvents_ClickEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // A helper with a null m_ClickDelegate is skipped before Equals is called,
                        // so helpers for other events never throw here.
                        if ((helper.m_ClickDelegate != null) && helper.m_ClickDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one DoubleClick registration. With no match the loop ends without any change.
        /// </summary>
        public void remove_DoubleClick(OlkOptionButtonEvents_DoubleClickEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_DoubleClickDelegate != null) && helper.m_DoubleClickDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one Enter registration. After a full teardown the list is null and later calls
        /// return at once.
        /// </summary>
        public void remove_Enter(OlkOptionButtonEvents_EnterEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_EnterDelegate != null) && helper.m_EnterDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one Exit registration using the cookie recorded by add_Exit.
        /// </summary>
        public void remove_Exit(OlkOptionButtonEvents_ExitEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_ExitDelegate != null) && helper.m_ExitDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one KeyDown registration, matching by delegate equality rather than by
        /// reference.
        /// </summary>
        public void remove_KeyDown(OlkOptionButtonEvents_KeyDownEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_KeyDownDelegate != null) && helper.m_KeyDownDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one KeyPress registration while holding the same instance lock as the add
        /// methods.
        /// </summary>
        public void remove_KeyPress(OlkOptionButtonEvents_KeyPressEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_KeyPressDelegate != null) && helper.m_KeyPressDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one KeyUp registration. The lock is released in finally even if Unadvise throws.
        /// </summary>
        public void remove_KeyUp(OlkOptionButtonEvents_KeyUpEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_KeyUpDelegate != null) && helper.m_KeyUpDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one MouseDown registration, following the same find, drop, Unadvise and possible
        /// teardown order.
        /// </summary>
        public void remove_MouseDown(OlkOptionButtonEvents_MouseDownEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_MouseDownDelegate != null) && helper.m_MouseDownDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one MouseMove registration. Other MouseMove helpers holding different delegates
        /// stay connected.
        /// </summary>
        public void remove_MouseMove(OlkOptionButtonEvents_MouseMoveEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_MouseMoveDelegate != null) && helper.m_MouseMoveDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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

        /// <summary>
        /// Removes one MouseUp registration. Like the others, it releases the connection point only
        /// when the removed helper was the last in the list.
        /// </summary>
        public void remove_MouseUp(OlkOptionButtonEvents_MouseUpEventHandler cb)
        {
            bool lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        OlkOptionButtonEvents_SinkHelper helper = (OlkOptionButtonEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((helper.m_MouseUpDelegate != null) && helper.m_MouseUpDelegate.Equals(cb))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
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
}
