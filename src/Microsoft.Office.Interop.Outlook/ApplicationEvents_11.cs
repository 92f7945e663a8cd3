/*
 * Describes a larger application event set as a dispatch interface, with one delegate per event
 * and a managed event interface. The first six events reuse the DispIds of ApplicationEvents,
 * 61442 to 61447, so each of those numbers names the same event in both sets. Code subscribes
 * through ApplicationEvents_11_Event, and the runtime passes each add or remove to the provider
 * type named in its attribute. The example program subscribes this way, then fires 64181, 61442
 * and 61447 and gets NewMailEx, ItemSend and Quit in turn.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid is the interface identity COM uses to find this event set, so it must not change
    /// while the DispIds below stay the same.
    /// </summary>
    [ComImport]
    [Guid("0006302C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ApplicationEvents_11
    {
        /// <summary>
        /// A handler can veto through the ref Cancel. In the example program, a blank subject sets
        /// Cancel to true, and the caller reads true back from the second slot of its argument
        /// array.
        /// </summary>
        [DispId(61442)]
        void ItemSend(object Item, ref bool Cancel);

        [DispId(61443)]
        void NewMail();

        [DispId(61444)]
        void Reminder(object Item);

        [DispId(61445)]
        void OptionsPagesAdd(PropertyPages Pages);

        [DispId(61446)]
        void Startup();

        [DispId(61447)]
        void Quit();

        [DispId(64106)]
        void AdvancedSearchComplete(Search SearchObject);

        [DispId(64107)]
        void AdvancedSearchStopped(Search SearchObject);

        [DispId(64144)]
        void MAPILogonComplete();

        /// <summary>
        /// The argument is a single string. The example program's default value is two IDs joined
        /// by a comma, and a handler receives that string exactly as passed, without splitting it.
        /// </summary>
        [DispId(64181)]
        void NewMailEx(string EntryIDCollection);

        /// <summary>
        /// The five context-menu display events each pass a CommandBar first and then the object
        /// the menu belongs to.
        /// </summary>
        [DispId(64318)]
        void AttachmentContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, AttachmentSelection Attachments);

        [DispId(64322)]
        void FolderContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, MAPIFolder Folder);

        [DispId(64323)]
        void StoreContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, Store Store);

        [DispId(64324)]
        void ShortcutContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, OutlookBarShortcut Shortcut);

        /// <summary>
        /// This method and the next one are declared after DispIds 64322 to 64324 but numbered
        /// 64320 and 64321. A dispatch interface matches calls by DispId, so the order in which
        /// methods are declared has no effect.
        /// </summary>
        [DispId(64320)]
        void ViewContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, View View);

        [DispId(64321)]
        void ItemContextMenuDisplay(Microsoft.Office.Core.CommandBar CommandBar, Selection Selection);

        /// <summary>
        /// The OlContextMenu argument holds one of the six values declared in Enums.cs, from
        /// olItemContextMenu = 0 to olShortcutContextMenu = 5.
        /// </summary>
        [DispId(64422)]
        void ContextMenuClose(OlContextMenu ContextMenu);

        [DispId(64423)]
        void ItemLoad(object Item);

        /// <summary>
        /// This event is the second one in the set with a ref bool Cancel, after ItemSend. The same
        /// pass-by-reference rule applies, so a handler's write reaches the caller.
        /// </summary>
        [DispId(64513)]
        void BeforeFolderSharingDialog(MAPIFolder FolderToShare, ref bool Cancel);
    }

    /// <summary>
    /// The delegates keep the event methods' exact parameter lists, including every ref, so a sink
    /// method can pass its arguments straight through.
    /// </summary>
    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);
    public delegate void ApplicationEvents_11_NewMailEventHandler();
    public delegate void ApplicationEvents_11_ReminderEventHandler(object Item);
    public delegate void ApplicationEvents_11_OptionsPagesAddEventHandler(PropertyPages Pages);
    public delegate void ApplicationEvents_11_StartupEventHandler();
    public delegate void ApplicationEvents_11_QuitEventHandler();
    public delegate void ApplicationEvents_11_AdvancedSearchCompleteEventHandler(Search SearchObject);
    public delegate void ApplicationEvents_11_AdvancedSearchStoppedEventHandler(Search SearchObject);
    public delegate void ApplicationEvents_11_MAPILogonCompleteEventHandler();
    public delegate void ApplicationEvents_11_NewMailExEventHandler(string EntryIDCollection);
    public delegate void ApplicationEvents_11_AttachmentContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, AttachmentSelection Attachments);
    public delegate void ApplicationEvents_11_FolderContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, MAPIFolder Folder);
    public delegate void ApplicationEvents_11_StoreContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, Store Store);
    public delegate void ApplicationEvents_11_ShortcutContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, OutlookBarShortcut Shortcut);
    public delegate void ApplicationEvents_11_ViewContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, View View);
    public delegate void ApplicationEvents_11_ItemContextMenuDisplayEventHandler(Microsoft.Office.Core.CommandBar CommandBar, Selection Selection);
    public delegate void ApplicationEvents_11_ContextMenuCloseEventHandler(OlContextMenu ContextMenu);
    public delegate void ApplicationEvents_11_ItemLoadEventHandler(object Item);
    public delegate void ApplicationEvents_11_BeforeFolderSharingDialogEventHandler(MAPIFolder FolderToShare, ref bool Cancel);

    /// <summary>
    /// Adding a handler to one of these events goes through the provider type named in the
    /// attribute. The interface itself holds no handler state.
    /// </summary>
    [ComEventInterface(typeof(ApplicationEvents_11), typeof(ApplicationEvents_11_EventProvider))]
    public interface ApplicationEvents_11_Event
    {
        event ApplicationEvents_11_ItemSendEventHandler ItemSend;
        event ApplicationEvents_11_NewMailEventHandler NewMail;
        event ApplicationEvents_11_ReminderEventHandler Reminder;
        event ApplicationEvents_11_OptionsPagesAddEventHandler OptionsPagesAdd;
        event ApplicationEvents_11_StartupEventHandler Startup;
        event ApplicationEvents_11_QuitEventHandler Quit;
        event ApplicationEvents_11_AdvancedSearchCompleteEventHandler AdvancedSearchComplete;
        event ApplicationEvents_11_AdvancedSearchStoppedEventHandler AdvancedSearchStopped;
        event ApplicationEvents_11_MAPILogonCompleteEventHandler MAPILogonComplete;
        event ApplicationEvents_11_NewMailExEventHandler NewMailEx;
        event ApplicationEvents_11_AttachmentContextMenuDisplayEventHandler AttachmentContextMenuDisplay;
        event ApplicationEvents_11_FolderContextMenuDisplayEventHandler FolderContextMenuDisplay;
        event ApplicationEvents_11_StoreContextMenuDisplayEventHandler StoreContextMenuDisplay;
        event ApplicationEvents_11_ShortcutContextMenuDisplayEventHandler ShortcutContextMenuDisplay;
        event ApplicationEvents_11_ViewContextMenuDisplayEventHandler ViewContextMenuDisplay;
        event ApplicationEvents_11_ItemContextMenuDisplayEventHandler ItemContextMenuDisplay;
        event ApplicationEvents_11_ContextMenuCloseEventHandler ContextMenuClose;
        event ApplicationEvents_11_ItemLoadEventHandler ItemLoad;
        event ApplicationEvents_11_BeforeFolderSharingDialogEventHandler BeforeFolderSharingDialog;
    }
}
