/*
 * Connects .NET event add and remove calls to a COM connection point, so that managed handlers
 * receive the engine's project notifications. The object keeps only a weak reference to the
 * connection-point container. The first add calls Init, which finds the connection point and
 * creates the sink-helper list. Each add advises a new sink helper that carries one delegate and
 * its cookie. Each remove unadvises the first helper whose delegate matches. When the last helper
 * goes, the connection point is released and both fields are reset, so a later add runs Init
 * again. All adds and removes take a lock on this instance.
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
	sealed internal partial class DDocumentClassifierProjectEvents_EventProvider : DDocumentClassifierProjectEvents_Event, IDisposable
	{
		/// <summary>
		/// Weak, so this provider does not keep the COM container alive; the container must still
		/// be reachable when Init runs, because Init reads Target and calls into it.
		/// </summary>
		System.WeakReference m_wkConnectionPointContainer = null;
		/// <summary>
		/// One sink helper per add call, each holding exactly one delegate and its own cookie; null
		/// before the first add and again after the last remove.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers = null;
		/// <summary>
		/// Null doubles as the "not connected" flag that the add methods test before calling Init.
		/// </summary>
		IConnectionPoint m_ConnectionPoint = null;

		/// <summary>
		/// Called only under the instance lock and only while m_ConnectionPoint is null, so the
		/// connection point and the helper list are always created together.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pICPLocal = null;	 
			// Interface ID of the outgoing event interface whose connection point is requested
			// from the container.
			Guid      IID_ICP = new Guid(0x7c8ce59b, (ushort)0x5375, (ushort)0x46ce, (byte)0xac, (byte)0x20, (byte)0x7a, (byte)0x7e, (byte)0x17, (byte)0x87, (byte)0xb4, (byte)0x7b);

			IConnectionPointContainer pCPC = (IConnectionPointContainer)m_wkConnectionPointContainer.Target; 
			pCPC.FindConnectionPoint(ref IID_ICP, out pICPLocal); 
			
			m_ConnectionPoint = (IConnectionPoint)pICPLocal;
			// A fresh list is created here, so any helpers from an earlier connection are never
			// carried over.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Each call opens a separate COM advise connection, so the same delegate added twice gets
		/// two helpers and two cookies and needs two removes.
		/// </summary>
		public void add_ClassAdded(DDocumentClassifierProjectEvents_ClassAddedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				DDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new DDocumentClassifierProjectEvents_SinkHelper();
				int cookie = 0;
				// If Advise throws, the helper is never stored, and the finally block still
				// releases the lock.
				m_ConnectionPoint.Advise(helper, out cookie);
				// The cookie identifies this helper's connection and is the only value Unadvise
				// accepts later.
				helper.m_dwCookie = cookie; 
				helper.m_ClassAddedDelegate = A_0;
	
				// Added only after Advise succeeds, so every helper in the list holds a live
				// cookie.
				m_aEventSinkHelpers.Add(helper); 
			}
			finally
			{
				Monitor.Exit(this); 
			}
		}
		/// <summary>
		/// Removing a delegate that was never added, or removing when nothing is connected, does
		/// nothing.
		/// </summary>
		public void remove_ClassAdded(DDocumentClassifierProjectEvents_ClassAddedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				// Null means no add has happened yet, or the last helper was already removed.
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					DDocumentClassifierProjectEvents_SinkHelper helper = (DDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
					// Helpers created for other event kinds leave this delegate null and are
					// skipped.
					if (helper.m_ClassAddedDelegate == null)
						continue; 
					// Matches by delegate equality, so an equal delegate instance removes the
					// handler too; only the first match is removed.
					if (helper.m_ClassAddedDelegate.Equals(A_0))
					{
						m_aEventSinkHelpers.RemoveAt(i); 
						m_ConnectionPoint.Unadvise(helper.m_dwCookie); 
						// iCount was read before RemoveAt, so a value of 1 means the list is now
						// empty. Example: with two helpers, the first remove sees 2 and only
						// unadvises; the second sees 1 and also releases the connection point.
						if (iCount <=1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint); 
							m_ConnectionPoint = null; 
							m_aEventSinkHelpers = null; 
						}
						// Required: RemoveAt has shifted the list, and iCount is now stale, so the
						// loop would otherwise index past the end.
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
		/// Works like add_ClassAdded but stores the delegate in the class-removed slot of the new
		/// helper.
		/// </summary>
		public void add_ClassRemoved(DDocumentClassifierProjectEvents_ClassRemovedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				DDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new DDocumentClassifierProjectEvents_SinkHelper();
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
		/// Same search as remove_ClassAdded, but it matches only helpers whose class-removed
		/// delegate is set.
		/// </summary>
		public void remove_ClassRemoved(DDocumentClassifierProjectEvents_ClassRemovedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					DDocumentClassifierProjectEvents_SinkHelper helper = (DDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// One new helper and one advise connection per call, with the class-name-changed delegate
		/// set.
		/// </summary>
		public void add_ClassNameChanged(DDocumentClassifierProjectEvents_ClassNameChangedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				DDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new DDocumentClassifierProjectEvents_SinkHelper();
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
		/// Only the first helper whose class-name-changed delegate is equal to the argument is
		/// unadvised.
		/// </summary>
		public void remove_ClassNameChanged(DDocumentClassifierProjectEvents_ClassNameChangedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					DDocumentClassifierProjectEvents_SinkHelper helper = (DDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// The first add of any event kind triggers Init; later adds reuse the same connection
		/// point.
		/// </summary>
		public void add_ProjectTrained(DDocumentClassifierProjectEvents_ProjectTrainedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				DDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new DDocumentClassifierProjectEvents_SinkHelper();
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
		/// The last remove of any event kind, not just this one, releases the shared connection
		/// point.
		/// </summary>
		public void remove_ProjectTrained(DDocumentClassifierProjectEvents_ProjectTrainedEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					DDocumentClassifierProjectEvents_SinkHelper helper = (DDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// Each progress handler gets its own advise connection, so the engine calls each one
		/// separately.
		/// </summary>
		public void add_Progress(DDocumentClassifierProjectEvents_ProgressEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				DDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new DDocumentClassifierProjectEvents_SinkHelper();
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
		/// Removing a progress handler unadvises only its own cookie; other helpers stay connected.
		/// </summary>
		public void remove_Progress(DDocumentClassifierProjectEvents_ProgressEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					DDocumentClassifierProjectEvents_SinkHelper helper = (DDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// Same steps as the other add methods, storing the classification-ready delegate.
		/// </summary>
		public void add_ClassificationReady(DDocumentClassifierProjectEvents_ClassificationReadyEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_ConnectionPoint == null)
					Init(); 

				DDocumentClassifierProjectEvents_SinkHelper helper;
				helper = new DDocumentClassifierProjectEvents_SinkHelper();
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
		/// If no helper holds an equal classification-ready delegate, the loop ends without any
		/// change.
		/// </summary>
		public void remove_ClassificationReady(DDocumentClassifierProjectEvents_ClassificationReadyEventHandler A_0)
		{
			Monitor.Enter(this); 
			try
			{
				if (m_aEventSinkHelpers == null)
					return; 

				int iCount = m_aEventSinkHelpers.Count; 
				for (int i = 0; i < iCount; i++)
				{
					DDocumentClassifierProjectEvents_SinkHelper helper = (DDocumentClassifierProjectEvents_SinkHelper) m_aEventSinkHelpers[i];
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
		/// Throws InvalidCastException when the container does not implement
		/// IConnectionPointContainer; nothing is connected until the first add.
		/// </summary>
		public DDocumentClassifierProjectEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer) container, false); 
		}

		public void Dispose()
		{
			// Runs the instance's non-public Finalize method through reflection, then suppresses
			// finalization so the garbage collector will not run it a second time.
			GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			System.GC.SuppressFinalize(this); 
		}
	}
}
