/*
 * Describes the inspector window's events as a dispatch interface, with one delegate per event and
 * a managed event interface tied by its attribute to a provider type. Its window events use the
 * same DispIds as the events of the same names in ExplorerEvents_10, so each number means the same
 * event in both. The four Before events let a handler cancel through a ref bool.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0006302A-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface InspectorEvents_10
    {
        [DispId(61441)]
        void Activate();

        [DispId(61446)]
        void Deactivate();

        [DispId(61448)]
        void Close();

        [DispId(64017)]
        void BeforeMaximize(ref bool Cancel);

        [DispId(64018)]
        void BeforeMinimize(ref bool Cancel);

        [DispId(64019)]
        void BeforeMove(ref bool Cancel);

        [DispId(64020)]
        void BeforeSize(ref bool Cancel);

        /// <summary>
        /// ActivePageName is passed by reference, so a handler can read the name of the page being
        /// shown and assign a different string in its place.
        /// </summary>
        [DispId(64500)]
        void PageChange(ref string ActivePageName);

        /// <summary>
        /// AttachmentSelectionChange has DispId 64633, the same value as the Explorer event of that
        /// name.
        /// </summary>
        [DispId(64633)]
        void AttachmentSelectionChange();
    }

    public delegate void InspectorEvents_10_ActivateEventHandler();
    public delegate void InspectorEvents_10_DeactivateEventHandler();
    public delegate void InspectorEvents_10_CloseEventHandler();
    public delegate void InspectorEvents_10_BeforeMaximizeEventHandler(ref bool Cancel);
    public delegate void InspectorEvents_10_BeforeMinimizeEventHandler(ref bool Cancel);
    public delegate void InspectorEvents_10_BeforeMoveEventHandler(ref bool Cancel);
    public delegate void InspectorEvents_10_BeforeSizeEventHandler(ref bool Cancel);
    /// <summary>
    /// The ref string in the delegate matches the PageChange parameter, so a handler's new page
    /// name can reach the caller.
    /// </summary>
    public delegate void InspectorEvents_10_PageChangeEventHandler(ref string ActivePageName);
    public delegate void InspectorEvents_10_AttachmentSelectionChangeEventHandler();

    /// <summary>
    /// Inspector subscriptions go through this interface, and the attribute names the provider type
    /// that carries out each add and remove.
    /// </summary>
    [ComEventInterface(typeof(InspectorEvents_10), typeof(InspectorEvents_10_EventProvider))]
    public interface InspectorEvents_10_Event
    {
        event InspectorEvents_10_ActivateEventHandler Activate;
        event InspectorEvents_10_DeactivateEventHandler Deactivate;
        event InspectorEvents_10_CloseEventHandler Close;
        event InspectorEvents_10_BeforeMaximizeEventHandler BeforeMaximize;
        event InspectorEvents_10_BeforeMinimizeEventHandler BeforeMinimize;
        event InspectorEvents_10_BeforeMoveEventHandler BeforeMove;
        event InspectorEvents_10_BeforeSizeEventHandler BeforeSize;
        event InspectorEvents_10_PageChangeEventHandler PageChange;
        event InspectorEvents_10_AttachmentSelectionChangeEventHandler AttachmentSelectionChange;
    }
}
