/*
 * Connects .NET event handlers for the application events to a COM connection point, giving each
 * handler its own sink helper that is advised on that connection point and kept in a list with its
 * cookie. The connection point is looked up lazily from the container passed to the constructor,
 * on the first add and again on any add after the last sink was removed. A remove finds the first
 * sink whose field for that event equals the handler, unadvises it by its cookie, and, if it was
 * the only sink, releases the connection point and drops the list. All adds and removes lock on
 * the instance, so the connection point and the list always change together.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
namespace Microsoft.Office.Interop.Outlook
{
	[ClassInterface(ClassInterfaceType.None)]
	[ComVisible(false)]
	internal sealed partial class ApplicationEvents_11_EventProvider : ApplicationEvents_11_Event, IDisposable
	{
		/// <summary>
		/// Set only by the constructor. The cast there performs the interface query, so an object
		/// without connection points fails at construction. A null object is accepted and fails
		/// later, inside Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink per successful add, for any of the events, in the order added. It is null
		/// before the first add and again after the last sink is removed, and it is created and
		/// dropped together with m_ConnectionPoint.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means there is no live connection. Every add tests it to decide whether Init must
		/// run, and the last remove releases and clears it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only from the add accessors under the lock, and only while m_ConnectionPoint is
		/// null, so it never replaces a list that still holds advised sinks.
		/// </summary>
		private void Init()
		{
			// Identifies the outgoing event interface whose connection point is requested. The 16
			// bytes follow the Guid(byte[]) layout and are used as they stand.
			System.Guid guid = new System.Guid(new byte[]
			{
				44,
				48,
				6,
				0,
				0,
				0,
				0,
				0,
				192,
				0,
				0,
				0,
				0,
				0,
				0,
				70
			});
			// Asks the container for that interface's connection point. If this call throws, the
			// list below is not created and the exception leaves the add accessor before any sink
			// is advised.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out this.m_ConnectionPoint);
			// Creates a fresh, empty list for the new connection. The remove accessors treat a
			// null list as nothing subscribed.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Subscribes a handler to ItemSend by giving it a sink of its own: connect lazily, advise
		/// a new sink, record its cookie and delegate, then keep it in the shared list. The same
		/// handler added twice gets two sinks and two cookies, and needs two removes.
		/// </summary>
		public void add_ItemSend(ApplicationEvents_11_ItemSendEventHandler handler)
		{
			// Locks the instance so the null test, Init, Advise and the list update happen as one
			// step relative to every other add and remove.
			lock (this)
			{
				// True on the first add, and after a remove emptied the list, because that remove
				// also nulled the connection point.
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				// Only this event's delegate field is assigned on the new sink, which is what lets
				// remove_ItemSend find it by that field alone.
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				// Registers the sink with the event source and receives the cookie that identifies
				// this registration. If Advise throws, the sink has not yet been added to the
				// list, so no listed entry lacks a cookie.
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				// Kept on the sink because Unadvise needs this exact cookie when the handler is
				// removed.
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_ItemSendDelegate = handler;
				// Added only after a successful Advise, so every sink in the list is one the
				// connection point has registered.
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Unsubscribes one ItemSend registration. It scans the list from the start, takes the
		/// first sink whose ItemSend delegate equals the handler, removes and unadvises it, and
		/// disconnects entirely if it was the last sink. An unknown handler, or a call before any
		/// add, changes nothing.
		/// </summary>
		public void remove_ItemSend(ApplicationEvents_11_ItemSendEventHandler handler)
		{
			lock (this)
			{
				// Null means nothing is subscribed, so a remove at that point does nothing.
				if (this.m_aEventSinkHelpers != null)
				{
					// Captured before the loop. The loop never reads past the shrunken list
					// because it breaks right after RemoveAt.
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						// Skips sinks whose ItemSend field is null. Delegate Equals compares
						// target and method, so a new delegate wrapping the same instance method
						// still matches.
						if (applicationEvents_11_SinkHelper.m_ItemSendDelegate != null && applicationEvents_11_SinkHelper.m_ItemSendDelegate.Equals(handler))
						{
							// Removed from the list before Unadvise, so an exception from Unadvise
							// still leaves the sink out of the list.
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							// count is the size before RemoveAt, so 1 means the list is now empty.
							// For example, with one ItemSend and one Quit handler, count is 2 here
							// and the connection stays; removing the Quit handler afterwards sees
							// count 1 and disconnects.
							if (count == 1)
							{
								// Releases the runtime wrapper's reference to the connection
								// point. Clearing both fields returns the provider to its initial
								// state, so the next add calls Init and looks the connection point
								// up again.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							// Stops after the first match, so among duplicate registrations only
							// the earliest-added one is removed per call.
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Follows the same steps as add_ItemSend, storing the handler in the NewMail field. All
		/// events share the one connection point, but each handler gets its own Advise, so three
		/// NewMail handlers hold three cookies on it.
		/// </summary>
		public void add_NewMail(ApplicationEvents_11_NewMailEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_NewMailDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Matches only the NewMail field. The list is shared, so the matching sink can sit at any
		/// index among sinks for other events, and the scan is linear in the total number of
		/// subscriptions.
		/// </summary>
		public void remove_NewMail(ApplicationEvents_11_NewMailEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_NewMailDelegate != null && applicationEvents_11_SinkHelper.m_NewMailDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Connects lazily like the other add accessors. An add made after every handler was
		/// removed triggers a new FindConnectionPoint, because the last remove released the old
		/// one.
		/// </summary>
		public void add_Reminder(ApplicationEvents_11_ReminderEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_ReminderDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Removes the first sink holding an equal Reminder delegate. If that sink is the only one
		/// left, the whole connection is released, and any later add for any event reconnects
		/// through Init.
		/// </summary>
		public void remove_Reminder(ApplicationEvents_11_ReminderEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_ReminderDelegate != null && applicationEvents_11_SinkHelper.m_ReminderDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Stores the handler in the OptionsPagesAdd field of a freshly advised sink. The cookie
		/// and delegate are both set before the sink joins the list, which the remove accessors
		/// read under the same lock.
		/// </summary>
		public void add_OptionsPagesAdd(ApplicationEvents_11_OptionsPagesAddEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_OptionsPagesAddDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Does nothing when no sink holds an equal OptionsPagesAdd delegate. The connection point
		/// is released only if the matched sink was the sole entry.
		/// </summary>
		public void remove_OptionsPagesAdd(ApplicationEvents_11_OptionsPagesAddEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_OptionsPagesAddDelegate != null && applicationEvents_11_SinkHelper.m_OptionsPagesAddDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// A null handler is not rejected: the sink is still advised and listed, with a null
		/// Startup field.
		/// </summary>
		public void add_Startup(ApplicationEvents_11_StartupEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_StartupDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Because the null check runs before Equals, a sink whose Startup field is null is never
		/// removed here, including one added with a null handler.
		/// </summary>
		public void remove_Startup(ApplicationEvents_11_StartupEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_StartupDelegate != null && applicationEvents_11_SinkHelper.m_StartupDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Follows the same flow with the Quit field. The lock is taken on this instance, so
		/// outside code that locks the same provider object also holds off adds and removes.
		/// </summary>
		public void add_Quit(ApplicationEvents_11_QuitEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_QuitDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Worked case: after adding handler A twice the list is [A, A]. The first call removes
		/// index 0 and keeps the connection, since count was 2. The second call sees count 1,
		/// removes the last sink and releases the connection point.
		/// </summary>
		public void remove_Quit(ApplicationEvents_11_QuitEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_QuitDelegate != null && applicationEvents_11_SinkHelper.m_QuitDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Uses the same lazy connect and per-handler Advise, filling the AdvancedSearchComplete
		/// field.
		/// </summary>
		public void add_AdvancedSearchComplete(ApplicationEvents_11_AdvancedSearchCompleteEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_AdvancedSearchCompleteDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Keyed on the AdvancedSearchComplete field: scan, remove, Unadvise with the stored
		/// cookie, and disconnect when the last sink goes.
		/// </summary>
		public void remove_AdvancedSearchComplete(ApplicationEvents_11_AdvancedSearchCompleteEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_AdvancedSearchCompleteDelegate != null && applicationEvents_11_SinkHelper.m_AdvancedSearchCompleteDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Fills the AdvancedSearchStopped field. The cookie written to the sink is the value
		/// Advise returned, replacing the initial 0.
		/// </summary>
		public void add_AdvancedSearchStopped(ApplicationEvents_11_AdvancedSearchStoppedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_AdvancedSearchStoppedDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Unadvise uses the cookie from the matching sink, so the registration that ends is
		/// exactly the one made for this handler, not another on the shared connection point.
		/// </summary>
		public void remove_AdvancedSearchStopped(ApplicationEvents_11_AdvancedSearchStoppedEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_AdvancedSearchStoppedDelegate != null && applicationEvents_11_SinkHelper.m_AdvancedSearchStoppedDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Gives each handler its own sink, advised before it is listed, with the handler in the
		/// MAPILogonComplete field.
		/// </summary>
		public void add_MAPILogonComplete(ApplicationEvents_11_MAPILogonCompleteEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_MAPILogonCompleteDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Applies the same teardown rule: the connection point is released only when the matching
		/// sink was the list's single entry.
		/// </summary>
		public void remove_MAPILogonComplete(ApplicationEvents_11_MAPILogonCompleteEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_MAPILogonCompleteDelegate != null && applicationEvents_11_SinkHelper.m_MAPILogonCompleteDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Separate from add_NewMail: it fills the NewMailEx field, so a NewMailEx subscription is
		/// removed only by remove_NewMailEx.
		/// </summary>
		public void add_NewMailEx(ApplicationEvents_11_NewMailExEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_NewMailExDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Compares only NewMailEx fields. Sinks created by add_NewMail are not candidates even if
		/// they wrap the same method.
		/// </summary>
		public void remove_NewMailEx(ApplicationEvents_11_NewMailExEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_NewMailExDelegate != null && applicationEvents_11_SinkHelper.m_NewMailExDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink carrying the handler in the AttachmentContextMenuDisplay field.
		/// </summary>
		public void add_AttachmentContextMenuDisplay(ApplicationEvents_11_AttachmentContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_AttachmentContextMenuDisplayDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Removes and unadvises the first matching AttachmentContextMenuDisplay sink. Later
		/// duplicates stay until further calls.
		/// </summary>
		public void remove_AttachmentContextMenuDisplay(ApplicationEvents_11_AttachmentContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_AttachmentContextMenuDisplayDelegate != null && applicationEvents_11_SinkHelper.m_AttachmentContextMenuDisplayDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink carrying the handler in the FolderContextMenuDisplay field,
		/// connecting first if needed.
		/// </summary>
		public void add_FolderContextMenuDisplay(ApplicationEvents_11_FolderContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_FolderContextMenuDisplayDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Searches the FolderContextMenuDisplay field only, removing at most one sink per call.
		/// </summary>
		public void remove_FolderContextMenuDisplay(ApplicationEvents_11_FolderContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_FolderContextMenuDisplayDelegate != null && applicationEvents_11_SinkHelper.m_FolderContextMenuDisplayDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Follows the same pattern for StoreContextMenuDisplay: one sink, one Advise, one cookie
		/// per handler.
		/// </summary>
		public void add_StoreContextMenuDisplay(ApplicationEvents_11_StoreContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_StoreContextMenuDisplayDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Unadvises the matched StoreContextMenuDisplay sink and disconnects if the list held only
		/// that sink.
		/// </summary>
		public void remove_StoreContextMenuDisplay(ApplicationEvents_11_StoreContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_StoreContextMenuDisplayDelegate != null && applicationEvents_11_SinkHelper.m_StoreContextMenuDisplayDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Stores the handler in the ShortcutContextMenuDisplay field of a newly advised sink.
		/// </summary>
		public void add_ShortcutContextMenuDisplay(ApplicationEvents_11_ShortcutContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_ShortcutContextMenuDisplayDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Removes the first sink with an equal ShortcutContextMenuDisplay delegate. With no match,
		/// both the list and the connection are left untouched.
		/// </summary>
		public void remove_ShortcutContextMenuDisplay(ApplicationEvents_11_ShortcutContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_ShortcutContextMenuDisplayDelegate != null && applicationEvents_11_SinkHelper.m_ShortcutContextMenuDisplayDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Stores the handler in the ViewContextMenuDisplay field; the connection point is obtained
		/// first if none is held.
		/// </summary>
		public void add_ViewContextMenuDisplay(ApplicationEvents_11_ViewContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_ViewContextMenuDisplayDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Matches on the ViewContextMenuDisplay field, then removes, unadvises and possibly
		/// disconnects, as in the other remove accessors.
		/// </summary>
		public void remove_ViewContextMenuDisplay(ApplicationEvents_11_ViewContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_ViewContextMenuDisplayDelegate != null && applicationEvents_11_SinkHelper.m_ViewContextMenuDisplayDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink holding the handler in the ItemContextMenuDisplay field.
		/// </summary>
		public void add_ItemContextMenuDisplay(ApplicationEvents_11_ItemContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_ItemContextMenuDisplayDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Takes out the earliest ItemContextMenuDisplay sink whose delegate equals the handler.
		/// </summary>
		public void remove_ItemContextMenuDisplay(ApplicationEvents_11_ItemContextMenuDisplayEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_ItemContextMenuDisplayDelegate != null && applicationEvents_11_SinkHelper.m_ItemContextMenuDisplayDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink holding the handler in the ContextMenuClose field.
		/// </summary>
		public void add_ContextMenuClose(ApplicationEvents_11_ContextMenuCloseEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_ContextMenuCloseDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Removes one ContextMenuClose registration. A call made while the list is null returns
		/// without touching the connection point.
		/// </summary>
		public void remove_ContextMenuClose(ApplicationEvents_11_ContextMenuCloseEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_ContextMenuCloseDelegate != null && applicationEvents_11_SinkHelper.m_ContextMenuCloseDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink holding the handler in the ItemLoad field.
		/// </summary>
		public void add_ItemLoad(ApplicationEvents_11_ItemLoadEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_ItemLoadDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Removes one ItemLoad registration by its stored cookie.
		/// </summary>
		public void remove_ItemLoad(ApplicationEvents_11_ItemLoadEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_ItemLoadDelegate != null && applicationEvents_11_SinkHelper.m_ItemLoadDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								// Reached only when ItemLoad's sink was the last subscription of
								// any kind.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink holding the handler in the BeforeFolderSharingDialog field, the last
		/// of the events handled here.
		/// </summary>
		public void add_BeforeFolderSharingDialog(ApplicationEvents_11_BeforeFolderSharingDialogEventHandler handler)
		{
			lock (this)
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = new ApplicationEvents_11_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(applicationEvents_11_SinkHelper, out dwCookie);
				applicationEvents_11_SinkHelper.m_dwCookie = dwCookie;
				applicationEvents_11_SinkHelper.m_BeforeFolderSharingDialogDelegate = handler;
				this.m_aEventSinkHelpers.Add(applicationEvents_11_SinkHelper);
			}
		}
		/// <summary>
		/// Removes one BeforeFolderSharingDialog registration, following the same search, Unadvise
		/// and last-sink teardown.
		/// </summary>
		public void remove_BeforeFolderSharingDialog(ApplicationEvents_11_BeforeFolderSharingDialogEventHandler handler)
		{
			lock (this)
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int i = 0; i < count; i++)
					{
						ApplicationEvents_11_SinkHelper applicationEvents_11_SinkHelper = (ApplicationEvents_11_SinkHelper)this.m_aEventSinkHelpers[i];
						if (applicationEvents_11_SinkHelper.m_BeforeFolderSharingDialogDelegate != null && applicationEvents_11_SinkHelper.m_BeforeFolderSharingDialogDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(applicationEvents_11_SinkHelper.m_dwCookie);
							if (count == 1)
							{
								// After this the provider holds no connection point reference
								// until the next add.
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Stores the container only. No connection point is requested until the first add, so
		/// construction makes no COM call beyond the cast's interface query.
		/// </summary>
		public ApplicationEvents_11_EventProvider(object containerObject)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)containerObject;
		}
		/// <summary>
		/// Runs finalization now instead of leaving it to the garbage collector.
		/// </summary>
		public void Dispose()
		{
			// The MethodInfo comes from object, but reflection invocation dispatches virtually, so
			// any Finalize override declared for this class is what runs.
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Stops the collector from finalizing the instance a second time.
			GC.SuppressFinalize(this);
		}
	}
}
