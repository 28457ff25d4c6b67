/*
 * Receives the server's Check callback and forwards it to the one delegate stored on this helper,
 * doing nothing when none is set.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
	/// <summary>
	/// Sink helper for IDocumentCheckEvents
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IDocumentCheckEvents_SinkHelper : IDocumentCheckEvents
	{
		/// <summary>
		/// Delegate for the Check method
		/// </summary>
		public IDocumentCheckEvents_CheckEventHandler m_CheckDelegate;

		/// <remarks>
		/// This must be part of the sink interface, it will be 
		/// set during initialization.
		/// </remarks>
		public int m_dwCookie;

		/// <summary>
		/// Forwards the call to the sink object.
		/// </summary>
		public void Check(Document Doc, int PageIndex, int RegionIndex, 
				string RegionName, ref CHECKWORDRETURNCODE ReturnCode)
		{
			if (m_CheckDelegate != null) 
			{
				// ReturnCode is passed by ref, so whatever the handler assigns is what the server
				// gets back.
				m_CheckDelegate(Doc, PageIndex, RegionIndex, RegionName, ref ReturnCode);
			}
		}
		/// <summary>
		/// Required by EventProvider for initialization.
		/// </summary>
		internal IDocumentCheckEvents_SinkHelper()
		{
			// The cookie stays 0 until the provider stores the value Advise returned.
			m_dwCookie = 0;
			m_CheckDelegate = null;
		}
	}
}
