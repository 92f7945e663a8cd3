/*
 * Receives SelectedAccountChange calls from the connection point it was advised on and passes the
 * Account argument to the one delegate it holds. The event provider sets that delegate and the
 * Advise cookie right after constructing it.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    sealed public class AccountSelectorEvents_SinkHelper : AccountSelectorEvents
    {
        public AccountSelectorEvents_SelectedAccountChangeEventHandler
            m_SelectedAccountChangeDelegate;
        /// <summary>
        /// The cookie that Advise returned, which the provider passes to Unadvise when this helper
        /// is removed.
        /// </summary>
        public int m_dwCookie;

        public void SelectedAccountChange(Account Account)
        {
            // A helper without a delegate ignores the event.
            if (m_SelectedAccountChangeDelegate != null)
            {
                m_SelectedAccountChangeDelegate(Account);
            }
        }

        internal AccountSelectorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SelectedAccountChangeDelegate = null;
        }
    }
}
