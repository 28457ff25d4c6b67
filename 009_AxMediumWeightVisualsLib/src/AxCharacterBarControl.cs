/*
 * Windows Forms wrapper for the character bar ActiveX control: AxCharacterBarEventMulticaster
 * receives the control's _ICharacterBarEvents calls and the Raise methods pass them on as events.
 */
using System;
using System.Windows.Forms;

namespace AxMediumWeightVisualsLib
{
    /// <summary>
    /// Event data for SetLineCount; handlers read the count from the public field, which the
    /// constructor sets.
    /// </summary>
    public class _ICharacterBarEvents_SetLineCountEvent
    {
        public int count;

        public _ICharacterBarEvents_SetLineCountEvent(int count)
        {
            this.count = count;
        }
    }

    /// <summary>
    /// Event data for Character; the character arrives as a 16-bit unsigned value.
    /// </summary>
    public class _ICharacterBarEvents_CharacterEvent
    {
        public ushort character;

        public _ICharacterBarEvents_CharacterEvent(ushort character)
        {
            this.character = character;
        }
    }

    public class AxCharacterBar : AxHost
    {
        /// <summary>
        /// The control's COM object from GetOcx, set in AttachInterfaces. CreateSink connects the
        /// event sink to this object, so events only connect if it is already set by then.
        /// </summary>
        private object ocx;
        private AxCharacterBarEventMulticaster eventMulticaster;
        /// <summary>
        /// Kept from CreateSink so that DetachSink can disconnect the sink later.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// AxHost creates the ActiveX control from the string form of the CharacterBar class GUID.
        /// </summary>
        public AxCharacterBar() : base(typeof(MediumWeightVisualsLib.CharacterBar).GUID.ToString())
        {
        }

        public event _ICharacterBarEvents_SetLineCountEventHandler SetLineCount;
        public event _ICharacterBarEvents_CharacterEventHandler Character;
        public event _ICharacterBarEvents_AddRangeEventHandler AddRange;
        public event _ICharacterBarEvents_RangeChangedEventHandler RangeChanged;
        public event _ICharacterBarEvents_RangeChangingEventHandler RangeChanging;

        /// <summary>
        /// Builds the multicaster for this control and connects it to the _ICharacterBarEvents
        /// connection point. On any exception nothing is connected, and none of the five events is
        /// ever raised.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                eventMulticaster = new AxCharacterBarEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MediumWeightVisualsLib._ICharacterBarEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so disconnecting also passes quietly when cookie was never set
        /// because CreateSink failed.
        /// </summary>
        protected override void DetachSink()
        {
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
        /// Called from the multicaster; each Raise method does nothing when no handler is
        /// subscribed.
        /// </summary>
        internal void RaiseOnSetLineCount(object sender, _ICharacterBarEvents_SetLineCountEvent e)
        {
            if (SetLineCount != null) SetLineCount(sender, e);
        }

        internal void RaiseOnCharacter(object sender, _ICharacterBarEvents_CharacterEvent e)
        {
            if (Character != null) Character(sender, e);
        }

        internal void RaiseOnAddRange(object sender, _ICharacterBarEvents_AddRangeEvent e)
        {
            if (AddRange != null) AddRange(sender, e);
        }

        internal void RaiseOnRangeChanged(object sender, _ICharacterBarEvents_RangeChangedEvent e)
        {
            if (RangeChanged != null) RangeChanged(sender, e);
        }

        internal void RaiseOnRangeChanging(object sender, _ICharacterBarEvents_RangeChangingEvent e)
        {
            if (RangeChanging != null) RangeChanging(sender, e);
        }
    }
}
