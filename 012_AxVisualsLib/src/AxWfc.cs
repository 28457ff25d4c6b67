/*
 * Windows Forms wrapper for the Wfc ActiveX control: AxWfcEventMulticaster receives the control's
 * ICmnVisualUIHelperCallback calls and the Raise methods pass them on as this wrapper's events.
 */
using System;
using System.Windows.Forms;
using VisualsLib;

namespace AxVisualsLib
{
    /// <summary>
    /// Each of these classes carries one callback's arguments to handlers as public fields, in the
    /// callback's parameter order.
    /// </summary>
    public class ICmnVisualUIHelperCallback_SetMessageStringEvent
    {
        public string messageString;
        public ICmnVisualUIHelperCallback_SetMessageStringEvent(string messageString) { this.messageString = messageString; }
    }

    public class ICmnVisualUIHelperCallback_SetHelpEvent
    {
        public int iD;
        public ICmnVisualUIHelperCallback_SetHelpEvent(int iD) { this.iD = iD; }
    }

    /// <summary>
    /// toolTip is writable because the callback takes it by reference: the value a handler leaves
    /// here goes back to the control, as the tests check with "tip" and ID 7 coming back as "tip7".
    /// </summary>
    public class ICmnVisualUIHelperCallback_SetToolTipEvent
    {
        public int iD;
        public string toolTip;
        public ICmnVisualUIHelperCallback_SetToolTipEvent(int iD, string toolTip) { this.iD = iD; this.toolTip = toolTip; }
    }

    /// <summary>
    /// cancel comes in from the control's ref argument; a handler that sets it changes what the
    /// control gets back, for example false passed in and negated returns true.
    /// </summary>
    public class ICmnVisualUIHelperCallback_EnterModalEvent
    {
        public bool cancel;
        public ICmnVisualUIHelperCallback_EnterModalEvent(bool cancel) { this.cancel = cancel; }
    }

    public delegate void ICmnVisualUIHelperCallback_SetMessageStringEventHandler(object sender, ICmnVisualUIHelperCallback_SetMessageStringEvent e);
    public delegate void ICmnVisualUIHelperCallback_SetHelpEventHandler(object sender, ICmnVisualUIHelperCallback_SetHelpEvent e);
    public delegate void ICmnVisualUIHelperCallback_SetToolTipEventHandler(object sender, ICmnVisualUIHelperCallback_SetToolTipEvent e);
    public delegate void ICmnVisualUIHelperCallback_EnterModalEventHandler(object sender, ICmnVisualUIHelperCallback_EnterModalEvent e);

    /// <summary>
    /// Same shape as AxTec, but the sink is connected to ICmnVisualUIHelperCallback and several
    /// events carry values that handlers can change.
    /// </summary>
    public class AxWfc : AxHost
    {
        private object ocx;
        private AxWfcEventMulticaster eventMulticaster;
        private AxHost.ConnectionPointCookie cookie;

        public AxWfc() : base(typeof(Wfc).GUID.ToString())
        {
        }

        public event ICmnVisualUIHelperCallback_SetMessageStringEventHandler SetMessageString;
        public event ICmnVisualUIHelperCallback_SetHelpEventHandler SetHelp;
        public event ICmnVisualUIHelperCallback_SetToolTipEventHandler SetToolTip;
        public event ICmnVisualUIHelperCallback_EnterModalEventHandler EnterModal;
        public event EventHandler LeaveModal;

        protected override void CreateSink()
        {
            // Failures are swallowed, leaving cookie null and these events never raised.
            try
            {
                eventMulticaster = new AxWfcEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ICmnVisualUIHelperCallback));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            // Throws on a null cookie when CreateSink failed; that is swallowed too.
            try
            {
                cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        protected override void AttachInterfaces()
        {
            ocx = GetOcx();
        }

        /// <summary>
        /// AxWfcEventMulticaster calls these with the wrapper as sender, as the tests check; with
        /// no handler attached, event objects are left as built, so ref values return unchanged.
        /// </summary>
        internal void RaiseOnSetMessageString(object sender, ICmnVisualUIHelperCallback_SetMessageStringEvent e)
        {
            if (SetMessageString != null) SetMessageString(sender, e);
        }

        internal void RaiseOnSetHelp(object sender, ICmnVisualUIHelperCallback_SetHelpEvent e)
        {
            if (SetHelp != null) SetHelp(sender, e);
        }

        internal void RaiseOnSetToolTip(object sender, ICmnVisualUIHelperCallback_SetToolTipEvent e)
        {
            if (SetToolTip != null) SetToolTip(sender, e);
        }

        /// <summary>
        /// Handlers run in the order they were attached, on one shared object, so each sees cancel
        /// as the previous handler left it.
        /// </summary>
        internal void RaiseOnEnterModal(object sender, ICmnVisualUIHelperCallback_EnterModalEvent e)
        {
            if (EnterModal != null) EnterModal(sender, e);
        }

        internal void RaiseOnLeaveModal(object sender, EventArgs e)
        {
            if (LeaveModal != null) LeaveModal(sender, e);
        }
    }
}
