/*
 * Gives the engine's interface-level project events the same add/remove bridge onto a COM
 * connection point. The container is held weakly, and the connection point and helper list are
 * created together on the first add. Every add advises its own sink helper carrying one delegate
 * and the cookie returned by Advise. Every remove unadvises the first helper with an equal
 * delegate. When the count before removal was one, the connection point is released and the fields
 * are reset to null, so the next add reconnects. A lock on this instance serializes all of these
 * calls.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Reflection;
using System.Threading;
namespace RendaVan
{
	//============================================================
	// This class provides the public IConnectionPoint instance as
	// well as a corresponding Add/Remove XXXX event per interface
	// entry in the CoClass; Additionally this class provides the 
	// thread-safety filtering on the IConnectionPoint interface.
	//============================================================
	sealed internal partial class IDocumentClassifierProjectEvents_EventProvider : IDocumentClassifierProjectEvents_Event, IDisposable
	{
		/// <summary>
		/// Not a strong reference, so the container can be collected; Init assumes the target is
		/// still alive when it runs.
		/// </summary>
		System.WeakReference m_wkConnectionPointContainer = null;
		/// <summary>
		/// Holds every active sink helper; it exists only while m_ConnectionPoint is non-null.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;
		/// <summary>
		/// Shared by all event kinds; being null is what tells an add method to call Init.
		/// </summary>
		IConnectionPoint m_ConnectionPoint = null;

		/// <summary>
		/// Must run under the instance lock with m_ConnectionPoint null; it sets both fields that
		/// the add and remove methods depend on.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pICPLocal = null;	 
			// Interface ID requested from the container to get the matching connection point.
			Guid      IID_ICP = new Guid(0xfed6b1fe, (ushort)0x130f, (ushort)0x4349, (byte)0x88, (byte)0xd1, (byte)0xf2, (byte)0x75, (byte)0xc2, (byte)0xfc, (byte)0x84, (byte)0xa9);

			IConnectionPointContainer pCPC = (IConnectionPointContainer)m_wkConnectionPointContainer.Target; 
			pCPC.FindConnectionPoint(ref IID_ICP, out pICPLocal); 
			
			// The helper list is reset with the connection, so it only ever holds helpers advised
			// on this connection point.
			m_ConnectionPoint = (IConnectionPoint)pICPLocal;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// A duplicate delegate is not detected; it gets a second helper and a second advise
		/// connection.
		/// </summary>
		public void add_ClassAdded(IDocumentClassifierProjectEvents_ClassAddedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				IDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new IDocumentClassifierProjectEvents_SinkHelper();
				int cookie = 0;
				// Advise is made before the helper is recorded, so a failed Advise leaves the list
				// unchanged.
				m_ConnectionPoint.Advise(helper, out cookie);
				// The cookie is stored so that the remove method can unadvise exactly this
				// connection.
				helper.m_dwCookie = cookie; 
				helper.m_ClassAddedDelegate = A_0;
	
				m_aEventSinkHelpers.Add(helper); 
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Quietly returns when nothing is connected or no helper holds an equal delegate.
		/// </summary>
		public void remove_ClassAdded(IDocumentClassifierProjectEvents_ClassAddedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				// The count is taken before any removal, which is what makes the later test iCount
				// <= 1 mean "now empty".
				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					IDocumentClassifierProjectEvents_SinkHelper helper = (IDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_ClassAddedDelegate == null)
						continue; 
					// Only helpers made by add_ClassAdded have this delegate set, so helpers for
					// other events never match.
					if (helper.m_ClassAddedDelegate.Equals(A_0))
					{
						// The helper is removed from the list before Unadvise; if Unadvise throws,
						// it is still gone from the list.
						m_aEventSinkHelpers.RemoveAt(i); 
						m_ConnectionPoint.Unadvise(helper.m_dwCookie); 
						// Example: one helper left, so iCount is 1; after its removal the
						// connection point is released and both fields become null.
						if (iCount <=1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint); 
							m_ConnectionPoint = null; 
							m_aEventSinkHelpers = null; 
						}
						// Stops after the first match, which both keeps duplicates registered and
						// avoids using the stale iCount on a shorter list.
						break; 
					}
				}
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Same steps as add_ClassAdded, but the delegate goes into the class-removed slot.
		/// </summary>
		public void add_ClassRemoved(IDocumentClassifierProjectEvents_ClassRemovedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				IDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new IDocumentClassifierProjectEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie; 
				helper.m_ClassRemovedDelegate = A_0;
	
				m_aEventSinkHelpers.Add(helper); 
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Skips helpers without a class-removed delegate and unadvises only the first equal one.
		/// </summary>
		public void remove_ClassRemoved(IDocumentClassifierProjectEvents_ClassRemovedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					IDocumentClassifierProjectEvents_SinkHelper helper = (IDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_ClassRemovedDelegate == null)
						continue; 
					if (helper.m_ClassRemovedDelegate.Equals(A_0))
					{
						m_aEventSinkHelpers.RemoveAt(i); 
						m_ConnectionPoint.Unadvise(helper.m_dwCookie); 
						if (iCount <=1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint); 
							m_ConnectionPoint = null; 
							m_aEventSinkHelpers = null; 
						}
						break; 
					}
				}
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Registers a class-name-changed handler through its own new helper and cookie.
		/// </summary>
		public void add_ClassNameChanged(IDocumentClassifierProjectEvents_ClassNameChangedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				IDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new IDocumentClassifierProjectEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie; 
				helper.m_ClassNameChangedDelegate = A_0;
	
				m_aEventSinkHelpers.Add(helper); 
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// An equal class-name-changed delegate is matched, and the shared connection is released
		/// if it was the last helper.
		/// </summary>
		public void remove_ClassNameChanged(IDocumentClassifierProjectEvents_ClassNameChangedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					IDocumentClassifierProjectEvents_SinkHelper helper = (IDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_ClassNameChangedDelegate == null)
						continue; 
					if (helper.m_ClassNameChangedDelegate.Equals(A_0))
					{
						m_aEventSinkHelpers.RemoveAt(i); 
						m_ConnectionPoint.Unadvise(helper.m_dwCookie); 
						if (iCount <=1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint); 
							m_ConnectionPoint = null; 
							m_aEventSinkHelpers = null; 
						}
						break; 
					}
				}
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Reuses the existing connection point if one is open; otherwise Init runs first.
		/// </summary>
		public void add_ProjectTrained(IDocumentClassifierProjectEvents_ProjectTrainedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				IDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new IDocumentClassifierProjectEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie; 
				helper.m_ProjectTrainedDelegate = A_0;
	
				m_aEventSinkHelpers.Add(helper); 
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Releasing the connection depends on the total helper count across all event kinds.
		/// </summary>
		public void remove_ProjectTrained(IDocumentClassifierProjectEvents_ProjectTrainedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					IDocumentClassifierProjectEvents_SinkHelper helper = (IDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_ProjectTrainedDelegate == null)
						continue; 
					if (helper.m_ProjectTrainedDelegate.Equals(A_0))
					{
						m_aEventSinkHelpers.RemoveAt(i); 
						m_ConnectionPoint.Unadvise(helper.m_dwCookie); 
						if (iCount <=1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint); 
							m_ConnectionPoint = null; 
							m_aEventSinkHelpers = null; 
						}
						break; 
					}
				}
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Every call advises another sink on the same connection point.
		/// </summary>
		public void add_Progress(IDocumentClassifierProjectEvents_ProgressEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				IDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new IDocumentClassifierProjectEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie; 
				helper.m_ProgressDelegate = A_0;
	
				m_aEventSinkHelpers.Add(helper); 
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Unadvises only the matched progress helper's cookie.
		/// </summary>
		public void remove_Progress(IDocumentClassifierProjectEvents_ProgressEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					IDocumentClassifierProjectEvents_SinkHelper helper = (IDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_ProgressDelegate == null)
						continue; 
					if (helper.m_ProgressDelegate.Equals(A_0))
					{
						m_aEventSinkHelpers.RemoveAt(i); 
						m_ConnectionPoint.Unadvise(helper.m_dwCookie); 
						if (iCount <=1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint); 
							m_ConnectionPoint = null; 
							m_aEventSinkHelpers = null; 
						}
						break; 
					}
				}
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// The classification-ready delegate is stored only after Advise has returned the cookie.
		/// </summary>
		public void add_ClassificationReady(IDocumentClassifierProjectEvents_ClassificationReadyEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				IDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new IDocumentClassifierProjectEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie; 
				helper.m_ClassificationReadyDelegate = A_0;
	
				m_aEventSinkHelpers.Add(helper); 
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Two adds of the same delegate need two calls here, because each call removes only one
		/// helper.
		/// </summary>
		public void remove_ClassificationReady(IDocumentClassifierProjectEvents_ClassificationReadyEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					IDocumentClassifierProjectEvents_SinkHelper helper = (IDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					if (helper.m_ClassificationReadyDelegate == null)
						continue; 
					if (helper.m_ClassificationReadyDelegate.Equals(A_0))
					{
						m_aEventSinkHelpers.RemoveAt(i); 
						m_ConnectionPoint.Unadvise(helper.m_dwCookie); 
						if (iCount <=1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint); 
							m_ConnectionPoint = null; 
							m_aEventSinkHelpers = null; 
						}
						break; 
					}
				}
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// The cast fails with InvalidCastException for an object that is not an
		/// IConnectionPointContainer; no COM calls are made here.
		/// </summary>
		public IDocumentClassifierProjectEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer) container, false); 
		}

		public void Dispose()
		{
			// Invokes the non-public Finalize method through reflection; the next line keeps the
			// garbage collector from calling it again.
			GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this); 
		}
	}
}
