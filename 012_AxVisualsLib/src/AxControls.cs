/*
 * Wraps three ActiveX controls as Windows Forms controls, each named by the CLSID in its attribute
 * and in its base constructor call. When AxHost has created the COM object, it calls
 * AttachInterfaces, which casts the object to that control's typed interface and stores it in ocx.
 * Every public member checks ocx: it throws InvalidActiveXStateException if ocx is null, and
 * otherwise forwards its arguments and result unchanged. Members therefore work only after the
 * control is created and the cast has succeeded.
 */
namespace AxVisualsLib
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using VisualsLib;

    [AxHost.ClsidAttribute("{c9c4a8c7-1413-47fb-8841-b2b1f8591aa6}"), DesignTimeVisible(true), ToolboxItem(true)]
    public class AxCmc : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces casts the created COM object; every member tests it
        /// before use.
        /// </summary>
        private ICmc ocx;

        /// <summary>
        /// The CLSID string here matches the attribute value without braces; if the two disagree, a
        /// different COM class could be created.
        /// </summary>
        public AxCmc() : base("c9c4a8c7-1413-47fb-8841-b2b1f8591aa6")
        {
        }

        public virtual void Attach(object converter)
        {
            if (this.ocx == null)
            {
                // A call made before the COM object exists, or after the cast failed, ends here
                // instead of dereferencing a null interface.
                throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Attach(converter);
        }

        public virtual void Detach()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Detach();
        }

        public virtual void ShowCtrl(int parentWndHandle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowCtrl(parentWndHandle);
        }

        public virtual object CreateConverter(int parentWndHandle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("CreateConverter", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Returns the COM object's result as a plain object; the caller must cast it to
            // whatever type it expects.
            object retVal = this.ocx.CreateConverter(parentWndHandle);
            return retVal;
        }

        /// <summary>
        /// Any exception from GetOcx or from the cast is discarded, so creation goes on with ocx
        /// null and each later member call throws InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (ICmc)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }

    [AxHost.ClsidAttribute("{6be003f4-d154-44ee-8a4d-f5f9e4425e74}"), DesignTimeVisible(true), ToolboxItem(true)]
    public class AxFmc : AxHost
    {
        private IFmc ocx;

        public AxFmc() : base("6be003f4-d154-44ee-8a4d-f5f9e4425e74")
        {
        }

        /// <summary>
        /// Hidden keeps the designer from writing this value into generated code, since reading it
        /// needs a live ocx and throws otherwise; DispId ties the property to its dispatch member
        /// on the COM interface.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x60020003)]
        public virtual string OCRFontNames
        {
            get
            {
                if (this.ocx == null)
                {
                    // The invoke kind (PropertyGet here, PropertySet in the setter) records which
                    // accessor was used when the control was not ready.
                    throw new AxHost.InvalidActiveXStateException("OCRFontNames", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OCRFontNames;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new AxHost.InvalidActiveXStateException("OCRFontNames", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.OCRFontNames = value;
            }
        }

        public virtual void Attach(object document)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Attach(document);
        }

        public virtual void Detach()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Detach();
        }

        public virtual void ShowCtrl(int parentWndHandle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowCtrl(parentWndHandle);
        }

        /// <summary>
        /// Same pattern as AxCmc: a failed GetOcx or cast leaves ocx null without raising an error
        /// at creation.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (IFmc)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }

    [AxHost.ClsidAttribute("{ade613bd-29fc-418d-a99b-a62a870735eb}"), DesignTimeVisible(true), ToolboxItem(true)]
    public class AxBff : AxHost
    {
        private IBff ocx;

        public AxBff() : base("ade613bd-29fc-418d-a99b-a62a870735eb")
        {
        }

        public virtual void Attach(object engine)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Attach(engine);
        }

        public virtual void Detach()
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.Detach();
        }

        /// <summary>
        /// Unlike the other two ShowCtrl wrappers, this one hands back a string produced by the COM
        /// call.
        /// </summary>
        public virtual string ShowCtrl(int parentWndHandle)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("ShowCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            string retVal = this.ocx.ShowCtrl(parentWndHandle);
            return retVal;
        }

        /// <summary>
        /// The filters string is passed through untouched, so its format is whatever the COM object
        /// accepts.
        /// </summary>
        public virtual void SetFilters(string filters)
        {
            if (this.ocx == null)
            {
                throw new AxHost.InvalidActiveXStateException("SetFilters", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFilters(filters);
        }

        /// <summary>
        /// Same silent-failure pattern as the other wrappers; an IBff cast failure shows up later
        /// as InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (IBff)this.GetOcx();
            }
            catch (Exception)
            {
            }
        }
    }
}
