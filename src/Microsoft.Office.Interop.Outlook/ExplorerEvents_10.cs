/*
 * Describes the explorer window's events as a dispatch interface, with one delegate per event and
 * a managed event interface that routes subscriptions to the provider type in its attribute.
 * Events whose names begin with Before carry a ref bool Cancel so that a handler can stop the
 * action; the rest only report what happened. DispIds apply only within this interface, so 61442
 * here means FolderSwitch, while in the application event sets it means ItemSend.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0006300F-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ExplorerEvents_10
    {
        /// <summary>
        /// Activate, Deactivate and Close use 61441, 61446 and 61448, the same numbers
        /// InspectorEvents_10 gives to its events of the same names.
        /// </summary>
        [DispId(61441)]
        void Activate();

        [DispId(61442)]
        void FolderSwitch();

        /// <summary>
        /// NewFolder is typed object, so a handler has to cast it. Setting Cancel to true here is
        /// the handler's way to stop the switch.
        /// </summary>
        [DispId(61443)]
        void BeforeFolderSwitch(object NewFolder, ref bool Cancel);

        [DispId(61444)]
        void ViewSwitch();

        [DispId(61445)]
        void BeforeViewSwitch(object NewView, ref bool Cancel);

        [DispId(61446)]
        void Deactivate();

        [DispId(61447)]
        void SelectionChange();

        [DispId(61448)]
        void Close();

        /// <summary>
        /// The window Before events, 64017 to 64020, take only Cancel and no other argument, and
        /// InspectorEvents_10 uses the same four DispIds.
        /// </summary>
        [DispId(64017)]
        void BeforeMaximize(ref bool Cancel);

        [DispId(64018)]
        void BeforeMinimize(ref bool Cancel);

        [DispId(64019)]
        void BeforeMove(ref bool Cancel);

        [DispId(64020)]
        void BeforeSize(ref bool Cancel);

        /// <summary>
        /// The copy and cut events are numbered 64014 and 64015, below the window events declared
        /// above them, which is harmless because calls are matched by DispId.
        /// </summary>
        [DispId(64014)]
        void BeforeItemCopy(ref bool Cancel);

        [DispId(64015)]
        void BeforeItemCut(ref bool Cancel);

        /// <summary>
        /// Both ClipboardContent and Cancel are ref, so a handler can replace the content being
        /// pasted as well as cancel the paste. Target is passed by value.
        /// </summary>
        [DispId(64016)]
        void BeforeItemPaste(ref object ClipboardContent, MAPIFolder Target, ref bool Cancel);

        [DispId(64633)]
        void AttachmentSelectionChange();

        [DispId(64658)]
        void InlineResponse(object ItemInline);

        [DispId(64662)]
        void InlineResponseClose();

        /// <summary>
        /// The argument is an OlDisplayMode value from 0 to 2.
        /// </summary>
        [DispId(64664)]
        void DisplayModeChange(OlDisplayMode Display);
    }

    public delegate void ExplorerEvents_10_ActivateEventHandler();
    public delegate void ExplorerEvents_10_FolderSwitchEventHandler();
    public delegate void ExplorerEvents_10_BeforeFolderSwitchEventHandler(object NewFolder, ref bool Cancel);
    public delegate void ExplorerEvents_10_ViewSwitchEventHandler();
    public delegate void ExplorerEvents_10_BeforeViewSwitchEventHandler(object NewView, ref bool Cancel);
    public delegate void ExplorerEvents_10_DeactivateEventHandler();
    public delegate void ExplorerEvents_10_SelectionChangeEventHandler();
    public delegate void ExplorerEvents_10_CloseEventHandler();
    public delegate void ExplorerEvents_10_BeforeMaximizeEventHandler(ref bool Cancel);
    public delegate void ExplorerEvents_10_BeforeMinimizeEventHandler(ref bool Cancel);
    public delegate void ExplorerEvents_10_BeforeMoveEventHandler(ref bool Cancel);
    public delegate void ExplorerEvents_10_BeforeSizeEventHandler(ref bool Cancel);
    public delegate void ExplorerEvents_10_BeforeItemCopyEventHandler(ref bool Cancel);
    public delegate void ExplorerEvents_10_BeforeItemCutEventHandler(ref bool Cancel);
    /// <summary>
    /// The delegate keeps both ref parameters in their original positions, first and third, so
    /// arguments pass through a sink unchanged.
    /// </summary>
    public delegate void ExplorerEvents_10_BeforeItemPasteEventHandler(ref object ClipboardContent, MAPIFolder Target, ref bool Cancel);
    public delegate void ExplorerEvents_10_AttachmentSelectionChangeEventHandler();
    public delegate void ExplorerEvents_10_InlineResponseEventHandler(object ItemInline);
    public delegate void ExplorerEvents_10_InlineResponseCloseEventHandler();
    public delegate void ExplorerEvents_10_DisplayModeChangeEventHandler(OlDisplayMode Display);

    /// <summary>
    /// Code subscribes to explorer events through this interface, and the runtime hands each add or
    /// remove to the provider type named here.
    /// </summary>
    [ComEventInterface(typeof(ExplorerEvents_10), typeof(ExplorerEvents_10_EventProvider))]
    public interface ExplorerEvents_10_Event
    {
        event ExplorerEvents_10_ActivateEventHandler Activate;
        event ExplorerEvents_10_FolderSwitchEventHandler FolderSwitch;
        event ExplorerEvents_10_BeforeFolderSwitchEventHandler BeforeFolderSwitch;
        event ExplorerEvents_10_ViewSwitchEventHandler ViewSwitch;
        event ExplorerEvents_10_BeforeViewSwitchEventHandler BeforeViewSwitch;
        event ExplorerEvents_10_DeactivateEventHandler Deactivate;
        event ExplorerEvents_10_SelectionChangeEventHandler SelectionChange;
        event ExplorerEvents_10_CloseEventHandler Close;
        event ExplorerEvents_10_BeforeMaximizeEventHandler BeforeMaximize;
        event ExplorerEvents_10_BeforeMinimizeEventHandler BeforeMinimize;
        event ExplorerEvents_10_BeforeMoveEventHandler BeforeMove;
        event ExplorerEvents_10_BeforeSizeEventHandler BeforeSize;
        event ExplorerEvents_10_BeforeItemCopyEventHandler BeforeItemCopy;
        event ExplorerEvents_10_BeforeItemCutEventHandler BeforeItemCut;
        event ExplorerEvents_10_BeforeItemPasteEventHandler BeforeItemPaste;
        event ExplorerEvents_10_AttachmentSelectionChangeEventHandler AttachmentSelectionChange;
        event ExplorerEvents_10_InlineResponseEventHandler InlineResponse;
        event ExplorerEvents_10_InlineResponseCloseEventHandler InlineResponseClose;
        event ExplorerEvents_10_DisplayModeChangeEventHandler DisplayModeChange;
    }
}
