/*
 * Connects .NET event handlers to the COM event source of a time zone control by subscribing sink
 * helpers through a COM connection point. The object passed to the constructor is kept as a
 * connection point container. The first add call looks up the connection point. Every add creates
 * one sink helper, advises it and records it in a single list shared by all event kinds. Every
 * remove finds the matching helper and unadvises its cookie. When the last helper of any kind is
 * removed, the connection point is released so that a later add looks it up again. All add and
 * remove calls lock on the provider instance, so the list and the connection point change only
 * under that lock.
 */
namespace Microsoft.Office.Interop.Outlook
{
	using System;
	using System.Runtime.InteropServices;
	
	/// <summary>
	///		Event provider for <see cref="Microsoft.Office.Interop.Outlook.OlkTimeZoneControlEvents"/>.
	/// </summary>
	internal sealed partial class OlkTimeZoneControlEvents_EventProvider : OlkTimeZoneControlEvents_Event, IDisposable
	{
		/// <summary>
		/// The object passed to the constructor, seen as a connection point container. It is kept
		/// for the provider's lifetime so that Init can look up the connection point again after
		/// the last handler has been removed.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers for all event kinds, held together in one list. It is null before the first
		/// add and again after the last remove. Each remove method scans it for the first helper
		/// whose delegate field for that event equals the handler.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// The connection point found by Init. A null value makes an add method call Init. The
		/// remove methods release this connection point and set it to null when they take out the
		/// last helper.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Prepares the connection state on first use. It is only reached from the add methods,
		/// while they hold the lock and while m_ConnectionPoint is null.
		/// </summary>
		private void Init()
		{
			// The interface identifier of the event interface, built from its sixteen bytes and
			// passed by reference to FindConnectionPoint.
			System.Guid uuid = new Guid(new byte[] {104,115,6,0,0,0,0,0,192,0,0,0,0,0,0,70});
			// Asks the container for the connection point that matches the identifier and writes
			// the result straight into the field.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref uuid, out this.m_ConnectionPoint);
			// The list is created after the lookup, so a lookup that throws leaves the list as it
			// was.
			this.m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Subscribes a Click handler. Each call makes its own sink helper and its own Advise, so
		/// adding the same handler twice creates two COM subscriptions and needs two remove calls.
		/// </summary>
		public void add_Click(OlkTimeZoneControlEvents_ClickEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				// Locking on the provider instance serializes every add and remove, so the list,
				// the connection point and the count check in remove always agree with each other.
				System.Threading.Monitor.Enter(this);

				// The first add after construction, or after the last handler was removed, gets
				// the connection point again and starts a new empty list.
				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				// Advise registers the sink with the COM object and hands back a cookie. If Advise
				// throws, the helper is never added to the list, and the finally block still
				// releases the lock.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				// The cookie is stored on the helper because the remove method passes it to
				// Unadvise to end exactly this subscription.
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ClickDelegate = eh;
				// The helper joins the list only after Advise has succeeded, so every helper in
				// the list holds a live cookie.
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one Click handler by removing the first helper whose Click delegate equals
		/// eh and unadvising that helper's cookie. A handler that was never added, or a null eh,
		/// matches nothing, and the call returns with no change.
		/// </summary>
		public void remove_Click(OlkTimeZoneControlEvents_ClickEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				// A null list means no handler is subscribed, either because none was added or
				// because the last one was removed, so there is nothing to do.
				if (this.m_aEventSinkHelpers != null)
				{
					// The count is read before the removal. It stays valid because the loop breaks
					// right after its single RemoveAt.
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						// Helpers made for other events leave this field null, and the null test
						// skips them. Delegate equality compares target and method, so a separate
						// delegate built from the same method and target also matches.
						if (sinkHelper.m_ClickDelegate != null && sinkHelper.m_ClickDelegate.Equals(eh))
						{
							// The helper is taken out of the list before Unadvise. If Unadvise
							// throws, the helper is already gone from the list.
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// A count of 1 means the helper just removed was the last one of any
							// event kind. For example, adding Click and then KeyUp gives a count
							// of 2. Removing Click leaves 1 and keeps the connection point.
							// Removing KeyUp then sees a count of 1 and tears everything down.
							if (count == 1)
							{
								// Releases the runtime callable wrapper for the connection point.
								// Setting both fields to null lets the next add run Init again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							// Stops after the first match, so each call removes at most one
							// subscription.
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Works like add_Click but keeps the handler in the DoubleClick delegate field of a fresh
		/// helper, with its own cookie.
		/// </summary>
		public void add_DoubleClick(OlkTimeZoneControlEvents_DoubleClickEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				// The helper is advised before the delegate is stored on it, so the delegate is
				// assigned only after the COM subscription exists.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_DoubleClickDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes the first helper whose DoubleClick delegate equals eh. The last-helper teardown
		/// depends on the total count across all event kinds, not on the DoubleClick helpers alone.
		/// </summary>
		public void remove_DoubleClick(OlkTimeZoneControlEvents_DoubleClickEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_DoubleClickDelegate != null && sinkHelper.m_DoubleClickDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								// Reached only when this DoubleClick helper was the only entry in
								// the shared list.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a MouseDown handler through a new advised helper, calling Init first if no
		/// connection point is held.
		/// </summary>
		public void add_MouseDown(OlkTimeZoneControlEvents_MouseDownEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_MouseDownDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first matching MouseDown handler. If no helper matches, the list and
		/// the connection point stay as they are.
		/// </summary>
		public void remove_MouseDown(OlkTimeZoneControlEvents_MouseDownEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_MouseDownDelegate != null && sinkHelper.m_MouseDownDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							// The cookie saved at add time ends exactly this helper's
							// subscription.
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a MouseMove handler. Every add of this kind adds one entry to the shared list
		/// and one subscription at the connection point.
		/// </summary>
		public void add_MouseMove(OlkTimeZoneControlEvents_MouseMoveEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_MouseMoveDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper whose MouseMove delegate equals eh, and releases the
		/// connection point if that helper was the last entry.
		/// </summary>
		public void remove_MouseMove(OlkTimeZoneControlEvents_MouseMoveEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_MouseMoveDelegate != null && sinkHelper.m_MouseMoveDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a MouseUp handler, following the same order: lock, Init if needed, Advise,
		/// store the cookie and delegate, then add to the list.
		/// </summary>
		public void add_MouseUp(OlkTimeZoneControlEvents_MouseUpEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_MouseUpDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one MouseUp handler. Duplicate registrations of the same handler are
		/// removed one per call, starting with the earliest one in the list.
		/// </summary>
		public void remove_MouseUp(OlkTimeZoneControlEvents_MouseUpEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_MouseUpDelegate != null && sinkHelper.m_MouseUpDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an Enter handler through a new helper that holds only the Enter delegate.
		/// </summary>
		public void add_Enter(OlkTimeZoneControlEvents_EnterEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_EnterDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one Enter handler. The scan only looks at the Enter field, so helpers for
		/// other events are never removed here.
		/// </summary>
		public void remove_Enter(OlkTimeZoneControlEvents_EnterEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_EnterDelegate != null && sinkHelper.m_EnterDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an Exit handler, creating the connection point if none is held.
		/// </summary>
		public void add_Exit(OlkTimeZoneControlEvents_ExitEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ExitDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper whose Exit delegate equals eh.
		/// </summary>
		public void remove_Exit(OlkTimeZoneControlEvents_ExitEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_ExitDelegate != null && sinkHelper.m_ExitDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a KeyDown handler with its own helper and cookie.
		/// </summary>
		public void add_KeyDown(OlkTimeZoneControlEvents_KeyDownEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_KeyDownDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one KeyDown handler. With a null list it returns at once, without touching
		/// the connection point.
		/// </summary>
		public void remove_KeyDown(OlkTimeZoneControlEvents_KeyDownEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_KeyDownDelegate != null && sinkHelper.m_KeyDownDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a KeyPress handler. Because the list is rebuilt by Init after a full
		/// teardown, helpers from earlier subscriptions are never carried over.
		/// </summary>
		public void add_KeyPress(OlkTimeZoneControlEvents_KeyPressEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_KeyPressDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first matching KeyPress handler, and tears down the connection point
		/// when that helper was the only one left.
		/// </summary>
		public void remove_KeyPress(OlkTimeZoneControlEvents_KeyPressEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_KeyPressDelegate != null && sinkHelper.m_KeyPressDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a KeyUp handler through a new advised helper.
		/// </summary>
		public void add_KeyUp(OlkTimeZoneControlEvents_KeyUpEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_KeyUpDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one KeyUp handler by delegate equality and ends its subscription with the
		/// stored cookie.
		/// </summary>
		public void remove_KeyUp(OlkTimeZoneControlEvents_KeyUpEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_KeyUpDelegate != null && sinkHelper.m_KeyUpDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a Change handler, locking the provider for the whole setup so that a remove
		/// running at the same time cannot null the list halfway through.
		/// </summary>
		public void add_Change(OlkTimeZoneControlEvents_ChangeEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_ChangeDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first helper whose Change delegate equals eh.
		/// </summary>
		public void remove_Change(OlkTimeZoneControlEvents_ChangeEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_ChangeDelegate != null && sinkHelper.m_ChangeDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a DropButtonClick handler with its own helper.
		/// </summary>
		public void add_DropButtonClick(OlkTimeZoneControlEvents_DropButtonClickEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_DropButtonClickDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one DropButtonClick handler. The teardown runs only when the shared list
		/// held exactly this one helper.
		/// </summary>
		public void remove_DropButtonClick(OlkTimeZoneControlEvents_DropButtonClickEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_DropButtonClickDelegate != null && sinkHelper.m_DropButtonClickDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes an AfterUpdate handler, calling Init first if the connection point has been
		/// released or never obtained.
		/// </summary>
		public void add_AfterUpdate(OlkTimeZoneControlEvents_AfterUpdateEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_AfterUpdateDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes the first matching AfterUpdate handler and unadvises its cookie.
		/// </summary>
		public void remove_AfterUpdate(OlkTimeZoneControlEvents_AfterUpdateEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_AfterUpdateDelegate != null && sinkHelper.m_AfterUpdateDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Subscribes a BeforeUpdate handler through a new advised helper stored in the shared
		/// list.
		/// </summary>
		public void add_BeforeUpdate(OlkTimeZoneControlEvents_BeforeUpdateEventHandler eh)
		{
			OlkTimeZoneControlEvents_SinkHelper sinkHelper;
			int cookie;

			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_ConnectionPoint == null)
					Init();

				sinkHelper = new OlkTimeZoneControlEvents_SinkHelper();
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_BeforeUpdateDelegate = eh;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Unsubscribes one BeforeUpdate handler. When its helper was the last entry, it releases
		/// the connection point and clears both fields.
		/// </summary>
		public void remove_BeforeUpdate(OlkTimeZoneControlEvents_BeforeUpdateEventHandler eh)
		{
			try
			{
				System.Threading.Monitor.Enter(this);

				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;

					for (int i = 0; i < count; i++)
					{
						OlkTimeZoneControlEvents_SinkHelper sinkHelper = (OlkTimeZoneControlEvents_SinkHelper)this.m_aEventSinkHelpers[i];

						if (sinkHelper.m_BeforeUpdateDelegate != null && sinkHelper.m_BeforeUpdateDelegate.Equals(eh))
						{
							this.m_aEventSinkHelpers.RemoveAt(i);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (count == 1)
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}	
							break;
						}
					}
				}			
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The cast requires objectWithCP to support IConnectionPointContainer and throws
		/// InvalidCastException if it does not. No connection point is looked up here, so
		/// constructing the provider makes no subscription.
		/// </summary>
		public OlkTimeZoneControlEvents_EventProvider(object objectWithCP)
		{			
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) objectWithCP;
		}

		/// <summary>
		/// Calls Finalize through reflection. Because Finalize is virtual, the call reaches the
		/// most derived override for this object.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// Runs after the explicit Finalize call so that the garbage collector does not
			// finalize this object a second time.
			GC.SuppressFinalize(this);
		}
	}
}
