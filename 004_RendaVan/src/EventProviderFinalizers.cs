/*
 * The finalizers of the event providers that are declared partial in the other files of this folder.
 * Each provider's Dispose runs its Finalize, which unadvises the sink helpers still connected and
 * releases the connection point, as removing the last handler does.
 */
namespace RendaVan
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	/// <summary>
	/// Release is generic over the sink helper type, so one body serves every provider below. Each
	/// caller fixes T through the parameter type of its cookie lambda.
	/// </summary>
	internal static class EventProviderFinalizer
	{
		/// <summary>
		/// Unadvises each helper by its cookie and releases the connection point, under the provider's
		/// lock. A finalizer must not throw: a server that has gone away leaves nothing to unadvise.
		/// </summary>
		internal static void Release<T>(object provider, ref IConnectionPoint connectionPoint, ref ArrayList helpers, Func<T, int> cookie)
		{
			// The lock is on the provider object itself, so other code that locks the same
			// provider cannot run between the unadvising and the clearing of the fields.
			lock (provider)
			{
				// A null connection point means the provider never connected or has already been
				// released. Returning here turns any repeated call into a no-op.
				if (connectionPoint == null)
					return;
				// One try covers both the loop and the release. An exception from any Unadvise
				// skips the remaining helpers and the ReleaseComObject call, and the fields are
				// still cleared below.
				try
				{
					// foreach casts each ArrayList element to T, and the lambda reads that
					// helper's cookie, the value Unadvise needs to identify the connection.
					foreach (T helper in helpers)
						connectionPoint.Unadvise(cookie(helper));
					// ReleaseComObject decrements the runtime callable wrapper's reference count.
					// It runs only after the loop because each Unadvise call goes through this
					// same connection point.
					Marshal.ReleaseComObject(connectionPoint);
				}
				catch (Exception)
				{
				}
				// The ref parameters write through to the provider's own fields, so the provider
				// afterwards holds neither the connection point nor the helper list, and the null
				// check above stops any later call.
				connectionPoint = null;
				helpers = null;
			}
		}
	}

	internal sealed partial class DConvertersEvents_EventProvider
	{
		/// <summary>
		/// A finalizer runs on the runtime's finalizer thread, at a time the garbage collector
		/// picks, which is why Release takes the provider's lock itself instead of relying on the
		/// caller's thread.
		/// </summary>
		~DConvertersEvents_EventProvider()
		{
			// The lambda's parameter type names the helper class and so fixes T. m_ConnectionPoint
			// and m_aEventSinkHelpers go by ref so that Release can set them to null in this
			// provider.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DConvertersEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DDocumentCheckEvents_EventProvider
	{
		~DDocumentCheckEvents_EventProvider()
		{
			// The same call shape repeats for every provider below; only the helper type in the
			// lambda changes.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DDocumentCheckEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DDocumentClassifierClassEvents_EventProvider
	{
		~DDocumentClassifierClassEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DDocumentClassifierClassEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DDocumentClassifierProjectEvents_EventProvider
	{
		~DDocumentClassifierProjectEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DDocumentClassifierProjectEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DDocumentClassifierProjectsEvents_EventProvider
	{
		~DDocumentClassifierProjectsEvents_EventProvider()
		{
			// Each finalizer pairs its provider with the helper of the same source interface. A
			// helper of another type would fail the foreach cast in Release, and the catch there
			// would end the unadvising early.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DDocumentClassifierProjectsEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DDocumentEvents_EventProvider
	{
		~DDocumentEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DDocumentEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DDocumentsEvents_EventProvider
	{
		~DDocumentsEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DDocumentsEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DEngineEvents_EventProvider
	{
		~DEngineEvents_EventProvider()
		{
			// m_dwCookie is read when the finalizer runs, so Unadvise gets whatever value the
			// helper holds at that moment.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DEngineEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DFormTemplateLibrariesEvents_EventProvider
	{
		~DFormTemplateLibrariesEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DFormTemplateLibrariesEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DFormTemplateLibraryEvents_EventProvider
	{
		~DFormTemplateLibraryEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DFormTemplateLibraryEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DPagesEvents_EventProvider
	{
		~DPagesEvents_EventProvider()
		{
			// Release does not dispose or clear the helpers themselves; it only drops this
			// provider's reference to their list.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DPagesEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DRecognitionLanguagesEvents_EventProvider
	{
		~DRecognitionLanguagesEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DRecognitionLanguagesEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DScannerEvents_EventProvider
	{
		~DScannerEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DScannerEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DWFHandlerEvents_EventProvider
	{
		~DWFHandlerEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DWFHandlerEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class DWFProgressEvents_EventProvider
	{
		~DWFProgressEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (DWFProgressEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IConvertersEvents_EventProvider
	{
		~IConvertersEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IConvertersEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IDocumentClassifierClassEvents_EventProvider
	{
		~IDocumentClassifierClassEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IDocumentClassifierClassEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IDocumentClassifierProjectEvents_EventProvider
	{
		~IDocumentClassifierProjectEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IDocumentClassifierProjectEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IDocumentClassifierProjectsEvents_EventProvider
	{
		~IDocumentClassifierProjectsEvents_EventProvider()
		{
			// The helper named here is the class in
			// IDocumentClassifierProjectsEvents_SinkHelper.cs, whose public m_dwCookie field the
			// lambda reads.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IDocumentClassifierProjectsEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IDocumentsEvents_EventProvider
	{
		~IDocumentsEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IDocumentsEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IEngineEvents_EventProvider
	{
		~IEngineEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IEngineEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IFormTemplateLibrariesEvents_EventProvider
	{
		~IFormTemplateLibrariesEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IFormTemplateLibrariesEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IFormTemplateLibraryEvents_EventProvider
	{
		~IFormTemplateLibraryEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IFormTemplateLibraryEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IRecognitionLanguagesEvents_EventProvider
	{
		~IRecognitionLanguagesEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IRecognitionLanguagesEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IScannerEvents_EventProvider
	{
		~IScannerEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IScannerEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IScannersEvents_EventProvider
	{
		~IScannersEvents_EventProvider()
		{
			// Like every finalizer in this file, this one holds no logic of its own and only
			// delegates to Release.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IScannersEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IWFHandlerEvents_EventProvider
	{
		~IWFHandlerEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IWFHandlerEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IWFProgressEvents_EventProvider
	{
		~IWFProgressEvents_EventProvider()
		{
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IWFProgressEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}

	internal sealed partial class IWFStepProgressEvents_EventProvider
	{
		~IWFStepProgressEvents_EventProvider()
		{
			// As with the others, any exception inside Release stays there, so this finalizer
			// never throws out of the finalizer thread.
			EventProviderFinalizer.Release(this, ref m_ConnectionPoint, ref m_aEventSinkHelpers, (IWFStepProgressEvents_SinkHelper helper) => helper.m_dwCookie);
		}
	}
}
