/*
 * Links Check handlers to the server's document check connection point using the same scheme as
 * the document events provider. The connection point is looked up on the first add, and each
 * handler gets its own advised IDocumentCheckEvents_SinkHelper. The connection point is released
 * when the last handler is removed, and every add and remove locks the provider.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace RendaVan
{
	#region IDocumentCheckEvents_EventProvider

	/// <summary>
	/// Connection point container for IDocumentCheckEvents events
	/// </summary>
	internal sealed class IDocumentCheckEvents_EventProvider : 
		IDocumentCheckEvents_Event, IDisposable
	{
	
		#region IConnectionPoint_EventProvider Members

		private System.WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init() 
		{
			
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// The interface ID of the check event interface, passed to FindConnectionPoint.
			Guid g = new Guid(new byte[] {224,33,101,219,114,215,123,66,168,51,151,246,12,229,63,148});
			((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
					m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g,out tmp);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)tmp;
			m_aEventSinkHelpers = new ArrayList();
	
		}

		#endregion

		#region IDocumentCheckEvents Members

		/// <summary>
		/// Adds a delegate to the invocation list for the Check event 
		/// </summary>
		/// <param name="value">Delegate to add</param>
		public void add_Check(IDocumentCheckEvents_CheckEventHandler value) 
		{
			lock(this)
			{
				if (m_ConnectionPoint == null) Init();
				
				IDocumentCheckEvents_SinkHelper helper = 
						new IDocumentCheckEvents_SinkHelper();
				int cookie;
				// Each handler gets its own connection and cookie, so a handler added twice is
				// called twice per check.
				m_ConnectionPoint.Advise(helper, out cookie);
				helper.m_dwCookie = cookie;
				helper.m_CheckDelegate = value;
				m_aEventSinkHelpers.Add(helper);
	
			}
		}

		/// <summary>
		/// Removes a delegate from the invocation list for the Check event 
		/// </summary>
		/// <param name="value">Delegate to remove</param>
		public void remove_Check(IDocumentCheckEvents_CheckEventHandler value) 
		{
			lock(this)
			{
				if (m_aEventSinkHelpers != null) 
				{
					int count = m_aEventSinkHelpers.Count;
					for(int i=0;i < count;i++)
					{
						IDocumentCheckEvents_SinkHelper helper = (IDocumentCheckEvents_SinkHelper)
								m_aEventSinkHelpers[i];
						if (helper.m_CheckDelegate != null && 
								helper.m_CheckDelegate.Equals(value))
						{
						
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
							// count is taken before RemoveAt, so 1 means the list has just become
							// empty. The connection point is then released, and the next add_Check
							// looks it up again.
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

		public IDocumentCheckEvents_EventProvider(Object container)
		{
			// The container is held weakly, and Init reads its Target when the first handler is
			// added.
			m_wkConnectionPointContainer = new System.WeakReference(
				(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
		}

		#region IDisposable Members

		public void Dispose()
		{
			// Unadvises every remaining sink and releases the connection point.
			lock(this)
			{
				if (m_ConnectionPoint != null)
				{
					if (m_aEventSinkHelpers != null)
					{
						foreach (IDocumentCheckEvents_SinkHelper helper in m_aEventSinkHelpers)
						{
							m_ConnectionPoint.Unadvise(helper.m_dwCookie);
						}
						m_aEventSinkHelpers = null;
					}
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
				}
			}
			GC.SuppressFinalize(this);
		}

		#endregion

	}
	#endregion
}
