/*
 * Declares the COM dispatch event interface for the option button control, its delegates, and an
 * event interface bound to OlkOptionButtonEvents_EventProvider. It has the combo box's events
 * minus DropButtonClick, including Change at DispId 2. Calls arrive by DispId and reach handlers
 * with identical arguments. Exit and BeforeUpdate pass Cancel by reference, and the key events
 * pass their key values by reference, so handlers can change what the caller reads back.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid fixes which COM interface this is. OlkOptionButtonEvents_SinkHelper implements this
    /// interface, so both must keep the same members.
    /// </summary>
    [ComImport]
    [Guid("000672E1-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OlkOptionButtonEvents
    {
        /// <summary>
        /// Dispatch goes by these DispIds, which are the same as on the other Olk control event
        /// interfaces.
        /// </summary>
        [DispId(-600)]
        void Click();

        [DispId(-601)]
        void DoubleClick();

        [DispId(-605)]
        void MouseDown(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-606)]
        void MouseMove(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-607)]
        void MouseUp(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-2147384830)]
        void Enter();

        /// <summary>
        /// Cancel comes back to the caller by reference.
        /// </summary>
        [DispId(-2147384829)]
        void Exit(ref bool Cancel);

        /// <summary>
        /// KeyCode is by reference, so a replacement value from the handler reaches the caller.
        /// Shift is by value.
        /// </summary>
        [DispId(-602)]
        void KeyDown(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// A handler that changes KeyAscii, for example to 0, makes the caller see the new value.
        /// </summary>
        [DispId(-603)]
        void KeyPress(ref int KeyAscii);

        [DispId(-604)]
        void KeyUp(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// Change has DispId 2, the same as on the combo box, text box and time zone control.
        /// </summary>
        [DispId(2)]
        void Change();

        [DispId(-2147384832)]
        void AfterUpdate();

        /// <summary>
        /// BeforeUpdate returns the handler's final Cancel value to the caller.
        /// </summary>
        [DispId(-2147384831)]
        void BeforeUpdate(ref bool Cancel);
    }

    /// <summary>
    /// These delegates are the field types in OlkOptionButtonEvents_SinkHelper. Each one matches
    /// its interface method, ref parameters included.
    /// </summary>
    public delegate void OlkOptionButtonEvents_ClickEventHandler();
    public delegate void OlkOptionButtonEvents_DoubleClickEventHandler();
    public delegate void OlkOptionButtonEvents_MouseDownEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkOptionButtonEvents_MouseMoveEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkOptionButtonEvents_MouseUpEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkOptionButtonEvents_EnterEventHandler();
    public delegate void OlkOptionButtonEvents_ExitEventHandler(ref bool Cancel);
    public delegate void OlkOptionButtonEvents_KeyDownEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkOptionButtonEvents_KeyPressEventHandler(ref int KeyAscii);
    public delegate void OlkOptionButtonEvents_KeyUpEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkOptionButtonEvents_ChangeEventHandler();
    public delegate void OlkOptionButtonEvents_AfterUpdateEventHandler();
    public delegate void OlkOptionButtonEvents_BeforeUpdateEventHandler(ref bool Cancel);

    /// <summary>
    /// Events added through this interface are connected using OlkOptionButtonEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(OlkOptionButtonEvents), typeof(OlkOptionButtonEvents_EventProvider))]
    public interface OlkOptionButtonEvents_Event
    {
        event OlkOptionButtonEvents_ClickEventHandler Click;
        event OlkOptionButtonEvents_DoubleClickEventHandler DoubleClick;
        event OlkOptionButtonEvents_MouseDownEventHandler MouseDown;
        event OlkOptionButtonEvents_MouseMoveEventHandler MouseMove;
        event OlkOptionButtonEvents_MouseUpEventHandler MouseUp;
        event OlkOptionButtonEvents_EnterEventHandler Enter;
        event OlkOptionButtonEvents_ExitEventHandler Exit;
        event OlkOptionButtonEvents_KeyDownEventHandler KeyDown;
        event OlkOptionButtonEvents_KeyPressEventHandler KeyPress;
        event OlkOptionButtonEvents_KeyUpEventHandler KeyUp;
        event OlkOptionButtonEvents_ChangeEventHandler Change;
        event OlkOptionButtonEvents_AfterUpdateEventHandler AfterUpdate;
        event OlkOptionButtonEvents_BeforeUpdateEventHandler BeforeUpdate;
    }
}
