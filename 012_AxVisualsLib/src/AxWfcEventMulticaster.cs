/*
 * Relays each callback on the UI helper interface to the AxWfc passed to the constructor. It wraps
 * the arguments in an event object and hands that object to the matching Raise method, with the
 * parent as sender. For ref parameters the event object carries the incoming value to the
 * handlers, and whatever they leave in it is copied back out to the caller.
 */
namespace AxVisualsLib
{
    using System.Runtime.InteropServices;
    using VisualsLib;
    using System;

    [ClassInterface(ClassInterfaceType.None)]
    public class AxWfcEventMulticaster : ICmnVisualUIHelperCallback
    {
        private AxWfc parent;

        public AxWfcEventMulticaster(AxWfc parent)
        {
            this.parent = parent;
        }

        public virtual void SetMessageString(string messageString)
        {
            ICmnVisualUIHelperCallback_SetMessageStringEvent e = new ICmnVisualUIHelperCallback_SetMessageStringEvent(messageString);
            this.parent.RaiseOnSetMessageString(this.parent, e);
        }

        public virtual void SetHelp(int iD)
        {
            ICmnVisualUIHelperCallback_SetHelpEvent e = new ICmnVisualUIHelperCallback_SetHelpEvent(iD);
            this.parent.RaiseOnSetHelp(this.parent, e);
        }

        public virtual void SetToolTip(int iD, ref string toolTip)
        {
            ICmnVisualUIHelperCallback_SetToolTipEvent e = new ICmnVisualUIHelperCallback_SetToolTipEvent(iD, toolTip);
            this.parent.RaiseOnSetToolTip(this.parent, e);
            // Copying back after the handlers run is what lets a handler supply tooltip text;
            // without it, any change a handler makes is lost.
            toolTip = e.toolTip;
        }

        public virtual void EnterModal(ref bool cancel)
        {
            ICmnVisualUIHelperCallback_EnterModalEvent e = new ICmnVisualUIHelperCallback_EnterModalEvent(cancel);
            this.parent.RaiseOnEnterModal(this.parent, e);
            // Returning the handler's choice through the ref lets a handler veto entering modal
            // state.
            cancel = e.cancel;
        }

        public virtual void LeaveModal()
        {
            EventArgs e = new EventArgs();
            this.parent.RaiseOnLeaveModal(this.parent,e);
        }
    }
}
