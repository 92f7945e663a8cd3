/*
 * Declares the COM dispatch event interface for the text box control, one delegate per event, and
 * an event interface bound to OlkTextBoxEvents_EventProvider. Its events are the same as the
 * option button's, with Change at DispId 2. The source calls methods by DispId. Exit and
 * BeforeUpdate pass Cancel by reference, and KeyDown, KeyPress and KeyUp pass their key values by
 * reference, so handler writes return to the caller.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid binds the type to the existing COM interface of that identifier.
    /// </summary>
    [ComImport]
    [Guid("000672E6-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OlkTextBoxEvents
    {
        /// <summary>
        /// The IDispatch caller picks methods by these DispIds, which are shared with the other Olk
        /// control event interfaces.
        /// </summary>
        [DispId(-600)]
        void Click();

        [DispId(-601)]
        void DoubleClick();

        /// <summary>
        /// Button, Shift, X and Y are all by value, so handlers cannot send changes back.
        /// </summary>
        [DispId(-605)]
        void MouseDown(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-606)]
        void MouseMove(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-607)]
        void MouseUp(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-2147384830)]
        void Enter();

        /// <summary>
        /// The handler's final Cancel value is handed back to the caller.
        /// </summary>
        [DispId(-2147384829)]
        void Exit(ref bool Cancel);

        /// <summary>
        /// KeyCode is by reference. If a handler sets it to 0, the caller reads 0. Shift is by
        /// value.
        /// </summary>
        [DispId(-602)]
        void KeyDown(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// KeyAscii is returned by reference in the same way.
        /// </summary>
        [DispId(-603)]
        void KeyPress(ref int KeyAscii);

        [DispId(-604)]
        void KeyUp(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// Change takes no arguments, so the handler only learns that the call happened.
        /// </summary>
        [DispId(2)]
        void Change();

        [DispId(-2147384832)]
        void AfterUpdate();

        /// <summary>
        /// BeforeUpdate returns Cancel by reference, like Exit.
        /// </summary>
        [DispId(-2147384831)]
        void BeforeUpdate(ref bool Cancel);
    }

    /// <summary>
    /// Each delegate mirrors the OlkTextBoxEvents method of the same name exactly.
    /// </summary>
    public delegate void OlkTextBoxEvents_ClickEventHandler();
    public delegate void OlkTextBoxEvents_DoubleClickEventHandler();
    public delegate void OlkTextBoxEvents_MouseDownEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkTextBoxEvents_MouseMoveEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkTextBoxEvents_MouseUpEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkTextBoxEvents_EnterEventHandler();
    public delegate void OlkTextBoxEvents_ExitEventHandler(ref bool Cancel);
    public delegate void OlkTextBoxEvents_KeyDownEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkTextBoxEvents_KeyPressEventHandler(ref int KeyAscii);
    public delegate void OlkTextBoxEvents_KeyUpEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkTextBoxEvents_ChangeEventHandler();
    public delegate void OlkTextBoxEvents_AfterUpdateEventHandler();
    public delegate void OlkTextBoxEvents_BeforeUpdateEventHandler(ref bool Cancel);

    /// <summary>
    /// Handlers added to these events are connected through OlkTextBoxEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(OlkTextBoxEvents), typeof(OlkTextBoxEvents_EventProvider))]
    public interface OlkTextBoxEvents_Event
    {
        event OlkTextBoxEvents_ClickEventHandler Click;
        event OlkTextBoxEvents_DoubleClickEventHandler DoubleClick;
        event OlkTextBoxEvents_MouseDownEventHandler MouseDown;
        event OlkTextBoxEvents_MouseMoveEventHandler MouseMove;
        event OlkTextBoxEvents_MouseUpEventHandler MouseUp;
        event OlkTextBoxEvents_EnterEventHandler Enter;
        event OlkTextBoxEvents_ExitEventHandler Exit;
        event OlkTextBoxEvents_KeyDownEventHandler KeyDown;
        event OlkTextBoxEvents_KeyPressEventHandler KeyPress;
        event OlkTextBoxEvents_KeyUpEventHandler KeyUp;
        event OlkTextBoxEvents_ChangeEventHandler Change;
        event OlkTextBoxEvents_AfterUpdateEventHandler AfterUpdate;
        event OlkTextBoxEvents_BeforeUpdateEventHandler BeforeUpdate;
    }
}
