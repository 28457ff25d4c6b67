/*
 * Acts as the COM sink for scanner events. The server calls its three methods, and each one
 * forwards to the matching delegate field when that field is set. The provider sets one field per
 * helper, so a helper forwards exactly one kind of event and ignores the others.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
	/// <summary>
	/// Sink helper for DScannersEvents
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DScannersEvents_SinkHelper : DScannersEvents
	{
		/// <summary>
		/// Delegate for the ScanWizardFinished method
		/// </summary>
		public DScannersEvents_ScanWizardFinishedEventHandler m_ScanWizardFinishedDelegate;

		/// <summary>
		/// Delegate for the SettingsLoaded method
		/// </summary>
		public DScannersEvents_SettingsLoadedEventHandler m_SettingsLoadedDelegate;

		/// <summary>
		/// Delegate for the SelectionChanged method
		/// </summary>
		public DScannersEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;

		/// <remarks>
		/// This must be part of the sink interface, it will be 
		/// set during initialization.
		/// </remarks>
		public int m_dwCookie;

		/// <summary>
		/// Forwards the call to the sink object.
		/// </summary>
		public void ScanWizardFinished(Scanners Source, int MaxFiles)
		{
			// Null unless this helper was created for ScanWizardFinished; the call is then
			// dropped.
			if (m_ScanWizardFinishedDelegate != null) 
			{
				m_ScanWizardFinishedDelegate(Source, MaxFiles);
			}
		}

		/// <summary>
		/// Forwards the call to the sink object.
		/// </summary>
		public void SettingsLoaded(Scanners Source)
		{
			if (m_SettingsLoadedDelegate != null) 
			{
				m_SettingsLoadedDelegate(Source);
			}
		}

		/// <summary>
		/// Forwards the call to the sink object.
		/// </summary>
		public void SelectionChanged(Scanners Source, Scanner Scanner)
		{
			// Passes both the collection and the newly selected scanner through unchanged.
			if (m_SelectionChangedDelegate != null) 
			{
				m_SelectionChangedDelegate(Source, Scanner);
			}
		}
		/// <summary>
		/// Required by EventProvider for initialization.
		/// </summary>
		internal DScannersEvents_SinkHelper()
		{
			// The cookie stays 0 until the provider stores the value Advise returned, and every
			// delegate starts null.
			m_dwCookie = 0;
			m_ScanWizardFinishedDelegate = null;
			m_SettingsLoadedDelegate = null;
			m_SelectionChangedDelegate = null;
		}
	}
}
