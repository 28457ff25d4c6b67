namespace RendaVan
{
	using System;
	using System.Runtime.InteropServices;


	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IFormTemplateLibraryEvents_SinkHelper : IFormTemplateLibraryEvents {


		// Declare a public delegate for the TemplateAdded event.
        public IFormTemplateLibraryEvents_TemplateAddedEventHandler    m_TemplateAddedDelegate;

		// Implement the TemplateAdded event defined in the IFormTemplateLibraryEvents interface.
		public void TemplateAdded(FormTemplate a,System.Int32 b)
		{			
			if ( m_TemplateAddedDelegate != null )
			{
				// Invoke the delegate.
				m_TemplateAddedDelegate(
					a,
					b);
			}
		} 		


		// Declare a public delegate for the TemplateRemoved event.
        public IFormTemplateLibraryEvents_TemplateRemovedEventHandler    m_TemplateRemovedDelegate;

		// Implement the TemplateRemoved event defined in the IFormTemplateLibraryEvents interface.
		public void TemplateRemoved(FormTemplate a,System.Int32 b)
		{			
			if ( m_TemplateRemovedDelegate != null )
			{
				// Invoke the delegate.
				m_TemplateRemovedDelegate(
					a,
					b);
			}
		} 		


		// Declare a public delegate for the TemplateNameChanged event.
        public IFormTemplateLibraryEvents_TemplateNameChangedEventHandler    m_TemplateNameChangedDelegate;

		// Implement the TemplateNameChanged event defined in the IFormTemplateLibraryEvents interface.
		public void TemplateNameChanged(FormTemplate a,System.Int32 b,System.String c)
		{			
			if ( m_TemplateNameChangedDelegate != null )
			{
				// Invoke the delegate.
				m_TemplateNameChangedDelegate(
					a,
					b,
					c);
			}
		} 		


		// Declare a public delegate for the TemplateFolderChanged event.
        public IFormTemplateLibraryEvents_TemplateFolderChangedEventHandler    m_TemplateFolderChangedDelegate;

		// Implement the TemplateFolderChanged event defined in the IFormTemplateLibraryEvents interface.
		public void TemplateFolderChanged(FormTemplate a,System.Int32 b,System.String c)
		{			
			if ( m_TemplateFolderChangedDelegate != null )
			{
				// Invoke the delegate.
				m_TemplateFolderChangedDelegate(
					a,
					b,
					c);
			}
		} 		


		// Declare a public delegate for the TemplatePageChanged event.
        public IFormTemplateLibraryEvents_TemplatePageChangedEventHandler    m_TemplatePageChangedDelegate;

		// Implement the TemplatePageChanged event defined in the IFormTemplateLibraryEvents interface.
		public void TemplatePageChanged(FormTemplate a,System.Int32 b,System.Int32 c)
		{			
			if ( m_TemplatePageChangedDelegate != null )
			{
				// Invoke the delegate.
				m_TemplatePageChangedDelegate(
					a,
					b,
					c);
			}
		} 


		public int m_dwCookie;


		// This helper class cannot be instances directly, so make the constructor internal.
		internal IFormTemplateLibraryEvents_SinkHelper()
		{
			m_dwCookie = 0;
            m_TemplateAddedDelegate = null;
            m_TemplateRemovedDelegate = null;
            m_TemplateNameChangedDelegate = null;
            m_TemplateFolderChangedDelegate = null;
            m_TemplatePageChangedDelegate = null;
		}
        
	}
}
