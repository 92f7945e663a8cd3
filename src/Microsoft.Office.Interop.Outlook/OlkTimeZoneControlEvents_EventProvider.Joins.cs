/*
 * Joins each event of OlkTimeZoneControlEvents_Event to the provider's add_ and remove_ methods,
 * and undoes the COM connections in a finalizer. The events are explicit interface
 * implementations, so they can be reached only through a reference typed as
 * OlkTimeZoneControlEvents_Event, which is how the tests get it from ComEvents.Of.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class OlkTimeZoneControlEvents_EventProvider
    {
        /// <summary>
        /// Subscribing or unsubscribing through the interface lands in add_Click or remove_Click
        /// with the same delegate. The same holds for each event line below.
        /// </summary>
        event OlkTimeZoneControlEvents_ClickEventHandler OlkTimeZoneControlEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event OlkTimeZoneControlEvents_DoubleClickEventHandler OlkTimeZoneControlEvents_Event.DoubleClick { add { add_DoubleClick(value); } remove { remove_DoubleClick(value); } }
        event OlkTimeZoneControlEvents_MouseDownEventHandler OlkTimeZoneControlEvents_Event.MouseDown { add { add_MouseDown(value); } remove { remove_MouseDown(value); } }
        event OlkTimeZoneControlEvents_MouseMoveEventHandler OlkTimeZoneControlEvents_Event.MouseMove { add { add_MouseMove(value); } remove { remove_MouseMove(value); } }
        event OlkTimeZoneControlEvents_MouseUpEventHandler OlkTimeZoneControlEvents_Event.MouseUp { add { add_MouseUp(value); } remove { remove_MouseUp(value); } }
        event OlkTimeZoneControlEvents_EnterEventHandler OlkTimeZoneControlEvents_Event.Enter { add { add_Enter(value); } remove { remove_Enter(value); } }
        event OlkTimeZoneControlEvents_ExitEventHandler OlkTimeZoneControlEvents_Event.Exit { add { add_Exit(value); } remove { remove_Exit(value); } }
        event OlkTimeZoneControlEvents_KeyDownEventHandler OlkTimeZoneControlEvents_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
        event OlkTimeZoneControlEvents_KeyPressEventHandler OlkTimeZoneControlEvents_Event.KeyPress { add { add_KeyPress(value); } remove { remove_KeyPress(value); } }
        event OlkTimeZoneControlEvents_KeyUpEventHandler OlkTimeZoneControlEvents_Event.KeyUp { add { add_KeyUp(value); } remove { remove_KeyUp(value); } }
        event OlkTimeZoneControlEvents_ChangeEventHandler OlkTimeZoneControlEvents_Event.Change { add { add_Change(value); } remove { remove_Change(value); } }
        event OlkTimeZoneControlEvents_DropButtonClickEventHandler OlkTimeZoneControlEvents_Event.DropButtonClick { add { add_DropButtonClick(value); } remove { remove_DropButtonClick(value); } }
        event OlkTimeZoneControlEvents_AfterUpdateEventHandler OlkTimeZoneControlEvents_Event.AfterUpdate { add { add_AfterUpdate(value); } remove { remove_AfterUpdate(value); } }
        event OlkTimeZoneControlEvents_BeforeUpdateEventHandler OlkTimeZoneControlEvents_Event.BeforeUpdate { add { add_BeforeUpdate(value); } remove { remove_BeforeUpdate(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~OlkTimeZoneControlEvents_EventProvider()
        {
            // Locks on the provider itself, so this teardown cannot interleave with other code
            // that takes the same lock.
            lock (this)
            {
                // Exceptions are swallowed because one escaping a finalizer would end the process.
                // A failing Unadvise still skips the remaining sinks and the ReleaseComObject
                // call.
                try
                {
                    // Without a connection point there is nothing to unadvise or release, and the
                    // helper list is never read.
                    if (m_ConnectionPoint != null)
                    {
                        foreach (OlkTimeZoneControlEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        // Lowers the reference count of the runtime callable wrapper; once the
                        // count reaches zero, the underlying COM connection point is released.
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
