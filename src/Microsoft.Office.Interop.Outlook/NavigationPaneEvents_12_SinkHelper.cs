/*
 * Implements ModuleSwitch for a COM connection point and passes the NewPane module to its single
 * delegate. The event provider assigns that delegate and the Advise cookie after creating the
 * helper.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.InteropServices;
    using Microsoft.Office.Interop.Outlook;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    sealed public class NavigationPaneEvents_12_SinkHelper : NavigationPaneEvents_12
    {
        public NavigationPaneEvents_12_ModuleSwitchEventHandler m_ModuleSwitchDelegate;
        /// <summary>
        /// Cookie returned by Advise, which the provider passes to Unadvise when it drops this
        /// helper.
        /// </summary>
        public int m_dwCookie;

        public void ModuleSwitch(NavigationModule NewPane)
        {
            // Without a delegate, the event is ignored.
            if (m_ModuleSwitchDelegate != null)
            {
                m_ModuleSwitchDelegate(NewPane);
            }
        }

        internal NavigationPaneEvents_12_SinkHelper()
        {
            m_dwCookie = 0;
            m_ModuleSwitchDelegate = null;
        }
    }
}
