/*
 * Wraps a COM control in a Windows Forms AxHost so it can sit on a form, passing property reads,
 * property writes and method calls through to the control's COM interface and turning its COM
 * events back into .NET events. AxHost calls AttachInterfaces to fill ocx, and CreateSink then
 * registers a multicaster object with the control's connection point. When the control fires
 * SetSeverity or DisplayString, the multicaster packs the arguments into a small argument object
 * and calls the host's internal Raise methods, which invoke the handlers added through the public
 * events. Every forwarding member throws InvalidActiveXStateException while ocx is still null.
 */
namespace AxMediumWeightVisualsLib
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{7dd67b10-f317-4de9-90bb-35b0f639e421}")]
	public class AxWFInfoView : AxHost
	{
		/// <summary>
		/// Typed COM interface of the hosted control. It stays null until AttachInterfaces
		/// succeeds, and every property and method below checks it first.
		/// </summary>
		private MediumWeightVisualsLib.IWFInfoView ocx = null;
		/// <summary>
		/// The sink object and the connection cookie are created together in CreateSink, and the
		/// cookie is what DetachSink later disconnects.
		/// </summary>
		private AxWFInfoViewEventMulticaster eventMulticaster;
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// One combined delegate per COM event. Each is null while no handler is attached, which is
		/// why the Raise methods test for null before invoking.
		/// </summary>
		private _IWFInfoViewEvents_SetSeverityEventHandler setSeverityHandlers;
		private _IWFInfoViewEvents_DisplayStringEventHandler displayStringHandlers;
		/// <summary>
		/// Passes AxHost the same class id as the ClsidAttribute above, which AxHost uses to create
		/// the COM instance.
		/// </summary>
		public AxWFInfoView() : 
				base("7dd67b10-f317-4de9-90bb-35b0f639e421")
		{
		}

		/// <summary>
		/// Hidden keeps the designer from writing this value into generated form code, so the value
		/// is only read from or written to the live control at run time.
		/// </summary>
		[System.ComponentModel.Bindable(true)]
		[System.Runtime.InteropServices.DispId(-519)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool BorderVisible
		{
			get
			{
				// Same guard as every member: before the control is created or after it is torn
				// down there is no interface, so the call fails with an AxHost-specific exception
				// naming the member and the kind of access.
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.BorderVisible;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BorderVisible = value;
			}
		}

		/// <summary>
		/// Browsable(false) also hides this property from the property grid, unlike the boolean
		/// properties, which stay visible but are still not serialized.
		/// </summary>
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Browsable(false)]
		[System.Runtime.InteropServices.DispId(22)]
		public virtual MediumWeightVisualsLib.WFINFOVIEWCOLUMNORDER Columns
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Columns;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Columns", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Columns = value;
			}
		}

		[System.ComponentModel.Bindable(true)]
		[System.Runtime.InteropServices.DispId(23)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool Errors
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Errors", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Errors;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Errors", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Errors = value;
			}
		}

		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.DispId(24)]
		public virtual bool Warnings
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Warnings", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Warnings;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Warnings", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Warnings = value;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.DispId(25)]
		[System.ComponentModel.Bindable(true)]
		public virtual bool Info
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Info", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Info;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Info", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Info = value;
			}
		}

		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.DispId(26)]
		public virtual bool Buttons
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Buttons", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Buttons;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Buttons", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Buttons = value;
			}
		}

		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.Runtime.InteropServices.DispId(29)]
		public virtual bool Progress
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Progress", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Progress;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Progress", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Progress = value;
			}
		}

		/// <summary>
		/// Read-only: there is no setter, so the severity can only be changed by the control
		/// itself.
		/// </summary>
		[System.Runtime.InteropServices.DispId(30)]
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual MediumWeightVisualsLib.WFINFOVIEWSEVERITY Severity
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Severity", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Severity;
			}
		}

		public event _IWFInfoViewEvents_SetSeverityEventHandler SetSeverity
		{
			// Synchronized locks on this instance, so concurrent add and remove calls cannot lose
			// an update to the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine with a null current value returns just the new handler, so the first
				// subscription needs no special case.
				setSeverityHandlers = (_IWFInfoViewEvents_SetSeverityEventHandler) Delegate.Combine(setSeverityHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Remove returns null once the last handler is gone, which puts the field back
				// into the no-subscriber state the Raise method checks for.
				setSeverityHandlers = (_IWFInfoViewEvents_SetSeverityEventHandler) Delegate.Remove(setSeverityHandlers, value);
			}
		}

		public event _IWFInfoViewEvents_DisplayStringEventHandler DisplayString
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				displayStringHandlers = (_IWFInfoViewEvents_DisplayStringEventHandler) Delegate.Combine(displayStringHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				displayStringHandlers = (_IWFInfoViewEvents_DisplayStringEventHandler) Delegate.Remove(displayStringHandlers, value);
			}
		}

		/// <summary>
		/// Hands the object straight to the control; the wrapper neither checks nor keeps it.
		/// </summary>
		public virtual void Attach(object document)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Attach(document);
		}

		public virtual void Detach()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Detach();
		}

		/// <summary>
		/// Both results come back from the control through the out parameters; when ocx is null the
		/// method throws before either is set.
		/// </summary>
		public virtual void GetCommandState(MediumWeightVisualsLib.WFINFOVIEWCOMMAND command, out bool @checked, out bool enabled)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetCommandState(command, out @checked, out enabled);
		}

		public virtual void ExecuteCommand(MediumWeightVisualsLib.WFINFOVIEWCOMMAND command)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExecuteCommand(command);
		}

		/// <summary>
		/// Runs after ocx has been obtained, since the cookie connects the multicaster to that
		/// interface. Any exception is caught, so a failed connection leaves the events silent and
		/// does not stop the control from loading.
		/// </summary>
		protected override void CreateSink()
		{
			// Create the sink and connect to the server
			try
			{
				eventMulticaster = new AxWFInfoViewEventMulticaster(this);
				// The event interface type tells the cookie which connection point on the control
				// to advise with the multicaster.
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MediumWeightVisualsLib._IWFInfoViewEvents));
			}
			catch (Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// If CreateSink failed, cookie is still null and this call throws a
				// NullReferenceException, which the catch swallows.
				cookie.Disconnect();
			}
			catch (Exception)
			{
			}
		}

		protected override void AttachInterfaces()
		{
			try
			{
				// The cast fails if the created object does not implement the interface; the
				// exception is swallowed and ocx stays null, so later member calls throw
				// InvalidActiveXStateException.
				ocx = (MediumWeightVisualsLib.IWFInfoView) GetOcx();
			}
			catch (Exception)
			{
			}
		}

		internal void RaiseOnSetSeverity(object sender, _IWFInfoViewEvents_SetSeverityEvent e)
		{
			// No handlers means the event is dropped and the COM caller gets back its own
			// arguments unchanged.
			if (setSeverityHandlers != null)
			{
				setSeverityHandlers(sender, e);
			}
		}

		internal void RaiseOnDisplayString(object sender, _IWFInfoViewEvents_DisplayStringEvent e)
		{
			if (displayStringHandlers != null)
			{
				displayStringHandlers(sender, e);
			}
		}
	}
	
	/// <summary>
	/// Argument object for SetSeverity. It has public fields rather than properties, which handlers
	/// read directly.
	/// </summary>
	public class _IWFInfoViewEvents_SetSeverityEvent
	{
		public MediumWeightVisualsLib.WFINFOVIEWSEVERITY severity;

		public _IWFInfoViewEvents_SetSeverityEvent(MediumWeightVisualsLib.WFINFOVIEWSEVERITY severity)
		{
			{
				this.severity = severity;
			}
		}
	}

	/// <summary>
	/// Argument object for DisplayString. The text field is writable by handlers, and its final
	/// value is sent back to the control.
	/// </summary>
	public class _IWFInfoViewEvents_DisplayStringEvent
	{
		public int code;
		public string text;

		public _IWFInfoViewEvents_DisplayStringEvent(int code, string text)
		{
			{
				this.code = code;
				this.text = text;
			}
		}
	}

	/// <summary>
	/// ClassInterfaceType.None stops COM from generating a class interface, so the control sees
	/// only the implemented event interface.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxWFInfoViewEventMulticaster : MediumWeightVisualsLib._IWFInfoViewEvents
	{
		private AxWFInfoView parent;

		public AxWFInfoViewEventMulticaster(AxWFInfoView parent)
		{
			this.parent = parent;
		}

		public virtual void SetSeverity(MediumWeightVisualsLib.WFINFOVIEWSEVERITY severity)
		{
			_IWFInfoViewEvents_SetSeverityEvent e = new _IWFInfoViewEvents_SetSeverityEvent(severity);
			// The host, not the multicaster, is passed as sender, so handlers receive the control
			// they subscribed to.
			parent.RaiseOnSetSeverity(parent, e);
		}

		/// <summary>
		/// Text is passed by reference from the control. For example, with code 3 and text "a", a
		/// handler that sets e.text to "b" makes the control receive "b".
		/// </summary>
		public virtual void DisplayString(int code, ref string text)
		{
			_IWFInfoViewEvents_DisplayStringEvent e = new _IWFInfoViewEvents_DisplayStringEvent(code, text);
			parent.RaiseOnDisplayString(parent, e);
			// Written back even when no handler ran, in which case the control gets its original
			// text. With several handlers, the last one to assign e.text decides.
			text = e.text;
		}
	}
}
