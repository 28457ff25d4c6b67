namespace RendaVan
{
	using System;
	using System.Runtime.InteropServices;


	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class DFormTemplateLibrariesEvents_SinkHelper : DFormTemplateLibrariesEvents {


		// Declare a public delegate for the LibraryAdded event.
        public DFormTemplateLibrariesEvents_LibraryAddedEventHandler    m_LibraryAddedDelegate;

		// Implement the LibraryAdded event defined in the DFormTemplateLibrariesEvents interface.
		public void LibraryAdded(FormTemplateLibrary a,System.Int32 b)
		{			
			if ( m_LibraryAddedDelegate != null )
			{
				// Invoke the delegate.
				m_LibraryAddedDelegate(
					a,
					b);
			}
		} 		


		// Declare a public delegate for the LibraryRemoved event.
        public DFormTemplateLibrariesEvents_LibraryRemovedEventHandler    m_LibraryRemovedDelegate;

		// Implement the LibraryRemoved event defined in the DFormTemplateLibrariesEvents interface.
		public void LibraryRemoved(FormTemplateLibrary a,System.Int32 b)
		{			
			if ( m_LibraryRemovedDelegate != null )
			{
				// Invoke the delegate.
				m_LibraryRemovedDelegate(
					a,
					b);
			}
		} 		


		// Declare a public delegate for the LibraryNameChanged event.
        public DFormTemplateLibrariesEvents_LibraryNameChangedEventHandler    m_LibraryNameChangedDelegate;

		// Implement the LibraryNameChanged event defined in the DFormTemplateLibrariesEvents interface.
		public void LibraryNameChanged(FormTemplateLibrary a,System.Int32 b,System.String c)
		{			
			if ( m_LibraryNameChangedDelegate != null )
			{
				// Invoke the delegate.
				m_LibraryNameChangedDelegate(
					a,
					b,
					c);
			}
		} 


		public int m_dwCookie;


		// This helper class cannot be instances directly, so make the constructor internal.
		internal DFormTemplateLibrariesEvents_SinkHelper()
		{
			m_dwCookie = 0;
            m_LibraryAddedDelegate = null;
            m_LibraryRemovedDelegate = null;
            m_LibraryNameChangedDelegate = null;
		}
        
	}
}
