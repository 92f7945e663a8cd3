/*
 * Implements the command button's COM event interface in managed code. Each of its twelve event
 * methods calls the matching public delegate field if that field is set, and otherwise does
 * nothing. The fields are public so that the code which advises this object can assign handlers
 * and store the Advise cookie. They all start as null and zero. Events with ref parameters pass
 * the caller's variable through, so any value the handler writes to Cancel, KeyCode or KeyAscii
 * goes back to the caller of the method.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class OlkCommandButtonEvents_SinkHelper : OlkCommandButtonEvents
    {
        /// <summary>
        /// Each delegate field serves one event method below; any subset may be set, and an unset
        /// one turns its event into a no-op.
        /// </summary>
        public OlkCommandButtonEvents_ClickEventHandler m_ClickDelegate;
        public OlkCommandButtonEvents_DoubleClickEventHandler m_DoubleClickDelegate;
        public OlkCommandButtonEvents_MouseDownEventHandler m_MouseDownDelegate;
        public OlkCommandButtonEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public OlkCommandButtonEvents_MouseUpEventHandler m_MouseUpDelegate;
        public OlkCommandButtonEvents_EnterEventHandler m_EnterDelegate;
        public OlkCommandButtonEvents_ExitEventHandler m_ExitDelegate;
        public OlkCommandButtonEvents_KeyDownEventHandler m_KeyDownDelegate;
        public OlkCommandButtonEvents_KeyPressEventHandler m_KeyPressDelegate;
        public OlkCommandButtonEvents_KeyUpEventHandler m_KeyUpDelegate;
        public OlkCommandButtonEvents_AfterUpdateEventHandler m_AfterUpdateDelegate;
        public OlkCommandButtonEvents_BeforeUpdateEventHandler m_BeforeUpdateDelegate;
        /// <summary>
        /// The cookie from Advise, which is needed to Unadvise this helper; it is zero until
        /// stored.
        /// </summary>
        public int m_dwCookie;

        public void Click()
        {
            if (m_ClickDelegate != null)
            {
                m_ClickDelegate();
            }
        }

        public void DoubleClick()
        {
            if (m_DoubleClickDelegate != null)
            {
                m_DoubleClickDelegate();
            }
        }

        /// <summary>
        /// The button, shift state and X and Y coordinates are forwarded unchanged; MouseMove and
        /// MouseUp follow the same pattern.
        /// </summary>
        public void MouseDown(OlMouseButton Button, OlShiftState Shift, float X, float Y)
        {
            if (m_MouseDownDelegate != null)
            {
                m_MouseDownDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseMove(OlMouseButton Button, OlShiftState Shift, float X, float Y)
        {
            if (m_MouseMoveDelegate != null)
            {
                m_MouseMoveDelegate(Button, Shift, X, Y);
            }
        }

        public void MouseUp(OlMouseButton Button, OlShiftState Shift, float X, float Y)
        {
            if (m_MouseUpDelegate != null)
            {
                m_MouseUpDelegate(Button, Shift, X, Y);
            }
        }

        public void Enter()
        {
            if (m_EnterDelegate != null)
            {
                m_EnterDelegate();
            }
        }

        /// <summary>
        /// Cancel is passed by ref, so a handler that sets it to true returns true to the caller;
        /// with no handler, Cancel keeps its incoming value.
        /// </summary>
        public void Exit(ref bool Cancel)
        {
            if (m_ExitDelegate != null)
            {
                m_ExitDelegate(ref Cancel);
            }
        }

        /// <summary>
        /// KeyCode is passed by ref, so a handler may replace the key code the caller gets back;
        /// KeyUp behaves the same way.
        /// </summary>
        public void KeyDown(ref int KeyCode, OlShiftState Shift)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }

        /// <summary>
        /// A handler may overwrite KeyAscii, and the caller sees the new character code.
        /// </summary>
        public void KeyPress(ref int KeyAscii)
        {
            if (m_KeyPressDelegate != null)
            {
                m_KeyPressDelegate(ref KeyAscii);
            }
        }

        public void KeyUp(ref int KeyCode, OlShiftState Shift)
        {
            if (m_KeyUpDelegate != null)
            {
                m_KeyUpDelegate(ref KeyCode, Shift);
            }
        }

        public void AfterUpdate()
        {
            if (m_AfterUpdateDelegate != null)
            {
                m_AfterUpdateDelegate();
            }
        }

        /// <summary>
        /// As with Exit, the handler's value for Cancel is what the caller receives.
        /// </summary>
        public void BeforeUpdate(ref bool Cancel)
        {
            if (m_BeforeUpdateDelegate != null)
            {
                m_BeforeUpdateDelegate(ref Cancel);
            }
        }

        /// <summary>
        /// Resets the cookie to zero and all twelve delegates to null, which are the same values
        /// the fields would have by default.
        /// </summary>
        internal OlkCommandButtonEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ClickDelegate = null;
            m_DoubleClickDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
            m_EnterDelegate = null;
            m_ExitDelegate = null;
            m_KeyDownDelegate = null;
            m_KeyPressDelegate = null;
            m_KeyUpDelegate = null;
            m_AfterUpdateDelegate = null;
            m_BeforeUpdateDelegate = null;
        }
    }
}
