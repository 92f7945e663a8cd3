namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class ApplicationEvents_EventProvider
    {
        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~ApplicationEvents_EventProvider()
        {
            lock (this)
            {
                try
                {
                    // Null when no handler was ever added or the last one was removed; then
                    // nothing is advised and nothing is left to release.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (ApplicationEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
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
