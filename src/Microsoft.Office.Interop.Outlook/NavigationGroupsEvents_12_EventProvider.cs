using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Reflection;

namespace Microsoft.Office.Interop.Outlook
{
	//**************************************************************************
	// Event provider wrapper class  : NavigationGroupsEvents_12_EventProvider 
	//**************************************************************************
	// This class allows users to connect and disconnect event handling 
	// delegates to and from the connection point associated with [source interface:NavigationGroupsEvents_12]
	// This class implements the interface NavigationGroupsEvents_12_Event 
	// that exposes the event delegates provided by [source interface:NavigationGroupsEvents_12].
	//**************************************************************************
	internal sealed partial class NavigationGroupsEvents_12_EventProvider : NavigationGroupsEvents_12_Event, IDisposable 
	{ 
		// The connection point container object.
		private IConnectionPointContainer m_ConnectionPointContainer;

		// Storage for the custom array of event sink delegates. 
		// This stores the delegates attached to the source interface's
		// event notifications.
		private ArrayList m_aEventSinkHelpers;

		// The connection point associated with the source interface:NavigationGroupsEvents_12
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called only while m_ConnectionPoint is null. It looks up the connection point once and
		/// starts an empty sink list shared by all three events.
		/// </summary>
		private void Init()
		{ 
			Guid _uuidSourceInterface = new Guid(new byte[] {0xF4, 0x30, 0x06, 0x00, 0x00, 0x00, 0x00, 0x00, 0xC0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46}); // IID for event interface NavigationGroupsEvents_12
			m_ConnectionPointContainer.FindConnectionPoint(ref _uuidSourceInterface, out m_ConnectionPoint);

			// Created after FindConnectionPoint returns, so if that call throws, the list is left
			// as it was.
			m_aEventSinkHelpers = new ArrayList();
		}

		//==============================================================
		// The event management block.
		//==============================================================

		// This function adds a delegate to the array of 'sink' delegates
		// so that it gets called when the event it represents gets fired.
		//==============================================================
		public void add_SelectedChange(NavigationGroupsEvents_12_SelectedChangeEventHandler NewDelegate) 
		{
			// All three events share one connection point and one list, so every add and remove
			// locks the same object.
			lock(this) { 
				// This is the first event sink being added. Therefore, the 'Sink Helper'
				// array must be initialized.
				if (m_ConnectionPoint == null)
					Init();

				// Each add gets its own sink and its own Advise cookie. Adding one delegate twice
				// creates two sinks and takes two removes to undo.
				NavigationGroupsEvents_12_SinkHelper EventSink = new NavigationGroupsEvents_12_SinkHelper();
				int nCookie;

				// The sink is added to the list only after Advise succeeds, so a throwing Advise
				// leaves the list unchanged.
				m_ConnectionPoint.Advise(EventSink, out nCookie);
				EventSink.m_dwCookie = nCookie;
				EventSink.m_SelectedChangeDelegate = NewDelegate;

 				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		//==============================================================
		// This function removes a delegate from the array of 'sink' delegates
		// so that the method it represents does not get called anymore when
		// the type library event that it is bound to fires.
		//==============================================================
		public void remove_SelectedChange(NavigationGroupsEvents_12_SelectedChangeEventHandler NewDelegate) 
		{
			// Null means no sinks remain, either because nothing was added yet or because the last
			// one was removed.
			lock(this) { 
				// If the sink helpers array is empty then get outta here. 
				if (m_aEventSinkHelpers == null)
					return;

				// Loop through all the 'Sink Helpers' to find the one that is associated with the delegate
				int nCount = m_aEventSinkHelpers.Count;
				// nCount is read before RemoveAt. The loop breaks right after removing, so the
				// outdated bound is never used to index.
				for (int i=0; i < nCount; i++) { 
					NavigationGroupsEvents_12_SinkHelper NextSink = (NavigationGroupsEvents_12_SinkHelper)m_aEventSinkHelpers[i];
					// Delegate equality compares target and method, so a separately created
					// delegate for the same method and instance matches. Sinks of the other two
					// events have this field null and are skipped. Only the first match is
					// removed, and a delegate never added removes nothing.
					if (NextSink.m_SelectedChangeDelegate != null && NextSink.m_SelectedChangeDelegate.Equals(NewDelegate)) {
						// Remove the delegate from the array of delegates. 
						m_aEventSinkHelpers.RemoveAt(i);
			
						// Unadvise the 'sink' since the user has removed
						// his delegate.
						m_ConnectionPoint.Unadvise(NextSink.m_dwCookie);

						// If there are no more delegates in the storage 
						// then release all the data in the event provider
						if (nCount > 1) 
							break;

						// Release the connection point as well. 
						Marshal.ReleaseComObject(m_ConnectionPoint);
						// Clearing this makes the next add run Init again and get a fresh
						// connection point.
						m_ConnectionPoint = null;

						// A null list makes later removes return at the top.
						m_aEventSinkHelpers = null;
						break;
					}  
				}
			}
		}
		// This function adds a delegate to the array of 'sink' delegates
		// so that it gets called when the event it represents gets fired.
		//==============================================================
		public void add_NavigationFolderAdd(NavigationGroupsEvents_12_NavigationFolderAddEventHandler NewDelegate) 
		{
			lock(this) { 
				// This is the first event sink being added. Therefore, the 'Sink Helper'
				// array must be initialized.
				if (m_ConnectionPoint == null)
					Init();

				NavigationGroupsEvents_12_SinkHelper EventSink = new NavigationGroupsEvents_12_SinkHelper();
				int nCookie;

				m_ConnectionPoint.Advise(EventSink, out nCookie);
				EventSink.m_dwCookie = nCookie;
				EventSink.m_NavigationFolderAddDelegate = NewDelegate;

 				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		//==============================================================
		// This function removes a delegate from the array of 'sink' delegates
		// so that the method it represents does not get called anymore when
		// the type library event that it is bound to fires.
		//==============================================================
		public void remove_NavigationFolderAdd(NavigationGroupsEvents_12_NavigationFolderAddEventHandler NewDelegate) 
		{
			lock(this) { 
				// If the sink helpers array is empty then get outta here. 
				if (m_aEventSinkHelpers == null)
					return;

				// Loop through all the 'Sink Helpers' to find the one that is associated with the delegate
				int nCount = m_aEventSinkHelpers.Count;
				for (int i=0; i < nCount; i++) { 
					NavigationGroupsEvents_12_SinkHelper NextSink = (NavigationGroupsEvents_12_SinkHelper)m_aEventSinkHelpers[i];
					if (NextSink.m_NavigationFolderAddDelegate != null && NextSink.m_NavigationFolderAddDelegate.Equals(NewDelegate)) {
						// Remove the delegate from the array of delegates. 
						m_aEventSinkHelpers.RemoveAt(i);
			
						// Unadvise the 'sink' since the user has removed
						// his delegate.
						m_ConnectionPoint.Unadvise(NextSink.m_dwCookie);

						// If there are no more delegates in the storage 
						// then release all the data in the event provider
						if (nCount > 1) 
							break;

						// Release the connection point as well. 
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;

						m_aEventSinkHelpers = null;
						break;
					}  
				}
			}
		}
		// This function adds a delegate to the array of 'sink' delegates
		// so that it gets called when the event it represents gets fired.
		//==============================================================
		public void add_NavigationFolderRemove(NavigationGroupsEvents_12_NavigationFolderRemoveEventHandler NewDelegate) 
		{
			lock(this) { 
				// This is the first event sink being added. Therefore, the 'Sink Helper'
				// array must be initialized.
				if (m_ConnectionPoint == null)
					Init();

				NavigationGroupsEvents_12_SinkHelper EventSink = new NavigationGroupsEvents_12_SinkHelper();
				int nCookie;

				m_ConnectionPoint.Advise(EventSink, out nCookie);
				EventSink.m_dwCookie = nCookie;
				EventSink.m_NavigationFolderRemoveDelegate = NewDelegate;

 				m_aEventSinkHelpers.Add(EventSink);
			}
		}
		//==============================================================
		// This function removes a delegate from the array of 'sink' delegates
		// so that the method it represents does not get called anymore when
		// the type library event that it is bound to fires.
		//==============================================================
		public void remove_NavigationFolderRemove(NavigationGroupsEvents_12_NavigationFolderRemoveEventHandler NewDelegate) 
		{
			lock(this) { 
				// If the sink helpers array is empty then get outta here. 
				if (m_aEventSinkHelpers == null)
					return;

				// Loop through all the 'Sink Helpers' to find the one that is associated with the delegate
				int nCount = m_aEventSinkHelpers.Count;
				for (int i=0; i < nCount; i++) { 
					NavigationGroupsEvents_12_SinkHelper NextSink = (NavigationGroupsEvents_12_SinkHelper)m_aEventSinkHelpers[i];
					if (NextSink.m_NavigationFolderRemoveDelegate != null && NextSink.m_NavigationFolderRemoveDelegate.Equals(NewDelegate)) {
						// Remove the delegate from the array of delegates. 
						m_aEventSinkHelpers.RemoveAt(i);
			
						// Unadvise the 'sink' since the user has removed
						// his delegate.
						m_ConnectionPoint.Unadvise(NextSink.m_dwCookie);

						// If there are no more delegates in the storage 
						// then release all the data in the event provider
						if (nCount > 1) 
							break;

						// Release the connection point as well. 
						Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;

						m_aEventSinkHelpers = null;
						break;
					}  
				}
			}
		}

		//==============================================================
		// The constructor block.
		//==============================================================
		public NavigationGroupsEvents_12_EventProvider(Object _ConnectionPointContainer)
		{
			// Throws InvalidCastException if the object is not a connection point container. No
			// connection point is looked up until the first add.
			m_ConnectionPointContainer = (IConnectionPointContainer)_ConnectionPointContainer;
		}  

		//==============================================================
		// The destructor block.
		//==============================================================
		public void Dispose() 
		{
			// Finalize is invoked through reflection so Dispose and collection share one teardown
			// body. SuppressFinalize afterwards keeps the collector from running it a second time.
			typeof(NavigationGroupsEvents_12_EventProvider).GetMethod("Finalize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
