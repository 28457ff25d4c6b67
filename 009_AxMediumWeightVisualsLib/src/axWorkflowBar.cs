/*
 * Hosts a second COM control in a Windows Forms AxHost in the same way: properties and methods
 * check ocx and forward to the COM interface, and COM events arrive at a multicaster that turns
 * them into .NET events on the host. AxHost fills ocx through AttachInterfaces, and CreateSink
 * then connects the multicaster to the control's event connection point. Three of the four events
 * carry values back to the control: AddingCommand returns cancel, StartingWorkflow returns
 * skipDefault and cancel, and AdviseSize and CommandSelected only report. Handlers change these by
 * writing the public fields of the argument object, which the multicaster copies into its ref
 * parameters after the handlers return.
 */
namespace AxMediumWeightVisualsLib
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;

	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	[AxHost.ClsidAttribute("{10e58796-21a7-45c6-a14c-2843ff47706f}")]
	public class AxWorkflowBar : AxHost
	{
		/// <summary>
		/// Null until AttachInterfaces casts the created control; every forwarding member throws
		/// while it is null.
		/// </summary>
		private MediumWeightVisualsLib.IWorkflowBar ocx = null;
		private AxWorkflowBarEventMulticaster eventMulticaster;
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Combined delegates for the four COM events, each null while it has no subscribers.
		/// </summary>
		private _IWorkflowBarEvents_AdviseSizeEventHandler adviseSizeHandlers;
		private _IWorkflowBarEvents_AddingCommandEventHandler addingCommandHandlers;
		private _IWorkflowBarEvents_CommandSelectedEventHandler commandSelectedHandlers;
		private _IWorkflowBarEvents_StartingWorkflowEventHandler startingWorkflowHandlers;
		/// <summary>
		/// The class id string matches the ClsidAttribute and is what AxHost uses to create the
		/// control.
		/// </summary>
		public AxWorkflowBar() : 
				base("10e58796-21a7-45c6-a14c-2843ff47706f")
		{
		}

		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Bindable(true)]
		[System.Runtime.InteropServices.DispId(28)]
		public virtual MediumWeightVisualsLib.WORKFLOWBARMODE Mode
		{
			get
			{
				// The guard fails fast with InvalidActiveXStateException when the control has not
				// been created yet or has already been released.
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Mode;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Mode", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Mode = value;
			}
		}

		[System.Runtime.InteropServices.DispId(37)]
		[System.ComponentModel.Bindable(true)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool Compact
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Compact", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Compact;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Compact", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Compact = value;
			}
		}

		/// <summary>
		/// The integer is forwarded unchanged; no range is checked on this side, so any limits are
		/// the control's own.
		/// </summary>
		[System.ComponentModel.Bindable(true)]
		[System.Runtime.InteropServices.DispId(36)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual int ButtonWidth
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ButtonWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.ButtonWidth;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ButtonWidth", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.ButtonWidth = value;
			}
		}

		/// <summary>
		/// Read-only and hidden from the property grid; only the control sets this string.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.Runtime.InteropServices.DispId(38)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual string Workflow
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Workflow", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Workflow;
			}
		}

		[System.ComponentModel.Bindable(true)]
		[System.Runtime.InteropServices.DispId(39)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public virtual bool CompactButton
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CompactButton", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.CompactButton;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CompactButton", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.CompactButton = value;
			}
		}

		/// <summary>
		/// The Event suffix keeps this member distinct from the AdviseSize method below, since a
		/// class cannot declare both under one name.
		/// </summary>
		public event _IWorkflowBarEvents_AdviseSizeEventHandler AdviseSizeEvent
		{
			// Synchronized locks on the host instance, so concurrent subscriptions cannot
			// overwrite each other's Combine result.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				adviseSizeHandlers = (_IWorkflowBarEvents_AdviseSizeEventHandler) Delegate.Combine(adviseSizeHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				adviseSizeHandlers = (_IWorkflowBarEvents_AdviseSizeEventHandler) Delegate.Remove(adviseSizeHandlers, value);
			}
		}

		public event _IWorkflowBarEvents_AddingCommandEventHandler AddingCommand
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Combine and Remove treat a null field as an empty list, so the first add and the
				// last remove need no special handling.
				addingCommandHandlers = (_IWorkflowBarEvents_AddingCommandEventHandler) Delegate.Combine(addingCommandHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				addingCommandHandlers = (_IWorkflowBarEvents_AddingCommandEventHandler) Delegate.Remove(addingCommandHandlers, value);
			}
		}

		public event _IWorkflowBarEvents_CommandSelectedEventHandler CommandSelected
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				commandSelectedHandlers = (_IWorkflowBarEvents_CommandSelectedEventHandler) Delegate.Combine(commandSelectedHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				commandSelectedHandlers = (_IWorkflowBarEvents_CommandSelectedEventHandler) Delegate.Remove(commandSelectedHandlers, value);
			}
		}

		public event _IWorkflowBarEvents_StartingWorkflowEventHandler StartingWorkflow
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				startingWorkflowHandlers = (_IWorkflowBarEvents_StartingWorkflowEventHandler) Delegate.Combine(startingWorkflowHandlers, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				startingWorkflowHandlers = (_IWorkflowBarEvents_StartingWorkflowEventHandler) Delegate.Remove(startingWorkflowHandlers, value);
			}
		}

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
		/// This attach pair is separate from Attach and Detach; both pass their argument straight
		/// to the control without checking or keeping it.
		/// </summary>
		public virtual void AttachEngine(object engine)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AttachEngine", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AttachEngine(engine);
		}

		public virtual void DetachEngine()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("DetachEngine", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DetachEngine();
		}

		/// <summary>
		/// Width and height both come from the control through out parameters; nothing is computed
		/// here.
		/// </summary>
		public virtual void GetIdealSize(out int width, out int height)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetIdealSize", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetIdealSize(out width, out height);
		}

		/// <summary>
		/// This direction calls into the control; the AdviseSizeEvent event covers the control
		/// calling back out.
		/// </summary>
		public virtual void AdviseSize(int width, int height)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("AdviseSize", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.AdviseSize(width, height);
		}

		/// <summary>
		/// The command state is reported by the control through the two out parameters; when ocx is
		/// null the method throws before either is set.
		/// </summary>
		public virtual void GetCommandState(MediumWeightVisualsLib.WORKFLOWBARCOMMAND command, out bool @checked, out bool enabled)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetCommandState(command, out @checked, out enabled);
		}

		public virtual void ExecuteCommand(MediumWeightVisualsLib.WORKFLOWBARCOMMAND command)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExecuteCommand(command);
		}

		/// <summary>
		/// Depends on ocx from AttachInterfaces, because the cookie connects to that interface.
		/// Exceptions are swallowed, so if the connection fails the control still loads but none of
		/// the four events is raised.
		/// </summary>
		protected override void CreateSink()
		{
			// Create the sink and connect to the server
			try
			{
				eventMulticaster = new AxWorkflowBarEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MediumWeightVisualsLib._IWorkflowBarEvents));
			}
			catch (Exception)
			{
			}
		}

		protected override void DetachSink()
		{
			try
			{
				// If CreateSink never produced a cookie, this throws NullReferenceException, which
				// the catch silently absorbs.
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
				// If the created object does not support the interface, the failure is swallowed
				// and ocx remains null, so every member call later throws
				// InvalidActiveXStateException.
				ocx = (MediumWeightVisualsLib.IWorkflowBar) GetOcx();
			}
			catch (Exception)
			{
			}
		}

		internal void RaiseOnAdviseSizeEvent(object sender, _IWorkflowBarEvents_AdviseSizeEvent e)
		{
			// With no subscribers the event is skipped, and the multicaster returns the original
			// ref values to the control.
			if (adviseSizeHandlers != null)
			{
				adviseSizeHandlers(sender, e);
			}
		}

		internal void RaiseOnAddingCommand(object sender, _IWorkflowBarEvents_AddingCommandEvent e)
		{
			if (addingCommandHandlers != null)
			{
				addingCommandHandlers(sender, e);
			}
		}

		internal void RaiseOnCommandSelected(object sender, _IWorkflowBarEvents_CommandSelectedEvent e)
		{
			if (commandSelectedHandlers != null)
			{
				commandSelectedHandlers(sender, e);
			}
		}

		internal void RaiseOnStartingWorkflow(object sender, _IWorkflowBarEvents_StartingWorkflowEvent e)
		{
			if (startingWorkflowHandlers != null)
			{
				startingWorkflowHandlers(sender, e);
			}
		}
	}
	
	/// <summary>
	/// Argument object for the size event. It only reports, and changes to its fields are not
	/// passed back.
	/// </summary>
	public class _IWorkflowBarEvents_AdviseSizeEvent
	{
		public int width;
		public int height;

		public _IWorkflowBarEvents_AdviseSizeEvent(int width, int height)
		{
			{
				this.width = width;
				this.height = height;
			}
		}
	}

	/// <summary>
	/// The cancel field is copied back to the control after the handlers run; the command field is
	/// not.
	/// </summary>
	public class _IWorkflowBarEvents_AddingCommandEvent
	{
		public MediumWeightVisualsLib.WORKFLOWBARCOMMAND command;
		public bool cancel;

		public _IWorkflowBarEvents_AddingCommandEvent(MediumWeightVisualsLib.WORKFLOWBARCOMMAND command, bool cancel)
		{
			{
				this.command = command;
				this.cancel = cancel;
			}
		}
	}

	public class _IWorkflowBarEvents_CommandSelectedEvent
	{
		public MediumWeightVisualsLib.WORKFLOWBARCOMMAND command;

		public _IWorkflowBarEvents_CommandSelectedEvent(MediumWeightVisualsLib.WORKFLOWBARCOMMAND command)
		{
			{
				this.command = command;
			}
		}
	}

	/// <summary>
	/// Only skipDefault and cancel travel back to the control. Changes a handler makes to
	/// wFHandler, mode, type or continued are discarded.
	/// </summary>
	public class _IWorkflowBarEvents_StartingWorkflowEvent
	{
		public object wFHandler;
		public MediumWeightVisualsLib.WORKFLOWBARMODE mode;
		public object type;
		public bool continued;
		public bool skipDefault;
		public bool cancel;

		public _IWorkflowBarEvents_StartingWorkflowEvent(object wFHandler, MediumWeightVisualsLib.WORKFLOWBARMODE mode, object type, bool continued, bool skipDefault, bool cancel)
		{
			{
				this.wFHandler = wFHandler;
				this.mode = mode;
				this.type = type;
				this.continued = continued;
				this.skipDefault = skipDefault;
				this.cancel = cancel;
			}
		}
	}

	/// <summary>
	/// No class interface is generated for COM, so the control reaches this object only through the
	/// event interface it implements.
	/// </summary>
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public class AxWorkflowBarEventMulticaster : MediumWeightVisualsLib._IWorkflowBarEvents
	{
		private AxWorkflowBar parent;

		public AxWorkflowBarEventMulticaster(AxWorkflowBar parent)
		{
			this.parent = parent;
		}

		public virtual void AdviseSize(int width, int height)
		{
			_IWorkflowBarEvents_AdviseSizeEvent e = new _IWorkflowBarEvents_AdviseSizeEvent(width, height);
			// The host is passed as sender rather than this multicaster, so handlers see the
			// control they subscribed to.
			parent.RaiseOnAdviseSizeEvent(parent, e);
		}

		/// <summary>
		/// Cancel is a ref parameter from the control. For example, if the control passes false and
		/// a handler sets e.cancel to true, the control receives true.
		/// </summary>
		public virtual void AddingCommand(MediumWeightVisualsLib.WORKFLOWBARCOMMAND command, ref bool cancel)
		{
			_IWorkflowBarEvents_AddingCommandEvent e = new _IWorkflowBarEvents_AddingCommandEvent(command, cancel);
			parent.RaiseOnAddingCommand(parent, e);
			// With several handlers sharing one argument object, the value left by the last
			// handler to write it is what the control gets.
			cancel = e.cancel;
		}

		public virtual void CommandSelected(MediumWeightVisualsLib.WORKFLOWBARCOMMAND command)
		{
			_IWorkflowBarEvents_CommandSelectedEvent e = new _IWorkflowBarEvents_CommandSelectedEvent(command);
			parent.RaiseOnCommandSelected(parent, e);
		}

		/// <summary>
		/// All six values go into one argument object, but only the two ref flags are returned. If
		/// no handler is attached, both flags go back exactly as they arrived.
		/// </summary>
		public virtual void StartingWorkflow(object wFHandler, MediumWeightVisualsLib.WORKFLOWBARMODE mode, object type, bool continued, ref bool skipDefault, ref bool cancel)
		{
			_IWorkflowBarEvents_StartingWorkflowEvent e = new _IWorkflowBarEvents_StartingWorkflowEvent(wFHandler, mode, type, continued, skipDefault, cancel);
			parent.RaiseOnStartingWorkflow(parent, e);
			// Both flags are copied back after every handler has run, so a later handler can undo
			// an earlier handler's choice.
			skipDefault = e.skipDefault;
			cancel = e.cancel;
		}
	}
}
