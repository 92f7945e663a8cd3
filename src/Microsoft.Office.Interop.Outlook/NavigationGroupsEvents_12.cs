/*
 * Declares a three-method COM dispatch event interface for navigation groups, a matching delegate
 * per method, and an event interface that ComEventInterface binds to
 * NavigationGroupsEvents_12_EventProvider, so .NET handlers receive the calls.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("000630F4-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface NavigationGroupsEvents_12
    {
        [DispId(64458)]
        void SelectedChange(NavigationFolder Folder);

        [DispId(64459)]
        void NavigationFolderAdd(NavigationFolder Folder);

        /// <summary>
        /// Unlike SelectedChange and NavigationFolderAdd, this call passes no folder, so a handler
        /// learns only that the call happened.
        /// </summary>
        [DispId(64460)]
        void NavigationFolderRemove();
    }

    public delegate void NavigationGroupsEvents_12_SelectedChangeEventHandler(NavigationFolder Folder);
    public delegate void NavigationGroupsEvents_12_NavigationFolderAddEventHandler(NavigationFolder Folder);
    public delegate void NavigationGroupsEvents_12_NavigationFolderRemoveEventHandler();

    [ComEventInterface(typeof(NavigationGroupsEvents_12), typeof(NavigationGroupsEvents_12_EventProvider))]
    public interface NavigationGroupsEvents_12_Event
    {
        event NavigationGroupsEvents_12_SelectedChangeEventHandler SelectedChange;
        event NavigationGroupsEvents_12_NavigationFolderAddEventHandler NavigationFolderAdd;
        event NavigationGroupsEvents_12_NavigationFolderRemoveEventHandler NavigationFolderRemove;
    }
}
