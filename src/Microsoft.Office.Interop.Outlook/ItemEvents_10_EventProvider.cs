/*
 * Subscribes .NET handlers to the outgoing item events of a COM object that implements
 * IConnectionPointContainer. The connection point is looked up lazily by Init on the first add,
 * under the same lock that guards the helper list. Every event accessor follows one pattern: add
 * advises a new sink helper holding just that handler, and remove unadvises the first helper whose
 * field for that event equals the handler. The list and the connection point are dropped together
 * when the last helper goes, and Dispose or the finalizer unadvises whatever helpers remain.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    /// <summary>
    /// The events have public accessors, so they are reachable both through the ItemEvents_10_Event
    /// interface and through the class.
    /// </summary>
    sealed internal class ItemEvents_10_EventProvider : ItemEvents_10_Event, IDisposable
    {
        /// <summary>
        /// Kept for the provider's lifetime so the connection point can be looked up again after a
        /// full release.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds only ItemEvents_10_SinkHelper objects; the casts in Unadvise and the finalizer's
        /// foreach depend on nothing else being added.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            // Identifies the outgoing interface whose connection point FindConnectionPoint
            // returns.
            Guid sink_guid = new Guid(0x0006302B, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46);
            m_ConnectionPointContainer.FindConnectionPoint(ref sink_guid, out m_ConnectionPoint);
            // Created only after the lookup succeeds, so the two fields become non-null together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        // Advises a sink helper that holds one handler, and keeps it.
        void Advise(ItemEvents_10_SinkHelper eventSinkHelper)
        {
            // Everything below runs under the provider's lock, which Unadvise and the finalizer
            // also take.
            lock (this)
            {
                // Init runs on the first add, and again on the first add after a full release.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                Int32 cookie;
                // Each add calls Advise once, so ten subscriptions mean ten helpers and ten
                // cookies, even for the same handler.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                // Stored only after Advise succeeds, so every helper in the list holds a cookie
                // returned by Advise.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        // Unadvises the first sink helper that holds the handler; with the last one, releases the connection point.
        void Unadvise(Predicate<ItemEvents_10_SinkHelper> holdsHandler)
        {
            lock (this)
            {
                // Null when nothing has been added or the last helper has gone; removing then does
                // nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int len = m_aEventSinkHelpers.Count;
                    // Scans in the order of addition, so the oldest matching helper is the one
                    // removed.
                    for (int i = 0; i < len; i++)
                    {
                        ItemEvents_10_SinkHelper eventSinkHelper = (ItemEvents_10_SinkHelper)m_aEventSinkHelpers[i];
                        if (holdsHandler(eventSinkHelper))
                        {
                            // Taken out of the list before Unadvise is called, while len still
                            // holds the count from before.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                            // Example: after Write, Read and Write again, removing Read sees len 3
                            // and keeps the connection point; the two Write removals then see 2
                            // and 1, and the second releases it.
                            if (len == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Clearing both fields makes the next Advise call Init for a fresh
                                // connection point.
                                m_aEventSinkHelpers = null;
                            }
                            // Stops after one match; later helpers with the same handler stay
                            // advised.
                            break;
                        }
                    }
                }
            }
        }

        public event ItemEvents_10_OpenEventHandler Open
        {
            // A new helper per add with only m_OpenDelegate set; the object initializer has run
            // before Advise receives it.
            add { Advise(new ItemEvents_10_SinkHelper { m_OpenDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_OpenDelegate != null && eventSinkHelper.m_OpenDelegate.Equals(value)); }
        }

        public event ItemEvents_10_CustomActionEventHandler CustomAction
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_CustomActionDelegate = value }); }
            // The field null check keeps a CustomAction removal from matching helpers made for any
            // other event.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_CustomActionDelegate != null && eventSinkHelper.m_CustomActionDelegate.Equals(value)); }
        }

        public event ItemEvents_10_CustomPropertyChangeEventHandler CustomPropertyChange
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_CustomPropertyChangeDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_CustomPropertyChangeDelegate != null && eventSinkHelper.m_CustomPropertyChangeDelegate.Equals(value)); }
        }

        public event ItemEvents_10_ForwardEventHandler Forward
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_ForwardDelegate = value }); }
            // Adding the same Forward handler twice makes two helpers, and it takes two removals
            // to unadvise both.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ForwardDelegate != null && eventSinkHelper.m_ForwardDelegate.Equals(value)); }
        }

        public event ItemEvents_10_CloseEventHandler Close
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_CloseDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_CloseDelegate != null && eventSinkHelper.m_CloseDelegate.Equals(value)); }
        }

        public event ItemEvents_10_PropertyChangeEventHandler PropertyChange
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_PropertyChangeDelegate = value }); }
            // Delegate Equals compares target and method, so removing with the same method group
            // on the same object matches the helper added earlier, although the two delegate
            // objects differ.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_PropertyChangeDelegate != null && eventSinkHelper.m_PropertyChangeDelegate.Equals(value)); }
        }

        public event ItemEvents_10_ReadEventHandler Read
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_ReadDelegate = value }); }
            // A lambda written out again at the removal is a different method, so it matches
            // nothing; the delegate must be kept in a variable to remove it.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ReadDelegate != null && eventSinkHelper.m_ReadDelegate.Equals(value)); }
        }

        public event ItemEvents_10_ReplyEventHandler Reply
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_ReplyDelegate = value }); }
            // A combined delegate added in one += is one helper; removing just one of its parts
            // does not match, since Equals compares whole invocation lists.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ReplyDelegate != null && eventSinkHelper.m_ReplyDelegate.Equals(value)); }
        }

        public event ItemEvents_10_ReplyAllEventHandler ReplyAll
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_ReplyAllDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ReplyAllDelegate != null && eventSinkHelper.m_ReplyAllDelegate.Equals(value)); }
        }

        public event ItemEvents_10_SendEventHandler Send
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_SendDelegate = value }); }
            // Adding null stores a helper whose m_SendDelegate is null, and no removal can match
            // it, because the null check fails first.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_SendDelegate != null && eventSinkHelper.m_SendDelegate.Equals(value)); }
        }

        public event ItemEvents_10_WriteEventHandler Write
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_WriteDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_WriteDelegate != null && eventSinkHelper.m_WriteDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeCheckNamesEventHandler BeforeCheckNames
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeCheckNamesDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeCheckNamesDelegate != null && eventSinkHelper.m_BeforeCheckNamesDelegate.Equals(value)); }
        }

        public event ItemEvents_10_AttachmentAddEventHandler AttachmentAdd
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_AttachmentAddDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_AttachmentAddDelegate != null && eventSinkHelper.m_AttachmentAddDelegate.Equals(value)); }
        }

        public event ItemEvents_10_AttachmentReadEventHandler AttachmentRead
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_AttachmentReadDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_AttachmentReadDelegate != null && eventSinkHelper.m_AttachmentReadDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeAttachmentSaveEventHandler BeforeAttachmentSave
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeAttachmentSaveDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeAttachmentSaveDelegate != null && eventSinkHelper.m_BeforeAttachmentSaveDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeDeleteEventHandler BeforeDelete
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeDeleteDelegate = value }); }
            // Removing a handler that was never added scans the whole list, finds no match and
            // changes nothing.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeDeleteDelegate != null && eventSinkHelper.m_BeforeDeleteDelegate.Equals(value)); }
        }

        public event ItemEvents_10_AttachmentRemoveEventHandler AttachmentRemove
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_AttachmentRemoveDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_AttachmentRemoveDelegate != null && eventSinkHelper.m_AttachmentRemoveDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeAttachmentAddEventHandler BeforeAttachmentAdd
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeAttachmentAddDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeAttachmentAddDelegate != null && eventSinkHelper.m_BeforeAttachmentAddDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeAttachmentPreviewEventHandler BeforeAttachmentPreview
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeAttachmentPreviewDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeAttachmentPreviewDelegate != null && eventSinkHelper.m_BeforeAttachmentPreviewDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeAttachmentReadEventHandler BeforeAttachmentRead
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeAttachmentReadDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeAttachmentReadDelegate != null && eventSinkHelper.m_BeforeAttachmentReadDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeAttachmentWriteToTempFileEventHandler BeforeAttachmentWriteToTempFile
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeAttachmentWriteToTempFileDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeAttachmentWriteToTempFileDelegate != null && eventSinkHelper.m_BeforeAttachmentWriteToTempFileDelegate.Equals(value)); }
        }

        public event ItemEvents_10_UnloadEventHandler Unload
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_UnloadDelegate = value }); }
            // Removing the last helper releases the connection point whichever event it belongs
            // to, so an Unload removal can be the one that closes the connection.
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_UnloadDelegate != null && eventSinkHelper.m_UnloadDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeAutoSaveEventHandler BeforeAutoSave
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeAutoSaveDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeAutoSaveDelegate != null && eventSinkHelper.m_BeforeAutoSaveDelegate.Equals(value)); }
        }

        public event ItemEvents_10_BeforeReadEventHandler BeforeRead
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_BeforeReadDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_BeforeReadDelegate != null && eventSinkHelper.m_BeforeReadDelegate.Equals(value)); }
        }

        public event ItemEvents_10_AfterWriteEventHandler AfterWrite
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_AfterWriteDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_AfterWriteDelegate != null && eventSinkHelper.m_AfterWriteDelegate.Equals(value)); }
        }

        public event ItemEvents_10_ReadCompleteEventHandler ReadComplete
        {
            add { Advise(new ItemEvents_10_SinkHelper { m_ReadCompleteDelegate = value }); }
            remove { Unadvise(eventSinkHelper => eventSinkHelper.m_ReadCompleteDelegate != null && eventSinkHelper.m_ReadCompleteDelegate.Equals(value)); }
        }

        public ItemEvents_10_EventProvider(Object objWithConnectionPoints)
        {
            // Stored without any connection-point lookup; no COM call is made until the first add.
            m_ConnectionPointContainer =
                (IConnectionPointContainer)objWithConnectionPoints;
        }

        public void Dispose()
        {
            // Invoking a virtual method through MethodInfo dispatches on the object's runtime
            // type, so this call reaches the class's override.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Called after the teardown so the GC does not run the finalizer later for the same
            // cookies.
            System.GC.SuppressFinalize(this);
        }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~ItemEvents_10_EventProvider()
        {
            // Takes the same lock as Advise and Unadvise, so the teardown never runs in the middle
            // of either.
            lock (this)
            {
                // Exceptions are discarded so a failing COM call cannot escape from the finalizer
                // thread; helpers after the failing one stay advised.
                try
                {
                    // Null before any add or after the last helper was removed; then there is
                    // nothing to undo.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (ItemEvents_10_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
