/*
 * Exposes the events of a wrapped COM object as .NET add and remove methods, one pair per event.
 * Each add call takes the lock on this instance and, on first use, looks up the connection point
 * through Init. It then creates a new sink helper, registers it with Advise, stores the returned
 * cookie and the handler on that helper, and keeps the helper in a list shared by all events. Each
 * remove call scans that list for the first helper whose field for that event equals the handler
 * and unregisters it with its cookie. When that helper was the only one left, the call releases
 * the connection point and clears the shared state, so a later add starts over. Dispose runs
 * finalization logic through reflection and then suppresses the runtime's own finalizer call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace Microsoft.Office.Interop.Outlook
{
	internal sealed partial class ExplorerEvents_10_EventProvider : Microsoft.Office.Interop.Outlook.ExplorerEvents_10_Event, System.IDisposable
	{
		#region ConnectionPoint Member variables

		/// <summary>
		/// Source of the connection point. It is set once in the constructor and never replaced, so
		/// Init can run again against the same object after a teardown.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one entry for each successful Advise, across all events. Init sets it together
		/// with m_ConnectionPoint, and the remove method that takes out the last entry clears both,
		/// so add methods test one field and remove methods test the other.
		/// </summary>
		private ArrayList m_aEventSinkHelpers = null;
		/// <summary>
		/// Connection point chosen in Init. It is null until the first add and null again after the
		/// last handler is removed, and that null is what triggers lazy setup.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint = null;

		#endregion

		/// <summary>
		/// Because of the cast, an object that doesn't implement IConnectionPointContainer fails
		/// here with an InvalidCastException rather than on the first add.
		/// </summary>
		public ExplorerEvents_10_EventProvider(Object typedObjectToWrap)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)typedObjectToWrap ;
		}

		/// <summary>
		/// Called only under the lock, from an add method, when no connection point is held. It
		/// asks the container for the connection point matching the GUID built from the byte array,
		/// then allocates an empty helper list.
		/// </summary>
		private void Init()
		{
			// The Guid(byte[]) constructor needs exactly sixteen bytes and reads the first three
			// fields little-endian.
			Guid eventsGuid = new Guid ( new byte [] {0x0f, 0x30, 0x06, 0x00, 0x00, 0x00, 0x00, 0x00, 0xc0, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x46} ) ;
			m_ConnectionPointContainer.FindConnectionPoint ( ref eventsGuid, out m_ConnectionPoint ) ;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Gives each handler a sink helper of its own, so two Activate handlers mean two helpers
		/// and two separate Advise registrations on the same connection point rather than one
		/// shared sink.
		/// </summary>
		public void add_Activate ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_ActivateEventHandler eh )
		{
			// Every add and remove method takes this same lock, so no other accessor can change
			// the list or the connection point midway.
			lock( this )
			{
				// Runs on the first subscription to any event, or the first after the last one was
				// removed: Init looks up the connection point and makes a new list.
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				// Advise runs before the helper is stored, so if it throws, the helper is never
				// added and no cookie is kept. The cookie it returns is what remove_Activate later
				// passes to Unadvise.
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				// Only this delegate field is set on the new helper. That is how a remove method
				// tells which event a helper belongs to: it tests its own field for null.
				helper.m_ActivateDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Finds the first helper whose Activate delegate equals eh. Delegate equality compares
		/// target and method, so a handler built again from the same method and instance still
		/// matches.
		/// </summary>
		public void remove_Activate ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_ActivateEventHandler eh )
		{
			lock( this )
			{
				// A null list means nothing is subscribed, either before the first add or after
				// teardown, so the call does nothing.
				if(m_aEventSinkHelpers != null)
				{
					// The count is read before any removal. The loop leaves through break right
					// after the match, so the shrinking list is never indexed past its end.
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						// The null check skips helpers made by the other add methods, whose
						// Activate field is never set.
						if ( helper.m_ActivateDelegate != null && helper.m_ActivateDelegate.Equals ( eh ) )
						{
							// Trace: with an Activate helper and a FolderSwitch helper, count is
							// 2, so removing Activate unregisters one cookie and keeps the
							// connection point. A later remove_FolderSwitch sees count 1 and tears
							// everything down.
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							// count is 1 only when the matched helper was the sole entry, so the
							// list is now empty. Releasing and nulling both fields makes the next
							// add run Init again.
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after one match, so a handler added twice needs two remove
							// calls, each unregistering one cookie.
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same sequence as add_Activate. The handler goes in the FolderSwitch field of a fresh
		/// helper registered under its own cookie.
		/// </summary>
		public void add_FolderSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_FolderSwitchEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				// Advise returns a separate cookie for each registration, so this helper can later
				// be unregistered without touching helpers for other events.
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_FolderSwitchDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Removes only the first helper whose FolderSwitch field equals eh. A handler that was
		/// never added finds no match and changes nothing.
		/// </summary>
		public void remove_FolderSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_FolderSwitchEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_FolderSwitchDelegate != null && helper.m_FolderSwitchDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							// Because count is read before RemoveAt, the test is against 1, not 0:
							// the removed helper was the last one.
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Registers the BeforeFolderSwitch handler on its own helper. If this is the first
		/// subscription after a teardown, Init looks up the connection point again from the same
		/// container.
		/// </summary>
		public void add_BeforeFolderSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeFolderSwitchEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeFolderSwitchDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Scans helpers in the order they were added, so the earliest matching registration of
		/// this handler is the one removed.
		/// </summary>
		public void remove_BeforeFolderSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeFolderSwitchEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeFolderSwitchDelegate != null && helper.m_BeforeFolderSwitchDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							// The cookie stored at add time identifies only this helper's
							// registration; every other helper stays advised.
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds a ViewSwitch subscription. The helper list is shared by all events, so it may
		/// already hold helpers for any of the others.
		/// </summary>
		public void add_ViewSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_ViewSwitchEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ViewSwitchDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Follows the same teardown rule as the other remove methods: the connection point is
		/// released only when the list held a single helper, whatever event that helper was for.
		/// </summary>
		public void remove_ViewSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_ViewSwitchEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_ViewSwitchDelegate != null && helper.m_ViewSwitchDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Trace: on a fresh provider, m_ConnectionPoint is null, so Init runs and Advise returns a
		/// cookie. The list ends with one helper whose BeforeViewSwitch field is eh.
		/// </summary>
		public void add_BeforeViewSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeViewSwitchEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeViewSwitchDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// A null handler finds nothing, because the null test on the field runs before Equals, so
		/// no field is ever matched against null.
		/// </summary>
		public void remove_BeforeViewSwitch ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeViewSwitchEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeViewSwitchDelegate != null && helper.m_BeforeViewSwitchDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// A null eh is still advised and listed, with a null Deactivate field. No remove call can
		/// match that helper later, since remove methods skip helpers whose field is null.
		/// </summary>
		public void add_Deactivate ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_DeactivateEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_DeactivateDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Runs under the shared lock, so an add for another event cannot grow the list between
		/// reading count and indexing it.
		/// </summary>
		public void remove_Deactivate ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_DeactivateEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_DeactivateDelegate != null && helper.m_DeactivateDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Each call performs a new Advise, even for the same handler; nothing here checks for an
		/// existing registration.
		/// </summary>
		public void add_SelectionChange ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SelectionChangeEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_SelectionChangeDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Trace: after two adds of the same handler, the first remove sees count 2, removes index
		/// 0 and keeps the connection point. The second sees count 1, removes the remaining helper
		/// and releases the connection point.
		/// </summary>
		public void remove_SelectionChange ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SelectionChangeEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_SelectionChangeDelegate != null && helper.m_SelectionChangeDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The lazy Init check sits inside the lock, so two threads adding at once cannot both look
		/// up the connection point.
		/// </summary>
		public void add_Close ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_CloseEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_CloseDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// After teardown m_aEventSinkHelpers is null, so a further remove_Close with the same
		/// handler returns at the null check.
		/// </summary>
		public void remove_Close ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_CloseEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_CloseDelegate != null && helper.m_CloseDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The handler is stored only after Advise has assigned the helper's cookie, so every
		/// listed helper is paired with a registration.
		/// </summary>
		public void add_BeforeMaximize ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeMaximizeEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeMaximizeDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// The helper leaves the list before Unadvise is called with its cookie. The index i is
		/// still valid because nothing was removed earlier in this call.
		/// </summary>
		public void remove_BeforeMaximize ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeMaximizeEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeMaximizeDelegate != null && helper.m_BeforeMaximizeDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The helper list is an ArrayList, so entries come back as object, and the remove methods
		/// cast them back to the helper type.
		/// </summary>
		public void add_BeforeMinimize ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeMinimizeEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeMinimizeDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Only the BeforeMinimize field is compared. The connection point ends the registration by
		/// the helper's cookie, not by the delegate.
		/// </summary>
		public void remove_BeforeMinimize ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeMinimizeEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeMinimizeDelegate != null && helper.m_BeforeMinimizeDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// One connection point serves every event, so this Advise shares it with any helpers
		/// already listed.
		/// </summary>
		public void add_BeforeMove ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeMoveEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeMoveDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Teardown drops the list reference as well, but it runs only when this helper was the
		/// last entry, so no helper for another event is lost.
		/// </summary>
		public void remove_BeforeMove ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeMoveEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeMoveDelegate != null && helper.m_BeforeMoveDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// A new helper per call keeps removals independent: unadvising one BeforeSize subscription
		/// leaves the others registered.
		/// </summary>
		public void add_BeforeSize ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeSizeEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeSizeDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// On the last removal, ReleaseComObject drops this wrapper's reference to the connection
		/// point, and nulling the field keeps it from being used afterward.
		/// </summary>
		public void remove_BeforeSize ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeSizeEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeSizeDelegate != null && helper.m_BeforeSizeDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Subscribes BeforeItemCopy through a fresh helper and cookie. The list grows by exactly
		/// one entry when Advise succeeds.
		/// </summary>
		public void add_BeforeItemCopy ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeItemCopyEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeItemCopyDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Returns without change when the list exists but no helper's BeforeItemCopy field equals
		/// eh.
		/// </summary>
		public void remove_BeforeItemCopy ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeItemCopyEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeItemCopyDelegate != null && helper.m_BeforeItemCopyDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same steps for BeforeItemCut: lock, lazy Init, Advise a new helper, keep its cookie and
		/// handler, then list it.
		/// </summary>
		public void add_BeforeItemCut ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeItemCutEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeItemCutDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Delegate Equals decides the match, so a multicast handler matches only an equal
		/// multicast delegate, not one of its parts.
		/// </summary>
		public void remove_BeforeItemCut ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeItemCutEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeItemCutDelegate != null && helper.m_BeforeItemCutDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Because the lock is held, the BeforeItemPaste helper becomes visible in the list only
		/// once its cookie and delegate are both set.
		/// </summary>
		public void add_BeforeItemPaste ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeItemPasteEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_BeforeItemPasteDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Removes one BeforeItemPaste helper per call. When the list held just that helper, the
		/// connection point is released and the next add of any event starts from Init.
		/// </summary>
		public void remove_BeforeItemPaste ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_BeforeItemPasteEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_BeforeItemPasteDelegate != null && helper.m_BeforeItemPasteDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds an AttachmentSelectionChange handler. The stored cookie is the only link between
		/// this helper and its registration.
		/// </summary>
		public void add_AttachmentSelectionChange ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_AttachmentSelectionChangeEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_AttachmentSelectionChangeDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// The loop bound is the count read at entry. break exits right after RemoveAt, so the
		/// shifted later indices are never read.
		/// </summary>
		public void remove_AttachmentSelectionChange ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_AttachmentSelectionChangeEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_AttachmentSelectionChangeDelegate != null && helper.m_AttachmentSelectionChangeDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// InlineResponse handlers follow the same add path, reusing the connection point found by
		/// Init until teardown.
		/// </summary>
		public void add_InlineResponse ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_InlineResponseEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_InlineResponseDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// With several helpers listed, removing one InlineResponse handler unadvises only that
		/// cookie and leaves m_ConnectionPoint and the list in place.
		/// </summary>
		public void remove_InlineResponse ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_InlineResponseEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_InlineResponseDelegate != null && helper.m_InlineResponseDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Adds InlineResponseClose through the common pattern; if Advise throws, the list stays
		/// unchanged.
		/// </summary>
		public void add_InlineResponseClose ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_InlineResponseCloseEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_InlineResponseCloseDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// For a list of one, count is 1 and i is 0, so a match empties the list and clears both
		/// fields in the same locked step.
		/// </summary>
		public void remove_InlineResponseClose ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_InlineResponseCloseEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_InlineResponseCloseDelegate != null && helper.m_InlineResponseCloseDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Sets up a DisplayModeChange subscription the same way as every other add method here.
		/// </summary>
		public void add_DisplayModeChange ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_DisplayModeChangeEventHandler eh )
		{
			lock( this )
			{
				if ( m_ConnectionPoint == null )
				{
					Init();
				}
				Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = new Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise ( helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_DisplayModeChangeDelegate = eh;
				m_aEventSinkHelpers.Add ( helper );
			}
		}

		/// <summary>
		/// Like the other remove methods, this one may be the call that releases the connection
		/// point. That depends only on the list size, not on which event it handles.
		/// </summary>
		public void remove_DisplayModeChange ( Microsoft.Office.Interop.Outlook.ExplorerEvents_10_DisplayModeChangeEventHandler eh )
		{
			lock( this )
			{
				if(m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper helper = (Microsoft.Office.Interop.Outlook.ExplorerEvents_10_SinkHelper)m_aEventSinkHelpers[i];
						if ( helper.m_DisplayModeChangeDelegate != null && helper.m_DisplayModeChangeDelegate.Equals ( eh ) )
						{
							m_aEventSinkHelpers.RemoveAt ( i );
							m_ConnectionPoint.Unadvise ( helper.m_dwCookie );
							if ( count == 1 )
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject ( m_ConnectionPoint );
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
        /// <summary>
        /// Invokes the Finalize method found on object through reflection. Invoke dispatches
        /// virtually, so any override on this instance's type runs. SuppressFinalize then keeps the
        /// runtime from calling that finalizer a second time when the object is collected.
        /// </summary>
        public void Dispose()
        {
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }
    }
}
