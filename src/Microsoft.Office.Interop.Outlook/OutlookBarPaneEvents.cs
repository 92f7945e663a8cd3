/*
 * Declares the late-bound event interface for the shortcut pane, a delegate type for each of its
 * two events, and an event interface that ComEventInterface ties to it and to
 * OutlookBarPaneEvents_EventProvider. This lets .NET code subscribe with ordinary events, and each
 * handler gets the target plus a ref Cancel.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0006307A-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OutlookBarPaneEvents
    {
        /// <summary>
        /// Calls arrive through IDispatch by these DispIds, not by method order, so each number
        /// must keep matching its method.
        /// </summary>
        [DispId(61441)]
        void BeforeNavigate(OutlookBarShortcut Target, ref bool Cancel);

        [DispId(61442)]
        void BeforeGroupSwitch(OutlookBarGroup Target, ref bool Cancel);
    }

    public delegate void OutlookBarPaneEvents_BeforeNavigateEventHandler(OutlookBarShortcut Target, ref bool Cancel);
    public delegate void OutlookBarPaneEvents_BeforeGroupSwitchEventHandler(OutlookBarGroup Target, ref bool Cancel);

    [ComEventInterface(typeof(OutlookBarPaneEvents), typeof(OutlookBarPaneEvents_EventProvider))]
    public interface OutlookBarPaneEvents_Event
    {
        event OutlookBarPaneEvents_BeforeNavigateEventHandler BeforeNavigate;
        event OutlookBarPaneEvents_BeforeGroupSwitchEventHandler BeforeGroupSwitch;
    }
}
