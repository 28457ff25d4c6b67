/*
 * Serves as the COM sink for IScannersEvents. Each of its three methods forwards to its delegate
 * field when that field is set and otherwise returns at once. A helper with only one field set
 * therefore reacts to one event kind and drops the other two.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
	/// <summary>
	/// Sink helper for IScannersEvents
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IScannersEvents_SinkHelper : IScannersEvents
	{
		/// <summary>
		/// Delegate for the ScanWizardFinished method
		/// </summary>
		public IScannersEvents_ScanWizardFinishedEventHandler m_ScanWizardFinishedDelegate;

		/// <summary>
		/// Delegate for the SettingsLoaded method
		/// </summary>
		public IScannersEvents_SettingsLoadedEventHandler m_SettingsLoadedDelegate;

		/// <summary>
		/// Delegate for the SelectionChanged method
		/// </summary>
		public IScannersEvents_SelectionChangedEventHandler m_SelectionChangedDelegate;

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
			if (m_ScanWizardFinishedDelegate != null) 
			{
				// MaxFiles reaches the handler exactly as the server sent it.
				m_ScanWizardFinishedDelegate(Source, MaxFiles);
			}
		}

		/// <summary>
		/// Forwards the call to the sink object.
		/// </summary>
		public void SettingsLoaded(Scanners Source)
		{
			// Null unless a SettingsLoaded handler was stored on this helper; the callback then
			// does nothing.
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
			if (m_SelectionChangedDelegate != null) 
			{
				// Both the collection and the selected scanner are forwarded unchanged.
				m_SelectionChangedDelegate(Source, Scanner);
			}
		}
		/// <summary>
		/// Required by EventProvider for initialization.
		/// </summary>
		internal IScannersEvents_SinkHelper()
		{
			// m_dwCookie holds 0 until it is given the value Advise returned, and all three
			// delegates start null.
			m_dwCookie = 0;
			m_ScanWizardFinishedDelegate = null;
			m_SettingsLoadedDelegate = null;
			m_SelectionChangedDelegate = null;
		}
	}
}
