/*
 * Declares the late-bound event interface for a shortcut collection, one delegate type per event,
 * and the event interface that ComEventInterface binds to it and to
 * OutlookBarShortcutsEvents_EventProvider. ShortcutAdd passes the new shortcut by value, while the
 * two Before events carry a ref Cancel that handlers can set.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [ComImport]
    [Guid("0006307C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface OutlookBarShortcutsEvents
    {
        /// <summary>
        /// Dispatch goes by these DispId numbers rather than by name or order, so changing one
        /// would send the call to the wrong method or nowhere.
        /// </summary>
        [DispId(61441)]
        void ShortcutAdd(OutlookBarShortcut NewShortcut);

        [DispId(61442)]
        void BeforeShortcutAdd(ref bool Cancel);

        [DispId(61443)]
        void BeforeShortcutRemove(OutlookBarShortcut Shortcut, ref bool Cancel);
    }

    public delegate void OutlookBarShortcutsEvents_ShortcutAddEventHandler(OutlookBarShortcut NewShortcut);
    public delegate void OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler(ref bool Cancel);
    public delegate void OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler(OutlookBarShortcut Shortcut, ref bool Cancel);

    [ComEventInterface(typeof(OutlookBarShortcutsEvents), typeof(OutlookBarShortcutsEvents_EventProvider))]
    public interface OutlookBarShortcutsEvents_Event
    {
        event OutlookBarShortcutsEvents_ShortcutAddEventHandler ShortcutAdd;
        event OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler BeforeShortcutAdd;
        event OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler BeforeShortcutRemove;
    }
}
