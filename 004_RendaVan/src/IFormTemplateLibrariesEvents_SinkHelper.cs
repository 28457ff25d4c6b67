/*
 * Implements IFormTemplateLibrariesEvents by routing library additions, removals and renames to
 * three public delegate fields, and each method calls its field only when it is non-null. A caller
 * creates the helper inside this assembly, assigns the handlers it wants and leaves the rest null
 * so those events are ignored; the cookie stays at zero unless outside code sets it.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IFormTemplateLibrariesEvents_SinkHelper : IFormTemplateLibrariesEvents
    {
	    public int m_dwCookie;
	    public IFormTemplateLibrariesEvents_LibraryAddedEventHandler m_LibraryAddedDelegate;

	    public IFormTemplateLibrariesEvents_LibraryRemovedEventHandler m_LibraryRemovedDelegate;

	    public IFormTemplateLibrariesEvents_LibraryNameChangedEventHandler m_LibraryNameChangedDelegate;

        public void LibraryAdded(FormTemplateLibrary library, int index)
        {
            if (m_LibraryAddedDelegate != null)
            {
                m_LibraryAddedDelegate(library, index);
                return;
            }
            return;
        }

        public void LibraryRemoved(FormTemplateLibrary library, int index)
        {
            if (m_LibraryRemovedDelegate != null)
            {
                m_LibraryRemovedDelegate(library, index);
                return;
            }
            return;
        }

        /// <summary>
        /// The new name goes to the handler exactly as received, alongside the library and its
        /// index.
        /// </summary>
        public void LibraryNameChanged(FormTemplateLibrary library, int index, string name)
        {
            if (m_LibraryNameChangedDelegate != null)
            {
                m_LibraryNameChangedDelegate(library, index, name);
                return;
            }
            return;
        }

        internal IFormTemplateLibrariesEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_LibraryAddedDelegate = null;
            m_LibraryRemovedDelegate = null;
            m_LibraryNameChangedDelegate = null;
        }
    }
}
