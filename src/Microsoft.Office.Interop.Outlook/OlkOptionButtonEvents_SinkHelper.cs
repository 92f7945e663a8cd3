/*
 * Implements the option button's COM event interface in managed code. It holds one public delegate
 * field per event and forwards each incoming call to that field with the same arguments. Every
 * forwarding method checks its field for null first, so an event with no handler does nothing and
 * leaves any ref argument as the caller passed it. The fields are public and the constructor is
 * internal, so code in the same assembly creates the sink and sets or clears the fields.
 * m_dwCookie is kept alongside them.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden marks the type as hidden in type-library browsing. ClassInterfaceType.None gives it
    /// no generated class interface, so COM callers reach it only through OlkOptionButtonEvents.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class OlkOptionButtonEvents_SinkHelper : OlkOptionButtonEvents
    {
        /// <summary>
        /// Each field may hold a combined delegate. Invoking it runs every attached handler in
        /// order.
        /// </summary>
        public OlkOptionButtonEvents_ClickEventHandler m_ClickDelegate;
        public OlkOptionButtonEvents_DoubleClickEventHandler m_DoubleClickDelegate;
        public OlkOptionButtonEvents_MouseDownEventHandler m_MouseDownDelegate;
        public OlkOptionButtonEvents_MouseMoveEventHandler m_MouseMoveDelegate;
        public OlkOptionButtonEvents_MouseUpEventHandler m_MouseUpDelegate;
        public OlkOptionButtonEvents_EnterEventHandler m_EnterDelegate;
        public OlkOptionButtonEvents_ExitEventHandler m_ExitDelegate;
        public OlkOptionButtonEvents_KeyDownEventHandler m_KeyDownDelegate;
        public OlkOptionButtonEvents_KeyPressEventHandler m_KeyPressDelegate;
        public OlkOptionButtonEvents_KeyUpEventHandler m_KeyUpDelegate;
        public OlkOptionButtonEvents_ChangeEventHandler m_ChangeDelegate;
        public OlkOptionButtonEvents_AfterUpdateEventHandler m_AfterUpdateDelegate;
        public OlkOptionButtonEvents_BeforeUpdateEventHandler m_BeforeUpdateDelegate;
        /// <summary>
        /// The constructor sets this to zero, and nothing else in this class reads or writes it. It
        /// is public so the code that owns the sink can store a value in it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The null check is needed because invoking a null delegate throws NullReferenceException.
        /// With no handler attached, the call just returns.
        /// </summary>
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
        /// The four arguments are passed through unchanged. MouseMove and MouseUp follow the same
        /// pattern.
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
        /// Cancel is passed on by reference, so with a combined delegate each handler sees the
        /// value the previous one left. The caller gets the last write: if handlers set true and
        /// then false, the caller reads false.
        /// </summary>
        public void Exit(ref bool Cancel)
        {
            if (m_ExitDelegate != null)
            {
                // If a handler throws, the exception leaves this method and later handlers in the
                // combined delegate do not run.
                m_ExitDelegate(ref Cancel);
            }
        }

        /// <summary>
        /// KeyCode is forwarded by reference, so a handler's replacement value reaches the caller.
        /// Shift goes by value.
        /// </summary>
        public void KeyDown(ref int KeyCode, OlShiftState Shift)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(ref KeyCode, Shift);
            }
        }

        /// <summary>
        /// If no handler is attached, KeyAscii is returned exactly as the caller passed it.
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

        public void Change()
        {
            if (m_ChangeDelegate != null)
            {
                m_ChangeDelegate();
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
        /// BeforeUpdate forwards Cancel by reference in the same way as Exit.
        /// </summary>
        public void BeforeUpdate(ref bool Cancel)
        {
            if (m_BeforeUpdateDelegate != null)
            {
                m_BeforeUpdateDelegate(ref Cancel);
            }
        }

        /// <summary>
        /// Sets the cookie to zero and every delegate field to null, the values the fields would
        /// hold by default anyway. Being internal, the constructor cannot be called from outside
        /// the assembly.
        /// </summary>
        internal OlkOptionButtonEvents_SinkHelper()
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
            m_AfterUpdateDelegate = null;
            m_BeforeUpdateDelegate = null;
        }
    }
}
