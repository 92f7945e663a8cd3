/*
 * Routes each OlkOptionButtonEvents_Event interface event to the provider's add_ and remove_
 * method of the same name, and on finalization detaches every advised sink helper from the COM
 * connection point. The finalizer relies on the provider's m_ConnectionPoint and
 * m_aEventSinkHelpers fields, and takes the provider's lock before reading them.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class OlkOptionButtonEvents_EventProvider
    {
        /// <summary>
        /// Explicitly implemented, so these events are reachable only through the interface; each
        /// accessor hands its value straight to the matching add_ or remove_ method.
        /// </summary>
        event OlkOptionButtonEvents_ClickEventHandler OlkOptionButtonEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event OlkOptionButtonEvents_DoubleClickEventHandler OlkOptionButtonEvents_Event.DoubleClick { add { add_DoubleClick(value); } remove { remove_DoubleClick(value); } }
        event OlkOptionButtonEvents_MouseDownEventHandler OlkOptionButtonEvents_Event.MouseDown { add { add_MouseDown(value); } remove { remove_MouseDown(value); } }
        event OlkOptionButtonEvents_MouseMoveEventHandler OlkOptionButtonEvents_Event.MouseMove { add { add_MouseMove(value); } remove { remove_MouseMove(value); } }
        event OlkOptionButtonEvents_MouseUpEventHandler OlkOptionButtonEvents_Event.MouseUp { add { add_MouseUp(value); } remove { remove_MouseUp(value); } }
        event OlkOptionButtonEvents_EnterEventHandler OlkOptionButtonEvents_Event.Enter { add { add_Enter(value); } remove { remove_Enter(value); } }
        event OlkOptionButtonEvents_ExitEventHandler OlkOptionButtonEvents_Event.Exit { add { add_Exit(value); } remove { remove_Exit(value); } }
        event OlkOptionButtonEvents_KeyDownEventHandler OlkOptionButtonEvents_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
        event OlkOptionButtonEvents_KeyPressEventHandler OlkOptionButtonEvents_Event.KeyPress { add { add_KeyPress(value); } remove { remove_KeyPress(value); } }
        event OlkOptionButtonEvents_KeyUpEventHandler OlkOptionButtonEvents_Event.KeyUp { add { add_KeyUp(value); } remove { remove_KeyUp(value); } }
        event OlkOptionButtonEvents_ChangeEventHandler OlkOptionButtonEvents_Event.Change { add { add_Change(value); } remove { remove_Change(value); } }
        event OlkOptionButtonEvents_AfterUpdateEventHandler OlkOptionButtonEvents_Event.AfterUpdate { add { add_AfterUpdate(value); } remove { remove_AfterUpdate(value); } }
        event OlkOptionButtonEvents_BeforeUpdateEventHandler OlkOptionButtonEvents_Event.BeforeUpdate { add { add_BeforeUpdate(value); } remove { remove_BeforeUpdate(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~OlkOptionButtonEvents_EventProvider()
        {
            // Taking the lock on the provider keeps the teardown from overlapping any other code
            // that locks the same instance.
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        // The cookie saved on each helper identifies that helper's connection, so
                        // unadvising it stops COM from calling that helper.
                        foreach (OlkOptionButtonEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        // The connection point is released only after all the unadvise calls
                        // succeed. An exception from any of them skips the release and is
                        // swallowed by the catch below.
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
