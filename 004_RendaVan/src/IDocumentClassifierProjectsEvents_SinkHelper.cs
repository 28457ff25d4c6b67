/*
 * The sink that IDocumentClassifierProjectsEvents_EventProvider advises: it forwards each callback of the
 * classifier project collection to the one delegate it holds, and ignores the callbacks it holds none for.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IDocumentClassifierProjectsEvents_SinkHelper : IDocumentClassifierProjectsEvents
	{
		public IDocumentClassifierProjectsEvents_ProjectAddedEventHandler m_ProjectAddedDelegate;
		public IDocumentClassifierProjectsEvents_ProjectRemovedEventHandler m_ProjectRemovedDelegate;
		public IDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler m_ProjectNameChangedDelegate;
		public int m_dwCookie;

		public void ProjectAdded(DocumentClassifierProject project, int index)
		{
			m_ProjectAddedDelegate?.Invoke(project, index);
		}

		public void ProjectRemoved(DocumentClassifierProject project, int index)
		{
			m_ProjectRemovedDelegate?.Invoke(project, index);
		}

		public void ProjectNameChanged(DocumentClassifierProject project, int index, string name)
		{
			m_ProjectNameChangedDelegate?.Invoke(project, index, name);
		}
	}
}
