/*
 * Exposes the engine's page-collection notifications (page state, active page, statistics,
 * insertion, removal, moves, image changes and reordering) as ten managed events. Every add_
 * method creates a fresh sink helper that holds only the delegate for that one event, advises it
 * on the container's connection point and records it in a shared list. Every remove_ method looks
 * up the matching helper, unadvises it by cookie and drops it. The provider finds the connection
 * point on first use and releases it when the list empties. All ten pairs share that one point,
 * one list and one lock on the provider itself.
 */
using System;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;

namespace RendaVan
{
	/// <summary>
	/// Implements the whole page event interface so the engine can call any method on it. Each
	/// instance carries one non-null delegate, set by the add_ method that created it, and the
	/// other nine methods just return.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DPagesEvents_SinkHelper : DPagesEvents
	{
		public DPagesEvents_PageStateChangedEventHandler m_PageStateChangedDelegate;
		public DPagesEvents_ActivePageChangedEventHandler m_ActivePageChangedDelegate;
		public DPagesEvents_StatisticsChangedEventHandler m_StatisticsChangedDelegate;
		public DPagesEvents_PageInsertedEventHandler m_PageInsertedDelegate;
		public DPagesEvents_PageRemovedEventHandler m_PageRemovedDelegate;
		public DPagesEvents_PagesRemovedEventHandler m_PagesRemovedDelegate;
		public DPagesEvents_PageMovedEventHandler m_PageMovedDelegate;
		public DPagesEvents_PagesMovedEventHandler m_PagesMovedDelegate;
		public DPagesEvents_ImageChangedEventHandler m_ImageChangedDelegate;
		public DPagesEvents_PagesReorderedEventHandler m_PagesReorderedDelegate;
		/// <summary>
		/// Advise cookie for this helper's subscription, zero until the provider stores the real
		/// value after Advise returns.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Arguments reach the handler unchanged and in the order the engine sent them; a null
		/// delegate means this helper was created for another event or its delegate is not yet
		/// assigned.
		/// </summary>
		public void PageStateChanged(Pages source, int rlPage, int Index, PAGESTATE oldVal, PAGESTATE newVal)
		{
			if (m_PageStateChangedDelegate != null)
				m_PageStateChangedDelegate(source, rlPage, Index, oldVal, newVal);
		}

		public void ActivePageChanged(Pages source, int oldIndex, int oldRealPage, int Index, int rlPage)
		{
			if (m_ActivePageChangedDelegate != null)
				m_ActivePageChangedDelegate(source, oldIndex, oldRealPage, Index, rlPage);
		}

		public void StatisticsChanged(Pages source, int rlPage, int Index)
		{
			if (m_StatisticsChangedDelegate != null)
				m_StatisticsChangedDelegate(source, rlPage, Index);
		}

		public void PageInserted(Pages source, int rlPage, int Index)
		{
			if (m_PageInsertedDelegate != null)
				m_PageInsertedDelegate(source, rlPage, Index);
		}

		public void PageRemoved(Pages source, int rlPage, int Index)
		{
			if (m_PageRemovedDelegate != null)
				m_PageRemovedDelegate(source, rlPage, Index);
		}

		/// <summary>
		/// rlPages and Indexes are passed as untyped Array values; the handler must cast their
		/// elements itself.
		/// </summary>
		public void PagesRemoved(Pages source, Array rlPages, Array Indexes)
		{
			if (m_PagesRemovedDelegate != null)
				m_PagesRemovedDelegate(source, rlPages, Indexes);
		}

		public void PageMoved(Pages source, int oldRealPage, int oldIndex, int newIndex)
		{
			if (m_PageMovedDelegate != null)
				m_PageMovedDelegate(source, oldRealPage, oldIndex, newIndex);
		}

		public void PagesMoved(Pages source, Array oldRealPages, Array oldIndexes, Array newIndexes)
		{
			if (m_PagesMovedDelegate != null)
				m_PagesMovedDelegate(source, oldRealPages, oldIndexes, newIndexes);
		}

		public void ImageChanged(Pages source, int rlPage, int Index)
		{
			if (m_ImageChangedDelegate != null)
				m_ImageChangedDelegate(source, rlPage, Index);
		}

		public void PagesReordered(Pages source)
		{
			if (m_PagesReorderedDelegate != null)
				m_PagesReorderedDelegate(source);
		}

		/// <summary>
		/// Internal, so helpers come only from code in this assembly such as the add_ methods
		/// below; every delegate starts null and the cookie zero.
		/// </summary>
		internal DPagesEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_PageStateChangedDelegate = null;
			m_ActivePageChangedDelegate = null;
			m_StatisticsChangedDelegate = null;
			m_PageInsertedDelegate = null;
			m_PageRemovedDelegate = null;
			m_PagesRemovedDelegate = null;
			m_PageMovedDelegate = null;
			m_PagesMovedDelegate = null;
			m_ImageChangedDelegate = null;
			m_PagesReorderedDelegate = null;
		}
	}

	internal sealed partial class DPagesEvents_EventProvider : DPagesEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak, so the provider does not keep the engine object alive; Init reads Target each time
		/// it runs.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Helpers currently advised, across all ten events; null before the first add and again
		/// after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared by every event of this provider; null means not yet found or already released,
		/// which is the signal the add_ methods use to call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Finds the connection point for the page event interface and starts an empty helper list;
		/// it runs only while the lock is held and the point is null.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint = null;
			// Interface ID of the outgoing event interface, which FindConnectionPoint uses to pick
			// the connection point.
			Guid g = new Guid(new byte[] { 241, 192, 144, 31, 225, 113, 175, 77, 154, 171, 13, 98, 149, 135, 243, 8 });
			(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call adds a new subscription even for a handler already added, so adding the same
		/// delegate twice makes it run twice per event and needs two removes.
		/// </summary>
		public void add_PageStateChanged(DPagesEvents_PageStateChangedEventHandler eventSink)
		{
			// Locking on the provider makes Init, Advise and the list update one step with respect
			// to the add_ and remove_ methods of all ten events.
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				// Advise makes the engine hold the helper and returns the cookie; if it throws,
				// the helper never reaches the list and the finally block still releases the lock.
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				// The delegate is assigned after Advise, so an event raised in that gap reaches a
				// helper with a null delegate and is skipped.
				pSinkHelper.m_PageStateChangedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Detaches the first helper whose PageStateChanged delegate equals eventSink; delegates
		/// compare equal when target and method match. A null eventSink, or one never added,
		/// matches nothing and leaves everything as it was.
		/// </summary>
		public void remove_PageStateChanged(DPagesEvents_PageStateChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// count is taken before removal; helpers for other events stay in the list and
					// are stepped over because their PageStateChanged delegate is null.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_PageStateChangedDelegate != null && (pSinkHelper.m_PageStateChangedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								// Worked case: adding A to PageStateChanged and B to PageInserted
								// gives a list of two. Removing A sees count 2, so the point
								// stays. Removing B then sees count 1, releases the point and
								// clears both fields, and the next add calls Init afresh.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same scheme as the other adders; only the delegate field set on the helper differs, and
		/// that field is what ties the subscription to ActivePageChanged.
		/// </summary>
		public void add_ActivePageChanged(DPagesEvents_ActivePageChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				pSinkHelper.m_ActivePageChangedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_ActivePageChanged(DPagesEvents_ActivePageChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							// Matching reads only m_ActivePageChangedDelegate, so a helper from a
							// different event is never unadvised here even if it holds the same
							// method.
							if (pSinkHelper.m_ActivePageChangedDelegate != null && (pSinkHelper.m_ActivePageChangedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// A StatisticsChanged subscription counts toward the shared list like any other, so it
		/// alone keeps the connection point advised.
		/// </summary>
		public void add_StatisticsChanged(DPagesEvents_StatisticsChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				pSinkHelper.m_StatisticsChangedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_StatisticsChanged(DPagesEvents_StatisticsChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// With no subscriptions the list is null and the method returns at once; with
					// subscriptions but no match, the loop ends when index reaches count.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_StatisticsChangedDelegate != null && (pSinkHelper.m_StatisticsChangedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_PageInserted(DPagesEvents_PageInsertedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				// Every helper is advised separately, so with n subscriptions across events the
				// engine calls the page interface on n objects per notification, and each forwards
				// only if its own delegate is set.
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				pSinkHelper.m_PageInsertedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_PageInserted(DPagesEvents_PageInsertedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_PageInsertedDelegate != null && (pSinkHelper.m_PageInsertedDelegate.Equals(eventSink)))
							{
								// The helper leaves the list first and is then unadvised with the
								// cookie recorded when it was added.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// PageRemoved reports one page; PagesRemoved, below, reports several at once through
		/// arrays, and each has its own subscriptions.
		/// </summary>
		public void add_PageRemoved(DPagesEvents_PageRemovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				pSinkHelper.m_PageRemovedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_PageRemoved(DPagesEvents_PageRemovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_PageRemovedDelegate != null && (pSinkHelper.m_PageRemovedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								// The count <= 1 test is the only place the connection point is
								// released; it fires in whichever event's remove_ method takes out
								// the last helper.
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_PagesRemoved(DPagesEvents_PagesRemovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				// Subscribes to the array form of removal; the helper forwards rlPages and Indexes
				// as they came.
				pSinkHelper.m_PagesRemovedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_PagesRemoved(DPagesEvents_PagesRemovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_PagesRemovedDelegate != null && (pSinkHelper.m_PagesRemovedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_PageMoved(DPagesEvents_PageMovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				pSinkHelper.m_PageMovedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Only one helper is removed per call: the loop breaks right after the first match.
		/// </summary>
		public void remove_PageMoved(DPagesEvents_PageMovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_PageMovedDelegate != null && (pSinkHelper.m_PageMovedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_PagesMoved(DPagesEvents_PagesMovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				// Init runs only if no subscription of any event exists yet; otherwise the point
				// found earlier is reused.
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				pSinkHelper.m_PagesMovedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_PagesMoved(DPagesEvents_PagesMovedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_PagesMovedDelegate != null && (pSinkHelper.m_PagesMovedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_ImageChanged(DPagesEvents_ImageChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				// Stores the handler on the new helper; from then on the engine's ImageChanged
				// calls on that helper reach it.
				pSinkHelper.m_ImageChangedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_ImageChanged(DPagesEvents_ImageChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							// Equals is called on the stored delegate with eventSink as the
							// argument, so a null eventSink compares false rather than throwing.
							if (pSinkHelper.m_ImageChangedDelegate != null && (pSinkHelper.m_ImageChangedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void add_PagesReordered(DPagesEvents_PagesReorderedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DPagesEvents_SinkHelper pSinkHelper = new DPagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				// PagesReordered handlers take only the source collection, matching the sink
				// method's single parameter.
				pSinkHelper.m_PagesReorderedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_PagesReordered(DPagesEvents_PagesReorderedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						while (true)
						{
							DPagesEvents_SinkHelper pSinkHelper = (DPagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_PagesReorderedDelegate != null && (pSinkHelper.m_PagesReorderedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								if (count <= 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									// Clearing the list together with the point keeps both null or
									// both set, which the adders rely on when they test only the
									// point.
									m_aEventSinkHelpers = null;
								}
								break;
							}
							index += 1;
							if (index >= count)
								break;
						}
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The cast throws InvalidCastException when the object does not implement
		/// IConnectionPointContainer, so a wrong object fails here, before any event is added.
		/// </summary>
		public DPagesEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer), false);
		}

		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			// SuppressFinalize follows the explicit Finalize call so the garbage collector does
			// not finalize this provider a second time.
			GC.SuppressFinalize(this);
		}
	}
}
