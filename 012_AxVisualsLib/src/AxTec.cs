/*
 * Windows Forms wrapper for the Tec ActiveX control: AxTecEventMulticaster receives the control's
 * _ITecEvents notifications and the Raise methods pass them on as this wrapper's events.
 */
using System;
using System.Windows.Forms;
using VisualsLib;

namespace AxVisualsLib
{
    public delegate void _ITecEvents_CharacterPropertiesEventHandler(object sender, _ITecEvents_CharacterPropertiesEvent e);

    /// <summary>
    /// Relays the control's _ITecEvents notifications as .NET events; CreateSink uses ocx, which
    /// AttachInterfaces fills from GetOcx, so the sink can only connect once the control exists.
    /// </summary>
    public class AxTec : AxHost
    {
        /// <summary>
        /// Live control object, null until AttachInterfaces has run.
        /// </summary>
        private object ocx;
        private AxTecEventMulticaster eventMulticaster;
        /// <summary>
        /// Stays null when CreateSink fails; DetachSink disconnects through it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        public AxTec() : base(typeof(Tec).GUID.ToString())
        {
        }

        public event EventHandler SelChange;
        public event _ITecEvents_CharacterPropertiesEventHandler CharacterProperties;
        public event EventHandler PopupRect;
        public event EventHandler TrainingDataChange;
        public event EventHandler UserDictRequired;

        protected override void CreateSink()
        {
            // Any failure, such as a control without an _ITecEvents connection point, is
            // swallowed, so the control is still hosted but this wrapper raises none of its
            // events.
            try
            {
                eventMulticaster = new AxTecEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(_ITecEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            // A null cookie left by a failed CreateSink throws here and is swallowed like any
            // other disconnect failure.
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
        /// Called by AxTecEventMulticaster; with no handler attached the notification is dropped,
        /// otherwise handlers get sender and e unchanged.
        /// </summary>
        internal void RaiseOnSelChange(object sender, EventArgs e)
        {
            if (SelChange != null) SelChange(sender, e);
        }

        internal void RaiseOnCharacterProperties(object sender, _ITecEvents_CharacterPropertiesEvent e)
        {
            if (CharacterProperties != null) CharacterProperties(sender, e);
        }

        internal void RaiseOnPopupRect(object sender, EventArgs e)
        {
            if (PopupRect != null) PopupRect(sender, e);
        }

        internal void RaiseOnTrainingDataChange(object sender, EventArgs e)
        {
            if (TrainingDataChange != null) TrainingDataChange(sender, e);
        }

        internal void RaiseOnUserDictRequired(object sender, EventArgs e)
        {
            if (UserDictRequired != null) UserDictRequired(sender, e);
        }
    }
}
