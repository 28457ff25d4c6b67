/*
 * Forwards each DDocumentClassifierClassEvents call to the matching public delegate field,
 * silently dropping the event when that field is null; the cookie starts at zero and is never
 * changed here.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{    
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DDocumentClassifierClassEvents_SinkHelper : DDocumentClassifierClassEvents
    {
	    public int m_dwCookie;
	    
        public DDocumentClassifierClassEvents_DocumentAddedEventHandler m_DocumentAddedDelegate;

	    public DDocumentClassifierClassEvents_DocumentRemovedEventHandler m_DocumentRemovedDelegate;

	    
	    /// <summary>
	    /// Passes document and index through unchanged; an exception thrown by the handler
	    /// propagates back to whoever called this method.
	    /// </summary>
	    public void DocumentAdded(DocumentClassifierDocument document, int index)
	    {
		    if (m_DocumentAddedDelegate != null)
		    {
			    m_DocumentAddedDelegate(document, index);
			    return;
		    }
		    return;
	    }

	    public void DocumentRemoved(DocumentClassifierDocument document, int index)
	    {
		    if (m_DocumentRemovedDelegate != null)
		    {
			    m_DocumentRemovedDelegate(document, index);
			    return;
		    }
		    return;
	    }

	    internal DDocumentClassifierClassEvents_SinkHelper()
	    {
		    m_dwCookie = 0;
		    m_DocumentAddedDelegate = null;
		    m_DocumentRemovedDelegate = null;
	    }
    }
}
