 /*
  * Connects .NET delegates to the server's document event connection point, with one COM sink per
  * delegate. The provider holds the container only weakly and looks up the connection point on the
  * first add. Each add then advises a new IDocumentEvents_SinkHelper and records it, with its
  * cookie, in a list that all eight events share. Each remove unadvises the first helper whose
  * matching delegate field equals the argument. When that empties the list, the connection point
  * is released, so the next add looks it up again. All adds and removes lock the provider.
  */
 using System;
 using System.Runtime.InteropServices;
 using System.Collections;

 namespace RendaVan
 {
 	#region IDocumentEvents_EventProvider

 	/// <summary>
 	/// Connection point container for IDocumentEvents events
 	/// </summary>
 	internal sealed class IDocumentEvents_EventProvider : 
 		IDocumentEvents_Event, IDisposable
 	{
 	
 		#region IConnectionPoint_EventProvider Members

 		/// <summary>
 		/// Weak, so the provider does not keep the COM container alive. Init reads Target each time
 		/// it runs, which is on the first add and on any add after the list was emptied.
 		/// </summary>
 		private System.WeakReference m_wkConnectionPointContainer;
 		/// <summary>
 		/// Holds one helper per added delegate, for every event kind, in add order. It is null
 		/// before the first add and again after the last remove, and that null is how the remove
 		/// methods tell that nothing is connected.
 		/// </summary>
 		private ArrayList m_aEventSinkHelpers;
 		/// <summary>
 		/// Null exactly when m_aEventSinkHelpers is null, because Init sets both together and the
 		/// last remove clears both together.
 		/// </summary>
 		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

 		/// <summary>
 		/// Called only from the add methods, under the lock, when no connection point is held. It
 		/// asks the container for the event interface's connection point and starts an empty helper
 		/// list, so nothing from an earlier connection is reused.
 		/// </summary>
 		private void Init() 
 		{
 			
 			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
 			// These bytes are the event interface ID passed to FindConnectionPoint; the other
 			// providers use their own bytes for their interfaces.
 			Guid g = new Guid(new byte[] {178,203,213,237,157,194,178,67,172,68,240,115,222,87,49,221});
 			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
 					m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g,out tmp);
 			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
 			m_aEventSinkHelpers = new ArrayList();
 	
 		}

 		#endregion

 		#region IDocumentEvents Members

 		/// <summary>
 		/// Adds a delegate to the invocation list for the DocumentLoaded event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_DocumentLoaded(IDocumentEvents_DocumentLoadedEventHandler value) 
 		{
 			// Serialises adds and removes on this provider, so Init runs once per connection and
 			// the list and connection point always change together.
 			lock(this)
 			{
 				// Lazy lookup: the first add, or the first add after the list was emptied,
 				// connects to the server.
 				if (m_ConnectionPoint == null) Init();
 				
 				// A fresh helper per delegate with only one delegate field set, so each delegate
 				// gets its own COM connection and the helper's other event methods do nothing.
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				// Advise returns a cookie that names this connection. If Advise throws, the helper
 				// is never stored.
 				m_ConnectionPoint.Advise(helper, out cookie);
 				// Kept on the helper so that a later remove can pass it to Unadvise and disconnect
 				// exactly this helper.
 				helper.m_dwCookie = cookie;
 				helper.m_DocumentLoadedDelegate = value;
 				// Adding the same delegate twice makes two helpers, so it runs twice per event
 				// until it has been removed twice.
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the DocumentLoaded event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_DocumentLoaded(IDocumentEvents_DocumentLoadedEventHandler value) 
 		{
 			lock(this)
 			{
 				// Null when nothing was ever added or the last helper was removed; the call then
 				// does nothing.
 				if (m_aEventSinkHelpers != null) 
 				{
 					// This is the size before removal. It serves as the loop bound and, below,
 					// shows whether the removed helper was the only one.
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						// Helpers made for other events have this field null and are skipped.
 						// Delegate.Equals compares target and method, so a new delegate built from
 						// the same object and method matches the one that was added.
 						if (helper.m_DocumentLoadedDelegate != null && 
 								helper.m_DocumentLoadedDelegate.Equals(value))
 						{
 						
 							// The loop breaks right after this removal, so the shifted indices are
 							// never read.
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							// count is the size before RemoveAt, so 1 means the list is now empty.
 							// Example: with one DocumentLoaded and one DocumentSaved handler
 							// added, the first remove sees count 2 and keeps the connection, and
 							// the second sees 1 and releases it.
 							if (count == 1) 
 							{
 								// Drops the runtime's reference to the connection point. Nulling
 								// both fields then makes the next add call Init.
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
 								m_ConnectionPoint = null;
 								m_aEventSinkHelpers = null;
 							}
 							// Only the first match is removed, so one remove undoes one add.
 							break;
 						}
 					}
 				}
 	
 			}
 		}

 		/// <summary>
 		/// Adds a delegate to the invocation list for the DocumentSaved event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_DocumentSaved(IDocumentEvents_DocumentSavedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint == null) Init();
 				
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				m_ConnectionPoint.Advise(helper, out cookie);
 				helper.m_dwCookie = cookie;
 				// Same steps as add_DocumentLoaded, but only the DocumentSaved field of this
 				// helper is set.
 				helper.m_DocumentSavedDelegate = value;
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the DocumentSaved event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_DocumentSaved(IDocumentEvents_DocumentSavedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_aEventSinkHelpers != null) 
 				{
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						if (helper.m_DocumentSavedDelegate != null && 
 								helper.m_DocumentSavedDelegate.Equals(value))
 						{
 						
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							// Because every event kind shares one list, removing the last helper
 							// of any kind releases the connection point.
 							if (count == 1) 
 							{
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
 		/// Adds a delegate to the invocation list for the DocumentClosed event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_DocumentClosed(IDocumentEvents_DocumentClosedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint == null) Init();
 				
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				m_ConnectionPoint.Advise(helper, out cookie);
 				helper.m_dwCookie = cookie;
 				// Same steps as the other adds, with only the DocumentClosed field set.
 				helper.m_DocumentClosedDelegate = value;
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the DocumentClosed event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_DocumentClosed(IDocumentEvents_DocumentClosedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_aEventSinkHelpers != null) 
 				{
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						if (helper.m_DocumentClosedDelegate != null && 
 								helper.m_DocumentClosedDelegate.Equals(value))
 						{
 						
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							if (count == 1) 
 							{
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
 		/// Adds a delegate to the invocation list for the ThumbnailsChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_ThumbnailsChanged(IDocumentEvents_ThumbnailsChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint == null) Init();
 				
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				m_ConnectionPoint.Advise(helper, out cookie);
 				helper.m_dwCookie = cookie;
 				// Same steps as the other adds, with only the ThumbnailsChanged field set.
 				helper.m_ThumbnailsChangedDelegate = value;
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the ThumbnailsChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_ThumbnailsChanged(IDocumentEvents_ThumbnailsChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_aEventSinkHelpers != null) 
 				{
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						if (helper.m_ThumbnailsChangedDelegate != null && 
 								helper.m_ThumbnailsChangedDelegate.Equals(value))
 						{
 						
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							if (count == 1) 
 							{
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
 		/// Adds a delegate to the invocation list for the StatisticsChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_StatisticsChanged(IDocumentEvents_StatisticsChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint == null) Init();
 				
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				m_ConnectionPoint.Advise(helper, out cookie);
 				helper.m_dwCookie = cookie;
 				// Same steps as the other adds, with only the StatisticsChanged field set.
 				helper.m_StatisticsChangedDelegate = value;
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the StatisticsChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_StatisticsChanged(IDocumentEvents_StatisticsChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_aEventSinkHelpers != null) 
 				{
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						if (helper.m_StatisticsChangedDelegate != null && 
 								helper.m_StatisticsChangedDelegate.Equals(value))
 						{
 						
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							if (count == 1) 
 							{
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
 		/// Adds a delegate to the invocation list for the TitleChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_TitleChanged(IDocumentEvents_TitleChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint == null) Init();
 				
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				m_ConnectionPoint.Advise(helper, out cookie);
 				helper.m_dwCookie = cookie;
 				// Same steps as the other adds, with only the TitleChanged field set.
 				helper.m_TitleChangedDelegate = value;
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the TitleChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_TitleChanged(IDocumentEvents_TitleChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_aEventSinkHelpers != null) 
 				{
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						if (helper.m_TitleChangedDelegate != null && 
 								helper.m_TitleChangedDelegate.Equals(value))
 						{
 						
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							if (count == 1) 
 							{
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
 		/// Adds a delegate to the invocation list for the ZoningSettingsChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_ZoningSettingsChanged(IDocumentEvents_ZoningSettingsChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint == null) Init();
 				
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				m_ConnectionPoint.Advise(helper, out cookie);
 				helper.m_dwCookie = cookie;
 				// Same steps as the other adds, with only the ZoningSettingsChanged field set.
 				helper.m_ZoningSettingsChangedDelegate = value;
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the ZoningSettingsChanged event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_ZoningSettingsChanged(IDocumentEvents_ZoningSettingsChangedEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_aEventSinkHelpers != null) 
 				{
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						if (helper.m_ZoningSettingsChangedDelegate != null && 
 								helper.m_ZoningSettingsChangedDelegate.Equals(value))
 						{
 						
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							if (count == 1) 
 							{
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
 		/// Adds a delegate to the invocation list for the CanContinue event 
 		/// </summary>
 		/// <param name="value">Delegate to add</param>
 		public void add_CanContinue(IDocumentEvents_CanContinueEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint == null) Init();
 				
 				IDocumentEvents_SinkHelper helper = 
 						new IDocumentEvents_SinkHelper();
 				int cookie;
 				m_ConnectionPoint.Advise(helper, out cookie);
 				helper.m_dwCookie = cookie;
 				// Same steps as the other adds, with only the CanContinue field set.
 				helper.m_CanContinueDelegate = value;
 				m_aEventSinkHelpers.Add(helper);
 	
 			}
 		}

 		/// <summary>
 		/// Removes a delegate from the invocation list for the CanContinue event 
 		/// </summary>
 		/// <param name="value">Delegate to remove</param>
 		public void remove_CanContinue(IDocumentEvents_CanContinueEventHandler value) 
 		{
 			lock(this)
 			{
 				if (m_aEventSinkHelpers != null) 
 				{
 					int count = m_aEventSinkHelpers.Count;
 					for(int i=0;i < count;i++)
 					{
 						IDocumentEvents_SinkHelper helper = (IDocumentEvents_SinkHelper)
 								m_aEventSinkHelpers[i];
 						// Matches only helpers created by add_CanContinue. The count and release
 						// rules are those of remove_DocumentLoaded.
 						if (helper.m_CanContinueDelegate != null && 
 								helper.m_CanContinueDelegate.Equals(value))
 						{
 						
 							m_aEventSinkHelpers.RemoveAt(i);
 							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 							if (count == 1) 
 							{
 								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
 								m_ConnectionPoint = null;
 								m_aEventSinkHelpers = null;
 							}
 							break;
 						}
 					}
 				}
 	
 			}
 		}

 		#endregion

 		/// <summary>
 		/// The cast throws InvalidCastException here if the object does not implement
 		/// IConnectionPointContainer. The false argument means the reference is not tracked past
 		/// finalization.
 		/// </summary>
 		public IDocumentEvents_EventProvider(Object container)
 		{
 			m_wkConnectionPointContainer = new System.WeakReference(
 				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
 		}

 		#region IDisposable Members

 		/// <summary>
 		/// Unadvises every helper still connected, releases the connection point and then
 		/// suppresses finalization.
 		/// </summary>
 		public void Dispose()
 		{
 			lock(this)
 			{
 				if (m_ConnectionPoint != null)
 				{
 					foreach (IDocumentEvents_SinkHelper helper in m_aEventSinkHelpers)
 					{
 						m_ConnectionPoint.Unadvise(helper.m_dwCookie);
 					}
 					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
 					m_ConnectionPoint = null;
 					m_aEventSinkHelpers = null;
 				}
 			}
 			GC.SuppressFinalize(this);
 		}

 		#endregion

 	}
 	#endregion
 }
