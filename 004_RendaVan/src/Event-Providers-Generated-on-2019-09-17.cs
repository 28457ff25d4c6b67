/*
 * Connects managed add/remove event accessors to four COM outgoing event interfaces: two for
 * template libraries and two for the document classifier. Each provider holds a weak reference to
 * the component's IConnectionPointContainer and finds its connection point lazily through Init, on
 * the first subscription. Each add creates its own sink helper, advises it, stores the returned
 * cookie on it and keeps it in a list. Each remove finds the first sink holding an equal delegate,
 * unadvises it by cookie and drops it. When the last sink goes, the connection point is released
 * and both fields return to null, so a later add runs Init again.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace RendaVan
{
	#region DFormTemplateLibrariesEvents_EventProvider

	/// <summary>
	/// Event provider for the DFormTemplateLibrariesEvents_Event interface.
	/// </summary>
	internal sealed partial class DFormTemplateLibrariesEvents_EventProvider
		: DFormTemplateLibrariesEvents_Event, IDisposable
	{
		/// <summary>
		/// The reference is weak and does not track resurrection, so the provider never keeps the
		/// component alive. Init reads Target, which becomes null once the container is collected,
		/// and the call on it then throws. The container must therefore still be alive when the
		/// first handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Holds the sinks that are advised now, one per subscribed handler, across all three
		/// events. It is null before the first add and again after the last remove, and it is
		/// always set or cleared together with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected. The add methods check this to decide whether to call Init, and
		/// remove sets it back to null when it releases the point.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		///         Constructor.
		///   Calling FindConnectionPoint at this point caused crashes because none of my imported
		///   assemblies had been loaded into the AppDomain yet.
		/// </summary>
		public DFormTemplateLibrariesEvents_EventProvider(object pContainer)
		{
			// Only stores the container. The cast throws InvalidCastException here if pContainer
			// lacks IConnectionPointContainer, and the connection point lookup waits until Init.
			m_wkConnectionPointContainer = new WeakReference(
				(IConnectionPointContainer)pContainer, false);
		}
		/// <summary>
		///         Initialize the connection point.
		/// </summary>
		private void Init()
		{
			// Called only from the add methods, under the lock, while m_ConnectionPoint is null.
			// It asks the container for the connection point of the outgoing interface named by
			// the Guid built from the 16 bytes below.
			IConnectionPoint pConnectionPoint = null;
            // Get the connection point associated the DFormTemplateLibrariesEvents interface.
            Guid guid = new Guid(new byte[]{(byte)0xb1, (byte)0x7c, (byte)0x46, (byte)0x54, (byte)0x88, (byte)0xf, (byte)0x85, (byte)0x48, (byte)0xb9, (byte)0x9a, (byte)0x54, (byte)0x4a, (byte)0x49, (byte)0x27, (byte)0x68, (byte)0xce});

			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
				ref guid, out pConnectionPoint);
			// If FindConnectionPoint throws, neither field is assigned, so both stay null and the
			// next add tries Init again.
			m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
			// Init creates a new, empty list each time it runs, so no sinks from an earlier,
			// released connection carry over.
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		///         Add/remove code for the LibraryAdded event.
		/// </summary>
		public void add_LibraryAdded(DFormTemplateLibrariesEvents_LibraryAddedEventHandler pHandler)
		{
			// Locks on the provider instance, so add and remove for all three events run one at a
			// time and always see the connection point and the list in the same state.
			System.Threading.Monitor.Enter(this);
			try
			{
				// True for the first subscription, and again after the last one was removed.
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// Each handler gets its own sink and its own Advise call. The sink carries only
				// the delegate for the event it was made for, and that is what remove matches on.
				DFormTemplateLibrariesEvents_SinkHelper pSink = new DFormTemplateLibrariesEvents_SinkHelper();
				int nCookie;
				// Advise hands the sink to the component and returns a cookie for this one
				// connection. If it throws, the sink is never stored.
				m_ConnectionPoint.Advise(pSink, out nCookie);
				// Unadvise in remove_LibraryAdded needs exactly this cookie to disconnect this
				// sink.
				pSink.m_dwCookie = nCookie;
				pSink.m_LibraryAddedDelegate = pHandler;
				// Adding the same handler twice creates two sinks and two connections, and each
				// one needs its own remove.
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				// Released in finally, so an exception from Init or Advise does not leave the
				// provider locked.
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryAdded event.
		/// </summary>
		public void remove_LibraryAdded(DFormTemplateLibrariesEvents_LibraryAddedEventHandler pHandler)
		{
			// Takes the same lock as the add methods, so no sink can be added while the list is
			// being scanned.
			System.Threading.Monitor.Enter(this);
			try
			{
				// The list is null when nothing was ever added or everything has been removed. The
				// remove then does nothing.
				if (m_aEventSinkHelpers != null)
				{
					// nCount is the size before any removal. The loop stops at the first match, so
					// it never indexes past the shortened list.
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					// The list can be empty but not null if Advise threw after Init. The loop body
					// is then skipped.
					if (0 < nCount)
					{
						do
						{
							 DFormTemplateLibrariesEvents_SinkHelper sinkHelper = 
	                             (DFormTemplateLibrariesEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only sinks created by add_LibraryAdded have this delegate set, and
							// the others are skipped. Delegate equality compares target and
							// method, so a new delegate to the same method on the same object
							// matches. Example: with the list [LibraryRemoved sink, LibraryAdded
							// sink for h], removing h skips index 0 and matches at index 1.
							if ((sinkHelper.m_LibraryAddedDelegate != null) && 
								sinkHelper.m_LibraryAddedDelegate.Equals(pHandler))
							{
								// The sink leaves the list first, and only then is it disconnected
								// from the component.
								m_aEventSinkHelpers.RemoveAt(index);
								// Disconnects only this sink, using the cookie saved at add time.
								// Other sinks on the same point stay connected.
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// nCount is the size before RemoveAt, so 1 means the list is now
								// empty for all three events, not only for LibraryAdded. Example:
								// with one LibraryAdded sink and one LibraryNameChanged sink,
								// removing the first sees nCount 2 and keeps the point, and
								// removing the second sees 1 and releases it.
								if (nCount == 1)
								{
									// Releases the wrapper's reference to the connection point.
									// Nulling both fields afterwards puts the provider back in its
									// never-connected state.
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								// Each call removes only the first matching sink.
								break;
							}
							// If the whole list is scanned without a match, nothing changes.
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryRemoved event.
		/// </summary>
		public void add_LibraryRemoved(DFormTemplateLibrariesEvents_LibraryRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DFormTemplateLibrariesEvents_SinkHelper pSink = new DFormTemplateLibrariesEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				// This sink answers only LibraryRemoved. Its other delegate fields stay null, so
				// the other two remove methods pass over it.
				pSink.m_LibraryRemovedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryRemoved event.
		/// </summary>
		public void remove_LibraryRemoved(DFormTemplateLibrariesEvents_LibraryRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 DFormTemplateLibrariesEvents_SinkHelper sinkHelper = 
	                             (DFormTemplateLibrariesEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Matches only a sink whose LibraryRemoved delegate equals pHandler.
							// The rest of the loop works the same way as in remove_LibraryAdded.
							if ((sinkHelper.m_LibraryRemovedDelegate != null) && 
								sinkHelper.m_LibraryRemovedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// The list counts sinks for all three events, so the point is kept
								// while any LibraryAdded or LibraryNameChanged sink remains.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryNameChanged event.
		/// </summary>
		public void add_LibraryNameChanged(DFormTemplateLibrariesEvents_LibraryNameChangedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DFormTemplateLibrariesEvents_SinkHelper pSink = new DFormTemplateLibrariesEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				// This sink answers only LibraryNameChanged, and its cookie is kept for
				// remove_LibraryNameChanged.
				pSink.m_LibraryNameChangedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryNameChanged event.
		/// </summary>
		public void remove_LibraryNameChanged(DFormTemplateLibrariesEvents_LibraryNameChangedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 DFormTemplateLibrariesEvents_SinkHelper sinkHelper = 
	                             (DFormTemplateLibrariesEvents_SinkHelper)m_aEventSinkHelpers[index];
							// Only sinks added through add_LibraryNameChanged can match here, and
							// only the first equal one is removed.
							if ((sinkHelper.m_LibraryNameChangedDelegate != null) && 
								sinkHelper.m_LibraryNameChangedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Releases the point only if this was the last sink of any kind.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Once Finalize has been called directly, this keeps the runtime from calling the
            // finalizer again when the object is collected.
            GC.SuppressFinalize(this);
        }
	}
	#endregion
	#region IFormTemplateLibrariesEvents_EventProvider

	/// <summary>
	/// Event provider for the IFormTemplateLibrariesEvents_Event interface.
	/// </summary>
	internal sealed partial class IFormTemplateLibrariesEvents_EventProvider
		: IFormTemplateLibrariesEvents_Event, IDisposable
	{
		/// <summary>
		/// Works like the field in DFormTemplateLibrariesEvents_EventProvider: the container must
		/// still be alive when the first handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		///         Constructor.
		///   Calling FindConnectionPoint at this point caused crashes because none of my imported
		///   assemblies had been loaded into the AppDomain yet.
		/// </summary>
		public IFormTemplateLibrariesEvents_EventProvider(object pContainer)
		{
			m_wkConnectionPointContainer = new WeakReference(
				(IConnectionPointContainer)pContainer, false);
		}
		/// <summary>
		///         Initialize the connection point.
		/// </summary>
		private void Init()
		{
			// Uses the same lookup as DFormTemplateLibrariesEvents_EventProvider.Init, but
			// requests a different outgoing interface, named by its own 16-byte Guid.
			IConnectionPoint pConnectionPoint = null;
            // Get the connection point associated the IFormTemplateLibrariesEvents interface.
            Guid guid = new Guid(new byte[]{(byte)0xc9, (byte)0x72, (byte)0x6c, (byte)0x1a, (byte)0xa9, (byte)0x55, (byte)0xd9, (byte)0x45, (byte)0xbc, (byte)0x86, (byte)0x17, (byte)0x64, (byte)0xd2, (byte)0x7a, (byte)0xed, (byte)0xe9});

			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
				ref guid, out pConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		///         Add/remove code for the LibraryAdded event.
		/// </summary>
		public void add_LibraryAdded(IFormTemplateLibrariesEvents_LibraryAddedEventHandler pHandler)
		{
			// This provider has its own lock, list and connection point. Subscriptions here are
			// counted apart from those of the other providers.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IFormTemplateLibrariesEvents_SinkHelper pSink = new IFormTemplateLibrariesEvents_SinkHelper();
				int nCookie;
				// The cookie is scoped to this provider's connection point, so it is only passed
				// to that point's Unadvise.
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				pSink.m_LibraryAddedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryAdded event.
		/// </summary>
		public void remove_LibraryAdded(IFormTemplateLibrariesEvents_LibraryAddedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 IFormTemplateLibrariesEvents_SinkHelper sinkHelper = 
	                             (IFormTemplateLibrariesEvents_SinkHelper)m_aEventSinkHelpers[index];
							if ((sinkHelper.m_LibraryAddedDelegate != null) && 
								sinkHelper.m_LibraryAddedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// The provider disconnects only when no sink for LibraryAdded,
								// LibraryRemoved or LibraryNameChanged remains in this provider's
								// list.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryRemoved event.
		/// </summary>
		public void add_LibraryRemoved(IFormTemplateLibrariesEvents_LibraryRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IFormTemplateLibrariesEvents_SinkHelper pSink = new IFormTemplateLibrariesEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				pSink.m_LibraryRemovedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryRemoved event.
		/// </summary>
		public void remove_LibraryRemoved(IFormTemplateLibrariesEvents_LibraryRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 IFormTemplateLibrariesEvents_SinkHelper sinkHelper = 
	                             (IFormTemplateLibrariesEvents_SinkHelper)m_aEventSinkHelpers[index];
							if ((sinkHelper.m_LibraryRemovedDelegate != null) && 
								sinkHelper.m_LibraryRemovedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryNameChanged event.
		/// </summary>
		public void add_LibraryNameChanged(IFormTemplateLibrariesEvents_LibraryNameChangedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IFormTemplateLibrariesEvents_SinkHelper pSink = new IFormTemplateLibrariesEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				// This sink answers only LibraryNameChanged.
				pSink.m_LibraryNameChangedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the LibraryNameChanged event.
		/// </summary>
		public void remove_LibraryNameChanged(IFormTemplateLibrariesEvents_LibraryNameChangedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 IFormTemplateLibrariesEvents_SinkHelper sinkHelper = 
	                             (IFormTemplateLibrariesEvents_SinkHelper)m_aEventSinkHelpers[index];
							if ((sinkHelper.m_LibraryNameChangedDelegate != null) && 
								sinkHelper.m_LibraryNameChangedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
	}
	#endregion
	#region DDocumentClassifierClassEvents_EventProvider

	/// <summary>
	/// Event provider for the DDocumentClassifierClassEvents_Event interface.
	/// </summary>
	internal sealed partial class DDocumentClassifierClassEvents_EventProvider
		: DDocumentClassifierClassEvents_Event, IDisposable
	{
		/// <summary>
		/// The container must still be alive when the first DocumentAdded or DocumentRemoved
		/// handler is added.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		///         Constructor.
		///   Calling FindConnectionPoint at this point caused crashes because none of my imported
		///   assemblies had been loaded into the AppDomain yet.
		/// </summary>
		public DDocumentClassifierClassEvents_EventProvider(object pContainer)
		{
			m_wkConnectionPointContainer = new WeakReference(
				(IConnectionPointContainer)pContainer, false);
		}
		/// <summary>
		///         Initialize the connection point.
		/// </summary>
		private void Init()
		{
			// Runs lazily under the lock and requests the classifier's outgoing interface, named
			// by the Guid below.
			IConnectionPoint pConnectionPoint = null;
            // Get the connection point associated the DDocumentClassifierClassEvents interface.
            Guid guid = new Guid(new byte[]{(byte)0xd2, (byte)0xe7, (byte)0x8f, (byte)0x69, (byte)0x6f, (byte)0x86, (byte)0x48, (byte)0x43, (byte)0xa8, (byte)0x28, (byte)0xc3, (byte)0xa7, (byte)0x95, (byte)0x84, (byte)0x84, (byte)0xf2});

			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
				ref guid, out pConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		///         Add/remove code for the DocumentAdded event.
		/// </summary>
		public void add_DocumentAdded(DDocumentClassifierClassEvents_DocumentAddedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				// One sink per DocumentAdded handler. Its DocumentRemoved delegate stays null, so
				// remove_DocumentRemoved never matches it.
				DDocumentClassifierClassEvents_SinkHelper pSink = new DDocumentClassifierClassEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				pSink.m_DocumentAddedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the DocumentAdded event.
		/// </summary>
		public void remove_DocumentAdded(DDocumentClassifierClassEvents_DocumentAddedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 DDocumentClassifierClassEvents_SinkHelper sinkHelper = 
	                             (DDocumentClassifierClassEvents_SinkHelper)m_aEventSinkHelpers[index];
							// The first sink whose DocumentAdded delegate equals pHandler is
							// removed, and a handler that was never added leaves the list
							// unchanged.
							if ((sinkHelper.m_DocumentAddedDelegate != null) && 
								sinkHelper.m_DocumentAddedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// The list holds sinks for both events. Example: with one
								// DocumentAdded and two DocumentRemoved sinks, the point is
								// released only when the third remove finds nCount 1.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the DocumentRemoved event.
		/// </summary>
		public void add_DocumentRemoved(DDocumentClassifierClassEvents_DocumentRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				DDocumentClassifierClassEvents_SinkHelper pSink = new DDocumentClassifierClassEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				// This sink answers only DocumentRemoved.
				pSink.m_DocumentRemovedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the DocumentRemoved event.
		/// </summary>
		public void remove_DocumentRemoved(DDocumentClassifierClassEvents_DocumentRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 DDocumentClassifierClassEvents_SinkHelper sinkHelper = 
	                             (DDocumentClassifierClassEvents_SinkHelper)m_aEventSinkHelpers[index];
							if ((sinkHelper.m_DocumentRemovedDelegate != null) && 
								sinkHelper.m_DocumentRemovedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// Disconnects with the cookie from add_DocumentRemoved, before
								// deciding whether the connection point itself is released.
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }
	}
	#endregion
	#region IDocumentClassifierClassEvents_EventProvider

	/// <summary>
	/// Event provider for the IDocumentClassifierClassEvents_Event interface.
	/// </summary>
	internal sealed partial class IDocumentClassifierClassEvents_EventProvider
		: IDocumentClassifierClassEvents_Event, IDisposable
	{
		/// <summary>
		/// The same rule applies here: Init fails unless the classifier container is still alive.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		///         Constructor.
		///   Calling FindConnectionPoint at this point caused crashes because none of my imported
		///   assemblies had been loaded into the AppDomain yet.
		/// </summary>
		public IDocumentClassifierClassEvents_EventProvider(object pContainer)
		{
			m_wkConnectionPointContainer = new WeakReference(
				(IConnectionPointContainer)pContainer, false);
		}
		/// <summary>
		///         Initialize the connection point.
		/// </summary>
		private void Init()
		{
			// Requests the connection point of this provider's interface. It is found and released
			// separately from DDocumentClassifierClassEvents_EventProvider's point.
			IConnectionPoint pConnectionPoint = null;
            // Get the connection point associated the IDocumentClassifierClassEvents interface.
            Guid guid = new Guid(new byte[]{(byte)0xaf, (byte)0xaa, (byte)0x72, (byte)0x13, (byte)0x83, (byte)0x3d, (byte)0x5b, (byte)0x41, (byte)0xb9, (byte)0xd2, (byte)0x77, (byte)0x37, (byte)0x33, (byte)0x59, (byte)0x81, (byte)0x6f});

			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(
				ref guid, out pConnectionPoint);
			m_ConnectionPoint = (IConnectionPoint)pConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		///         Add/remove code for the DocumentAdded event.
		/// </summary>
		public void add_DocumentAdded(IDocumentClassifierClassEvents_DocumentAddedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IDocumentClassifierClassEvents_SinkHelper pSink = new IDocumentClassifierClassEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				pSink.m_DocumentAddedDelegate = pHandler;
				// Recorded only after Advise succeeds, so the list never holds a sink without a
				// valid cookie.
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the DocumentAdded event.
		/// </summary>
		public void remove_DocumentAdded(IDocumentClassifierClassEvents_DocumentAddedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 IDocumentClassifierClassEvents_SinkHelper sinkHelper = 
	                             (IDocumentClassifierClassEvents_SinkHelper)m_aEventSinkHelpers[index];
							if ((sinkHelper.m_DocumentAddedDelegate != null) && 
								sinkHelper.m_DocumentAddedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								// Disconnects this sink by its cookie. When it was the last of
								// either event, the point is released just below.
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the DocumentRemoved event.
		/// </summary>
		public void add_DocumentRemoved(IDocumentClassifierClassEvents_DocumentRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IDocumentClassifierClassEvents_SinkHelper pSink = new IDocumentClassifierClassEvents_SinkHelper();
				int nCookie;
				m_ConnectionPoint.Advise(pSink, out nCookie);
				pSink.m_dwCookie = nCookie;
				// This sink answers only DocumentRemoved.
				pSink.m_DocumentRemovedDelegate = pHandler;
				m_aEventSinkHelpers.Add(pSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		/// <summary>
		///         Add/remove code for the DocumentRemoved event.
		/// </summary>
		public void remove_DocumentRemoved(IDocumentClassifierClassEvents_DocumentRemovedEventHandler pHandler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int nCount = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < nCount)
					{
						do
						{
							 IDocumentClassifierClassEvents_SinkHelper sinkHelper = 
	                             (IDocumentClassifierClassEvents_SinkHelper)m_aEventSinkHelpers[index];
							if ((sinkHelper.m_DocumentRemovedDelegate != null) && 
								sinkHelper.m_DocumentRemovedDelegate.Equals(pHandler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// nCount 1 means this provider's list is now empty, so the next
								// add connects again through Init.
								if (nCount == 1)
								{
									Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								else
								{
									// keep the connection point
								}
								break;
							}
							index++;
						}
						while (index < nCount);
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            // Finalize has already run explicitly, so this stops the runtime from running the
            // finalizer a second time.
            GC.SuppressFinalize(this);
        }
	}
	#endregion
}
