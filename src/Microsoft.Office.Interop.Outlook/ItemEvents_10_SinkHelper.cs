using System;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Outlook
{
	//==============================================================
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ItemEvents_10_SinkHelper : ItemEvents_10 
	{
		// Identifies which TypeLib event functions the sink helper will respond to.
		public ItemEvents_10_OpenEventHandler m_OpenDelegate = null;
		public ItemEvents_10_CustomActionEventHandler m_CustomActionDelegate = null;
		public ItemEvents_10_CustomPropertyChangeEventHandler m_CustomPropertyChangeDelegate = null;
		public ItemEvents_10_ForwardEventHandler m_ForwardDelegate = null;
		public ItemEvents_10_CloseEventHandler m_CloseDelegate = null;
		public ItemEvents_10_PropertyChangeEventHandler m_PropertyChangeDelegate = null;
		public ItemEvents_10_ReadEventHandler m_ReadDelegate = null;
		public ItemEvents_10_ReplyEventHandler m_ReplyDelegate = null;
		public ItemEvents_10_ReplyAllEventHandler m_ReplyAllDelegate = null;
		public ItemEvents_10_SendEventHandler m_SendDelegate = null;
		public ItemEvents_10_WriteEventHandler m_WriteDelegate = null;
		public ItemEvents_10_BeforeCheckNamesEventHandler m_BeforeCheckNamesDelegate = null;
		public ItemEvents_10_AttachmentAddEventHandler m_AttachmentAddDelegate = null;
		public ItemEvents_10_AttachmentReadEventHandler m_AttachmentReadDelegate = null;
		public ItemEvents_10_BeforeAttachmentSaveEventHandler m_BeforeAttachmentSaveDelegate = null;
		public ItemEvents_10_BeforeDeleteEventHandler m_BeforeDeleteDelegate = null;
		public ItemEvents_10_AttachmentRemoveEventHandler m_AttachmentRemoveDelegate = null;
		public ItemEvents_10_BeforeAttachmentAddEventHandler m_BeforeAttachmentAddDelegate = null;
		public ItemEvents_10_BeforeAttachmentPreviewEventHandler m_BeforeAttachmentPreviewDelegate = null;
		public ItemEvents_10_BeforeAttachmentReadEventHandler m_BeforeAttachmentReadDelegate = null;
		public ItemEvents_10_BeforeAttachmentWriteToTempFileEventHandler m_BeforeAttachmentWriteToTempFileDelegate = null;
		public ItemEvents_10_UnloadEventHandler m_UnloadDelegate = null;
		public ItemEvents_10_BeforeAutoSaveEventHandler m_BeforeAutoSaveDelegate = null;
		public ItemEvents_10_BeforeReadEventHandler m_BeforeReadDelegate = null;
		public ItemEvents_10_AfterWriteEventHandler m_AfterWriteDelegate = null;
		public ItemEvents_10_ReadCompleteEventHandler m_ReadCompleteDelegate = null;

		// The cookie value obtained from the server
		//==============================================================
		public int m_dwCookie = 0;

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void Open(ref bool Cancel)
		{
			// With no handler set this does nothing and Cancel keeps the value the event source
			// passed in. A handler that sets Cancel to true hands that value back to the source
			// through the ref parameter.
			if (m_OpenDelegate != null)
				m_OpenDelegate(ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Action">Of type 'object'</param>
		///<param name="Response">Of type 'object'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void CustomAction(object Action, object Response, ref bool Cancel)
		{
			// Action and Response are passed on as they arrive, with no cast or null check at this
			// layer, so a null from the source reaches the handler as null.
			if (m_CustomActionDelegate != null)
				m_CustomActionDelegate(Action, Response, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Name">Of type 'string'</param>
		///<returns>void</returns>
		//==============================================================
		public void CustomPropertyChange(string Name)
		{
			// Name is forwarded unchanged, including null or empty. There is no Cancel here, so a
			// handler can observe the change but not veto it.
			if (m_CustomPropertyChangeDelegate != null)
				m_CustomPropertyChangeDelegate(Name);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Item">Of type 'object'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void Forward(object Item, ref bool Cancel)
		{
			// Item stays typed as object here. Any cast to a concrete item type is left to the
			// handler.
			if (m_ForwardDelegate != null)
				m_ForwardDelegate(Item, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void Close(ref bool Cancel)
		{
			// No try/catch in any of these wrappers: an exception thrown by a handler leaves this
			// method and propagates to whatever invoked the sink.
			if (m_CloseDelegate != null)
				m_CloseDelegate(ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Name">Of type 'string'</param>
		///<returns>void</returns>
		//==============================================================
		public void PropertyChange(string Name)
		{
			if (m_PropertyChangeDelegate != null)
				m_PropertyChangeDelegate(Name);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<returns>void</returns>
		//==============================================================
		public void Read()
		{
			// Read has no arguments and no Cancel, so the handler is only a notification.
			if (m_ReadDelegate != null)
				m_ReadDelegate();
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Response">Of type 'object'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void Reply(object Response, ref bool Cancel)
		{
			// Reply and ReplyAll hand on the same pair of arguments. Only the delegate that is
			// invoked differs.
			if (m_ReplyDelegate != null)
				m_ReplyDelegate(Response, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Response">Of type 'object'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void ReplyAll(object Response, ref bool Cancel)
		{
			if (m_ReplyAllDelegate != null)
				m_ReplyAllDelegate(Response, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void Send(ref bool Cancel)
		{
			if (m_SendDelegate != null)
				m_SendDelegate(ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void Write(ref bool Cancel)
		{
			if (m_WriteDelegate != null)
				m_WriteDelegate(ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeCheckNames(ref bool Cancel)
		{
			if (m_BeforeCheckNamesDelegate != null)
				m_BeforeCheckNamesDelegate(ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Attachment">Of type 'Attachment'</param>
		///<returns>void</returns>
		//==============================================================
		public void AttachmentAdd(Attachment Attachment)
		{
			// The plain attachment notifications carry no Cancel. Only the Before... attachment
			// events let a handler stop the action.
			if (m_AttachmentAddDelegate != null)
				m_AttachmentAddDelegate(Attachment);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Attachment">Of type 'Attachment'</param>
		///<returns>void</returns>
		//==============================================================
		public void AttachmentRead(Attachment Attachment)
		{
			if (m_AttachmentReadDelegate != null)
				m_AttachmentReadDelegate(Attachment);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Attachment">Of type 'Attachment'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeAttachmentSave(Attachment Attachment, ref bool Cancel)
		{
			if (m_BeforeAttachmentSaveDelegate != null)
				m_BeforeAttachmentSaveDelegate(Attachment, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Item">Of type 'object'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeDelete(object Item, ref bool Cancel)
		{
			if (m_BeforeDeleteDelegate != null)
				m_BeforeDeleteDelegate(Item, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Attachment">Of type 'Attachment'</param>
		///<returns>void</returns>
		//==============================================================
		public void AttachmentRemove(Attachment Attachment)
		{
			if (m_AttachmentRemoveDelegate != null)
				m_AttachmentRemoveDelegate(Attachment);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="NewAttachment">Of type 'Attachment'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeAttachmentAdd(Attachment NewAttachment, ref bool Cancel)
		{
			// The argument is named NewAttachment here, unlike the other attachment events. It is
			// forwarded the same way.
			if (m_BeforeAttachmentAddDelegate != null)
				m_BeforeAttachmentAddDelegate(NewAttachment, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Attachment">Of type 'Attachment'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeAttachmentPreview(Attachment Attachment, ref bool Cancel)
		{
			if (m_BeforeAttachmentPreviewDelegate != null)
				m_BeforeAttachmentPreviewDelegate(Attachment, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Attachment">Of type 'Attachment'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeAttachmentRead(Attachment Attachment, ref bool Cancel)
		{
			if (m_BeforeAttachmentReadDelegate != null)
				m_BeforeAttachmentReadDelegate(Attachment, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Attachment">Of type 'Attachment'</param>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeAttachmentWriteToTempFile(Attachment Attachment, ref bool Cancel)
		{
			if (m_BeforeAttachmentWriteToTempFileDelegate != null)
				m_BeforeAttachmentWriteToTempFileDelegate(Attachment, ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<returns>void</returns>
		//==============================================================
		public void Unload()
		{
			// Unload, BeforeRead and AfterWrite take no arguments, so nothing can flow back to the
			// source from these handlers.
			if (m_UnloadDelegate != null)
				m_UnloadDelegate();
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void BeforeAutoSave(ref bool Cancel)
		{
			if (m_BeforeAutoSaveDelegate != null)
				m_BeforeAutoSaveDelegate(ref Cancel);
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<returns>void</returns>
		//==============================================================
		public void BeforeRead()
		{
			if (m_BeforeReadDelegate != null)
				m_BeforeReadDelegate();
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<returns>void</returns>
		//==============================================================
		public void AfterWrite()
		{
			if (m_AfterWriteDelegate != null)
				m_AfterWriteDelegate();
			return;
		}

		///<summary>
		/// Wrapper methods for the ComTypes.CONNECTDATA.pUnk COM object
		///</summary>
		///<param name="Cancel">By reference</param>
		///<returns>void</returns>
		//==============================================================
		public void ReadComplete(ref bool Cancel)
		{
			// ReadComplete carries Cancel even though it follows the read, and forwards it like
			// the Before... events.
			if (m_ReadCompleteDelegate != null)
				m_ReadCompleteDelegate(ref Cancel);
			return;
		}//==============================================================

		/// <summary>
		/// Internal, so only code in this assembly creates sinks. All delegate fields start null
		/// and m_dwCookie starts at 0 until something assigns them.
		/// </summary>
		internal ItemEvents_10_SinkHelper()
		{
		}
	}
}
