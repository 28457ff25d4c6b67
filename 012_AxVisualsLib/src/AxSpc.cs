/*
 * Hosts a COM ActiveX control inside Windows Forms by deriving from AxHost and naming the
 * control's class identifier, which AxHost uses to create the control. After creation, AxHost
 * calls AttachInterfaces, which casts the created object to VisualsLib.ISpc and stores it in ocx.
 * Every property and method here then forwards straight to that reference, with no caching or
 * validation of its own. While ocx is null, any member throws InvalidActiveXStateException naming
 * itself and the kind of access, so members work only after the control has been created.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxVisualsLib
{
    /// <summary>
    /// Windows Forms wrapper for the SPC ActiveX control
    /// </summary>
    [System.ComponentModel.ToolboxItem(true),
    System.ComponentModel.DesignTimeVisible(true),
    AxHost.ClsidAttribute("{02d8a266-05ae-4d2f-9e97-a214243e66be}")]
    public class AxSpc : AxHost
    {
        /// <summary>
        /// Holds the same identifier as the ClsidAttribute on the class; the constructor passes it
        /// to AxHost as a string, so both must name the same control.
        /// </summary>
        private static Guid clsid = new Guid("{02d8a266-05ae-4d2f-9e97-a214243e66be}");
        /// <summary>
        /// Stays null until AttachInterfaces casts the created control successfully; each member
        /// below tests it first, so this field is the single signal that the control is ready.
        /// </summary>
        private VisualsLib.ISpc ocx = null ;

        #region constructor & destructor
        /// <summary>
        /// The base constructor only records the class identifier and does not create the control
        /// yet, so ocx is still null when this returns and members called at this point throw.
        /// </summary>
        public AxSpc() : base(clsid.ToString())
        {
        }
        #endregion constructor & destructor

        #region properties
        /// <summary>
        /// DispId binds this wrapper property to the dispatch member of the same id on the control.
        /// Hidden serialization keeps the designer from writing its value into generated form code,
        /// so the value lives only in the running control.
        /// </summary>
        [DispId(40)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool MultiPageInterface
        {
            get 
            {
                // Guarding here turns a not-yet-created or failed control into
                // InvalidActiveXStateException, tagged as a property get, rather than a
                // NullReferenceException from the line below.
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("MultiPageInterface", AxHost.ActiveXInvokeKind.PropertyGet);
                // Each read goes to the control, so the result is whatever the control reports
                // now, even if the control changed it itself.
                return ocx.MultiPageInterface ;
            }
            set 
            {
                // The same guard on the set path reports PropertySet, so the exception tells a
                // caller which direction of access failed.
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("MultiPageInterface", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.MultiPageInterface = value ;
            }
        }

        /// <summary>
        /// Follows the same guarded pass-through pattern as MultiPageInterface, with only the name
        /// and dispatch id differing; the same holds for each boolean Show property below.
        /// </summary>
        [DispId(42)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowBrightness
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowBrightness", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowBrightness ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowBrightness", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowBrightness = value ;
            }
        }

        [DispId(43)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowAutoBrightness
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowAutoBrightness", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowAutoBrightness ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowAutoBrightness", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowAutoBrightness = value ;
            }
        }

        [DispId(44)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowContrast
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowContrast", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowContrast ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowContrast", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowContrast = value ;
            }
        }

        [DispId(45)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowPaperSource
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowPaperSource", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowPaperSource ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowPaperSource", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowPaperSource = value ;
            }
        }

        /// <summary>
        /// As with the other toggles, writing false or true is forwarded unchanged, and whatever
        /// the control does with it happens inside the control, not in this class.
        /// </summary>
        [DispId(46)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowPaperSize
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowPaperSize", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowPaperSize ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowPaperSize", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowPaperSize = value ;
            }
        }

        [DispId(47)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowResolution
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowResolution", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowResolution ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowResolution", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowResolution = value ;
            }
        }

        [DispId(48)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowOrientation
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowOrientation", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowOrientation ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowOrientation", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowOrientation = value ;
            }
        }

        [DispId(49)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowADF
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowADF", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowADF ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowADF", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowADF = value ;
            }
        }

        /// <summary>
        /// A new boolean toggle is added by copying this block with a new name and DispId. The name
        /// string in both exceptions must match the property, or the error will report the wrong
        /// member.
        /// </summary>
        [DispId(50)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowDuplexMode
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowDuplexMode", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowDuplexMode ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowDuplexMode", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowDuplexMode = value ;
            }
        }

        [DispId(51)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowUIMode
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowUIMode", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowUIMode ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowUIMode", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowUIMode = value ;
            }
        }

        [DispId(52)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowColorMode
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowColorMode", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowColorMode ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowColorMode", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowColorMode = value ;
            }
        }

        [DispId(53)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowDropoutColor
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowDropoutColor", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowDropoutColor ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowDropoutColor", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowDropoutColor = value ;
            }
        }

        [DispId(54)]
        [Bindable(BindableSupport.Yes)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShowScanArea
        {
            get 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowScanArea", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.ShowScanArea ;
            }
            set 
            {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("ShowScanArea", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ShowScanArea = value ;
            }
        }

	    /// <summary>
	    /// Unlike the boolean toggles, this property carries the control's own UNITTYPE enum, so
	    /// the values allowed are set by VisualsLib.
	    /// </summary>
	    [DispId(60)]
	    [Bindable(BindableSupport.Yes)]
	    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual VisualsLib.UNITTYPE MeasurementUnits
	    {
		    get 
		    {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("MeasurementUnits", AxHost.ActiveXInvokeKind.PropertyGet);
                return ocx.MeasurementUnits ;
		    }
		    // No range check happens here, so any UNITTYPE value, including an integer cast to the
		    // enum that names no defined member, reaches the control as is.
		    set 
		    {
                if (ocx == null)
                    throw new AxHost.InvalidActiveXStateException("MeasurementUnits", AxHost.ActiveXInvokeKind.PropertySet);
                ocx.MeasurementUnits = value ;
		    }
	    }

        #endregion properties

        #region method
        /// <summary>
        /// The scanner argument is typed as object and handed to the control unchanged; this
        /// wrapper checks neither its type nor null, so any such rejection comes only from the
        /// control.
        /// </summary>
        public virtual void Attach(object scanner)
        {
        if (ocx == null)
            throw new AxHost.InvalidActiveXStateException("Attach", AxHost.ActiveXInvokeKind.MethodInvoke);
        ocx.Attach(scanner);
        }

        /// <summary>
        /// Takes no argument, so it ends whatever Attach set up inside the control; like the other
        /// methods, it throws InvalidActiveXStateException if the control was never created.
        /// </summary>
        public virtual void Detach()
        {
        if (ocx == null)
            throw new AxHost.InvalidActiveXStateException("Detach", AxHost.ActiveXInvokeKind.MethodInvoke);
        ocx.Detach();
        }

        /// <summary>
        /// The handle parameter is an int, so a caller holding a window handle as IntPtr must
        /// narrow it, for example with ToInt32(), which throws OverflowException if the value does
        /// not fit in 32 bits.
        /// </summary>
        public virtual void ShowCtrl(int hParentHWND)
        {
        if (ocx == null)
            throw new AxHost.InvalidActiveXStateException("ShowCtrl", AxHost.ActiveXInvokeKind.MethodInvoke);
        ocx.ShowCtrl(hParentHWND);
        }

        /// <summary>
        /// AxHost calls this override after it creates the underlying control, which is the point
        /// where ocx can first be filled in; before then GetOcx has nothing to return.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If GetOcx returns an object that does not implement ISpc, the cast throws and
                // the empty catch discards it. The control then still exists, but ocx stays null
                // and every member above throws InvalidActiveXStateException.
                ocx = (VisualsLib.ISpc) this.GetOcx() ;
            }
            catch
            {
            }
        }
        #endregion method
    }
}
