/*
 * Implements the AutoDiscoverComplete event method for a COM connection point and forwards its
 * Account argument to a single delegate. The event provider fills in that delegate and the Advise
 * cookie after creating the helper.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    sealed public class AccountsEvents_SinkHelper : AccountsEvents
    {
        public AccountsEvents_AutoDiscoverCompleteEventHandler
            m_AutoDiscoverCompleteDelegate;
        /// <summary>
        /// Cookie from Advise; the provider gives it to Unadvise to disconnect this helper.
        /// </summary>
        public int m_dwCookie;

        public void AutoDiscoverComplete(Account Account)
        {
            // With no delegate set, the event is dropped.
            if (m_AutoDiscoverCompleteDelegate != null)
            {
                m_AutoDiscoverCompleteDelegate(Account);
            }
        }

        internal AccountsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_AutoDiscoverCompleteDelegate = null;
        }
    }
}
