/*
 * Receives the shortcut-collection events through OutlookBarShortcutsEvents and forwards each one
 * to a public delegate field, skipping the call when that field is null. The internal constructor
 * clears all three delegates and the m_dwCookie integer, so nothing fires until other code assigns
 * a field. BeforeShortcutAdd and BeforeShortcutRemove pass Cancel by ref, so a handler's value
 * returns to the caller; with no handler, Cancel stays as sent.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class OutlookBarShortcutsEvents_SinkHelper : OutlookBarShortcutsEvents
    {
        public OutlookBarShortcutsEvents_ShortcutAddEventHandler m_ShortcutAddDelegate;
        public OutlookBarShortcutsEvents_BeforeShortcutAddEventHandler m_BeforeShortcutAddDelegate;
        public OutlookBarShortcutsEvents_BeforeShortcutRemoveEventHandler m_BeforeShortcutRemoveDelegate;
        public int m_dwCookie;

        public void ShortcutAdd(OutlookBarShortcut NewShortcut)
        {
            if (m_ShortcutAddDelegate != null)
            {
                m_ShortcutAddDelegate(NewShortcut);
            }
        }

        public void BeforeShortcutAdd(ref bool Cancel)
        {
            if (m_BeforeShortcutAddDelegate != null)
            {
                m_BeforeShortcutAddDelegate(ref Cancel);
            }
        }

        public void BeforeShortcutRemove(OutlookBarShortcut Shortcut, ref bool Cancel)
        {
            if (m_BeforeShortcutRemoveDelegate != null)
            {
                // The shortcut goes by value and Cancel by ref; with combined handlers, the last
                // one to set Cancel decides the value returned.
                m_BeforeShortcutRemoveDelegate(Shortcut, ref Cancel);
            }
        }

        internal OutlookBarShortcutsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ShortcutAddDelegate = null;
            m_BeforeShortcutAddDelegate = null;
            m_BeforeShortcutRemoveDelegate = null;
        }
    }
}
