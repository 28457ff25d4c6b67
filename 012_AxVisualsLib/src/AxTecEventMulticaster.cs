/*
 * Turns each notification of the component's _ITecEvents interface into a call on the owning
 * AxTec, which raises the matching event with itself as sender. Notifications without data pass a
 * fresh empty EventArgs, while CharacterProperties wraps its argument in a holder.
 */
using System;
using System.Runtime.InteropServices;

using VisualsLib;

namespace AxVisualsLib
{
	public class _ITecEvents_CharacterPropertiesEvent
	{
		/// <summary>
		/// Kept exactly as received, with no conversion or type check.
		/// </summary>
		public object @char;
		public _ITecEvents_CharacterPropertiesEvent(object @char)
		{
			this.@char = @char;
		}
	}

	[ClassInterface(ClassInterfaceType.None)]
	public class AxTecEventMulticaster : _ITecEvents
	{

		AxTec parent;

		/// <summary>
		/// Nothing checks parent for null, so a null parent fails only when the first notification
		/// arrives.
		/// </summary>
		public AxTecEventMulticaster(AxTec parent)
		{
			this.parent = parent;
		}
		#region _ITecEvents Members

		public virtual void SelChange()
		{
			EventArgs events = new EventArgs();
			parent.RaiseOnSelChange(parent, (EventArgs)events);
		}

		public virtual void CharacterProperties(object @char)
		{
			_ITecEvents_CharacterPropertiesEvent events = new _ITecEvents_CharacterPropertiesEvent(@char);
			parent.RaiseOnCharacterProperties(parent,
				(_ITecEvents_CharacterPropertiesEvent )events);
		}

		public virtual void PopupRect()
		{
			EventArgs events = new EventArgs();
			parent.RaiseOnPopupRect(parent, (EventArgs)events);
		}

		public virtual void TrainingDataChange()
		{
			EventArgs events = new EventArgs();
			parent.RaiseOnTrainingDataChange(parent, (EventArgs)events);
		}

		public virtual void UserDictRequired()
		{
			EventArgs events = new EventArgs();
			parent.RaiseOnUserDictRequired(parent, (EventArgs)events);
		}

		#endregion
	}
}
