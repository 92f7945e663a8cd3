/*
 * Declares the COM dispatch event interface for the command button control, its delegates, and an
 * event interface bound to OlkCommandButtonEvents_EventProvider. The set of events is the combo
 * box's set without Change and DropButtonClick. Exit and BeforeUpdate return a by-reference
 * Cancel, and KeyDown, KeyPress and KeyUp return their key values by reference. The mouse, click,
 * Enter and AfterUpdate events only pass data in.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the type to an existing COM interface. The value must stay as
    /// it is for the runtime to match the source.
    /// </summary>
    [ComImport]
    [Guid("000672E0-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OlkCommandButtonEvents
    {
        /// <summary>
        /// The DispId, not the method name, is what the IDispatch caller uses to reach this method.
        /// These numbers are shared with the other Olk control event interfaces.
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
        /// The caller reads Cancel back after the call, so the handler's final value is what
        /// counts.
        /// </summary>
        [DispId(-2147384829)]
        void Exit(ref bool Cancel);

        /// <summary>
        /// KeyCode is by reference and Shift is by value. A handler can change the code the caller
        /// sees, but not the shift state.
        /// </summary>
        [DispId(-602)]
        void KeyDown(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// KeyAscii is returned by reference. A handler that sets it to 0 makes the caller see 0.
        /// </summary>
        [DispId(-603)]
        void KeyPress(ref int KeyAscii);

        [DispId(-604)]
        void KeyUp(ref int KeyCode, OlShiftState Shift);

        [DispId(-2147384832)]
        void AfterUpdate();

        /// <summary>
        /// BeforeUpdate returns Cancel by reference, as Exit does.
        /// </summary>
        [DispId(-2147384831)]
        void BeforeUpdate(ref bool Cancel);
    }

    /// <summary>
    /// The delegates repeat the interface signatures exactly, so the arguments can be passed
    /// through unchanged.
    /// </summary>
    public delegate void OlkCommandButtonEvents_ClickEventHandler();
    public delegate void OlkCommandButtonEvents_DoubleClickEventHandler();
    public delegate void OlkCommandButtonEvents_MouseDownEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkCommandButtonEvents_MouseMoveEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkCommandButtonEvents_MouseUpEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkCommandButtonEvents_EnterEventHandler();
    public delegate void OlkCommandButtonEvents_ExitEventHandler(ref bool Cancel);
    public delegate void OlkCommandButtonEvents_KeyDownEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkCommandButtonEvents_KeyPressEventHandler(ref int KeyAscii);
    public delegate void OlkCommandButtonEvents_KeyUpEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkCommandButtonEvents_AfterUpdateEventHandler();
    public delegate void OlkCommandButtonEvents_BeforeUpdateEventHandler(ref bool Cancel);

    /// <summary>
    /// Handlers added to these events are connected through OlkCommandButtonEvents_EventProvider.
    /// There is one event per interface method.
    /// </summary>
    [ComEventInterface(typeof(OlkCommandButtonEvents), typeof(OlkCommandButtonEvents_EventProvider))]
    public interface OlkCommandButtonEvents_Event
    {
        event OlkCommandButtonEvents_ClickEventHandler Click;
        event OlkCommandButtonEvents_DoubleClickEventHandler DoubleClick;
        event OlkCommandButtonEvents_MouseDownEventHandler MouseDown;
        event OlkCommandButtonEvents_MouseMoveEventHandler MouseMove;
        event OlkCommandButtonEvents_MouseUpEventHandler MouseUp;
        event OlkCommandButtonEvents_EnterEventHandler Enter;
        event OlkCommandButtonEvents_ExitEventHandler Exit;
        event OlkCommandButtonEvents_KeyDownEventHandler KeyDown;
        event OlkCommandButtonEvents_KeyPressEventHandler KeyPress;
        event OlkCommandButtonEvents_KeyUpEventHandler KeyUp;
        event OlkCommandButtonEvents_AfterUpdateEventHandler AfterUpdate;
        event OlkCommandButtonEvents_BeforeUpdateEventHandler BeforeUpdate;
    }
}
