/*
 * Receives document-collection notifications from the COM server and passes each one to a .NET
 * delegate. DDocumentsEvents_SinkHelper implements DDocumentsEvents, and the COM side calls its
 * methods. Each method invokes the one delegate field of its own kind, or drops the notification
 * when that field is null. The helper starts with every delegate null and a cookie of 0, so the
 * code that creates it must assign the delegates it wants and record the connection cookie.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;

#pragma warning disable 1591

namespace RendaVan
{
    /// <summary>
    /// Hidden from the type library and exposing no class interface, so COM reaches it only through
    /// DDocumentsEvents. The delegate fields are public so the creating code can assign them
    /// directly, and any combination of them may be set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class DDocumentsEvents_SinkHelper : DDocumentsEvents
    {
        public DDocumentsEvents_DocumentAddedEventHandler m_DocumentAddedDelegate;
        public DDocumentsEvents_DocumentRemovedEventHandler m_DocumentRemovedDelegate;
        public DDocumentsEvents_DocumentClosedEventHandler m_DocumentClosedDelegate;
        public DDocumentsEvents_WaitForUIModeEventHandler m_WaitForUIModeDelegate;
        public DDocumentsEvents_EnterUIModeEventHandler m_EnterUIModeDelegate;
        public DDocumentsEvents_LeaveUIModeEventHandler m_LeaveUIModeDelegate;
        public DDocumentsEvents_DocumentActivatedEventHandler m_DocumentActivatedDelegate;
        public DDocumentsEvents_DocumentTitleChangedEventHandler m_DocumentTitleChangedDelegate;
        public DDocumentsEvents_DocumentChangedEventHandler m_DocumentChangedDelegate;

        /// <summary>
        /// Cookie for this sink's connection, kept so it can later be passed to Unadvise; 0 means
        /// none has been recorded.
        /// </summary>
        public int m_dwCookie;

        public void DocumentAdded(Document document, int index)
        {
            // A null delegate means nobody subscribed to this kind of notification, and the call
            // then returns without effect.
            if (this.m_DocumentAddedDelegate != null)
            {
                this.m_DocumentAddedDelegate(document, index);
                return;
            }
        }

        public void DocumentRemoved(Document document, int index)
        {
            if (this.m_DocumentRemovedDelegate != null)
            {
                this.m_DocumentRemovedDelegate(document, index);
                return;
            }
        }

        public void DocumentClosed(Document document, int index)
        {
            if (this.m_DocumentClosedDelegate != null)
            {
                this.m_DocumentClosedDelegate(document, index);
                return;
            }
        }

        public void WaitForUIMode(Document document, int index)
        {
            if (this.m_WaitForUIModeDelegate != null)
            {
                this.m_WaitForUIModeDelegate(document, index);
                return;
            }
        }

        /// <summary>
        /// result is passed by reference so a handler can change the value that goes back to the
        /// COM caller; with no handler, the caller gets its value back unchanged.
        /// </summary>
        public void EnterUIMode(Document document, int index, ref bool result)
        {
            if (this.m_EnterUIModeDelegate != null)
            {
                this.m_EnterUIModeDelegate(document, index, ref result);
                return;
            }
        }

        public void LeaveUIMode(Document document, int index)
        {
            if (this.m_LeaveUIModeDelegate != null)
            {
                this.m_LeaveUIModeDelegate(document, index);
                return;
            }
        }

        public void DocumentActivated(Document document, int index)
        {
            if (this.m_DocumentActivatedDelegate != null)
            {
                this.m_DocumentActivatedDelegate(document, index);
                return;
            }
        }

        public void DocumentTitleChanged(Document document, int index, string title)
        {
            if (this.m_DocumentTitleChangedDelegate != null)
            {
                this.m_DocumentTitleChangedDelegate(document, index, title);
                return;
            }
        }

        /// <summary>
        /// The old and new strings are forwarded as received; nothing here compares them.
        /// </summary>
        public void DocumentChanged(Document document, int index, string oldValue, string newValue)
        {
            if (this.m_DocumentChangedDelegate != null)
            {
                this.m_DocumentChangedDelegate(document, index, oldValue, newValue);
                return;
            }
        }

        /// <summary>
        /// Internal, so sinks are created only inside this assembly; the explicit null and 0
        /// assignments repeat the field defaults.
        /// </summary>
        internal DDocumentsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DocumentAddedDelegate = null;
            this.m_DocumentRemovedDelegate = null;
            this.m_DocumentClosedDelegate = null;
            this.m_WaitForUIModeDelegate = null;
            this.m_EnterUIModeDelegate = null;
            this.m_LeaveUIModeDelegate = null;
            this.m_DocumentActivatedDelegate = null;
            this.m_DocumentTitleChangedDelegate = null;
            this.m_DocumentChangedDelegate = null;
        }
    }
}
