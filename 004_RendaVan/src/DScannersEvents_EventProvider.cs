/*
 * Links the three scanner event kinds to the server's connection point through
 * DScannersEvents_SinkHelper objects. The first add looks up the connection point through the
 * weakly held container. Each add then advises a new helper carrying just one delegate and keeps
 * it, with its cookie, in a list shared by all three kinds. Each remove unadvises the first helper
 * holding an equal delegate. Once the list is empty, the connection point is released and is
 * looked up again on the next add.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace RendaVan
{
	#region DScannersEvents_EventProvider

	/// <summary>
	/// Connection point container for DScannersEvents events
	/// </summary>
	internal sealed class DScannersEvents_EventProvider : 
		DScannersEvents_Event, IDisposable
	{
	
		#region IConnectionPoint_EventProvider Members

		/// <summary>
		/// Weak, so the provider does not keep the container alive; Init reads Target on each
		/// lookup.
		/// </summary>
		private System.WeakReference m_wkConnectionPointContainer;
		/// <summary>
		/// Shared by the ScanWizardFinished, SettingsLoaded and SelectionChanged helpers, and null
		/// when nothing is connected.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init() 
		{
			
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// The event interface ID for FindConnectionPoint, which differs from the ID used by
			// the document providers.
			Guid g = new Guid(new byte[] {99,247,71,4,125,170,34,73,191,115,116,88,91,243,38,106});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
					m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g,out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new ArrayList();
	
		}

		#endregion

		#region DScannersEvents Members

		/// <summary>
		/// Adds a delegate to the invocation list for the ScanWizardFinished event 
		/// </summary>
		/// <param name="value">Delegate to add</param>
		public void add_ScanWizardFinished(DScannersEvents_ScanWizardFinishedEventHandler value) 
		{
			// Locking the provider keeps the list and the connection point consistent when
			// handlers are added and removed on different threads.
			lock(this)
			{
				if (m_ConnectionPoint == null) Init();
				
				DScannersEvents_SinkHelper helper = 
						new DScannersEvents_SinkHelper();
				int cookie;
				// The helper is advised before its delegate is stored, and its null checks make
				// any callback in between a no-op.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_ScanWizardFinishedDelegate = value;
				// One helper per added handler, so a handler added twice runs twice per event.
				m_aEventSinkHelpers.Add(helper);
	
			}
		}

		/// <summary>
		/// Removes a delegate from the invocation list for the ScanWizardFinished event 
		/// </summary>
		/// <param name="value">Delegate to remove</param>
		public void remove_ScanWizardFinished(DScannersEvents_ScanWizardFinishedEventHandler value) 
		{
			lock(this)
			{
				// Null before any add or after the last remove; the call then does nothing.
				if (m_aEventSinkHelpers != null) 
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0;i < count;i++)
					{
						DScannersEvents_SinkHelper helper = (DScannersEvents_SinkHelper)
								m_aEventSinkHelpers[i];
						// Only helpers made by add_ScanWizardFinished have this field set.
						// Delegate.Equals matches on the same target and method.
						if (helper.m_ScanWizardFinishedDelegate != null && 
								helper.m_ScanWizardFinishedDelegate.Equals(value))
						{
						
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// count is the size before RemoveAt. Example: with one
							// ScanWizardFinished and one SettingsLoaded handler, this remove sees
							// 2 and keeps the connection, and removing the other later sees 1 and
							// releases it.
							if (count == 1) 
							{
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops at the first match, so one remove undoes one add and no
							// shifted index is read.
							break;
						}
					}
				}
	
			}
		}

		/// <summary>
		/// Adds a delegate to the invocation list for the SettingsLoaded event 
		/// </summary>
		/// <param name="value">Delegate to add</param>
		public void add_SettingsLoaded(DScannersEvents_SettingsLoadedEventHandler value) 
		{
			lock(this)
			{
				if (m_ConnectionPoint == null) Init();
				
				DScannersEvents_SinkHelper helper = 
						new DScannersEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				// Same steps as add_ScanWizardFinished, but only the SettingsLoaded field of this
				// helper is set.
				helper.m_SettingsLoadedDelegate = value;
				m_aEventSinkHelpers.Add(helper);
	
			}
		}

		/// <summary>
		/// Removes a delegate from the invocation list for the SettingsLoaded event 
		/// </summary>
		/// <param name="value">Delegate to remove</param>
		public void remove_SettingsLoaded(DScannersEvents_SettingsLoadedEventHandler value) 
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null) 
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0;i < count;i++)
					{
						DScannersEvents_SinkHelper helper = (DScannersEvents_SinkHelper)
								m_aEventSinkHelpers[i];
						// Skips helpers for the other two events, whose SettingsLoaded field is
						// null.
						if (helper.m_SettingsLoadedDelegate != null && 
								helper.m_SettingsLoadedDelegate.Equals(value))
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
		/// Adds a delegate to the invocation list for the SelectionChanged event 
		/// </summary>
		/// <param name="value">Delegate to add</param>
		public void add_SelectionChanged(DScannersEvents_SelectionChangedEventHandler value) 
		{
			lock(this)
			{
				if (m_ConnectionPoint == null) Init();
				
				DScannersEvents_SinkHelper helper = 
						new DScannersEvents_SinkHelper();
				int cookie;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				// Same steps as the other adds, with only the SelectionChanged field set.
				helper.m_SelectionChangedDelegate = value;
				m_aEventSinkHelpers.Add(helper);
	
			}
		}

		/// <summary>
		/// Removes a delegate from the invocation list for the SelectionChanged event 
		/// </summary>
		/// <param name="value">Delegate to remove</param>
		public void remove_SelectionChanged(DScannersEvents_SelectionChangedEventHandler value) 
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null) 
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0;i < count;i++)
					{
						DScannersEvents_SinkHelper helper = (DScannersEvents_SinkHelper)
								m_aEventSinkHelpers[i];
						if (helper.m_SelectionChangedDelegate != null && 
								helper.m_SelectionChangedDelegate.Equals(value))
						{
						
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							if (count == 1) 
							{
								// Releases the runtime's reference to the connection point.
								// Nulling both fields then makes the next add call Init.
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

		public DScannersEvents_EventProvider(Object container)
		{
			// The cast throws InvalidCastException here if the object is not a connection point
			// container.
			m_wkConnectionPointContainer = new System.WeakReference(
				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Unadvises every helper and releases the connection point, then suppresses
			// finalization.
			lock(this)
			{
				if (m_ConnectionPoint != null)
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0;i < count;i++)
					{
						DScannersEvents_SinkHelper helper = (DScannersEvents_SinkHelper)
								m_aEventSinkHelpers[i];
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
