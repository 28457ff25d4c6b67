/*
 * Forwards COM document events to .NET delegates. IDocumentEvents_SinkHelper implements
 * IDocumentEvents and holds one optional delegate per event plus a connection cookie. Each event
 * method calls its delegate with the same arguments, and only when that delegate is set.
 */
using System.Runtime.InteropServices;

namespace RendaVan
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDocumentEvents_SinkHelper : IDocumentEvents
    {
        /// <summary>
        /// Every delegate field starts null, so a helper responds only to the events whose
        /// delegates have been assigned and silently ignores the rest.
        /// </summary>
        public IDocumentEvents_DocumentLoadedEventHandler m_DocumentLoadedDelegate;
        public IDocumentEvents_DocumentSavedEventHandler m_DocumentSavedDelegate;
        public IDocumentEvents_DocumentClosedEventHandler m_DocumentClosedDelegate;
        public IDocumentEvents_ThumbnailsChangedEventHandler m_ThumbnailsChangedDelegate;
        public IDocumentEvents_StatisticsChangedEventHandler m_StatisticsChangedDelegate;
        public IDocumentEvents_TitleChangedEventHandler m_TitleChangedDelegate;
        public IDocumentEvents_ZoningSettingsChangedEventHandler m_ZoningSettingsChangedDelegate;
        public IDocumentEvents_CanContinueEventHandler m_CanContinueDelegate;
        /// <summary>cookie to event connetion pointice infomation</summary>
        public int m_dwCookie;

        /// <summary>
        /// hResult is handed on unchanged; this helper does not check it for failure.
        /// </summary>
        public void DocumentLoaded(Document sender, int hResult)
        {
            if ((m_DocumentLoadedDelegate != null))
            {
                m_DocumentLoadedDelegate(sender, hResult);
            }
            return;
        }

        public void DocumentSaved(Document sender, int hResult)
        {
            if ((m_DocumentSavedDelegate != null))
            {
                m_DocumentSavedDelegate(sender, hResult);
            }
            return;
        }

        public void DocumentClosed(Document sender, int hResult)
        {
            if ((m_DocumentClosedDelegate != null))
            {
                m_DocumentClosedDelegate(sender, hResult);
            }
            return;
        }

        /// <summary>
        /// The index range and the change flags pass through as received; this helper neither
        /// checks nor interprets them.
        /// </summary>
        public void ThumbnailsChanged(Document sender, int lResult, int lFirstIndex, int lLastIndex, uint nChangeFlags)
        {
            if ((m_ThumbnailsChangedDelegate != null))
            {
                m_ThumbnailsChangedDelegate(sender, lResult, lFirstIndex, lLastIndex, nChangeFlags);
            }
            return;
        }

        public void StatisticsChanged(Document sender, int lResult)
        {
            if ((m_StatisticsChangedDelegate != null))
            {
                m_StatisticsChangedDelegate(sender, lResult);
            }
            return;
        }

        /// <summary>
        /// bsTitle is forwarded as received, including null.
        /// </summary>
        public void TitleChanged(Document sender, int lResult, string bsTitle)
        {
            if ((m_TitleChangedDelegate != null))
            {
                m_TitleChangedDelegate(sender, lResult, bsTitle);
            }
            return;
        }

        public void ZoningSettingsChanged(Document sender, int lResult)
        {
            if ((m_ZoningSettingsChangedDelegate != null))
            {
                m_ZoningSettingsChangedDelegate(sender, lResult);
            }
            return;
        }

        /// <summary>
        /// bCanContinue is passed by reference, so the handler's answer is what the COM caller
        /// sees. Without a handler, it keeps the value the caller passed in.
        /// </summary>
        public void CanContinue(Document sender, int hResult, ref bool bCanContinue)
        {
            if ((m_CanContinueDelegate != null))
            {
                m_CanContinueDelegate(sender, hResult, ref bCanContinue);
            }
            return;
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers; the cookie stays 0 until a
        /// caller assigns it.
        /// </summary>
        internal IDocumentEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DocumentLoadedDelegate = null;
            this.m_DocumentSavedDelegate = null;
            this.m_DocumentClosedDelegate = null;
            this.m_ThumbnailsChangedDelegate = null;
            this.m_StatisticsChangedDelegate = null;
            this.m_TitleChangedDelegate = null;
            this.m_ZoningSettingsChangedDelegate = null;
            this.m_CanContinueDelegate = null;
        }
    }
}
