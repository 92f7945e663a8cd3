namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>The notifications that are sent by the OlkInfoBarEvents</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class OlkInfoBarEvents_SinkHelper : OlkInfoBarEvents
    {
        /// <summary>Wraps method calls to all event handlers that are registered for the event Click.</summary>
        public void Click()
        {
            // With no handler assigned the field is null, so the event is dropped without error.
            // If several handlers are combined into the delegate, each runs in turn, and an
            // exception from one stops the rest and returns to whoever fired the event.
            if (m_ClickDelegate != null)
                m_ClickDelegate();
        }

        /// <summary>Wraps method calls to all event handlers that are registered for the event DoubleClick.</summary>
        public void DoubleClick()
        {
            // Same rule as Click: an unassigned handler means the event is ignored.
            if (m_DoubleClickDelegate != null)
                m_DoubleClickDelegate();
        }

        /// <summary>Wraps method calls to all event handlers that are registered for the event MouseDown.</summary>
        /// <param name="Button">mouse button.</param>
        /// <param name="Shift">pressed modifiers.</param>
        /// <param name="X">X position of mouse pointer in InfoBar coordinates.</param>
        /// <param name="Y">Y position of mouse pointer in InfoBar coordinates.</param>
        public void MouseDown(OlMouseButton Button, OlShiftState Shift, float X, float Y)
        {
            // All four arguments are forwarded unchanged and in the same order, so a handler sees
            // the values exactly as they arrived.
            if (m_MouseDownDelegate != null)
                m_MouseDownDelegate(Button, Shift, X, Y);
        }

        /// <summary>Wraps method calls to all event handlers that are registered for the event MouseMove.</summary>
        /// <param name="Button">mouse button.</param>
        /// <param name="Shift">pressed modifiers.</param>
        /// <param name="X">X position of mouse pointer in InfoBar coordinates.</param>
        /// <param name="Y">Y position of mouse pointer in InfoBar coordinates.</param>
        public void MouseMove(OlMouseButton Button, OlShiftState Shift, float X, float Y)
        {
            // This may fire often while the pointer moves, so a handler's cost is paid on every
            // call.
            if (m_MouseMoveDelegate != null)
                m_MouseMoveDelegate(Button, Shift, X, Y);
        }

        /// <summary>Wraps method calls to all event handlers that are registered for the event MouseUp.</summary>
        /// <param name="Button">mouse button.</param>
        /// <param name="Shift">pressed modifiers.</param>
        /// <param name="X">X position of mouse pointer in InfoBar coordinates.</param>
        /// <param name="Y">Y position of mouse pointer in InfoBar coordinates.</param>
        public void MouseUp(OlMouseButton Button, OlShiftState Shift, float X, float Y)
        {
            // Same null rule and argument order as MouseDown.
            if (m_MouseUpDelegate != null)
                m_MouseUpDelegate(Button, Shift, X, Y);
        }

        /// <summary>Stores a delegate to method which is called when the event Click is fired.</summary>
        public OlkInfoBarEvents_ClickEventHandler m_ClickDelegate;

        /// <summary>Stores a delegate to method which is called when the event DoubleClick is fired.</summary>
        public OlkInfoBarEvents_DoubleClickEventHandler m_DoubleClickDelegate;

        /// <summary>Stores a delegate to method which is called when the event MouseDown is fired.</summary>
        public OlkInfoBarEvents_MouseDownEventHandler m_MouseDownDelegate;

        /// <summary>Stores a delegate to method which is called when the event MouseMove is fired.</summary>
        public OlkInfoBarEvents_MouseMoveEventHandler m_MouseMoveDelegate;

        /// <summary>Stores a delegate to method which is called when the event MouseUp is fired.</summary>
        public OlkInfoBarEvents_MouseUpEventHandler m_MouseUpDelegate;

        /// <summary>Stores the cookie identifying the connection established with the connection point.</summary>
        public int m_dwCookie;

        /// <summary>Initializes a new instance of the OlkInfoBarEvents_SinkHelper class.</summary>
        internal OlkInfoBarEvents_SinkHelper()
        {
            // These assignments repeat the defaults fields already get. Every event stays ignored
            // until a delegate is assigned after construction.
            m_dwCookie = 0;
            m_ClickDelegate = null;
            m_DoubleClickDelegate = null;
            m_MouseDownDelegate = null;
            m_MouseMoveDelegate = null;
            m_MouseUpDelegate = null;
        }
    }
}
