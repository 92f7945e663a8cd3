/*
 * Bridges COM inspector events to managed handlers by implementing the event interface and
 * forwarding each callback to a matching delegate field. Each method checks its own delegate for
 * null, so a callback for an event nobody subscribed to does nothing, and each delegate is invoked
 * only through its own method. The object keeps no other state beyond those delegates and an
 * integer cookie.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Office;

namespace Microsoft.Office.Interop.Outlook
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class InspectorEvents_10_SinkHelper : InspectorEvents_10
	{
		/// <summary>
		/// Sets the cookie to zero and clears every delegate. Each event method checks its delegate
		/// for null before calling it, so a fresh instance ignores all callbacks until a delegate
		/// is assigned.
		/// </summary>
		internal InspectorEvents_10_SinkHelper()
		{
			m_dwCookie = 0;
			m_ActivateDelegate = null;
			m_DeactivateDelegate = null;
			m_CloseDelegate = null;
			m_BeforeMaximizeDelegate = null;
			m_BeforeMinimizeDelegate = null;
			m_BeforeMoveDelegate = null;
			m_BeforeSizeDelegate = null;
			m_PageChangeDelegate = null;
			m_AttachmentSelectionChangeDelegate = null;
		}

		/// <summary>
		/// Calls the delegate only when one is set. Without the null check, an unsubscribed event
		/// would throw a NullReferenceException back into the COM caller.
		/// </summary>
		public void Activate()
		{
			if (m_ActivateDelegate != null)
			{
				m_ActivateDelegate();
			}
		}
		
		public void Deactivate()
		{
			if (m_DeactivateDelegate != null)
			{
				m_DeactivateDelegate();
			}
		}
		
		public void Close()
		{
			if (m_CloseDelegate != null)
			{
				m_CloseDelegate();
			}
		}
		
		/// <summary>
		/// Passes Cancel by reference, so a value the handler writes goes back to the COM caller.
		/// With no handler set, Cancel keeps the value it came in with.
		/// </summary>
		public void BeforeMaximize(ref bool Cancel)
		{
			if (m_BeforeMaximizeDelegate != null)
			{
				m_BeforeMaximizeDelegate(ref Cancel);
			}
		}
		
		public void BeforeMinimize(ref bool Cancel)
		{
			if (m_BeforeMinimizeDelegate != null)
			{
				m_BeforeMinimizeDelegate(ref Cancel);
			}
		}
		
		public void BeforeMove(ref bool Cancel)
		{
			if (m_BeforeMoveDelegate != null)
			{
				m_BeforeMoveDelegate(ref Cancel);
			}
		}
		
		public void BeforeSize(ref bool Cancel)
		{
			if (m_BeforeSizeDelegate != null)
			{
				m_BeforeSizeDelegate(ref Cancel);
			}
		}
		
		/// <summary>
		/// Passes the page name by reference, so a handler may replace it and the caller sees the
		/// new string.
		/// </summary>
		public void PageChange(ref string ActivePageName)
		{
			if (m_PageChangeDelegate != null)
			{
				m_PageChangeDelegate(ref ActivePageName);
			}
		}
		
		public void AttachmentSelectionChange()
		{
			if (m_AttachmentSelectionChangeDelegate != null)
			{
				m_AttachmentSelectionChangeDelegate();
			}
		}
		

		// Delegate declarations
		public InspectorEvents_10_ActivateEventHandler m_ActivateDelegate;
		/// <summary>
		/// Public fields, one per event, each holding at most one handler, so a sink delivers each
		/// event to a single delegate.
		/// </summary>
		public InspectorEvents_10_DeactivateEventHandler m_DeactivateDelegate;
		public InspectorEvents_10_CloseEventHandler m_CloseDelegate;
		public InspectorEvents_10_BeforeMaximizeEventHandler m_BeforeMaximizeDelegate;
		public InspectorEvents_10_BeforeMinimizeEventHandler m_BeforeMinimizeDelegate;
		public InspectorEvents_10_BeforeMoveEventHandler m_BeforeMoveDelegate;
		public InspectorEvents_10_BeforeSizeEventHandler m_BeforeSizeDelegate;
		public InspectorEvents_10_PageChangeEventHandler m_PageChangeDelegate;
		public InspectorEvents_10_AttachmentSelectionChangeEventHandler m_AttachmentSelectionChangeDelegate;
		

		// Field declarations
		public int m_dwCookie;
	}
}
