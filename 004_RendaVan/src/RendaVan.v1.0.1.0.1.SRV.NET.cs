/*
 * Two COM sink classes take calls through the event interfaces they implement and pass each one
 * on, with its arguments unchanged, to the delegate in the matching public field. If that field is
 * null, the call is dropped without error. The constructors are internal and leave every field
 * null, so code in this assembly must assign handlers before events arrive.
 */
using System;
using System.Runtime.InteropServices;
namespace RendaVan
{
	/// <summary>
	/// With ClassInterfaceType.None no class interface is generated, so COM callers reach this
	/// object only through the event interface it implements.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IDocumentClassifierProjectEvents_SinkHelper : IDocumentClassifierProjectEvents
	{
		/// <summary>
		/// Each callback reads only its own field, so handlers for different events can be set or
		/// cleared independently.
		/// </summary>
		public IDocumentClassifierProjectEvents_ClassAddedEventHandler m_ClassAddedDelegate;
		public IDocumentClassifierProjectEvents_ClassRemovedEventHandler m_ClassRemovedDelegate;
		public IDocumentClassifierProjectEvents_ClassNameChangedEventHandler m_ClassNameChangedDelegate;
		public IDocumentClassifierProjectEvents_ProjectTrainedEventHandler m_ProjectTrainedDelegate;
		public IDocumentClassifierProjectEvents_ProgressEventHandler m_ProgressDelegate;
		public IDocumentClassifierProjectEvents_ClassificationReadyEventHandler m_ClassificationReadyDelegate;

		public int m_dwCookie;

		public void ClassAdded(DocumentClassifierClass documentClass, int index)
		{
			if (m_ClassAddedDelegate != null)
			{
				m_ClassAddedDelegate(documentClass, index);
				return;
			}
		}

		public void ClassRemoved(DocumentClassifierClass documentClass, int index)
		{
			if (m_ClassRemovedDelegate != null)
			{
				m_ClassRemovedDelegate(documentClass, index);
				return;
			}
		}

		public void ClassNameChanged(DocumentClassifierClass documentClass, int index, string name)
		{
			if (m_ClassNameChangedDelegate != null)
			{
				m_ClassNameChangedDelegate(documentClass, index, name);
				return;
			}
		}

		public void ProjectTrained(bool result)
		{
			if (m_ProjectTrainedDelegate != null)
			{
				m_ProjectTrainedDelegate(result);
				return;
			}
		}

		/// <summary>
		/// All four values go to the handler in the same order; nothing here gives them meaning.
		/// </summary>
		public void Progress(int first, int second, string text, int fourth)
		{
			if (m_ProgressDelegate != null)
			{
				m_ProgressDelegate(first, second, text, fourth);
				return;
			}
		}

		public void ClassificationReady(bool result)
		{
			if (m_ClassificationReadyDelegate != null)
			{
				m_ClassificationReadyDelegate(result);
				return;
			}
		}

		/// <summary>
		/// Starts with all handlers null and the cookie at zero, so every callback does nothing
		/// until a field is assigned.
		/// </summary>
		internal IDocumentClassifierProjectEvents_SinkHelper()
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
	/// <summary>
	/// Uses the same null-checked forwarding as the class above, for three project events.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class DDocumentClassifierProjectsEvents_SinkHelper : DDocumentClassifierProjectsEvents
	{
		public DDocumentClassifierProjectsEvents_ProjectAddedEventHandler m_ProjectAddedDelegate;
		public DDocumentClassifierProjectsEvents_ProjectRemovedEventHandler m_ProjectRemovedDelegate;
		public DDocumentClassifierProjectsEvents_ProjectNameChangedEventHandler m_ProjectNameChangedDelegate;
		public int m_dwCookie;

		public void ProjectAdded(DocumentClassifierProject project, int index)
		{
			if (m_ProjectAddedDelegate != null)
			{
				m_ProjectAddedDelegate(project, index);
				return;
			}
		}

		public void ProjectRemoved(DocumentClassifierProject project, int index)
		{
			if (m_ProjectRemovedDelegate != null)
			{
				m_ProjectRemovedDelegate(project, index);
				return;
			}
		}

		public void ProjectNameChanged(DocumentClassifierProject project, int index, string name)
		{
			if (m_ProjectNameChangedDelegate != null)
			{
				m_ProjectNameChangedDelegate(project, index, name);
				return;
			}
		}

		internal DDocumentClassifierProjectsEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_ProjectAddedDelegate = null;
			m_ProjectRemovedDelegate = null;
			m_ProjectNameChangedDelegate = null;
		}
	}
}
