/*
 * Routes the ApplicationEvents_11_Event interface's events to this provider's add_ and remove_
 * methods, and undoes the COM event connection at finalization. Each explicit event accessor hands
 * its delegate unchanged to the add_X or remove_X method of the same name, so every += or -=
 * through the interface makes exactly one such call. The finalizer uses the connection point and
 * sink-helper list that the provider keeps: it unadvises each helper by the cookie stored on it,
 * then releases the connection point. Because the accessors are explicit, these events are
 * reachable only through an ApplicationEvents_11_Event reference, not through the class type.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class ApplicationEvents_11_EventProvider
    {
        /// <summary>
        /// No check is made on the delegate here: null, or a handler already added, goes to
        /// add_ItemSend exactly as given.
        /// </summary>
        event ApplicationEvents_11_ItemSendEventHandler ApplicationEvents_11_Event.ItemSend { add { add_ItemSend(value); } remove { remove_ItemSend(value); } }
        event ApplicationEvents_11_NewMailEventHandler ApplicationEvents_11_Event.NewMail { add { add_NewMail(value); } remove { remove_NewMail(value); } }
        event ApplicationEvents_11_ReminderEventHandler ApplicationEvents_11_Event.Reminder { add { add_Reminder(value); } remove { remove_Reminder(value); } }
        event ApplicationEvents_11_OptionsPagesAddEventHandler ApplicationEvents_11_Event.OptionsPagesAdd { add { add_OptionsPagesAdd(value); } remove { remove_OptionsPagesAdd(value); } }
        event ApplicationEvents_11_StartupEventHandler ApplicationEvents_11_Event.Startup { add { add_Startup(value); } remove { remove_Startup(value); } }
        event ApplicationEvents_11_QuitEventHandler ApplicationEvents_11_Event.Quit { add { add_Quit(value); } remove { remove_Quit(value); } }
        event ApplicationEvents_11_AdvancedSearchCompleteEventHandler ApplicationEvents_11_Event.AdvancedSearchComplete { add { add_AdvancedSearchComplete(value); } remove { remove_AdvancedSearchComplete(value); } }
        event ApplicationEvents_11_AdvancedSearchStoppedEventHandler ApplicationEvents_11_Event.AdvancedSearchStopped { add { add_AdvancedSearchStopped(value); } remove { remove_AdvancedSearchStopped(value); } }
        event ApplicationEvents_11_MAPILogonCompleteEventHandler ApplicationEvents_11_Event.MAPILogonComplete { add { add_MAPILogonComplete(value); } remove { remove_MAPILogonComplete(value); } }
        /// <summary>
        /// Removal uses the delegate passed to -=, so taking a handler off means passing one equal
        /// to the one added, such as the same method group on the same target.
        /// </summary>
        event ApplicationEvents_11_NewMailExEventHandler ApplicationEvents_11_Event.NewMailEx { add { add_NewMailEx(value); } remove { remove_NewMailEx(value); } }
        event ApplicationEvents_11_AttachmentContextMenuDisplayEventHandler ApplicationEvents_11_Event.AttachmentContextMenuDisplay { add { add_AttachmentContextMenuDisplay(value); } remove { remove_AttachmentContextMenuDisplay(value); } }
        event ApplicationEvents_11_FolderContextMenuDisplayEventHandler ApplicationEvents_11_Event.FolderContextMenuDisplay { add { add_FolderContextMenuDisplay(value); } remove { remove_FolderContextMenuDisplay(value); } }
        event ApplicationEvents_11_StoreContextMenuDisplayEventHandler ApplicationEvents_11_Event.StoreContextMenuDisplay { add { add_StoreContextMenuDisplay(value); } remove { remove_StoreContextMenuDisplay(value); } }
        event ApplicationEvents_11_ShortcutContextMenuDisplayEventHandler ApplicationEvents_11_Event.ShortcutContextMenuDisplay { add { add_ShortcutContextMenuDisplay(value); } remove { remove_ShortcutContextMenuDisplay(value); } }
        event ApplicationEvents_11_ViewContextMenuDisplayEventHandler ApplicationEvents_11_Event.ViewContextMenuDisplay { add { add_ViewContextMenuDisplay(value); } remove { remove_ViewContextMenuDisplay(value); } }
        event ApplicationEvents_11_ItemContextMenuDisplayEventHandler ApplicationEvents_11_Event.ItemContextMenuDisplay { add { add_ItemContextMenuDisplay(value); } remove { remove_ItemContextMenuDisplay(value); } }
        event ApplicationEvents_11_ContextMenuCloseEventHandler ApplicationEvents_11_Event.ContextMenuClose { add { add_ContextMenuClose(value); } remove { remove_ContextMenuClose(value); } }
        event ApplicationEvents_11_ItemLoadEventHandler ApplicationEvents_11_Event.ItemLoad { add { add_ItemLoad(value); } remove { remove_ItemLoad(value); } }
        event ApplicationEvents_11_BeforeFolderSharingDialogEventHandler ApplicationEvents_11_Event.BeforeFolderSharingDialog { add { add_BeforeFolderSharingDialog(value); } remove { remove_BeforeFolderSharingDialog(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~ApplicationEvents_11_EventProvider()
        {
            // Locks on the provider itself, so the teardown does not interleave with other code on
            // this instance that takes the same lock.
            lock (this)
            {
                // Any exception from Unadvise or ReleaseComObject is caught and dropped, so none
                // escapes the finalizer thread; after such a failure, helpers later in the list
                // are not unadvised.
                try
                {
                    // A null connection point means there is nothing to undo, and the helper list
                    // is not touched.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (ApplicationEvents_11_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        // Reached only after the loop has unadvised every helper in the list.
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
