/*
 * Declares the COM dispatch event interface for the combo box control, one delegate per event, and
 * an event interface bound to OlkComboBoxEvents_EventProvider. The source calls methods by DispId,
 * and each call reaches handlers with the same argument list. Exit, BeforeUpdate, KeyDown,
 * KeyPress and KeyUp take by-reference parameters, so handlers can write values that return to the
 * caller. The remaining events only pass data in.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The Guid identifies which COM interface this is. ComImport stops the runtime from generating
    /// a new identity for the type.
    /// </summary>
    [ComImport]
    [Guid("000672E3-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OlkComboBoxEvents
    {
        /// <summary>
        /// The DispIds for Click through MouseUp, Enter, Exit, the key events, AfterUpdate and
        /// BeforeUpdate are the same numbers on every Olk control event interface in this namespace
        /// that declares those events.
        /// </summary>
        [DispId(-600)]
        void Click();

        [DispId(-601)]
        void DoubleClick();

        /// <summary>
        /// Button and Shift arrive as OlMouseButton and OlShiftState values, and X and Y as floats,
        /// all by value. MouseMove and MouseUp use the same layout.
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
        /// Cancel is by reference, so the caller reads back whatever the handler left in it.
        /// </summary>
        [DispId(-2147384829)]
        void Exit(ref bool Cancel);

        /// <summary>
        /// KeyCode is by reference, so a handler can replace it. For example, setting KeyCode to 0
        /// hands 0 back to the caller. Shift is by value, so changes to it are not returned.
        /// </summary>
        [DispId(-602)]
        void KeyDown(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// KeyAscii works the same way as KeyCode. The handler's final value is what the caller
        /// gets back.
        /// </summary>
        [DispId(-603)]
        void KeyPress(ref int KeyAscii);

        [DispId(-604)]
        void KeyUp(ref int KeyCode, OlShiftState Shift);

        /// <summary>
        /// Change uses DispId 2 and DropButtonClick uses 2002, the same numbers
        /// OlkTimeZoneControlEvents uses for its events with those names.
        /// </summary>
        [DispId(2)]
        void Change();

        [DispId(2002)]
        void DropButtonClick();

        [DispId(-2147384832)]
        void AfterUpdate();

        /// <summary>
        /// BeforeUpdate, like Exit, hands the handler's final Cancel value back to the caller.
        /// </summary>
        [DispId(-2147384831)]
        void BeforeUpdate(ref bool Cancel);
    }

    /// <summary>
    /// Each delegate copies the matching OlkComboBoxEvents method signature, ref parameters
    /// included.
    /// </summary>
    public delegate void OlkComboBoxEvents_ClickEventHandler();
    public delegate void OlkComboBoxEvents_DoubleClickEventHandler();
    public delegate void OlkComboBoxEvents_MouseDownEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkComboBoxEvents_MouseMoveEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkComboBoxEvents_MouseUpEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkComboBoxEvents_EnterEventHandler();
    public delegate void OlkComboBoxEvents_ExitEventHandler(ref bool Cancel);
    public delegate void OlkComboBoxEvents_KeyDownEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkComboBoxEvents_KeyPressEventHandler(ref int KeyAscii);
    public delegate void OlkComboBoxEvents_KeyUpEventHandler(ref int KeyCode, OlShiftState Shift);
    public delegate void OlkComboBoxEvents_ChangeEventHandler();
    public delegate void OlkComboBoxEvents_DropButtonClickEventHandler();
    public delegate void OlkComboBoxEvents_AfterUpdateEventHandler();
    public delegate void OlkComboBoxEvents_BeforeUpdateEventHandler(ref bool Cancel);

    /// <summary>
    /// Adding a handler to an event here goes through the provider type named in the attribute.
    /// Each event name matches an OlkComboBoxEvents method.
    /// </summary>
    [ComEventInterface(typeof(OlkComboBoxEvents), typeof(OlkComboBoxEvents_EventProvider))]
    public interface OlkComboBoxEvents_Event
    {
        event OlkComboBoxEvents_ClickEventHandler Click;
        event OlkComboBoxEvents_DoubleClickEventHandler DoubleClick;
        event OlkComboBoxEvents_MouseDownEventHandler MouseDown;
        event OlkComboBoxEvents_MouseMoveEventHandler MouseMove;
        event OlkComboBoxEvents_MouseUpEventHandler MouseUp;
        event OlkComboBoxEvents_EnterEventHandler Enter;
        event OlkComboBoxEvents_ExitEventHandler Exit;
        event OlkComboBoxEvents_KeyDownEventHandler KeyDown;
        event OlkComboBoxEvents_KeyPressEventHandler KeyPress;
        event OlkComboBoxEvents_KeyUpEventHandler KeyUp;
        event OlkComboBoxEvents_ChangeEventHandler Change;
        event OlkComboBoxEvents_DropButtonClickEventHandler DropButtonClick;
        event OlkComboBoxEvents_AfterUpdateEventHandler AfterUpdate;
        event OlkComboBoxEvents_BeforeUpdateEventHandler BeforeUpdate;
    }
}
