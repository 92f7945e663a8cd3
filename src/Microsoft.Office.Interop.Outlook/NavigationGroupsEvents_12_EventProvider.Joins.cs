/*
 * Joins the NavigationGroupsEvents_12_Event interface to the provider's own add_ and remove_
 * methods, and tears the provider's COM event connection down on finalization. Each explicit event
 * passes its handler through unchanged, and the finalizer works on the connection point and sink
 * helper list kept in the provider's fields.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class NavigationGroupsEvents_12_EventProvider
    {
        /// <summary>
        /// Explicit interface events: a caller holding the interface reaches add_SelectedChange and
        /// remove_SelectedChange with the same handler instance it passed in.
        /// </summary>
        event NavigationGroupsEvents_12_SelectedChangeEventHandler NavigationGroupsEvents_12_Event.SelectedChange { add { add_SelectedChange(value); } remove { remove_SelectedChange(value); } }
        event NavigationGroupsEvents_12_NavigationFolderAddEventHandler NavigationGroupsEvents_12_Event.NavigationFolderAdd { add { add_NavigationFolderAdd(value); } remove { remove_NavigationFolderAdd(value); } }
        event NavigationGroupsEvents_12_NavigationFolderRemoveEventHandler NavigationGroupsEvents_12_Event.NavigationFolderRemove { add { add_NavigationFolderRemove(value); } remove { remove_NavigationFolderRemove(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~NavigationGroupsEvents_12_EventProvider()
        {
            lock (this)
            {
                try
                {
                    // A null connection point means no helper is advised, so there is nothing to
                    // undo. Cookies are unadvised before the connection point is released, because
                    // Unadvise needs the live connection point. An exception at any step is
                    // discarded by the empty catch and ends the teardown.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (NavigationGroupsEvents_12_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
