/*
 * Turns the character bar's COM event callbacks into .NET events. The COM source calls a method on
 * AxCharacterBarEventMulticaster, which wraps the arguments in an event-argument object and passes
 * it to the matching RaiseOn method of the parent AxCharacterBar. For callbacks with a ref cancel
 * flag, the flag is copied into the event object before the event is raised and copied back
 * afterwards, so a .NET handler can veto the action by setting e.cancel. Each delegate gives one
 * event a typed handler signature.
 */
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace AxMediumWeightVisualsLib
{
    public delegate void _ICharacterBarEvents_SetLineCountEventHandler(object sender, _ICharacterBarEvents_SetLineCountEvent e);
    public delegate void _ICharacterBarEvents_CharacterEventHandler(object sender, _ICharacterBarEvents_CharacterEvent e);
    public delegate void _ICharacterBarEvents_AddRangeEventHandler(object sender, _ICharacterBarEvents_AddRangeEvent e);
    public delegate void _ICharacterBarEvents_RangeChangedEventHandler(object sender, _ICharacterBarEvents_RangeChangedEvent e);
    public delegate void _ICharacterBarEvents_RangeChangingEventHandler(object sender, _ICharacterBarEvents_RangeChangingEvent e);

    /// <summary>
    /// Arguments for a range about to be added. The cancel field starts as the value the COM caller
    /// passed in and is read back after the handlers run.
    /// </summary>
    public class _ICharacterBarEvents_AddRangeEvent
    {
        public MediumWeightVisualsLib.CHARACTERBARRANGE range;
        public bool cancel;

        public _ICharacterBarEvents_AddRangeEvent(MediumWeightVisualsLib.CHARACTERBARRANGE range, bool cancel)
        {
            this.range = range;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// Has no cancel field, so handlers cannot send anything back to the COM caller.
    /// </summary>
    public class _ICharacterBarEvents_RangeChangedEvent
    {
        public MediumWeightVisualsLib.CHARACTERBARRANGE range;
        public bool enabled;

        public _ICharacterBarEvents_RangeChangedEvent(MediumWeightVisualsLib.CHARACTERBARRANGE range, bool enabled)
        {
            this.range = range;
            this.enabled = enabled;
        }
    }

    /// <summary>
    /// Only cancel is copied back by the multicaster, so a handler that changes enabled has no
    /// effect on the COM side.
    /// </summary>
    public class _ICharacterBarEvents_RangeChangingEvent
    {
        public MediumWeightVisualsLib.CHARACTERBARRANGE range;
        public bool enabled;
        public bool cancel;

        public _ICharacterBarEvents_RangeChangingEvent(MediumWeightVisualsLib.CHARACTERBARRANGE range, bool enabled, bool cancel)
        {
            this.range = range;
            this.enabled = enabled;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM reaches this object only through the implemented
    /// _ICharacterBarEvents interface, not through a generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxCharacterBarEventMulticaster : MediumWeightVisualsLib._ICharacterBarEvents
    {
        /// <summary>
        /// Every callback is forwarded to this control, so it must be set before the sink receives
        /// calls.
        /// </summary>
        AxCharacterBar parent;

        public AxCharacterBarEventMulticaster(AxCharacterBar parent)
        {
            this.parent = parent;
        }

        public virtual void SetLineCount(int count)
        {
            _ICharacterBarEvents_SetLineCountEvent e = new _ICharacterBarEvents_SetLineCountEvent(count);
            parent.RaiseOnSetLineCount(parent, e);
        }

        public virtual void Character(ushort character)
        {
            _ICharacterBarEvents_CharacterEvent e = new _ICharacterBarEvents_CharacterEvent(character);
            parent.RaiseOnCharacter(parent, e);
        }

        public virtual void AddRange(MediumWeightVisualsLib.CHARACTERBARRANGE range, ref bool cancel)
        {
            _ICharacterBarEvents_AddRangeEvent e = new _ICharacterBarEvents_AddRangeEvent(range, cancel);
            parent.RaiseOnAddRange(parent, e);
            // Whatever e.cancel holds after the parent raises the event goes back to the COM
            // caller. If no handler changes it, the caller gets its original value back.
            cancel = e.cancel;
        }

        public virtual void RangeChanged(MediumWeightVisualsLib.CHARACTERBARRANGE range, bool enabled)
        {
            _ICharacterBarEvents_RangeChangedEvent e = new _ICharacterBarEvents_RangeChangedEvent(range, enabled);
            parent.RaiseOnRangeChanged(parent, e);
        }

        public virtual void RangeChanging(MediumWeightVisualsLib.CHARACTERBARRANGE range, bool enabled, ref bool cancel)
        {
            _ICharacterBarEvents_RangeChangingEvent e = new _ICharacterBarEvents_RangeChangingEvent(range, enabled, cancel);
            parent.RaiseOnRangeChanging(parent, e);
            // Works like AddRange. For example, the caller passes false, a handler sets e.cancel
            // to true, and the COM side receives true.
            cancel = e.cancel;
        }
    }
}
