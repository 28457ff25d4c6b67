/*
 * Hosts an ActiveX control on a Windows Forms surface through AxHost. After AxHost creates the
 * native object, AttachInterfaces stores it as IThumbnailView in ocx, and CreateSink connects an
 * AxThumbnailViewEventMulticaster to its event connection point. Each property and public method
 * checks ocx and forwards to the native interface, converting between Color and OLE color values
 * where needed. Each throws InvalidActiveXStateException while ocx is null. RemovePages
 * notifications travel from the native control through the multicaster into RaiseOnRemovePages and
 * out to the subscribed handlers.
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
    /// The CLSID attribute and the string passed to the base constructor name the same native
    /// class; the other attributes expose the control in the designer toolbox.
    /// </summary>
    [AxHost.ClsidAttribute("{8c8c9880-3063-4a2e-b723-f88dc7df5f8a}")]
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    public class AxThumbnailView : AxHost
    {
        /// <summary>
        /// AxHost creates the native object from this CLSID later in its lifecycle, so no property
        /// can be used straight after construction.
        /// </summary>
        public AxThumbnailView()
          : base("8c8c9880-3063-4a2e-b723-f88dc7df5f8a")
        {
        }

        /// <summary>
        /// Native interface reference assigned by AttachInterfaces. Every member's null check reads
        /// this field, and while it is null, every wrapper call fails with
        /// InvalidActiveXStateException.
        /// </summary>
        private IThumbnailView ocx;
        /// <summary>
        /// Sink object passed to the connection point in CreateSink; it turns native RemovePages
        /// calls into RaiseOnRemovePages calls.
        /// </summary>
        private AxThumbnailViewEventMulticaster eventMulticaster;
        /// <summary>
        /// Result of connecting the sink; DetachSink disconnects through it.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegate for RemovePages; it stays null until the first handler is added.
        /// </summary>
        private _IThumbnailViewEvents_RemovePagesEventHandler removePagesHandler;

        /// <summary>
        /// Hidden serialization here, and on every property below, keeps designer values out of
        /// generated form code, so settings must be made at runtime after ocx is set.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(105)]
        [Bindable(BindableSupport.Yes)]
        public virtual UNITTYPE MeasurementUnits
        {
            get
            {
                // Both accessors check ocx first, so a read or write before the native control is
                // attached throws instead of being silently ignored.
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(MeasurementUnits), ActiveXInvokeKind.PropertyGet);
                return this.ocx.MeasurementUnits;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(MeasurementUnits), ActiveXInvokeKind.PropertySet);
                this.ocx.MeasurementUnits = value;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this property out of the property grid, but it remains usable
        /// from code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(106)]
        public virtual bool EnableAlphaBlend
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnableAlphaBlend), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnableAlphaBlend;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnableAlphaBlend), ActiveXInvokeKind.PropertySet);
                this.ocx.EnableAlphaBlend = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(107)]
        [Bindable(BindableSupport.Yes)]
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
        /// Plain pass-through; the wrapper stores no copy, so each read asks the native control.
        /// </summary>
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// This is a separate property, not an override of Control.BackColor, so it has no host
        /// fallback and throws while ocx is null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ComAliasName("System.UInt32")]
        [Bindable(BindableSupport.Yes)]
        [DispId(-501)]
        public virtual Color BackgroundColor
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(BackgroundColor), ActiveXInvokeKind.PropertyGet);
                // The native value is an unsigned OLE color, per ComAliasName, and is converted to
                // a managed Color on the way out.
                return AxHost.GetColorFromOleColor(this.ocx.BackgroundColor);
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(BackgroundColor), ActiveXInvokeKind.PropertySet);
                // The managed Color is converted to an OLE color before the native control sees
                // it.
                this.ocx.BackgroundColor = AxHost.GetOleColorFromColor(value);
            }
        }

        [DispId(108)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        public virtual bool EnableMulticolumn
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnableMulticolumn), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnableMulticolumn;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnableMulticolumn), ActiveXInvokeKind.PropertySet);
                this.ocx.EnableMulticolumn = value;
            }
        }

        [Bindable(BindableSupport.Yes)]
        [DispId(109)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        /// <summary>
        /// The wrapper passes the value on without combining it with EnablePageDrag or the other
        /// drop setting; any interaction between them is up to the native control.
        /// </summary>
        [DispId(110)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool EnablePageDropFromSameDocument
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropFromSameDocument), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnablePageDropFromSameDocument;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropFromSameDocument), ActiveXInvokeKind.PropertySet);
                this.ocx.EnablePageDropFromSameDocument = value;
            }
        }

        [DispId(111)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        public virtual bool EnablePageDropFromOtherDocument
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropFromOtherDocument), ActiveXInvokeKind.PropertyGet);
                return this.ocx.EnablePageDropFromOtherDocument;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(EnablePageDropFromOtherDocument), ActiveXInvokeKind.PropertySet);
                this.ocx.EnablePageDropFromOtherDocument = value;
            }
        }

        /// <summary>
        /// Converted in both directions like BackgroundColor, and equally unavailable while ocx is
        /// null.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(112)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Bindable(BindableSupport.Yes)]
        public virtual Color IconBackgroundColor
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(IconBackgroundColor), ActiveXInvokeKind.PropertyGet);
                return AxHost.GetColorFromOleColor(this.ocx.IconBackgroundColor);
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(IconBackgroundColor), ActiveXInvokeKind.PropertySet);
                this.ocx.IconBackgroundColor = AxHost.GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Forwarded unchanged to the native control, following the same null-check pattern.
        /// </summary>
        [DispId(113)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool OneClickActivate
        {
            get
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(OneClickActivate), ActiveXInvokeKind.PropertyGet);
                return this.ocx.OneClickActivate;
            }
            set
            {
                if (this.ocx == null)
                    throw new AxHost.InvalidActiveXStateException(nameof(OneClickActivate), ActiveXInvokeKind.PropertySet);
                this.ocx.OneClickActivate = value;
            }
        }

        /// <summary>
        /// Add and remove are synchronized on this instance, so handlers subscribed from different
        /// threads are combined without losing one another.
        /// </summary>
        public event _IThumbnailViewEvents_RemovePagesEventHandler RemovePages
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
        /// Invoked by the multicaster for each native RemovePages notification. With no subscribers
        /// it returns at once, and e.cancel keeps the value the native control supplied.
        /// </summary>
        internal void RaiseOnRemovePages(object sender, _IThumbnailViewEvents_RemovePagesEvent e)
        {
            if (this.removePagesHandler == null)
                return;
            this.removePagesHandler(sender, e);
        }

        /// <summary>
        /// The argument is handed to the native Attach as is; nothing here checks its type or
        /// nullness.
        /// </summary>
        public virtual void Attach(object garsavikObject)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(Attach), ActiveXInvokeKind.MethodInvoke);
            this.ocx.Attach(garsavikObject);
        }

        /// <summary>
        /// Forwards to the native Detach; like Attach, it requires ocx to be set.
        /// </summary>
        public virtual void Detach()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(Detach), ActiveXInvokeKind.MethodInvoke);
            this.ocx.Detach();
        }

        /// <summary>
        /// Forwards a refresh request to the native control; the wrapper keeps no state of its own
        /// to update.
        /// </summary>
        public virtual void UpdateCtrl()
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(UpdateCtrl), ActiveXInvokeKind.MethodInvoke);
            this.ocx.UpdateCtrl();
        }

        /// <summary>
        /// The out values are filled by the native control for the given command; the wrapper adds
        /// only the ocx check.
        /// </summary>
        public virtual void GetCommandState(THUMBNAILVIEWCOMMAND command, out bool @checked, out bool enabled)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(GetCommandState), ActiveXInvokeKind.MethodInvoke);
            this.ocx.GetCommandState(command, out @checked, out enabled);
        }

        /// <summary>
        /// Runs the command on the native control; it does not call GetCommandState first, so
        /// callers wanting to respect the enabled state must check it themselves.
        /// </summary>
        public virtual void ExecuteCommand(THUMBNAILVIEWCOMMAND command)
        {
            if (this.ocx == null)
                throw new AxHost.InvalidActiveXStateException(nameof(ExecuteCommand), ActiveXInvokeKind.MethodInvoke);
            this.ocx.ExecuteCommand(command);
        }

        /// <summary>
        /// Connects the multicaster to the _IThumbnailViewEvents connection point of ocx, so it
        /// relies on AttachInterfaces having set ocx. A failure is caught and discarded, leaving
        /// the control without event delivery.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxThumbnailViewEventMulticaster(this);
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(_IThumbnailViewEvents));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disconnects the event sink. If cookie was never created, the exception from the call is
        /// caught so teardown can continue.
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
        /// Casts the object from GetOcx to IThumbnailView. On failure the exception is discarded
        /// and ocx remains null, which makes every later wrapper call throw.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (IThumbnailView)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
