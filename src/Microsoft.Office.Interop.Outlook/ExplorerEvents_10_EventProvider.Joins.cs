/*
 * Exposes the ExplorerEvents_10_Event interface's events by forwarding each accessor to this
 * provider's add_X and remove_X methods, and tears the COM event connection down when the provider
 * is finalized. The events are implemented explicitly, so callers subscribe through an
 * ExplorerEvents_10_Event reference, and each += or -= becomes one call with the delegate
 * unchanged. Teardown runs under a lock on the provider: each sink helper is unadvised by its
 * stored cookie, then the connection point is released, and any exception along the way is
 * discarded.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class ExplorerEvents_10_EventProvider
    {
        event ExplorerEvents_10_ActivateEventHandler ExplorerEvents_10_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event ExplorerEvents_10_FolderSwitchEventHandler ExplorerEvents_10_Event.FolderSwitch { add { add_FolderSwitch(value); } remove { remove_FolderSwitch(value); } }
        /// <summary>
        /// Each pair of accessors names its own add_ and remove_ method, so subscribing to
        /// BeforeFolderSwitch never reaches the FolderSwitch methods.
        /// </summary>
        event ExplorerEvents_10_BeforeFolderSwitchEventHandler ExplorerEvents_10_Event.BeforeFolderSwitch { add { add_BeforeFolderSwitch(value); } remove { remove_BeforeFolderSwitch(value); } }
        event ExplorerEvents_10_ViewSwitchEventHandler ExplorerEvents_10_Event.ViewSwitch { add { add_ViewSwitch(value); } remove { remove_ViewSwitch(value); } }
        event ExplorerEvents_10_BeforeViewSwitchEventHandler ExplorerEvents_10_Event.BeforeViewSwitch { add { add_BeforeViewSwitch(value); } remove { remove_BeforeViewSwitch(value); } }
        event ExplorerEvents_10_DeactivateEventHandler ExplorerEvents_10_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event ExplorerEvents_10_SelectionChangeEventHandler ExplorerEvents_10_Event.SelectionChange { add { add_SelectionChange(value); } remove { remove_SelectionChange(value); } }
        event ExplorerEvents_10_CloseEventHandler ExplorerEvents_10_Event.Close { add { add_Close(value); } remove { remove_Close(value); } }
        event ExplorerEvents_10_BeforeMaximizeEventHandler ExplorerEvents_10_Event.BeforeMaximize { add { add_BeforeMaximize(value); } remove { remove_BeforeMaximize(value); } }
        event ExplorerEvents_10_BeforeMinimizeEventHandler ExplorerEvents_10_Event.BeforeMinimize { add { add_BeforeMinimize(value); } remove { remove_BeforeMinimize(value); } }
        event ExplorerEvents_10_BeforeMoveEventHandler ExplorerEvents_10_Event.BeforeMove { add { add_BeforeMove(value); } remove { remove_BeforeMove(value); } }
        event ExplorerEvents_10_BeforeSizeEventHandler ExplorerEvents_10_Event.BeforeSize { add { add_BeforeSize(value); } remove { remove_BeforeSize(value); } }
        event ExplorerEvents_10_BeforeItemCopyEventHandler ExplorerEvents_10_Event.BeforeItemCopy { add { add_BeforeItemCopy(value); } remove { remove_BeforeItemCopy(value); } }
        event ExplorerEvents_10_BeforeItemCutEventHandler ExplorerEvents_10_Event.BeforeItemCut { add { add_BeforeItemCut(value); } remove { remove_BeforeItemCut(value); } }
        event ExplorerEvents_10_BeforeItemPasteEventHandler ExplorerEvents_10_Event.BeforeItemPaste { add { add_BeforeItemPaste(value); } remove { remove_BeforeItemPaste(value); } }
        event ExplorerEvents_10_AttachmentSelectionChangeEventHandler ExplorerEvents_10_Event.AttachmentSelectionChange { add { add_AttachmentSelectionChange(value); } remove { remove_AttachmentSelectionChange(value); } }
        event ExplorerEvents_10_InlineResponseEventHandler ExplorerEvents_10_Event.InlineResponse { add { add_InlineResponse(value); } remove { remove_InlineResponse(value); } }
        event ExplorerEvents_10_InlineResponseCloseEventHandler ExplorerEvents_10_Event.InlineResponseClose { add { add_InlineResponseClose(value); } remove { remove_InlineResponseClose(value); } }
        /// <summary>
        /// Removing a handler that was never added is passed on to remove_DisplayModeChange like
        /// any other; nothing here filters it.
        /// </summary>
        event ExplorerEvents_10_DisplayModeChangeEventHandler ExplorerEvents_10_Event.DisplayModeChange { add { add_DisplayModeChange(value); } remove { remove_DisplayModeChange(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~ExplorerEvents_10_EventProvider()
        {
            // Uses the provider's own monitor, so the teardown cannot run in the middle of other
            // locked work on this instance.
            lock (this)
            {
                // Swallowing exceptions keeps a failing COM call from ending the process from the
                // finalizer thread; teardown then stops at the first failure.
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        // Each helper carries the cookie it got when advised; with three helpers,
                        // three Unadvise calls are made in list order before the release.
                        foreach (ExplorerEvents_10_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        // Released once, after the loop, and only when a connection point was
                        // held.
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
