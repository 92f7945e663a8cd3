/*
 * Turns combo box events from a COM connection point into managed add/remove subscriptions. Every
 * add creates its own sink helper, advises it on one shared connection point, and records the
 * returned cookie and the handler on that helper. The helper is then kept in a list. A remove
 * looks up the first helper whose delegate for that event equals the handler, unadvises its cookie
 * and drops it from the list. When the last helper goes, the connection point is released, and the
 * next add finds it again through Init. All access to the list and connection point is serialized
 * by locking on the provider instance.
 */
using System;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using Microsoft.Office;

namespace Microsoft.Office.Interop.Outlook
{
	internal sealed partial class OlkComboBoxEvents_EventProvider : Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_Event, IDisposable
	{
		/// <summary>
		/// Casts the source once, so an object that is not a connection point container throws
		/// InvalidCastException here, not at the first subscription. No connection point is looked
		/// up until the first add.
		/// </summary>
		public OlkComboBoxEvents_EventProvider(object Source)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)Source;
		}

		/// <summary>
		/// Subscribes a click handler by giving it a dedicated sink advised on the connection
		/// point. Adding the same handler twice creates two sinks and two cookies, so the handler
		/// then runs twice per click and needs two removes.
		/// </summary>
		public void add_Click(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_ClickEventHandler clickEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				// The lockTaken flag lets the finally block release the monitor only when Enter
				// actually acquired it.
				Monitor.Enter(this, ref lockTaken);
				// A null connection point means either no subscription has been made yet or the
				// last one was removed. In both cases Init rebuilds the connection point and the
				// list together.
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				// Advise runs before the sink is stored. If it throws, the sink is not added to
				// the list, and the lock is still released in the finally block.
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				// The cookie is the only key Unadvise accepts, so it must be stored on the sink
				// that remove will later find.
				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_ClickDelegate = clickEventHandler;

				// The list is what remove searches. A sink that is advised but missing from the
				// list could never be unadvised through this provider.
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Unsubscribes the first sink whose click delegate equals the handler. Delegate equality
		/// compares target and method, so a freshly created delegate for the same method and object
		/// still matches. A handler that was never added, or a null list, leaves everything
		/// unchanged.
		/// </summary>
		public void remove_Click(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_ClickEventHandler clickEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					// The count is taken before removal. A count of one therefore means the
					// matching sink was the last one left.
					cnt = m_aEventSinkHelpers.Count;
					
					// The loop ends with break straight after RemoveAt, so the shifted indexes and
					// the stale count are never used again.
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_ClickDelegate != null) && 
							 sinkHelper.m_ClickDelegate.Equals(clickEventHandler))
						{
							// The entry leaves the list before Unadvise. If Unadvise throws, the
							// sink is already gone from the list.
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// Example: with two sinks, cnt is 2 and the connection point stays.
							// With one sink, cnt is 1, so the connection point is released and
							// both fields are nulled, and the next add calls Init.
							if (cnt == 1)
							{
								// Releases the runtime callable wrapper's reference to the
								// connection point. The field is nulled right after so that no
								// later call uses the released wrapper.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Same scheme as add_Click for double clicks: each call advises a new sink, stores the
		/// cookie and handler, and appends the sink to the shared list.
		/// </summary>
		public void add_DoubleClick(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_DoubleClickEventHandler doubleClickEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_DoubleClickDelegate = doubleClickEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Matches only on the double click delegate. A sink created by another add method has a
		/// null delegate here and is skipped by the null check.
		/// </summary>
		public void remove_DoubleClick(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_DoubleClickEventHandler doubleClickEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_DoubleClickDelegate != null) && 
							 sinkHelper.m_DoubleClickDelegate.Equals(doubleClickEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							// The list is released only after its final sink leaves. Sinks left by
							// other event kinds keep the connection point alive.
							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a mouse-down handler through its own sink, creating the connection point first
		/// if this is the first subscription of any kind.
		/// </summary>
		public void add_MouseDown(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_MouseDownEventHandler mouseDownEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_MouseDownDelegate = mouseDownEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes one mouse-down subscription. If the same handler was added several times, only
		/// the earliest added sink is unadvised per call.
		/// </summary>
		public void remove_MouseDown(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_MouseDownEventHandler mouseDownEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_MouseDownDelegate != null) && 
							 sinkHelper.m_MouseDownDelegate.Equals(mouseDownEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a mouse-move handler. Each add costs one Advise round trip and one list entry,
		/// whichever handler is used.
		/// </summary>
		public void add_MouseMove(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_MouseMoveEventHandler mouseMoveEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_MouseMoveDelegate = mouseMoveEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes the first mouse-move sink matching the handler and unadvises it with that sink's
		/// own cookie, leaving the other sinks advised.
		/// </summary>
		public void remove_MouseMove(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_MouseMoveEventHandler mouseMoveEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_MouseMoveDelegate != null) && 
							 sinkHelper.m_MouseMoveDelegate.Equals(mouseMoveEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a mouse-up handler. It runs under the same instance lock as every other add
		/// and remove, so list updates from different threads do not interleave.
		/// </summary>
		public void add_MouseUp(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_MouseUpEventHandler mouseUpEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_MouseUpDelegate = mouseUpEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes a mouse-up subscription. Because the search is by delegate equality, passing a
		/// handler bound to a different target object finds no match and does nothing.
		/// </summary>
		public void remove_MouseUp(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_MouseUpEventHandler mouseUpEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_MouseUpDelegate != null) && 
							 sinkHelper.m_MouseUpDelegate.Equals(mouseUpEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers an Enter handler on a new sink. Init runs only when the connection point is
		/// null, so the list survives across adds as long as some sink remains.
		/// </summary>
		public void add_Enter(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_EnterEventHandler enterEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_EnterDelegate = enterEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes the first Enter sink equal to the handler. When it was the only remaining sink
		/// of any kind, the connection point is also released.
		/// </summary>
		public void remove_Enter(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_EnterEventHandler enterEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_EnterDelegate != null) && 
							 sinkHelper.m_EnterDelegate.Equals(enterEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers an Exit handler the same way: lock, lazy Init, Advise, record cookie and
		/// delegate, append.
		/// </summary>
		public void add_Exit(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_ExitEventHandler exitEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_ExitDelegate = exitEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes an Exit subscription. Only the matching sink's cookie is unadvised, and the loop
		/// stops at the first hit.
		/// </summary>
		public void remove_Exit(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_ExitEventHandler exitEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_ExitDelegate != null) && 
							 sinkHelper.m_ExitDelegate.Equals(exitEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a key-down handler on its own sink, so unsubscribing it never affects other
		/// handlers for the same event.
		/// </summary>
		public void add_KeyDown(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_KeyDownEventHandler keyDownEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_KeyDownDelegate = keyDownEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes one key-down subscription. With no list, as before any add or after the last
		/// remove, it returns without touching the connection point.
		/// </summary>
		public void remove_KeyDown(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_KeyDownEventHandler keyDownEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_KeyDownDelegate != null) && 
							 sinkHelper.m_KeyDownDelegate.Equals(keyDownEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a key-press handler. The sink holds only this delegate, and its other event
		/// delegates stay unset.
		/// </summary>
		public void add_KeyPress(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_KeyPressEventHandler keyPressEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_KeyPressDelegate = keyPressEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes a key-press subscription by delegate equality, then unadvises the matching
		/// cookie.
		/// </summary>
		public void remove_KeyPress(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_KeyPressEventHandler keyPressEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_KeyPressDelegate != null) && 
							 sinkHelper.m_KeyPressDelegate.Equals(keyPressEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a key-up handler through a new advised sink appended to the shared list.
		/// </summary>
		public void add_KeyUp(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_KeyUpEventHandler keyUpEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_KeyUpDelegate = keyUpEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes the first key-up sink equal to the handler. Releasing the connection point is
		/// tied to the list count, not to the event kind.
		/// </summary>
		public void remove_KeyUp(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_KeyUpEventHandler keyUpEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_KeyUpDelegate != null) && 
							 sinkHelper.m_KeyUpDelegate.Equals(keyUpEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a change handler. A failure in Init or Advise propagates to the caller after
		/// the lock is released, and nothing is added to the list.
		/// </summary>
		public void add_Change(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_ChangeEventHandler changeEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_ChangeDelegate = changeEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes a change subscription and tears down the connection point when that sink was the
		/// last one in the list.
		/// </summary>
		public void remove_Change(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_ChangeEventHandler changeEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_ChangeDelegate != null) && 
							 sinkHelper.m_ChangeDelegate.Equals(changeEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers a drop-button-click handler using the same per-handler sink pattern.
		/// </summary>
		public void add_DropButtonClick(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_DropButtonClickEventHandler dropButtonClickEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_DropButtonClickDelegate = dropButtonClickEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes the first drop-button-click sink matching the handler. Sinks for other events
		/// stay advised.
		/// </summary>
		public void remove_DropButtonClick(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_DropButtonClickEventHandler dropButtonClickEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_DropButtonClickDelegate != null) && 
							 sinkHelper.m_DropButtonClickDelegate.Equals(dropButtonClickEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Registers an after-update handler on a new sink advised on the shared connection point.
		/// </summary>
		public void add_AfterUpdate(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_AfterUpdateEventHandler afterUpdateEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_AfterUpdateDelegate = afterUpdateEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes one after-update subscription by equality of the stored delegate.
		/// </summary>
		public void remove_AfterUpdate(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_AfterUpdateEventHandler afterUpdateEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_AfterUpdateDelegate != null) && 
							 sinkHelper.m_AfterUpdateDelegate.Equals(afterUpdateEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Registers a before-update handler. Any by-reference arguments of that event are handled
		/// inside the sink helper.
		/// </summary>
		public void add_BeforeUpdate(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_BeforeUpdateEventHandler beforeUpdateEventHandler)
		{
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}

				sinkHelper = new Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper();
				int iCookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out iCookie);

				sinkHelper.m_dwCookie = iCookie;
				sinkHelper.m_BeforeUpdateDelegate = beforeUpdateEventHandler;

				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Removes the first before-update sink matching the handler, with the same last-sink
		/// cleanup as the other remove methods.
		/// </summary>
		public void remove_BeforeUpdate(Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_BeforeUpdateEventHandler beforeUpdateEventHandler)
		{
			int cnt, index;
			Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper sinkHelper;
			bool lockTaken = false;

			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_aEventSinkHelpers != null)
				{
					cnt = m_aEventSinkHelpers.Count;
					
					for (index = 0; index < cnt; index++)
					{
						sinkHelper = (Microsoft.Office.Interop.Outlook.OlkComboBoxEvents_SinkHelper)m_aEventSinkHelpers[index];
						if ((sinkHelper.m_BeforeUpdateDelegate != null) && 
							 sinkHelper.m_BeforeUpdateDelegate.Equals(beforeUpdateEventHandler))
						{
							m_aEventSinkHelpers.RemoveAt(index);					
							m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

							if (cnt == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}

							break;
						}
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}
		
		/// <summary>
		/// Looks up the connection point for the event interface identified by the GUID and starts
		/// an empty sink list. Callers invoke it only under the lock and only when the connection
		/// point is null.
		/// </summary>
		private void Init()
		{
			Guid guid = new Guid(new byte[] { 0xe3, 0x72, 6, 0, 0, 0, 0, 0, 0xc0, 0, 0, 0, 0, 0, 0, 70 });
			// FindConnectionPoint writes directly into the field. If the container does not
			// support that interface, the call throws before the list is created.
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out m_ConnectionPoint);
			m_aEventSinkHelpers = new ArrayList();
		}
		
		/// <summary>
		/// Runs the instance's Finalize method through reflection, which dispatches to any override
		/// on this type. It then suppresses the runtime's own finalization so that code does not
		/// run a second time.
		/// </summary>
		public void Dispose()
		{
			typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}

		// Field declarations
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds the live sinks in the order they were added. It is null whenever the connection
		/// point is null.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared by every sink this provider advises. It is set by Init and released when the last
		/// sink is removed.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
	}
}
