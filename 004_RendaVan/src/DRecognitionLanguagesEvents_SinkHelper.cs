/*
 * Bridges the engine's recognition-language notifications on the D-prefixed event interface to
 * managed LanguageChanged handlers. Each handler added through the provider gets its own sink
 * helper. The helper is advised on the container's connection point and keeps the cookie that
 * later unadvises it. The provider finds the connection point on the first add and keeps live
 * helpers in a list under a lock on itself. It releases the point when the last helper is removed,
 * so a later add starts over with Init.
 */
using System;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;

namespace RendaVan
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DRecognitionLanguagesEvents_SinkHelper : DRecognitionLanguagesEvents
	{
		public DRecognitionLanguagesEvents_LanguageChangedEventHandler m_LanguageChangedDelegate;
		/// <summary>
		/// Cookie from Advise; the provider passes it to Unadvise to detach exactly this helper.
		/// </summary>
		public int m_dwCookie;

		public void LanguageChanged(LANGUAGES newVal, bool selected)
		{
			// The provider sets the delegate only after Advise returns, so a call arriving in
			// between finds null and is ignored.
			if (m_LanguageChangedDelegate != null)
				m_LanguageChangedDelegate(newVal, selected);
		}

		internal DRecognitionLanguagesEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_LanguageChangedDelegate = null;
		}
	}

	internal sealed partial class DRecognitionLanguagesEvents_EventProvider : DRecognitionLanguagesEvents_Event, IDisposable
	{
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint = null;
			Guid g = new Guid(new byte[] { 124, 193, 205, 122, 237, 245, 83, 66, 161, 164, 192, 18, 146, 4, 26, 148 });
			(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_LanguageChanged(DRecognitionLanguagesEvents_LanguageChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();

				DRecognitionLanguagesEvents_SinkHelper pSinkHelper = new DRecognitionLanguagesEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
				pSinkHelper.m_dwCookie = dwCookie;
				pSinkHelper.m_LanguageChangedDelegate = eventSink;
				m_aEventSinkHelpers.Add(pSinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		public void remove_LanguageChanged(DRecognitionLanguagesEvents_LanguageChangedEventHandler eventSink)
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
							DRecognitionLanguagesEvents_SinkHelper pSinkHelper = (DRecognitionLanguagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							// Delegates are equal when target and method match; only the first
							// equal helper goes, so a handler added twice needs two removes.
							if (pSinkHelper.m_LanguageChangedDelegate != null && (pSinkHelper.m_LanguageChangedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								// count is the size before RemoveAt, so 1 means the list has just
								// emptied: after adding A and B, removing A keeps the point, and
								// removing B releases it and nulls both fields.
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

		public DRecognitionLanguagesEvents_EventProvider(object connectionPointContainer)
		{
			m_wkConnectionPointContainer = new WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer), false);
		}

		public void Dispose()
		{
			GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
