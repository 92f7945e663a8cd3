/*
 * Declares the COM dispatch event interface for the time zone control, its delegates, and an event
 * interface bound to OlkTimeZoneControlEvents_EventProvider. It has the same events and DispIds as
 * the combo box, including Change at 2 and DropButtonClick at 2002. Calls arrive by DispId and
 * reach handlers with unchanged arguments. Exit and BeforeUpdate return Cancel by reference, and
 * the key events return their key values, so a handler's writes travel back to the caller.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid names which COM interface this type stands for. ComImport keeps the runtime from
    /// giving it a new identity.
    /// </summary>
    [ComImport]
    [Guid("00067368-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OlkTimeZoneControlEvents
    {
        /// <summary>
        /// Dispatch uses these DispIds, not method names. The values match the other Olk control
        /// event interfaces.
        /// </summary>
        [DispId(-600)]
        void Click();

        [DispId(-601)]
        void DoubleClick();

        /// <summary>
        /// The mouse arguments are by value. The handler gets the button, shift state and float
        /// coordinates but cannot change them for the caller.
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
        /// Cancel is by reference, so the caller sees the value the handler leaves.
        /// </summary>
        [DispId(-2147384829)]
        void Exit(ref bool Cancel);

        /// <summary>
        /// A handler can overwrite KeyCode, for example with 0, and the caller reads that value
        /// back. Shift is by value.
        /// </summary>
        [DispId(-602)]
        void KeyDown(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// KeyAscii comes back to the caller by reference.
        /// </summary>
        [DispId(-603)]
        void KeyPress(ref int KeyAscii);

        [DispId(-604)]
        void KeyUp(ref int KeyCode, OlShiftState Shift);

        [DispId(2)]
        void Change();

        /// <summary>
        /// DropButtonClick carries no arguments, so a handler only observes the call.
        /// </summary>
        [DispId(2002)]
        void DropButtonClick();

        [DispId(-2147384832)]
        void AfterUpdate();

        /// <summary>
        /// BeforeUpdate hands the handler's final Cancel value back to the caller.
        /// </summary>
        [DispId(-2147384831)]
        void BeforeUpdate(ref bool Cancel);
    }

    /// <summary>
    /// The delegates copy the interface method signatures, ref parameters included, so arguments
    /// can be forwarded unchanged.
    /// </summary>
    public delegate void OlkTimeZoneControlEvents_ClickEventHandler();
    public delegate void OlkTimeZoneControlEvents_DoubleClickEventHandler();
    public delegate void OlkTimeZoneControlEvents_MouseDownEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkTimeZoneControlEvents_MouseMoveEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkTimeZoneControlEvents_MouseUpEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkTimeZoneControlEvents_EnterEventHandler();
    public delegate void OlkTimeZoneControlEvents_ExitEventHandler(ref bool Cancel);
    public delegate void OlkTimeZoneControlEvents_KeyDownEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkTimeZoneControlEvents_KeyPressEventHandler(ref int KeyAscii);
    public delegate void OlkTimeZoneControlEvents_KeyUpEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkTimeZoneControlEvents_ChangeEventHandler();
    public delegate void OlkTimeZoneControlEvents_DropButtonClickEventHandler();
    public delegate void OlkTimeZoneControlEvents_AfterUpdateEventHandler();
    public delegate void OlkTimeZoneControlEvents_BeforeUpdateEventHandler(ref bool Cancel);

    /// <summary>
    /// The runtime connects handlers added to these events through
    /// OlkTimeZoneControlEvents_EventProvider. There is one event for each interface method.
    /// </summary>
    [ComEventInterface(typeof(OlkTimeZoneControlEvents), typeof(OlkTimeZoneControlEvents_EventProvider))]
    public interface OlkTimeZoneControlEvents_Event
    {
        event OlkTimeZoneControlEvents_ClickEventHandler Click;
        event OlkTimeZoneControlEvents_DoubleClickEventHandler DoubleClick;
        event OlkTimeZoneControlEvents_MouseDownEventHandler MouseDown;
        event OlkTimeZoneControlEvents_MouseMoveEventHandler MouseMove;
        event OlkTimeZoneControlEvents_MouseUpEventHandler MouseUp;
        event OlkTimeZoneControlEvents_EnterEventHandler Enter;
        event OlkTimeZoneControlEvents_ExitEventHandler Exit;
        event OlkTimeZoneControlEvents_KeyDownEventHandler KeyDown;
        event OlkTimeZoneControlEvents_KeyPressEventHandler KeyPress;
        event OlkTimeZoneControlEvents_KeyUpEventHandler KeyUp;
        event OlkTimeZoneControlEvents_ChangeEventHandler Change;
        event OlkTimeZoneControlEvents_DropButtonClickEventHandler DropButtonClick;
        event OlkTimeZoneControlEvents_AfterUpdateEventHandler AfterUpdate;
        event OlkTimeZoneControlEvents_BeforeUpdateEventHandler BeforeUpdate;
    }
}
