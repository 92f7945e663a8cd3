/*
 * Receives the time-zone control's events through the OlkTimeZoneControlEvents interface and hands
 * each one to a matching public delegate field. Each of the fourteen methods checks its own field
 * and calls it only when it is set, so an event with no handler is dropped without effect. The
 * fields are public, so other code can attach or clear handlers at any time. m_dwCookie is an
 * extra integer that starts at 0 and is not read here. Events with ref arguments let a handler's
 * change to Cancel, KeyCode or KeyAscii flow back to whoever called the method.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden keeps the class out of type-library browsing, and ClassInterfaceType.None means COM
    /// callers reach it only through the event interface it implements, not through a generated
    /// class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class OlkTimeZoneControlEvents_SinkHelper : OlkTimeZoneControlEvents
    {
        public OlkTimeZoneControlEvents_ClickEventHandler m_ClickDelegate;
        public OlkTimeZoneControlEvents_DoubleClickEventHandler m_DoubleClickDelegate;
        public OlkTimeZoneControlEvents_MouseDownEventHandler m_MouseDownDelegate;
        public OlkTimeZoneControlEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public OlkTimeZoneControlEvents_MouseUpEventHandler m_MouseUpDelegate;
        public OlkTimeZoneControlEvents_EnterEventHandler m_EnterDelegate;
        public OlkTimeZoneControlEvents_ExitEventHandler m_ExitDelegate;
        public OlkTimeZoneControlEvents_KeyDownEventHandler m_KeyDownDelegate;
        public OlkTimeZoneControlEvents_KeyPressEventHandler m_KeyPressDelegate;
        public OlkTimeZoneControlEvents_KeyUpEventHandler m_KeyUpDelegate;
        public OlkTimeZoneControlEvents_ChangeEventHandler m_ChangeDelegate;
        public OlkTimeZoneControlEvents_DropButtonClickEventHandler m_DropButtonClickDelegate;
        public OlkTimeZoneControlEvents_AfterUpdateEventHandler m_AfterUpdateDelegate;
        public OlkTimeZoneControlEvents_BeforeUpdateEventHandler m_BeforeUpdateDelegate;
        /// <summary>
        /// Starts at 0 from the constructor; no method in this class reads or changes it.
        /// </summary>
        public int m_dwCookie;

        public void Click()
        {
            // A null field means no handler is attached, so the event is ignored. If the delegate
            // combines several handlers, each runs in turn, and an exception from one stops the
            // rest and leaves this method.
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
        /// Button, Shift and the float coordinates pass by value, so nothing a handler does to them
        /// reaches the caller.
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
        /// Cancel is passed by ref, so a handler that sets it to true hands that value back to the
        /// caller. With several combined handlers, each sees the value left by the one before, so
        /// the last write wins. With no handler, Cancel keeps whatever the caller sent.
        /// </summary>
        public void Exit(ref bool Cancel)
        {
            if (m_ExitDelegate != null)
            {
                m_ExitDelegate(ref Cancel);
            }
        }

        /// <summary>
        /// KeyCode is by ref, so a handler may replace the key code the caller sees afterwards;
        /// Shift goes by value.
        /// </summary>
        public void KeyDown(ref int KeyCode, OlShiftState Shift)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }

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

        public void Change()
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate();
            }
        }

        public void DropButtonClick()
        {
            if (m_DropButtonClickDelegate != null)
            {
                m_DropButtonClickDelegate();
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
        /// Works like Exit: the caller reads Cancel back after any handlers have run.
        /// </summary>
        public void BeforeUpdate(ref bool Cancel)
        {
            if (m_BeforeUpdateDelegate != null)
            {
                m_BeforeUpdateDelegate(ref Cancel);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create the helper. It starts with every
        /// delegate null, so no event does anything until a field is assigned; the explicit
        /// assignments match the defaults the runtime already gives fields.
        /// </summary>
        internal OlkTimeZoneControlEvents_SinkHelper()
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
            m_ChangeDelegate = null;
            m_DropButtonClickDelegate = null;
            m_AfterUpdateDelegate = null;
            m_BeforeUpdateDelegate = null;
        }
    }
}
