/*
 * Receives calls on the ApplicationEvents_11 dispatch interface and forwards each call to the
 * delegate field for that event. Each event has one public delegate field, and the constructor
 * clears all nineteen of them and the cookie, so a new sink does nothing until its fields are
 * assigned. Every event method checks its own field and returns silently when the field is null.
 * Methods with a ref parameter pass it on by reference, so a handler's write goes back to the
 * caller.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hidden marks the type as not for direct use in type-library browsers.
    /// ClassInterfaceType.None stops COM from generating a class interface, so COM sees only the
    /// ApplicationEvents_11 interface the class implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class ApplicationEvents_11_SinkHelper : ApplicationEvents_11
    {
        /// <summary>
        /// The fields are public, so any code holding the sink can replace a handler, and a field
        /// may hold a multicast delegate that runs several handlers in order.
        /// </summary>
        public ApplicationEvents_11_ItemSendEventHandler m_ItemSendDelegate;
        public ApplicationEvents_11_NewMailEventHandler m_NewMailDelegate;
        public ApplicationEvents_11_ReminderEventHandler m_ReminderDelegate;
        public ApplicationEvents_11_OptionsPagesAddEventHandler m_OptionsPagesAddDelegate;
        public ApplicationEvents_11_StartupEventHandler m_StartupDelegate;
        public ApplicationEvents_11_QuitEventHandler m_QuitDelegate;
        public ApplicationEvents_11_AdvancedSearchCompleteEventHandler m_AdvancedSearchCompleteDelegate;
        public ApplicationEvents_11_AdvancedSearchStoppedEventHandler m_AdvancedSearchStoppedDelegate;
        public ApplicationEvents_11_MAPILogonCompleteEventHandler m_MAPILogonCompleteDelegate;
        public ApplicationEvents_11_NewMailExEventHandler m_NewMailExDelegate;
        public ApplicationEvents_11_AttachmentContextMenuDisplayEventHandler m_AttachmentContextMenuDisplayDelegate;
        public ApplicationEvents_11_FolderContextMenuDisplayEventHandler m_FolderContextMenuDisplayDelegate;
        public ApplicationEvents_11_StoreContextMenuDisplayEventHandler m_StoreContextMenuDisplayDelegate;
        public ApplicationEvents_11_ShortcutContextMenuDisplayEventHandler m_ShortcutContextMenuDisplayDelegate;
        public ApplicationEvents_11_ViewContextMenuDisplayEventHandler m_ViewContextMenuDisplayDelegate;
        public ApplicationEvents_11_ItemContextMenuDisplayEventHandler m_ItemContextMenuDisplayDelegate;
        public ApplicationEvents_11_ContextMenuCloseEventHandler m_ContextMenuCloseDelegate;
        public ApplicationEvents_11_ItemLoadEventHandler m_ItemLoadDelegate;
        public ApplicationEvents_11_BeforeFolderSharingDialogEventHandler m_BeforeFolderSharingDialogDelegate;
        /// <summary>
        /// An int kept with the delegates, the shape of the cookie that IConnectionPoint.Advise
        /// returns and Unadvise takes. The constructor starts it at zero.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// When the field holds several handlers, each one sees the Cancel value left by the one
        /// before it, and the last write wins. For example, if the first handler sets true and the
        /// second sets false, the caller gets false.
        /// </summary>
        public void ItemSend(object Item, ref bool Cancel)
        {
            // If no handler is assigned, the event is dropped and Cancel keeps the value the
            // caller passed in, such as false.
            if (m_ItemSendDelegate != null)
            {
                m_ItemSendDelegate(Item, ref Cancel);
            }
        }

        public void NewMail()
        {
            if (m_NewMailDelegate != null)
            {
                m_NewMailDelegate();
            }
        }

        public void Reminder(object Item)
        {
            if (m_ReminderDelegate != null)
            {
                m_ReminderDelegate(Item);
            }
        }

        public void OptionsPagesAdd(PropertyPages Pages)
        {
            if (m_OptionsPagesAddDelegate != null)
            {
                m_OptionsPagesAddDelegate(Pages);
            }
        }

        public void Startup()
        {
            if (m_StartupDelegate != null)
            {
                m_StartupDelegate();
            }
        }

        public void Quit()
        {
            if (m_QuitDelegate != null)
            {
                m_QuitDelegate();
            }
        }

        public void AdvancedSearchComplete(Search SearchObject)
        {
            if (m_AdvancedSearchCompleteDelegate != null)
            {
                m_AdvancedSearchCompleteDelegate(SearchObject);
            }
        }

        public void AdvancedSearchStopped(Search SearchObject)
        {
            if (m_AdvancedSearchStoppedDelegate != null)
            {
                m_AdvancedSearchStoppedDelegate(SearchObject);
            }
        }

        public void MAPILogonComplete()
        {
            if (m_MAPILogonCompleteDelegate != null)
            {
                m_MAPILogonCompleteDelegate();
            }
        }

        /// <summary>
        /// The entry-ID string is forwarded as is. A null or empty value reaches the handler
        /// unchanged.
        /// </summary>
        public void NewMailEx(string EntryIDCollection)
        {
            if (m_NewMailExDelegate != null)
            {
                m_NewMailExDelegate(EntryIDCollection);
            }
        }

        public void AttachmentContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, AttachmentSelection Attachments)
        {
            if (m_AttachmentContextMenuDisplayDelegate != null)
            {
                m_AttachmentContextMenuDisplayDelegate(CommandBar, Attachments);
            }
        }

        public void FolderContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, MAPIFolder Folder)
        {
            if (m_FolderContextMenuDisplayDelegate != null)
            {
                m_FolderContextMenuDisplayDelegate(CommandBar, Folder);
            }
        }

        public void StoreContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, Store Store)
        {
            if (m_StoreContextMenuDisplayDelegate != null)
            {
                m_StoreContextMenuDisplayDelegate(CommandBar, Store);
            }
        }

        public void ShortcutContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, OutlookBarShortcut Shortcut)
        {
            if (m_ShortcutContextMenuDisplayDelegate != null)
            {
                m_ShortcutContextMenuDisplayDelegate(CommandBar, Shortcut);
            }
        }

        public void ViewContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, View View)
        {
            if (m_ViewContextMenuDisplayDelegate != null)
            {
                m_ViewContextMenuDisplayDelegate(CommandBar, View);
            }
        }

        public void ItemContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, Selection Selection)
        {
            if (m_ItemContextMenuDisplayDelegate != null)
            {
                m_ItemContextMenuDisplayDelegate(CommandBar, Selection);
            }
        }

        public void ContextMenuClose(OlContextMenu ContextMenu)
        {
            if (m_ContextMenuCloseDelegate != null)
            {
                m_ContextMenuCloseDelegate(ContextMenu);
            }
        }

        public void ItemLoad(object Item)
        {
            if (m_ItemLoadDelegate != null)
            {
                m_ItemLoadDelegate(Item);
            }
        }

        /// <summary>
        /// Works like ItemSend: the ref Cancel goes to the handlers, and with no handler the
        /// caller's value stays as it was.
        /// </summary>
        public void BeforeFolderSharingDialog(MAPIFolder FolderToShare, ref bool Cancel)
        {
            if (m_BeforeFolderSharingDialogDelegate != null)
            {
                m_BeforeFolderSharingDialogDelegate(FolderToShare, ref Cancel);
            }
        }

        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create a sink. It
        /// sets each field to zero or null explicitly.
        /// </summary>
        internal ApplicationEvents_11_SinkHelper()
        {
            m_dwCookie = 0;
            m_ItemSendDelegate = null;
            m_NewMailDelegate = null;
            m_ReminderDelegate = null;
            m_OptionsPagesAddDelegate = null;
            m_StartupDelegate = null;
            m_QuitDelegate = null;
            m_AdvancedSearchCompleteDelegate = null;
            m_AdvancedSearchStoppedDelegate = null;
            m_MAPILogonCompleteDelegate = null;
            m_NewMailExDelegate = null;
            m_AttachmentContextMenuDisplayDelegate = null;
            m_FolderContextMenuDisplayDelegate = null;
            m_StoreContextMenuDisplayDelegate = null;
            m_ShortcutContextMenuDisplayDelegate = null;
            m_ViewContextMenuDisplayDelegate = null;
            m_ItemContextMenuDisplayDelegate = null;
            m_ContextMenuCloseDelegate = null;
            m_ItemLoadDelegate = null;
            m_BeforeFolderSharingDialogDelegate = null;
        }
    }
}
