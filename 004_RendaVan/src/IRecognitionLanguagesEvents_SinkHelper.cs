/*
 * Forwards the engine's LanguageChanged calls on the I-prefixed event interface to managed
 * handlers. The provider advises one sink helper per added handler on a connection point it looks
 * up on first use. It records each helper together with its cookie, and on removal unadvises the
 * matching helper by that cookie. Adds and removes are serialized by a lock on the provider, and
 * the point and the list are released together once no helper remains.
 */
using System;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using System.Threading;

namespace RendaVan
{
	/// <summary>
	/// Each instance is a separate COM sink holding one handler; ClassInterfaceType.None exposes
	/// only the implemented event interface to COM.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IRecognitionLanguagesEvents_SinkHelper : IRecognitionLanguagesEvents
	{
		public IRecognitionLanguagesEvents_LanguageChangedEventHandler m_LanguageChangedDelegate;
		public int m_dwCookie;

		public void LanguageChanged(LANGUAGES newVal, bool selected)
		{
			// Null until the provider assigns it after Advise, so an early call returns without
			// effect.
			if (m_LanguageChangedDelegate != null)
				m_LanguageChangedDelegate(newVal, selected);
		}

		internal IRecognitionLanguagesEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_LanguageChangedDelegate = null;
		}
	}

	internal sealed partial class IRecognitionLanguagesEvents_EventProvider : IRecognitionLanguagesEvents_Event, IDisposable
	{
		/// <summary>
		/// Held weakly so the provider does not keep the engine object alive; Init dereferences
		/// Target when it runs.
		/// </summary>
		private WeakReference m_wkConnectionPointContainer;
		private ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pPoint = null;
			Guid g = new Guid(new byte[] { 207, 228, 68, 45, 179, 179, 209, 64, 189, 162, 173, 170, 77, 6, 20, 156 });
			(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref g, out pPoint);
			m_ConnectionPoint = (System.Runtime.InteropServices.ComTypes.IConnectionPoint)pPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_LanguageChanged(IRecognitionLanguagesEvents_LanguageChangedEventHandler eventSink)
		{
			Monitor.Enter(this);
			try
			{
				// The point is null before the first add and after the last remove, and in that
				// case Init also creates a new empty list.
				if (m_ConnectionPoint == null)
					Init();

				IRecognitionLanguagesEvents_SinkHelper pSinkHelper = new IRecognitionLanguagesEvents_SinkHelper();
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

		public void remove_LanguageChanged(IRecognitionLanguagesEvents_LanguageChangedEventHandler eventSink)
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
							IRecognitionLanguagesEvents_SinkHelper pSinkHelper = (IRecognitionLanguagesEvents_SinkHelper)((m_aEventSinkHelpers[index]));
							if (pSinkHelper.m_LanguageChangedDelegate != null && (pSinkHelper.m_LanguageChangedDelegate.Equals(eventSink)))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
								// Uses the count read before RemoveAt: with a single helper left,
								// removing it releases the point; with two, the point stays for
								// the other.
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

		public IRecognitionLanguagesEvents_EventProvider(object connectionPointContainer)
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
