/*
 * Maps each event of the OlkComboBoxEvents_Event interface onto the provider's add_ and remove_
 * methods for that event, and detaches from the COM source when the provider is finalized. The
 * finalizer locks the provider, walks its sink helper list, passes each helper's stored cookie
 * back to the connection point, and then releases the connection point.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Runtime.InteropServices;

    internal sealed partial class OlkComboBoxEvents_EventProvider
    {
        /// <summary>
        /// Each explicit event forwards the handler unchanged, so a subscription made through the
        /// interface is undone through the same remove_ method with the same delegate.
        /// </summary>
        event OlkComboBoxEvents_ClickEventHandler OlkComboBoxEvents_Event.Click { add { add_Click(value); } remove { remove_Click(value); } }
        event OlkComboBoxEvents_DoubleClickEventHandler OlkComboBoxEvents_Event.DoubleClick { add { add_DoubleClick(value); } remove { remove_DoubleClick(value); } }
        event OlkComboBoxEvents_MouseDownEventHandler OlkComboBoxEvents_Event.MouseDown { add { add_MouseDown(value); } remove { remove_MouseDown(value); } }
        event OlkComboBoxEvents_MouseMoveEventHandler OlkComboBoxEvents_Event.MouseMove { add { add_MouseMove(value); } remove { remove_MouseMove(value); } }
        event OlkComboBoxEvents_MouseUpEventHandler OlkComboBoxEvents_Event.MouseUp { add { add_MouseUp(value); } remove { remove_MouseUp(value); } }
        event OlkComboBoxEvents_EnterEventHandler OlkComboBoxEvents_Event.Enter { add { add_Enter(value); } remove { remove_Enter(value); } }
        event OlkComboBoxEvents_ExitEventHandler OlkComboBoxEvents_Event.Exit { add { add_Exit(value); } remove { remove_Exit(value); } }
        event OlkComboBoxEvents_KeyDownEventHandler OlkComboBoxEvents_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
        event OlkComboBoxEvents_KeyPressEventHandler OlkComboBoxEvents_Event.KeyPress { add { add_KeyPress(value); } remove { remove_KeyPress(value); } }
        event OlkComboBoxEvents_KeyUpEventHandler OlkComboBoxEvents_Event.KeyUp { add { add_KeyUp(value); } remove { remove_KeyUp(value); } }
        event OlkComboBoxEvents_ChangeEventHandler OlkComboBoxEvents_Event.Change { add { add_Change(value); } remove { remove_Change(value); } }
        event OlkComboBoxEvents_DropButtonClickEventHandler OlkComboBoxEvents_Event.DropButtonClick { add { add_DropButtonClick(value); } remove { remove_DropButtonClick(value); } }
        event OlkComboBoxEvents_AfterUpdateEventHandler OlkComboBoxEvents_Event.AfterUpdate { add { add_AfterUpdate(value); } remove { remove_AfterUpdate(value); } }
        event OlkComboBoxEvents_BeforeUpdateEventHandler OlkComboBoxEvents_Event.BeforeUpdate { add { add_BeforeUpdate(value); } remove { remove_BeforeUpdate(value); } }

        // The teardown that Dispose reaches through Finalize, and that runs when the provider is collected: unadvises every sink helper and releases the connection point.
        ~OlkComboBoxEvents_EventProvider()
        {
            // Locks on the provider instance, so teardown cannot interleave with any other code
            // that locks on this same provider.
            lock (this)
            {
                try
                {
                    if (m_ConnectionPoint != null)
                    {
                        // Every helper still in the list holds a cookie from an earlier Advise;
                        // unadvising by that cookie detaches just that helper from the COM source.
                        foreach (OlkComboBoxEvents_SinkHelper eventSinkHelper in m_aEventSinkHelpers)
                        {
                            m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                        }
                        // The release happens after the loop and leaves the list as it is. If any
                        // Unadvise throws, the remaining helpers and the release are skipped, and
                        // the empty catch discards the exception.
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
