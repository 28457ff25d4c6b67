/*
 * Carries the word-check callback to .NET handlers. DDocumentCheckEvents_SinkHelper is the object
 * registered with the COM connection point and forwards each Check call to its one stored
 * delegate. DDocumentCheckEvents_EventProvider opens the connection point on the first add_Check
 * and gives every handler its own advised helper. remove_Check unadvises the first matching helper
 * and releases the connection point once none remain. Both add and remove lock on the provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace RendaVan
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class DDocumentCheckEvents_SinkHelper : DDocumentCheckEvents
    {
        /// <summary>
        /// add_Check sets this only after Advise returns; until then Check finds it null and does
        /// nothing.
        /// </summary>
        public DDocumentCheckEvents_CheckEventHandler m_CheckDelegate;
        /// <summary>cookie to event connetion pointice infomation</summary>
        public int m_dwCookie;

        /// <summary>
        /// XCommand is passed by reference, so whatever value the handler assigns goes back to the
        /// COM caller as the result of the check. With no handler, the value returns unchanged.
        /// </summary>
        public void Check(Document sender, int ExpexctedResult, int ErrorCode, string Message, ref CHECKWORDRETURNCODE XCommand)
        {
            if ((m_CheckDelegate != null))
            {
                m_CheckDelegate(sender, ExpexctedResult, ErrorCode, Message, ref XCommand);
            }
            return;
        }

        internal DDocumentCheckEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_CheckDelegate = null;
        }
    }

    internal sealed partial class DDocumentCheckEvents_EventProvider : DDocumentCheckEvents_Event, IDisposable
    {
        private WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tmpConnectionPoint = null;
            Guid tmpIID = new Guid(new byte[] { 173, 160, 66, 0x3e, 0x20, 0x58, 0xfc, 0x4d, 0x94, 0xbb, 0x20, 0xae, 0x94, 0x4a, 0x63, 0x4b });
            ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises a separate helper, so a handler added twice is called through two
        /// registrations and needs two removals.
        /// </summary>
        public void add_Check(DDocumentCheckEvents_CheckEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                DDocumentCheckEvents_SinkHelper sinkHelper = new DDocumentCheckEvents_SinkHelper();

                //Register the sink with the connection point and get a cookie.
                int cookie;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);

                sinkHelper.m_dwCookie = cookie;
                // Stored after the cookie; a Check that arrives before this line reaches a helper
                // with no delegate and is ignored.
                sinkHelper.m_CheckDelegate = handler;

                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
        }

        public void remove_Check(DDocumentCheckEvents_CheckEventHandler handler)
        {
            lock (this)
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        DDocumentCheckEvents_SinkHelper sinkHelper = ((DDocumentCheckEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if (((sinkHelper.m_CheckDelegate != null) 
                                    && sinkHelper.m_CheckDelegate.Equals(handler)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was taken before RemoveAt, so 1 means the list is now empty
                            // and the connection point is released; the next add_Check then calls
                            // Init again.
                            if ((count == 1))
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps only a weak reference to the container; FindConnectionPoint is put off until the
        /// first add_Check.
        /// </summary>
        public DDocumentCheckEvents_EventProvider(Object connectionPointContainer)
        {
            this.m_wkConnectionPointContainer = new WeakReference(((IConnectionPointContainer)(connectionPointContainer)), false);
        }

        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            GC.SuppressFinalize(this);
        }

    }
}
