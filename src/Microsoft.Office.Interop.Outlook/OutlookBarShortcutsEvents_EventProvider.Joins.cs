/*
 * Joins the three OutlookBarShortcutsEvents_Event events to the provider's add_ and remove_
 * methods through explicit interface events. In its finalizer it unadvises each sink helper by its
 * cookie and then releases the connection point, the same teardown as the time-zone control
 * provider.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class OutlookBarShortcutsEvents_EventProvider
    {
        event OutlookBarShortcutsEvents_ShortcutAddEventHandler OutlookBarShortcutsEvents_Event.ShortcutAdd { add { add_ShortcutAdd(value); } remove { remove_ShortcutAdd(value); } }
        event OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler OutlookBarShortcutsEvents_Event.BeforeShortcutAdd { add { add_BeforeShortcutAdd(value); } remove { remove_BeforeShortcutAdd(value); } }
        event OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler OutlookBarShortcutsEvents_Event.BeforeShortcutRemove { add { add_BeforeShortcutRemove(value); } remove { remove_BeforeShortcutRemove(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~OutlookBarShortcutsEvents_EventProvider()
        {
            lock (this)
            {
                // An exception from any Unadvise call or from ReleaseComObject is swallowed. The
                // sinks after the failing one then stay advised, rather than the exception
                // escaping the finalizer.
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (OutlookBarShortcutsEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
