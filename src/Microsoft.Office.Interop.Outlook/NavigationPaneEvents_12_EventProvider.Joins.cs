namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class NavigationPaneEvents_12_EventProvider
    {
        /// <summary>
        /// Forwards to the public add_/remove_ methods, so both routes share one sink list and
        /// lock.
        /// </summary>
        event NavigationPaneEvents_12_ModuleSwitchEventHandler NavigationPaneEvents_12_Event.ModuleSwitch { add { add_ModuleSwitch(value); } remove { remove_ModuleSwitch(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~NavigationPaneEvents_12_EventProvider()
        {
            // Same monitor as add_ and remove_. The catch below silently swallows any failure.
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        foreach (NavigationPaneEvents_12_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
