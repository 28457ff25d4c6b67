/*
 * Adapts DDocumentClassifierProjectEvents calls to six public delegate fields, one per event, so
 * each incoming event reaches whatever handler is stored in its field. All fields start null in
 * the internal constructor, so only code in this assembly creates the helper, and events are
 * no-ops until a delegate is assigned. The cookie field starts at zero and nothing in this class
 * reads or changes it.
 */
using System;
using System.Runtime.InteropServices;

namespace RendaVan
{
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// keeps the type out of type-library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DDocumentClassifierProjectEvents_SinkHelper : DDocumentClassifierProjectEvents
    {
	    public int m_dwCookie;
	    /// <summary>
	    /// Assigning a field replaces the previous handler; a combined delegate is needed to reach
	    /// several listeners.
	    /// </summary>
	    public DDocumentClassifierProjectEvents_ClassAddedEventHandler m_ClassAddedDelegate;

	    public DDocumentClassifierProjectEvents_ClassRemovedEventHandler m_ClassRemovedDelegate;

	    public DDocumentClassifierProjectEvents_ClassNameChangedEventHandler m_ClassNameChangedDelegate;

	    public DDocumentClassifierProjectEvents_ProjectTrainedEventHandler m_ProjectTrainedDelegate;

	    public DDocumentClassifierProjectEvents_ProgressEventHandler m_ProgressDelegate;

	    public DDocumentClassifierProjectEvents_ClassificationReadyEventHandler m_ClassificationReadyDelegate;

	    public void ClassAdded(DocumentClassifierClass documentClass, int index)
	    {
		    if (m_ClassAddedDelegate != null)
		    {
			    m_ClassAddedDelegate(documentClass, index);
			    return;
		    }
		    return;
	    }

	    public void ClassRemoved(DocumentClassifierClass documentClass, int index)
	    {
		    if (m_ClassRemovedDelegate != null)
		    {
			    m_ClassRemovedDelegate(documentClass, index);
			    return;
		    }
		    return;
	    }

	    public void ClassNameChanged(DocumentClassifierClass documentClass, int index, string name)
	    {
		    if (m_ClassNameChangedDelegate != null)
		    {
			    m_ClassNameChangedDelegate(documentClass, index, name);
			    return;
		    }
		    return;
	    }

	    public void ProjectTrained(bool succeeded)
	    {
		    if (m_ProjectTrainedDelegate != null)
		    {
			    m_ProjectTrainedDelegate(succeeded);
			    return;
		    }
		    return;
	    }

	    /// <summary>
	    /// Forwards all four progress arguments as given, without checking value against maximum.
	    /// </summary>
	    public void Progress(int value, int maximum, string message, int code)
	    {
		    if (m_ProgressDelegate != null)
		    {
			    m_ProgressDelegate(value, maximum, message, code);
			    return;
		    }
		    return;
	    }

	    public void ClassificationReady(bool ready)
	    {
		    if (m_ClassificationReadyDelegate != null)
		    {
			    m_ClassificationReadyDelegate(ready);
			    return;
		    }
		    return;
	    }

        internal DDocumentClassifierProjectEvents_SinkHelper()
	    {
		    m_dwCookie = 0;
		    m_ClassAddedDelegate = null;
		    m_ClassRemovedDelegate = null;
		    m_ClassNameChangedDelegate = null;
		    m_ProjectTrainedDelegate = null;
		    m_ProgressDelegate = null;
		    m_ClassificationReadyDelegate = null;
	    }
    }
}
