/*
 * Receives Explorer window events from COM and forwards each one to a .NET delegate. Each
 * interface method checks its own delegate field and invokes it only when set, so an instance with
 * a single field assigned ignores every other event. Arguments declared ref, such as Cancel, are
 * passed by reference to the handler, so whatever the handler assigns flows back to the COM
 * caller. The m_dwCookie field holds the connection cookie that an event provider writes after
 * Advise and hands to Unadvise on removal.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Outlook
{
    /// <summary>
    /// No class interface is generated, so COM sees only the event interface this class implements.
    /// The type is also flagged hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ExplorerEvents_10_SinkHelper : ExplorerEvents_10
    {
        /// <summary>
        /// The delegate fields are public so a provider can assign the one it subscribes; a null
        /// field means that event is dropped.
        /// </summary>
        public ExplorerEvents_10_ActivateEventHandler m_ActivateDelegate;
        public ExplorerEvents_10_FolderSwitchEventHandler m_FolderSwitchDelegate;
        public ExplorerEvents_10_BeforeFolderSwitchEventHandler m_BeforeFolderSwitchDelegate;
        public ExplorerEvents_10_ViewSwitchEventHandler m_ViewSwitchDelegate;
        public ExplorerEvents_10_BeforeViewSwitchEventHandler m_BeforeViewSwitchDelegate;
        public ExplorerEvents_10_DeactivateEventHandler m_DeactivateDelegate;
        public ExplorerEvents_10_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public ExplorerEvents_10_CloseEventHandler m_CloseDelegate;
        public ExplorerEvents_10_BeforeMaximizeEventHandler m_BeforeMaximizeDelegate;
        public ExplorerEvents_10_BeforeMinimizeEventHandler m_BeforeMinimizeDelegate;
        public ExplorerEvents_10_BeforeMoveEventHandler m_BeforeMoveDelegate;
        public ExplorerEvents_10_BeforeSizeEventHandler m_BeforeSizeDelegate;
        public ExplorerEvents_10_BeforeItemCopyEventHandler m_BeforeItemCopyDelegate;
        public ExplorerEvents_10_BeforeItemCutEventHandler m_BeforeItemCutDelegate;
        public ExplorerEvents_10_BeforeItemPasteEventHandler m_BeforeItemPasteDelegate;
        public ExplorerEvents_10_AttachmentSelectionChangeEventHandler m_AttachmentSelectionChangeDelegate;
        public ExplorerEvents_10_InlineResponseEventHandler m_InlineResponseDelegate;
        public ExplorerEvents_10_InlineResponseCloseEventHandler m_InlineResponseCloseDelegate;
        public ExplorerEvents_10_DisplayModeChangeEventHandler m_DisplayModeChangeDelegate;
        /// <summary>
        /// Zero until a provider stores the value Advise returned; Unadvise needs it to end this
        /// helper's connection.
        /// </summary>
        public int m_dwCookie;
 
		// Methods
		public void Activate()
		{
			// The null check turns an unassigned event into a no-op instead of a
			// NullReferenceException.
			if (this.m_ActivateDelegate != null)
			{
				this.m_ActivateDelegate();
			}
			return;
		}
 
		public void FolderSwitch()
		{
			if (this.m_FolderSwitchDelegate != null)
			{
				this.m_FolderSwitchDelegate();
			}
			return;
		}
 
		/// <summary>
		/// Cancel is by reference, so a handler that sets it to true reports that back to the COM
		/// caller.
		/// </summary>
		public void BeforeFolderSwitch(object NewFolder, ref bool Cancel)
		{
			if (this.m_BeforeFolderSwitchDelegate != null)
			{
				this.m_BeforeFolderSwitchDelegate(NewFolder, ref Cancel);
			}
			return;
		}
 
		public void ViewSwitch()
		{
			if (this.m_ViewSwitchDelegate != null)
			{
				this.m_ViewSwitchDelegate();
			}
			return;
		}
 
		public void BeforeViewSwitch(object NewView, ref bool Cancel)
		{
			if (this.m_BeforeViewSwitchDelegate != null)
			{
				this.m_BeforeViewSwitchDelegate(NewView, ref Cancel);
			}
			return;
		}
 
		public void Deactivate()
		{
			if (this.m_DeactivateDelegate != null)
			{
				this.m_DeactivateDelegate();
			}
			return;
		}
 
		public void SelectionChange()
		{
			if (this.m_SelectionChangeDelegate != null)
			{
				this.m_SelectionChangeDelegate();
			}
			return;
		}
 
		public void Close()
		{
			if (this.m_CloseDelegate != null)
			{
				this.m_CloseDelegate();
			}
			return;
		}
 
		/// <summary>
		/// A handler can set Cancel to stop the maximize; with no handler, Cancel is left as
		/// received.
		/// </summary>
		public void BeforeMaximize(ref bool Cancel)
		{
			if (this.m_BeforeMaximizeDelegate != null)
			{
				this.m_BeforeMaximizeDelegate(ref Cancel);
			}
			return;
		}
 
		public void BeforeMinimize(ref bool Cancel)
		{
			if (this.m_BeforeMinimizeDelegate != null)
			{
				this.m_BeforeMinimizeDelegate(ref Cancel);
			}
			return;
		}
 
		public void BeforeMove(ref bool Cancel)
		{
			if (this.m_BeforeMoveDelegate != null)
			{
				this.m_BeforeMoveDelegate(ref Cancel);
			}
			return;
		}
 
		public void BeforeSize(ref bool Cancel)
		{
			if (this.m_BeforeSizeDelegate != null)
			{
				this.m_BeforeSizeDelegate(ref Cancel);
			}
			return;
		}
 
		public void BeforeItemCopy(ref bool Cancel)
		{
			if (this.m_BeforeItemCopyDelegate != null)
			{
				this.m_BeforeItemCopyDelegate(ref Cancel);
			}
			return;
		}
 
		public void BeforeItemCut(ref bool Cancel)
		{
			if (this.m_BeforeItemCutDelegate != null)
			{
				this.m_BeforeItemCutDelegate(ref Cancel);
			}
			return;
		}
 
		/// <summary>
		/// ClipboardContent and Cancel are both by reference, so a handler can replace the content
		/// and cancel the paste. Target is passed through as received.
		/// </summary>
		public void BeforeItemPaste(ref object ClipboardContent, MAPIFolder Target, ref bool Cancel)
		{
			if (this.m_BeforeItemPasteDelegate != null)
			{
				this.m_BeforeItemPasteDelegate(ref ClipboardContent, Target, ref Cancel);
			}
			return;
		}
 
		public void AttachmentSelectionChange()
		{
			if (this.m_AttachmentSelectionChangeDelegate != null)
			{
				this.m_AttachmentSelectionChangeDelegate();
			}
			return;
		}
 
		public void InlineResponse(object ItemInline)
		{
			if (this.m_InlineResponseDelegate != null)
			{
				this.m_InlineResponseDelegate(ItemInline);
			}
			return;
		}
 
		public void InlineResponseClose()
		{
			if (this.m_InlineResponseCloseDelegate != null)
			{
				this.m_InlineResponseCloseDelegate();
			}
			return;
		}
 
		/// <summary>
		/// The display mode value is forwarded unchanged.
		/// </summary>
		public void DisplayModeChange(OlDisplayMode Display)
		{
			if (this.m_DisplayModeChangeDelegate != null)
			{
				this.m_DisplayModeChangeDelegate(Display);
			}
			return;
		}
 
 
		// Constructors
		internal ExplorerEvents_10_SinkHelper()
		{
			// These explicit resets match the field defaults. The internal constructor limits
			// creation to this assembly.
			this.m_dwCookie = 0;
			this.m_ActivateDelegate = null;
			this.m_FolderSwitchDelegate = null;
			this.m_BeforeFolderSwitchDelegate = null;
			this.m_ViewSwitchDelegate = null;
			this.m_BeforeViewSwitchDelegate = null;
			this.m_DeactivateDelegate = null;
			this.m_SelectionChangeDelegate = null;
			this.m_CloseDelegate = null;
			this.m_BeforeMaximizeDelegate = null;
			this.m_BeforeMinimizeDelegate = null;
			this.m_BeforeMoveDelegate = null;
			this.m_BeforeSizeDelegate = null;
			this.m_BeforeItemCopyDelegate = null;
			this.m_BeforeItemCutDelegate = null;
			this.m_BeforeItemPasteDelegate = null;
			this.m_AttachmentSelectionChangeDelegate = null;
			this.m_InlineResponseDelegate = null;
			this.m_InlineResponseCloseDelegate = null;
			this.m_DisplayModeChangeDelegate = null;
			return;
		}
    }
}
