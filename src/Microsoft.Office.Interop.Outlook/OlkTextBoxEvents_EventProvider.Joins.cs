/*
 * Forwards each OlkTextBoxEvents_Event interface event to the provider's matching add_ or remove_
 * method, and when the provider is finalized, unadvises its sink helpers and releases the COM
 * connection point. All teardown happens under the provider's lock, using the cookie stored on
 * each helper.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class OlkTextBoxEvents_EventProvider
    {
        /// <summary>
        /// Each accessor is a one-line pass-through, so any rule about adding or removing handlers
        /// lives in the add_ and remove_ methods it calls.
        /// </summary>
        event OlkTextBoxEvents_ClickEventHandler OlkTextBoxEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event OlkTextBoxEvents_DoubleClickEventHandler OlkTextBoxEvents_Event.DoubleClick { add { add_DoubleClick(value); } remove { remove_DoubleClick(value); } }
        event OlkTextBoxEvents_MouseDownEventHandler OlkTextBoxEvents_Event.MouseDown { add { add_MouseDown(value); } remove { remove_MouseDown(value); } }
        event OlkTextBoxEvents_MouseMoveEventHandler OlkTextBoxEvents_Event.MouseMove { add { add_MouseMove(value); } remove { remove_MouseMove(value); } }
        event OlkTextBoxEvents_MouseUpEventHandler OlkTextBoxEvents_Event.MouseUp { add { add_MouseUp(value); } remove { remove_MouseUp(value); } }
        event OlkTextBoxEvents_EnterEventHandler OlkTextBoxEvents_Event.Enter { add { add_Enter(value); } remove { remove_Enter(value); } }
        event OlkTextBoxEvents_ExitEventHandler OlkTextBoxEvents_Event.Exit { add { add_Exit(value); } remove { remove_Exit(value); } }
        event OlkTextBoxEvents_KeyDownEventHandler OlkTextBoxEvents_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
        event OlkTextBoxEvents_KeyPressEventHandler OlkTextBoxEvents_Event.KeyPress { add { add_KeyPress(value); } remove { remove_KeyPress(value); } }
        event OlkTextBoxEvents_KeyUpEventHandler OlkTextBoxEvents_Event.KeyUp { add { add_KeyUp(value); } remove { remove_KeyUp(value); } }
        event OlkTextBoxEvents_ChangeEventHandler OlkTextBoxEvents_Event.Change { add { add_Change(value); } remove { remove_Change(value); } }
        event OlkTextBoxEvents_AfterUpdateEventHandler OlkTextBoxEvents_Event.AfterUpdate { add { add_AfterUpdate(value); } remove { remove_AfterUpdate(value); } }
        event OlkTextBoxEvents_BeforeUpdateEventHandler OlkTextBoxEvents_Event.BeforeUpdate { add { add_BeforeUpdate(value); } remove { remove_BeforeUpdate(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~OlkTextBoxEvents_EventProvider()
        {
            // The lock is on the provider instance itself, shared with any other code that locks
            // this object.
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        // If no connection point is held, the loop is skipped entirely; otherwise
                        // each remaining helper is detached by its cookie, in list order.
                        foreach (OlkTextBoxEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        // Releasing the connection point comes last. An exception from an earlier
                        // Unadvise skips it, and the empty catch discards the exception.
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
