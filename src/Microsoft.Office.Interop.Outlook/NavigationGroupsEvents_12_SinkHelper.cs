/*
 * Receives event calls through its NavigationGroupsEvents_12 implementation and passes each one to
 * the matching public delegate field. A call does nothing when that field is null. The class never
 * assigns the delegates or m_dwCookie itself. Code that holds the helper fills them in after the
 * internal constructor has set all three delegates to null and the cookie to zero.
 */
namespace Microsoft.Office.Interop.Outlook
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class NavigationGroupsEvents_12_SinkHelper : NavigationGroupsEvents_12
    {
        public NavigationGroupsEvents_12_NavigationFolderAddEventHandler m_NavigationFolderAddDelegate;
        public NavigationGroupsEvents_12_NavigationFolderRemoveEventHandler m_NavigationFolderRemoveDelegate;
        public NavigationGroupsEvents_12_SelectedChangeEventHandler m_SelectedChangeDelegate;
        /// <summary>
        /// Only stored here and never read by this class, so its meaning depends on the code that
        /// assigns it.
        /// </summary>
        public int m_dwCookie;

        public void NavigationFolderAdd(NavigationFolder Folder)
        {
            // A null field means no handler was attached for this event, so the call is dropped
            // instead of raising a NullReferenceException.
            if (this.m_NavigationFolderAddDelegate != null)
            {
                this.m_NavigationFolderAddDelegate(Folder);
            }
        }

        public void NavigationFolderRemove()
        {
            if (this.m_NavigationFolderRemoveDelegate != null)
            {
                this.m_NavigationFolderRemoveDelegate();
            }
        }

        public void SelectedChange(NavigationFolder Folder)
        {
            if (this.m_SelectedChangeDelegate != null)
            {
                this.m_SelectedChangeDelegate(Folder);
            }
        }

        internal NavigationGroupsEvents_12_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_SelectedChangeDelegate = null;
            this.m_NavigationFolderAddDelegate = null;
            this.m_NavigationFolderRemoveDelegate = null;
        }
    }
}
