/*
 * Hosts a COM document-view control on a Windows Forms surface. AxDocumentView derives from
 * AxHost, gets the control's IDocumentView interface in AttachInterfaces, and forwards each
 * property and method to it, throwing InvalidActiveXStateException while that interface is null.
 * Events run the other way: CreateSink registers an AxDocumentViewEventMulticaster as the
 * connection-point sink, whose methods pack each COM callback's arguments into an event-argument
 * object and pass it to the matching internal Raise method, which calls the subscribed .NET
 * handlers. RemovePages is the one round trip, where a handler's cancel value is copied back to
 * the COM caller. DetachSink ends the connection through the stored cookie.
 */
namespace AxMediumWeightVisualsLib
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Carries the arguments of a SelectedDocumentChanged callback as public mutable fields. One
	/// instance is built for each callback and shared by every subscribed handler.
	/// </summary>
	public class _IDocumentViewEvents_SelectedDocumentChangedEvent
	{
		public int index ;

		public object document ;

		public _IDocumentViewEvents_SelectedDocumentChangedEvent(int index, object document)
		{
			this.index = (int) index;
			this.document = (object) document;
		}
	}

	/// <summary>
	/// Carries the index, document and new title from a DocumentTitleChanged callback. Handlers may
	/// change the fields, but the multicaster never reads them back.
	/// </summary>
	public class _IDocumentViewEvents_DocumentTitleChangedEvent
	{
		public int index ;

		public object document ;

		public string title ;

		public _IDocumentViewEvents_DocumentTitleChangedEvent(int index, object document, string title)
		{
			this.index = (int) index;
			this.document = (object) document;
			this.title = (string) title;
		}
	}

	/// <summary>
	/// Carries the index and document of a CloseDocument callback. Changes that handlers make to
	/// these fields are not returned to the COM control.
	/// </summary>
	public class _IDocumentViewEvents_CloseDocumentEvent
	{
		public int index ;

		public object document ;

		public _IDocumentViewEvents_CloseDocumentEvent(int index, object document)
		{
			this.index = (int) index;
			this.document = (object) document;
		}
	}

	/// <summary>
	/// Carries the working file name passed to the RegisterDocument callback, unchanged and
	/// possibly null.
	/// </summary>
	public class _IDocumentViewEvents_RegisterDocumentEvent
	{
		public System.String workingFileName ;

		public _IDocumentViewEvents_RegisterDocumentEvent(System.String workingFileName)
		{
			this.workingFileName = (System.String) workingFileName;
		}
	}

	/// <summary>
	/// Carries the working file name passed to the UnregisterDocument callback, the counterpart of
	/// the register argument object.
	/// </summary>
	public class _IDocumentViewEvents_UnregisterDocumentEvent
	{
		public System.String workingFileName ;

		public _IDocumentViewEvents_UnregisterDocumentEvent(System.String workingFileName)
		{
			this.workingFileName = (System.String) workingFileName;
		}
	}

	/// <summary>
	/// Argument object for RemovePages. Of all the event-argument fields in this file, only cancel
	/// is read again after the handlers run, so it is how a handler answers the control.
	/// </summary>
	public class _IDocumentViewEvents_RemovePagesEvent
	{
		public object document ;

		public bool cancel ;

		public _IDocumentViewEvents_RemovePagesEvent(object document, bool cancel)
		{
			this.document = (object) document;
			this.cancel = (bool) cancel;
		}
	}

	/// <summary>
	/// Serves as the COM event sink. With ClassInterfaceType.None no class interface is generated,
	/// so COM reaches this object only through _IDocumentViewEvents. Each callback builds a fresh
	/// argument object and raises the matching event on the parent.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxDocumentViewEventMulticaster : MediumWeightVisualsLib._IDocumentViewEvents
	{
		/// <summary>
		/// Control whose Raise methods receive every callback. It is also passed as the sender, so
		/// handlers see the AxDocumentView rather than this sink.
		/// </summary>
		private AxDocumentView parent ;

		public AxDocumentViewEventMulticaster(AxDocumentView parent)
		{
			this.parent = (AxDocumentView) parent;
		}

		public virtual void SelectedDocumentChanged(int index, object document)
		{
			_IDocumentViewEvents_SelectedDocumentChangedEvent e ;
			e = new _IDocumentViewEvents_SelectedDocumentChangedEvent( (int) index, (object) document);
			this.parent.RaiseOnSelectedDocumentChanged(this.parent, e);
		}

		public virtual void DocumentTitleChanged(int index, object document, string title)
		{
			_IDocumentViewEvents_DocumentTitleChangedEvent e ;
			e = new _IDocumentViewEvents_DocumentTitleChangedEvent( (int) index, (object) document, (string) title);
			this.parent.RaiseOnDocumentTitleChanged(this.parent, e);
		}

		public virtual void CloseDocument(int index, object document)
		{
			_IDocumentViewEvents_CloseDocumentEvent e ;
			e = new _IDocumentViewEvents_CloseDocumentEvent( (int) index, (object) document);
			this.parent.RaiseOnCloseDocument(this.parent, e);
		}

		public virtual void RegisterDocument(string workingFileName)
		{
			_IDocumentViewEvents_RegisterDocumentEvent e ;
			e = new _IDocumentViewEvents_RegisterDocumentEvent( (System.String) workingFileName);
			this.parent.RaiseOnRegisterDocument(this.parent, e);
		}

		public virtual void UnregisterDocument(string workingFileName)
		{
			_IDocumentViewEvents_UnregisterDocumentEvent e ;
			e = new _IDocumentViewEvents_UnregisterDocumentEvent( (System.String) workingFileName);
			this.parent.RaiseOnUnregisterDocument(this.parent, e);
		}

		/// <summary>
		/// Copies the incoming cancel flag into the argument object, raises the event, then writes
		/// the possibly changed flag back through the ref parameter. With no handlers subscribed,
		/// the caller gets its own value back unchanged.
		/// </summary>
		public virtual void RemovePages(object document, ref bool cancel)
		{
			_IDocumentViewEvents_RemovePagesEvent e ;
			e = new _IDocumentViewEvents_RemovePagesEvent( (object) document, (bool) cancel);
			this.parent.RaiseOnRemovePages(this.parent, e);
			// Without this copy-back a handler setting e.cancel = true would have no effect on the
			// COM control.
			cancel = e.cancel;
		}
	}

	/// <summary>
	/// Windows Forms wrapper for the COM control identified by the CLSID in the attribute. It
	/// exposes the control's properties, methods and events as ordinary .NET members.
	/// </summary>
	[ToolboxItem(true)]
	[AxHost.Clsid("{fddba2c9-81ea-40ef-aa5d-872559a8a7f7}")]
	[DesignTimeVisible(true)]
	public class AxDocumentView : AxHost
	{
		/// <summary>
		/// Typed interface of the hosted control. It stays null until AttachInterfaces succeeds,
		/// and every member below checks it before forwarding.
		/// </summary>
		private MediumWeightVisualsLib.IDocumentView ocx ;

		/// <summary>
		/// Sink object created in CreateSink; keeping the reference here keeps it alive while the
		/// connection stands.
		/// </summary>
		private AxDocumentViewEventMulticaster eventMulticaster ;

		/// <summary>
		/// Connection returned when the sink is advised; DetachSink uses it to disconnect.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie ;

		/// <summary>
		/// Backing delegates for the six public events. The add and remove accessors combine into
		/// them, and the Raise methods read them.
		/// </summary>
		private _IDocumentViewEvents_SelectedDocumentChangedEventHandler SelectedDocumentChangedEvent ;

		private _IDocumentViewEvents_DocumentTitleChangedEventHandler DocumentTitleChangedEvent ;

		private _IDocumentViewEvents_CloseDocumentEventHandler CloseDocumentEvent ;

		private _IDocumentViewEvents_RegisterDocumentEventHandler RegisterDocumentEvent ;

		private _IDocumentViewEvents_UnregisterDocumentEventHandler UnregisterDocumentEvent ;

		private _IDocumentViewEvents_RemovePagesEventHandler RemovePagesEvent ;

		/// <summary>
		/// Passes the same CLSID as the class attribute, which AxHost uses to create the COM
		/// control.
		/// </summary>
		public AxDocumentView() : base( (System.String) "fddba2c9-81ea-40ef-aa5d-872559a8a7f7")
		{
		}

		[DispId(-519)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		public virtual bool BorderVisible
		{
			get
			{
				if (ocx == null)
				{
					// Thrown whenever the interface is absent, for example before the control is
					// created or after AttachInterfaces failed to get it. The same check guards
					// every property and method below.
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.BorderVisible;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.BorderVisible = (bool) value;
			}
		}

		[DispId(-501)]
		[Bindable(true)]
		[ComAliasName("System.UInt32")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Drawing.Color BackgroundColor
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BackgroundColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// The COM side stores colors as an OLE color number, and
				// AxHost.GetColorFromOleColor turns it into a Color. For example 0x000000FF, with
				// red in the low byte, becomes red.
				return (System.Drawing.Color) GetColorFromOleColor(ocx.BackgroundColor);
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("BackgroundColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				// Reverse conversion: GetOleColorFromColor packs the Color back into the OLE color
				// number the control expects.
				ocx.BackgroundColor = (System.UInt32) GetOleColorFromColor(value);
			}
		}

		[DispId(105)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		public virtual MediumWeightVisualsLib.UNITTYPE MeasurementUnits
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MeasurementUnits", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// Passed through with a cast only; the wrapper does no range check on the enum
				// value.
				return (MediumWeightVisualsLib.UNITTYPE) ocx.MeasurementUnits;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("MeasurementUnits", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.MeasurementUnits = (MediumWeightVisualsLib.UNITTYPE) value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		[ComAliasName("System.UInt32")]
		[DispId(112)]
		public virtual System.Drawing.Color IconBackgroundColor
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("IconBackgroundColor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				// Uses the same OLE-color round trip as BackgroundColor, but for this property.
				return (System.Drawing.Color) GetColorFromOleColor(ocx.IconBackgroundColor);
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("IconBackgroundColor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.IconBackgroundColor = (System.UInt32) GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// Read-only and hidden from the property browser. Each read asks the control again, so
		/// nothing is cached here.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(232)]
		public virtual int Count
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Count", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (int) ocx.Count;
			}
		}

		[Bindable(true)]
		[DispId(107)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool EnableTooltips
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableTooltips", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.EnableTooltips;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableTooltips", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableTooltips = (bool) value;
			}
		}

		/// <summary>
		/// Returns the control's ThumbnailView COM object directly, with no wrapper of its own.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(229)]
		public virtual MediumWeightVisualsLib.ThumbnailView ThumbnailView
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("ThumbnailView", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (MediumWeightVisualsLib.ThumbnailView) ocx.ThumbnailView;
			}
		}

		/// <summary>
		/// Unlike the neighbouring flags, this one is hidden from the property browser and not
		/// marked bindable, but it is still readable and writable in code.
		/// </summary>
		[Browsable(false)]
		[DispId(106)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool EnableAlphaBlend
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableAlphaBlend", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.EnableAlphaBlend;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableAlphaBlend", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableAlphaBlend = (bool) value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		[DispId(108)]
		public virtual bool EnableMulticolumn
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableMulticolumn", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.EnableMulticolumn;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnableMulticolumn", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnableMulticolumn = (bool) value;
			}
		}

		[DispId(109)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		public virtual bool EnablePageDrag
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDrag", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.EnablePageDrag;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDrag", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePageDrag = (bool) value;
			}
		}

		[DispId(110)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Bindable(true)]
		public virtual bool EnablePageDropFromSameDocument
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropFromSameDocument", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.EnablePageDropFromSameDocument;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropFromSameDocument", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePageDropFromSameDocument = (bool) value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(111)]
		[Bindable(true)]
		public virtual bool EnablePageDropFromOtherDocument
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropFromOtherDocument", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.EnablePageDropFromOtherDocument;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("EnablePageDropFromOtherDocument", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.EnablePageDropFromOtherDocument = (bool) value;
			}
		}

		/// <summary>
		/// Read-only value reported by the control. This wrapper defines no link between it and
		/// Count.
		/// </summary>
		[DispId(233)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int Current
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Current", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (int) ocx.Current;
			}
		}

		[DispId(113)]
		[Bindable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool OneClickActivate
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OneClickActivate", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return (bool) ocx.OneClickActivate;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("OneClickActivate", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.OneClickActivate = (bool) value;
			}
		}

		/// <summary>
		/// Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
		/// calls cannot lose each other's changes. Delegate.Combine with a null field yields just
		/// the new handler, and removing the last handler sets the field back to null.
		/// </summary>
		public event _IDocumentViewEvents_SelectedDocumentChangedEventHandler SelectedDocumentChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				SelectedDocumentChangedEvent = (_IDocumentViewEvents_SelectedDocumentChangedEventHandler) System.Delegate.Combine((System.Delegate) SelectedDocumentChangedEvent, (System.Delegate) value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				SelectedDocumentChangedEvent = (_IDocumentViewEvents_SelectedDocumentChangedEventHandler) System.Delegate.Remove((System.Delegate) SelectedDocumentChangedEvent, (System.Delegate) value);
			}
		}

		public event _IDocumentViewEvents_DocumentTitleChangedEventHandler DocumentTitleChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				DocumentTitleChangedEvent = (_IDocumentViewEvents_DocumentTitleChangedEventHandler) System.Delegate.Combine((System.Delegate) DocumentTitleChangedEvent, (System.Delegate) value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				DocumentTitleChangedEvent = (_IDocumentViewEvents_DocumentTitleChangedEventHandler) System.Delegate.Remove((System.Delegate) DocumentTitleChangedEvent, (System.Delegate) value);
			}
		}

		public event _IDocumentViewEvents_CloseDocumentEventHandler CloseDocument
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				CloseDocumentEvent = (_IDocumentViewEvents_CloseDocumentEventHandler) System.Delegate.Combine((System.Delegate) CloseDocumentEvent, (System.Delegate) value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				CloseDocumentEvent = (_IDocumentViewEvents_CloseDocumentEventHandler) System.Delegate.Remove((System.Delegate) CloseDocumentEvent, (System.Delegate) value);
			}
		}

		public event _IDocumentViewEvents_RegisterDocumentEventHandler RegisterDocument
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				RegisterDocumentEvent = (_IDocumentViewEvents_RegisterDocumentEventHandler) System.Delegate.Combine((System.Delegate) RegisterDocumentEvent, (System.Delegate) value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				RegisterDocumentEvent = (_IDocumentViewEvents_RegisterDocumentEventHandler) System.Delegate.Remove((System.Delegate) RegisterDocumentEvent, (System.Delegate) value);
			}
		}

		public event _IDocumentViewEvents_UnregisterDocumentEventHandler UnregisterDocument
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				UnregisterDocumentEvent = (_IDocumentViewEvents_UnregisterDocumentEventHandler) System.Delegate.Combine((System.Delegate) UnregisterDocumentEvent, (System.Delegate) value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				UnregisterDocumentEvent = (_IDocumentViewEvents_UnregisterDocumentEventHandler) System.Delegate.Remove((System.Delegate) UnregisterDocumentEvent, (System.Delegate) value);
			}
		}

		public event _IDocumentViewEvents_RemovePagesEventHandler RemovePages
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				RemovePagesEvent = (_IDocumentViewEvents_RemovePagesEventHandler) System.Delegate.Combine((System.Delegate) RemovePagesEvent, (System.Delegate) value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				RemovePagesEvent = (_IDocumentViewEvents_RemovePagesEventHandler) System.Delegate.Remove((System.Delegate) RemovePagesEvent, (System.Delegate) value);
			}
		}

		/// <summary>
		/// Forwards to the control. GetTitle reads the value back, and a title change on the COM
		/// side arrives as the DocumentTitleChanged event.
		/// </summary>
		public virtual void SetTitle(object document, string title)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("SetTitle", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.SetTitle(document, (System.String) title);
		}

		/// <summary>
		/// Passes the argument to the control as an untyped object; this wrapper neither checks nor
		/// converts it.
		/// </summary>
		public virtual void Attach(object garsavikObject)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Attach(garsavikObject);
		}

		public virtual void Detach()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Detach();
		}

		public virtual void UpdateCtrl()
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("UpdateCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.UpdateCtrl();
		}

		/// <summary>
		/// Both out values are filled by the control, not by this wrapper. The command enum is the
		/// same one ExecuteCommand accepts, so a caller can query state before running a command.
		/// </summary>
		public virtual void GetCommandState(MediumWeightVisualsLib.THUMBNAILVIEWCOMMAND command, out bool @checked, out bool enabled)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.GetCommandState(command, out @checked, out enabled);
		}

		public virtual void ExecuteCommand(MediumWeightVisualsLib.THUMBNAILVIEWCOMMAND command)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.ExecuteCommand(command);
		}

		/// <summary>
		/// Forwards the closeAll flag as given; what detaching or closing does is decided by the
		/// control.
		/// </summary>
		public virtual void DetachAll(bool closeAll)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("DetachAll", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.DetachAll(closeAll);
		}

		/// <summary>
		/// Returns whatever object the control creates for the given name. That object can be
		/// passed to Select, Remove, SetTitle or GetTitle.
		/// </summary>
		public virtual object Add(string name)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Add", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			object retVal = (object) ocx.Add((System.String) name);
			return retVal;
		}

		/// <summary>
		/// The close flag is passed through unchanged; the wrapper keeps no list of documents of
		/// its own.
		/// </summary>
		public virtual void Remove(object document, bool close)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Remove", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Remove(document, close);
		}

		public virtual void Select(object document)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("Select", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			ocx.Select(document);
		}

		public virtual string GetTitle(object document)
		{
			if (ocx == null)
			{
				throw new AxHost.InvalidActiveXStateException("GetTitle", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			string retval = (string) ocx.GetTitle(document);
			return retval;
		}

		/// <summary>
		/// Called by AxHost to connect events. Any exception is swallowed, so the control still
		/// works without events, and cookie stays null if the advise failed.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = (AxDocumentViewEventMulticaster) new AxDocumentViewEventMulticaster(this);
				cookie = new AxHost.ConnectionPointCookie((object) ocx, (object) eventMulticaster, typeof(MediumWeightVisualsLib._IDocumentViewEvents));
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Disconnects the sink. The catch also absorbs the case where CreateSink never assigned
		/// cookie, so tearing down the control does not throw.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Gets the control's object and casts it to IDocumentView. If either step throws, ocx
		/// stays null and every member then raises InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (MediumWeightVisualsLib.IDocumentView) GetOcx();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Copies the delegate field to a local before the null check, so an unsubscribe on another
		/// thread between the check and the call cannot leave it null at the call.
		/// </summary>
		internal void RaiseOnSelectedDocumentChanged(object sender, _IDocumentViewEvents_SelectedDocumentChangedEvent e)
		{
			_IDocumentViewEvents_SelectedDocumentChangedEventHandler multicaster = SelectedDocumentChangedEvent;
			if (multicaster != null)
			{
				multicaster(sender, e);
			}
		}

		/// <summary>
		/// Uses the same local-copy pattern as the other Raise methods. With no subscribers the
		/// callback is simply dropped.
		/// </summary>
		internal void RaiseOnDocumentTitleChanged(object sender, _IDocumentViewEvents_DocumentTitleChangedEvent e)
		{
			_IDocumentViewEvents_DocumentTitleChangedEventHandler multicaster = DocumentTitleChangedEvent;
			if (multicaster != null)
			{
				multicaster(sender, e);
			}
		}

		internal void RaiseOnCloseDocument(object sender, _IDocumentViewEvents_CloseDocumentEvent e)
		{
			_IDocumentViewEvents_CloseDocumentEventHandler multicaster = CloseDocumentEvent;
			if (multicaster != null)
			{
				multicaster(sender, e);
			}
		}

		internal void RaiseOnRegisterDocument(object sender, _IDocumentViewEvents_RegisterDocumentEvent e)
		{
			_IDocumentViewEvents_RegisterDocumentEventHandler multicaster = RegisterDocumentEvent;
			if (multicaster != null)
			{
				multicaster(sender, e);
			}
		}

		internal void RaiseOnUnregisterDocument(object sender, _IDocumentViewEvents_UnregisterDocumentEvent e)
		{
			_IDocumentViewEvents_UnregisterDocumentEventHandler multicaster = UnregisterDocumentEvent;
			if (multicaster != null)
			{
				multicaster(sender, e);
			}
		}

		/// <summary>
		/// Every subscribed handler gets the same argument object in turn, so a later handler can
		/// overwrite an earlier one's cancel value. The last value written is the one the
		/// multicaster returns to the control.
		/// </summary>
		internal void RaiseOnRemovePages(object sender, _IDocumentViewEvents_RemovePagesEvent e)
		{
			_IDocumentViewEvents_RemovePagesEventHandler multicaster = RemovePagesEvent;
			if (multicaster != null)
			{
				multicaster(sender, e);
			}
		}
	}
}
