/*
 * Adapts native RemovePages callbacks to managed events for both wrapper controls. Each
 * multicaster packs the callback arguments into an event object, raises it through its parent
 * control, then copies the handler-modified cancel flag back into the native ref parameter.
 */
using System.Runtime.InteropServices;

namespace AxMediumWeightVisualsLib
{
    [ClassInterface(ClassInterfaceType.None)]
    public class AxThumbnailViewEventMulticaster : MediumWeightVisualsLib._IThumbnailViewEvents
    {
        private AxThumbnailView parent;

        public AxThumbnailViewEventMulticaster(AxThumbnailView parent)
        {
            this.parent = parent;
        }

        public virtual void RemovePages(object document, ref bool cancel)
        {
            // The ref value is copied in, so handlers see the native control's starting cancel
            // value.
            _IThumbnailViewEvents_RemovePagesEvent e = new _IThumbnailViewEvents_RemovePagesEvent(document, cancel);
            parent.RaiseOnRemovePages(parent, e);
            // Writing back lets a handler veto the removal. For example, false comes in, a handler
            // sets e.cancel to true, and the native caller receives true.
            cancel = e.cancel;
        }
    }

    [ClassInterface(ClassInterfaceType.None)]
    public class AxDetailViewEventMulticaster : MediumWeightVisualsLib._IDetailViewEvents
    {
        private AxDetailView parent;

        public AxDetailViewEventMulticaster(AxDetailView parent)
        {
            this.parent = parent;
        }

        public virtual void RemovePages(object document, ref bool cancel)
        {
            _IDetailViewEvents_RemovePagesEvent e = new _IDetailViewEvents_RemovePagesEvent(document, cancel);
            parent.RaiseOnRemovePages(parent, e);
            cancel = e.cancel;
        }
    }

    /// <summary>
    /// Mutable argument object; handlers change cancel to report back through the multicaster.
    /// </summary>
    public class _IThumbnailViewEvents_RemovePagesEvent
    {
        public object document;
        public bool cancel;

        public _IThumbnailViewEvents_RemovePagesEvent(object document, bool cancel)
        {
            this.document = document;
            this.cancel = cancel;
        }
    }

    public class _IDetailViewEvents_RemovePagesEvent
    {
        public object document;
        public bool cancel;

        public _IDetailViewEvents_RemovePagesEvent(object document, bool cancel)
        {
            this.document = document;
            this.cancel = cancel;
        }
    }
}
