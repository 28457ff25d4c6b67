/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost so it can be placed on a form and driven
 * from .NET. AxHost creates the native control from the CLSID. AttachInterfaces then casts it to
 * IDetailView and stores it in ocx, and CreateSink hooks a multicaster to the control's event
 * connection point. Most properties and all public methods forward to ocx and throw
 * InvalidActiveXStateException while it is null; BackColor instead falls back to the host's own
 * value. Native RemovePages callbacks enter through the multicaster, which calls
 * RaiseOnRemovePages, which invokes the handlers added to the RemovePages event.
 */
using MediumWeightVisualsLib;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace AxMediumWeightVisualsLib
{
    /// <summary>
    /// The designer and toolbox attributes let the control appear in the toolbox. The CLSID
    /// attribute names the same class that the constructor passes to AxHost.
    /// </summary>
    [DesignTimeVisible(true)]
    [AxHost.ClsidAttribute("{5f03e4dd-584d-4e84-815d-583f3c4e5218}")]
    [ToolboxItem(true)]
    public class AxDetailView : AxHost
    {
        /// <summary>
        /// The CLSID string must match ClsidAttribute. AxHost creates the native instance from it
        /// later, not inside this constructor, so ocx is still null when construction finishes.
        /// </summary>
        public AxDetailView()
          : base("5f03e4dd-584d-4e84-815d-583f3c4e5218")
        {
        }

        /// <summary>
        /// Typed reference to the native control, set only by AttachInterfaces. The null checks in
        /// every wrapper member use it to tell whether the control is ready.
        /// </summary>
        private IDetailView ocx;
        /// <summary>
        /// Receives native events and forwards them to RaiseOnRemovePages; created in CreateSink.
        /// </summary>
        private AxDetailViewEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle to the event connection made in CreateSink; DetachSink calls Disconnect on it.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Delegate chain behind the RemovePages event; it is null while no handler is subscribed.
        /// </summary>
        private _IDetailViewEvents_RemovePagesEventHandler removePagesHandler;

        /// <summary>
        /// Browsable(false) hides this property from the property grid. Hidden serialization, on
        /// this and every other property here, means designer-set values are not written to form
        /// code, so they must be assigned in code once the control exists.
        /// </summary>
        [Browsable(false)]
        [DispId(102)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual DETAILVIEWCOLUMNORDER Columns
        {
            get
            {
                // Reading before AttachInterfaces has set ocx throws rather than returning a
                // default.
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(Columns), ActiveXInvokeKind.PropertyGet);
                return this.ocx.Columns;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(Columns), ActiveXInvokeKind.PropertySet);
                this.ocx.Columns = value;
            }
        }

        /// <summary>
        /// Same pattern as Columns: check ocx, then pass the value straight to the native control,
        /// with no validation in the wrapper.
        /// </summary>
        [DispId(105)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        public virtual bool EnablePageDrag
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDrag), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnablePageDrag;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDrag), ActiveXInvokeKind.PropertySet);
                this.ocx.EnablePageDrag = value;
            }
        }

        [Bindable(BindableSupport.Yes)]
        [DispId(106)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnablePageDropSameDoc
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropSameDoc), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnablePageDropSameDoc;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropSameDoc), ActiveXInvokeKind.PropertySet);
                this.ocx.EnablePageDropSameDoc = value;
            }
        }

        [DispId(107)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnablePageDropOtherDoc
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropOtherDoc), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnablePageDropOtherDoc;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropOtherDoc), ActiveXInvokeKind.PropertySet);
                this.ocx.EnablePageDropOtherDoc = value;
            }
        }

        /// <summary>
        /// Unlike the other properties, this overrides the Control property and does not throw when
        /// ocx is null.
        /// </summary>
        [Browsable(true)]
        [Bindable(BindableSupport.Yes)]
        [DispId(-501)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        public override Color BackColor
        {
            get
            {
                // When ocx is null or PropsValid reports false, the value held by the base Control
                // is returned instead of the native one.
                if (this.ocx != null && PropsValid())
                    return AxHost.GetColorFromOleColor(this.ocx.BackColor);
                else
                    return base.BackColor;
            }
            set
            {
                // The base value is set first so it is kept even when ocx is null. For example,
                // setting Color.Red before the native control exists stores Red in the host, and
                // the getter returns it until ocx is set and PropsValid holds; after that, the
                // native value is read.
                base.BackColor = value;
                if (this.ocx == null)
                    return;
                // The native property is an unsigned OLE color, per ComAliasName, so the managed
                // Color is converted before it is passed on.
                this.ocx.BackColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Unlike BackColor, this color has no host fallback and throws when ocx is null.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(-513)]
        [Bindable(BindableSupport.Yes)]
        public virtual Color TextColor
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(TextColor), ActiveXInvokeKind.PropertyGet);
                return AxHost.GetColorFromOleColor(this.ocx.TextColor);
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(TextColor), ActiveXInvokeKind.PropertySet);
                this.ocx.TextColor = AxHost.GetOleColorFromColor(value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        [DispId(-519)]
        public virtual bool BorderVisible
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(BorderVisible), ActiveXInvokeKind.PropertyGet);
                return this.ocx.BorderVisible;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(BorderVisible), ActiveXInvokeKind.PropertySet);
                this.ocx.BorderVisible = value;
            }
        }

        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(108)]
        public virtual bool EnableTooltips
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnableTooltips), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnableTooltips;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnableTooltips), ActiveXInvokeKind.PropertySet);
                this.ocx.EnableTooltips = value;
            }
        }

        /// <summary>
        /// Called by AxDetailViewEventMulticaster when the native control fires RemovePages; it
        /// does nothing when no handler is subscribed. Handlers may change e.cancel, which the
        /// multicaster passes back to the native caller.
        /// </summary>
        internal void RaiseOnRemovePages(object sender, _IDetailViewEvents_RemovePagesEvent e)
        {
            if (this.removePagesHandler == null)
                return;
            this.removePagesHandler(sender, e);
        }

        /// <summary>
        /// Synchronized add and remove lock on this instance, so concurrent subscriptions do not
        /// lose updates to the delegate chain.
        /// </summary>
        public event _IDetailViewEvents_RemovePagesEventHandler RemovePages
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.removePagesHandler += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.removePagesHandler -= value;
            }
        }

        /// <summary>
        /// The object is forwarded unchanged; its expected type is decided by the native control
        /// and is not checked here.
        /// </summary>
        public virtual void Attach(object document)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(Attach), ActiveXInvokeKind.MethodInvoke);
            this.ocx.Attach(document);
        }

        public virtual void Detach()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(Detach), ActiveXInvokeKind.MethodInvoke);
            this.ocx.Detach();
        }

        /// <summary>
        /// Both out values come straight from the native control; the wrapper only adds the ocx
        /// null check.
        /// </summary>
        public virtual void GetCommandState(DETAILVIEWCOMMAND command, out bool @checked, out bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(GetCommandState), ActiveXInvokeKind.MethodInvoke);
            this.ocx.GetCommandState(command, out @checked, out enabled);
        }

        public virtual void ExecuteCommand(DETAILVIEWCOMMAND command)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(ExecuteCommand), ActiveXInvokeKind.MethodInvoke);
            this.ocx.ExecuteCommand(command);
        }

        /// <summary>
        /// Builds the multicaster and connects it to the control's _IDetailViewEvents connection
        /// point. Because it uses ocx, AttachInterfaces must have run first. Any exception during
        /// the connection is caught and discarded, and then RemovePages handlers are not reached.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxDetailViewEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_IDetailViewEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Breaks the event connection. If CreateSink never set cookie, the resulting exception is
        /// caught and teardown continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// GetOcx returns the native object, which is cast here to IDetailView. If the cast fails,
        /// the exception is swallowed and ocx stays null, so later calls to most members throw
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (IDetailView)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
