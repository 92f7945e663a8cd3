/*
 * Declares the COM dispatch event interface for the info bar control, covering click, double-click
 * and mouse events only. It also declares their delegates and an event interface bound to
 * OlkInfoBarEvents_EventProvider. No parameter is by reference, so handlers only receive data and
 * return nothing to the caller.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("000672F7-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OlkInfoBarEvents
    {
        /// <summary>
        /// These DispIds match the ones used for Click and DoubleClick on the other Olk control
        /// event interfaces.
        /// </summary>
        [DispId(-600)]
        void Click();

        [DispId(-601)]
        void DoubleClick();

        /// <summary>
        /// Button and Shift come as OlMouseButton and OlShiftState values, with X and Y as floats,
        /// all by value.
        /// </summary>
        [DispId(-605)]
        void MouseDown(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-606)]
        void MouseMove(OlMouseButton Button, OlShiftState Shift, float X, float Y);

        [DispId(-607)]
        void MouseUp(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    }

    public delegate void OlkInfoBarEvents_ClickEventHandler();
    public delegate void OlkInfoBarEvents_DoubleClickEventHandler();
    public delegate void OlkInfoBarEvents_MouseDownEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkInfoBarEvents_MouseMoveEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);
    public delegate void OlkInfoBarEvents_MouseUpEventHandler(OlMouseButton Button, OlShiftState Shift, float X, float Y);

    /// <summary>
    /// The provider type named here is the one the runtime uses when handlers are added to these
    /// five events.
    /// </summary>
    [ComEventInterface(typeof(OlkInfoBarEvents), typeof(OlkInfoBarEvents_EventProvider))]
    public interface OlkInfoBarEvents_Event
    {
        event OlkInfoBarEvents_ClickEventHandler Click;
        event OlkInfoBarEvents_DoubleClickEventHandler DoubleClick;
        event OlkInfoBarEvents_MouseDownEventHandler MouseDown;
        event OlkInfoBarEvents_MouseMoveEventHandler MouseMove;
        event OlkInfoBarEvents_MouseUpEventHandler MouseUp;
    }
}
