/*
 * Hosts an ActiveX font view in Windows Forms through AxHost and exposes it as .NET members and
 * events. AxHost creates the COM control from the class id, calls AttachInterfaces to cast it to
 * IFontView, and calls CreateSink to connect AxFontViewEventMulticaster to the _IFontViewEvents
 * connection point; DetachSink disconnects it again. Property and method calls go straight to the
 * cached ocx reference and throw InvalidActiveXStateException while it is null. COM callbacks
 * enter the multicaster, are wrapped in event-argument objects and raised through the internal
 * RaiseOn methods, with cancel flags copied back to the COM caller.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;

namespace AxMediumWeightVisualsLib
{
    public delegate void _IFontViewEvents_AddFontEventHandler(object sender, _IFontViewEvents_AddFontEvent e);
    public delegate void _IFontViewEvents_FontChangedEventHandler(object sender, _IFontViewEvents_FontChangedEvent e);
    public delegate void _IFontViewEvents_FontChangingEventHandler(object sender, _IFontViewEvents_FontChangingEvent e);

    /// <summary>
    /// Arguments for a font about to be added. The multicaster returns cancel to the COM caller
    /// once handlers have run.
    /// </summary>
    public class _IFontViewEvents_AddFontEvent
    {
        public string fontName;
        public bool cancel;

        public _IFontViewEvents_AddFontEvent(string fontName, bool cancel)
        {
            this.fontName = fontName;
            this.cancel = cancel;
        }
    }

    public class _IFontViewEvents_FontChangedEvent
    {
        public string fontName;
        public bool enabled;

        public _IFontViewEvents_FontChangedEvent(string fontName, bool enabled)
        {
            this.fontName = fontName;
            this.enabled = enabled;
        }
    }

    /// <summary>
    /// Carries both enabled and cancel, but only cancel is written back to the COM caller.
    /// </summary>
    public class _IFontViewEvents_FontChangingEvent
    {
        public string fontName;
        public bool enabled;
        public bool cancel;

        public _IFontViewEvents_FontChangingEvent(string fontName, bool enabled, bool cancel)
        {
            this.fontName = fontName;
            this.enabled = enabled;
            this.cancel = cancel;
        }
    }

    /// <summary>
    /// ClassInterfaceType.None means COM reaches this sink only through _IFontViewEvents.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxFontViewEventMulticaster : MediumWeightVisualsLib._IFontViewEvents
    {
        AxFontView parent;

        public AxFontViewEventMulticaster(AxFontView parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// The flag goes into the event object and returns from it after raising. For example,
        /// false goes in, a handler sets e.cancel to true, and the control receives true.
        /// </summary>
        public virtual void AddFont(string fontName, ref bool cancel)
        {
            _IFontViewEvents_AddFontEvent e = new _IFontViewEvents_AddFontEvent(fontName, cancel);
            parent.RaiseOnAddFont(parent, e);
            cancel = e.cancel;
        }

        public virtual void FontChanged(string fontName, bool enabled)
        {
            _IFontViewEvents_FontChangedEvent e = new _IFontViewEvents_FontChangedEvent(fontName, enabled);
            parent.RaiseOnFontChangedEvent(parent, e);
        }

        public virtual void FontChanging(string fontName, bool enabled, ref bool cancel)
        {
            _IFontViewEvents_FontChangingEvent e = new _IFontViewEvents_FontChangingEvent(fontName, enabled, cancel);
            parent.RaiseOnFontChanging(parent, e);
            cancel = e.cancel;
        }
    }

    /// <summary>
    /// ToolboxItem and DesignTimeVisible make the wrapper available in the forms designer. The
    /// ClsidAttribute and the base constructor carry the same class id, so they must change
    /// together.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    [System.Windows.Forms.AxHost.ClsidAttribute("{ed66c332-5cda-442b-b174-cffb1c8b739b}")]
    [System.ComponentModel.DesignTimeVisible(true)]
    public class AxFontView : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// AxHost uses this class id string to create the COM control.
        /// </summary>
        public AxFontView()
        : base("ed66c332-5cda-442b-b174-cffb1c8b739b")
        {
        }

        /// <summary>
        /// Null until AttachInterfaces succeeds. Every wrapper member checks it before calling the
        /// control.
        /// </summary>
        MediumWeightVisualsLib.IFontView ocx;
        /// <summary>
        /// Holds the sink object for as long as the connection lasts.
        /// </summary>
        private AxFontViewEventMulticaster eventMulticaster;
        /// <summary>
        /// The connection made in CreateSink, which DetachSink disconnects.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        [System.ComponentModel.Bindable(System.ComponentModel.BindableSupport.Yes)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(-519)]
        public virtual bool BorderVisible
        {
            get
            {
                if ( ocx == null ) throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.BorderVisible;
            }
            set
            {
                if ( ocx == null ) throw new AxHost.InvalidActiveXStateException("BorderVisible", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.BorderVisible = value;
            }
        }

        public event _IFontViewEvents_AddFontEventHandler AddFont;
        public event _IFontViewEvents_FontChangedEventHandler FontChangedEvent;
        public event _IFontViewEvents_FontChangingEventHandler FontChanging;

        public virtual void Attach(object settingManager)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Attach(settingManager);
        }

        public virtual void Detach()
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Detach();
        }

        public virtual void GetCommandState(MediumWeightVisualsLib.FONTVIEWCOMMAND command, out bool @checked, out bool enabled)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetCommandState", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.GetCommandState(command, out @checked, out enabled);
        }

        public virtual void ExecuteCommand(MediumWeightVisualsLib.FONTVIEWCOMMAND command)
        {
            if (ocx == null) throw new AxHost.InvalidActiveXStateException("ExecuteCommand", AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.ExecuteCommand(command);
        }

        protected override void CreateSink()
        {
            try
            {
                // The multicaster is created first because the cookie registers it as the event
                // sink on the control's connection point. If this block throws, no font events
                // reach the .NET side.
                eventMulticaster = new AxFontViewEventMulticaster(this);
                cookie = new AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(MediumWeightVisualsLib._IFontViewEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // The catch also covers a cookie still null when CreateSink did not finish.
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
                // If GetOcx returns an object that does not implement IFontView, the cast throws
                // and the catch absorbs it, so ocx stays null and every wrapper member throws
                // InvalidActiveXStateException.
                ocx = (MediumWeightVisualsLib.IFontView)GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handlers run in subscription order on one shared event object, so each sees e.cancel as
        /// the previous handler left it, and the last value is what the multicaster copies back.
        /// </summary>
        internal void RaiseOnAddFont(object sender, _IFontViewEvents_AddFontEvent e)
        {
            if (AddFont != null) AddFont(sender, e);
        }

        /// <summary>
        /// Notification only; nothing is read back from the event object afterwards.
        /// </summary>
        internal void RaiseOnFontChangedEvent(object sender, _IFontViewEvents_FontChangedEvent e)
        {
            if (FontChangedEvent != null) FontChangedEvent(sender, e);
        }

        /// <summary>
        /// As with AddFont, e.cancel after all handlers have run decides what the COM caller
        /// receives.
        /// </summary>
        internal void RaiseOnFontChanging(object sender, _IFontViewEvents_FontChangingEvent e)
        {
            if (FontChanging != null) FontChanging(sender, e);
        }
    }

}
