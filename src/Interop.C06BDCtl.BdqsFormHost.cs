/*
 * Wraps an ActiveX control, identified by a fixed CLSID, as a Windows Forms control so that .NET
 * code can set its properties, call its three methods and receive its eight events. BdqsFormHost
 * derives from AxHost. Once AxHost has created the COM object, AttachInterfaces casts it to
 * C06BDCtl.IFormulaForm and stores it in ocx, and CreateSink connects an
 * AxfrmDXFLBDQSEventMulticaster to the control's IfrmBDQSEvents connection point. Every property
 * except Font and Enabled, and all three methods, forward straight to ocx and throw
 * InvalidActiveXStateException while ocx is null; Font and Enabled fall back to the base Control
 * values instead. Events travel the other way: the control calls a multicaster method, which calls
 * the matching internal RaiseOnOn method on the host, which invokes the delegates subscribed
 * through the public events.
 */
namespace AxC06BDCtl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    
    
    /// <summary>
    /// The CLSID here is the same GUID as the string passed to the base constructor below, which
    /// AxHost uses to create the control. DefaultEvent makes OnActivate the event a designer offers
    /// first.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{62302ed0-126a-4edb-a35b-6469a61d60d2}")]
    [DesignTimeVisible(true)]
    [DefaultEvent("OnActivate")]
    public class BdqsFormHost : AxHost
    {
        
        /// <summary>
        /// Typed view of the COM object, assigned only by AttachInterfaces; it stays null until
        /// then, and every forwarding member tests it before use.
        /// </summary>
        private C06BDCtl.IFormulaForm ocx;
        
        /// <summary>
        /// Sink object handed to the control's connection point in CreateSink; it holds a back
        /// reference to this host so that callbacks reach the RaiseOnOn methods.
        /// </summary>
        private AxfrmDXFLBDQSEventMulticaster eventMulticaster;
        
        /// <summary>
        /// Handle for the connection made in CreateSink, kept so DetachSink can disconnect through
        /// it; it remains null if CreateSink never got as far as creating it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        
        /// <summary>
        /// Only hands AxHost the CLSID string; ocx is still null when construction ends, because
        /// only AttachInterfaces assigns it.
        /// </summary>
        public BdqsFormHost() : 
                base("62302ed0-126a-4edb-a35b-6469a61d60d2")
        {
        }

        /// <summary>
        /// Named CtlVisible so it does not clash with Control.Visible; it reads and writes the
        /// control's own Visible property, and Browsable(false) keeps it out of the property grid.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlVisible
        {
            get
            {
                // Same guard as in every wrapper below: before AttachInterfaces has run, or if its
                // cast failed, there is no object to forward to, so the call fails with
                // InvalidActiveXStateException naming the member and whether it was a get or a
                // set.
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Visible;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Visible = value;
            }
        }
        
        [DispId(2)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoScroll
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoScroll;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoScroll = value;
            }
        }
        
        /// <summary>
        /// Maps to the control's AutoSize under a Ctl prefix, keeping it apart from
        /// Control.AutoSize.
        /// </summary>
        [DispId(3)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlAutoSize
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoSize;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoSize = value;
            }
        }
        
        /// <summary>
        /// Uses the enum type from the interop assembly, so values pass to and from the control
        /// without conversion.
        /// </summary>
        [DispId(4)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual C06BDCtl.TxActiveFormBorderStyle AxBorderStyle
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AxBorderStyle;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AxBorderStyle = value;
            }
        }
        
        /// <summary>
        /// The negative DispIds on this property and on Color, Font and Enabled are standard OLE
        /// stock-property ids rather than ones numbered by the control.
        /// </summary>
        [DispId(-518)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Caption
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Caption;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Caption = value;
            }
        }
        
        /// <summary>
        /// The control holds colours as a 32-bit OLE colour value, as ComAliasName records; the
        /// accessors convert between that form and System.Drawing.Color with the AxHost helpers.
        /// </summary>
        [ComAliasName("System.UInt32")]
        [DispId(-501)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual System.Drawing.Color Color
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return AxHost.GetColorFromOleColor(this.ocx.Color);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Color = AxHost.GetOleColorFromColor(value);
            }
        }
        
        /// <summary>
        /// Overrides Control.Font so that the host and the control share one font; together with
        /// Enabled it is one of the two properties that still work without a live control.
        /// </summary>
        [ComAliasName("stdole.IFontDisp")]
        [DispId(-512)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(true)]
        public override System.Drawing.Font Font
        {
            get
            {
                // PropsValid is checked as well as ocx, so while AxHost reports the control's
                // properties as not ready the getter returns the base Control font instead of
                // asking the control.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return AxHost.GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // The conversion to IFontDisp runs before base.Font changes, so if the conversion
                // throws, the base font is left as it was.
                stdole.IFontDisp fontDisp = ((stdole.IFontDisp)(AxHost.GetIFontFromFont(value)));
                base.Font = value;
                // Without a live control the font is kept only in base.Font, and the getter
                // returns it from there.
                if ((this.ocx != null))
                {
                    this.ocx.let_Font(fontDisp);
                }
            }
        }
        
        [DispId(5)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool KeyPreview
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyPreview;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeyPreview = value;
            }
        }
        
        /// <summary>
        /// Passed through as a plain int; nothing on this side scales or checks it.
        /// </summary>
        [DispId(6)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PixelsPerInch
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PixelsPerInch;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PixelsPerInch = value;
            }
        }
        
        [DispId(7)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual C06BDCtl.TxPrintScale PrintScale
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintScale;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintScale = value;
            }
        }
        
        [DispId(8)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Scaled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scaled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Scaled = value;
            }
        }
        
        /// <summary>
        /// Has only a getter, as does VisibleDockClientCount below, so there is nothing to assign;
        /// both are hidden from the property grid.
        /// </summary>
        [DispId(9)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool Active
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Active;
            }
        }
        
        [DispId(10)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool DropTarget
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DropTarget;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DropTarget = value;
            }
        }
        
        [DispId(11)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual string HelpFile
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HelpFile;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HelpFile = value;
            }
        }
        
        [DispId(12)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool DoubleBuffered
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoubleBuffered;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoubleBuffered = value;
            }
        }
        
        [DispId(13)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual int VisibleDockClientCount
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VisibleDockClientCount;
            }
        }
        
        /// <summary>
        /// Overrides Control.Enabled and works like Font: base.Enabled is the fallback while the
        /// control is missing or its properties are not valid.
        /// </summary>
        [DispId(-514)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override bool Enabled
        {
            get
            {
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base value is set first and unconditionally, so the Windows Forms side stays
                // in step even when no control exists to receive it.
                base.Enabled = value;
                if ((this.ocx != null))
                {
                    this.ocx.Enabled = value;
                }
            }
        }
        
        /// <summary>
        /// The cursor is a raw short handed to the control unchanged; it is not converted to or
        /// from a System.Windows.Forms.Cursor.
        /// </summary>
        [DispId(14)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CtlCursor
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlCursor", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Cursor;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("CtlCursor", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Cursor = value;
            }
        }
        
        /// <summary>
        /// Backing delegate for OnActivate; it is null while nobody is subscribed, which
        /// RaiseOnOnActivate tests before invoking.
        /// </summary>
        private System.EventHandler activateHandler;
        public event System.EventHandler OnActivate
        {
            // Synchronized makes add and remove lock on this instance, so two threads subscribing
            // at once cannot overwrite each other's Combine result; every event below uses the
            // same pattern.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                // Combine with a null current value just returns the new handler, and removing the
                // last handler gives null again.
                activateHandler = (System.EventHandler)System.Delegate.Combine(activateHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                activateHandler = (System.EventHandler)System.Delegate.Remove(activateHandler, value);
            }
        }
        
        private System.EventHandler clickHandler;
        public event System.EventHandler OnClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                clickHandler = (System.EventHandler)System.Delegate.Combine(clickHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                clickHandler = (System.EventHandler)System.Delegate.Remove(clickHandler, value);
            }
        }
        
        private System.EventHandler createHandler;
        public event System.EventHandler OnCreate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                createHandler = (System.EventHandler)System.Delegate.Combine(createHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                createHandler = (System.EventHandler)System.Delegate.Remove(createHandler, value);
            }
        }
        
        private System.EventHandler dblClickHandler;
        public event System.EventHandler OnDblClick
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                dblClickHandler = (System.EventHandler)System.Delegate.Combine(dblClickHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                dblClickHandler = (System.EventHandler)System.Delegate.Remove(dblClickHandler, value);
            }
        }
        
        private System.EventHandler destroyHandler;
        public event System.EventHandler OnDestroy
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                destroyHandler = (System.EventHandler)System.Delegate.Combine(destroyHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                destroyHandler = (System.EventHandler)System.Delegate.Remove(destroyHandler, value);
            }
        }
        
        private System.EventHandler deactivateHandler;
        public event System.EventHandler OnDeactivate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                deactivateHandler = (System.EventHandler)System.Delegate.Combine(deactivateHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                deactivateHandler = (System.EventHandler)System.Delegate.Remove(deactivateHandler, value);
            }
        }
        
        /// <summary>
        /// Key presses use their own handler type because the event argument carries a key value
        /// that handlers can change.
        /// </summary>
        private IfrmBDQSEvents_OnKeyPressEventHandler keyPressHandler;
        public event IfrmBDQSEvents_OnKeyPressEventHandler OnKeyPress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                keyPressHandler = (IfrmBDQSEvents_OnKeyPressEventHandler)System.Delegate.Combine(keyPressHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                keyPressHandler = (IfrmBDQSEvents_OnKeyPressEventHandler)System.Delegate.Remove(keyPressHandler, value);
            }
        }
        
        private System.EventHandler paintHandler;
        public event System.EventHandler OnPaint
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                paintHandler = (System.EventHandler)System.Delegate.Combine(paintHandler, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                paintHandler = (System.EventHandler)System.Delegate.Remove(paintHandler, value);
            }
        }
        
        /// <summary>
        /// Forwards the five input strings to the control and returns its bool result; sErrorMsg
        /// receives whatever text the control writes back.
        /// </summary>
        public virtual bool InitFrm(string sInitParam, string sDataProp, string sBDS, string sSelfBDS, string sSelfBDSDisp, out string sErrorMsg)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InitFrm", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The control takes the message by ref, so the out parameter must hold a value before
            // it is passed; it stays null if the control writes nothing.
            sErrorMsg = null;
            return this.ocx.InitFrm(sInitParam, sDataProp, sBDS, sSelfBDS, sSelfBDSDisp, ref sErrorMsg);
        }
        
        /// <summary>
        /// Asks the control for two strings and an error text; all three ref arguments start as
        /// null, so a caller sees null for any the control leaves unset.
        /// </summary>
        public virtual bool GetFormulaString(out string bdsStr, out string bdsDispStr, out string sError)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetFormulaString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bdsStr = null;
            bdsDispStr = null;
            sError = null;
            return this.ocx.GetFormulaString(ref bdsStr, ref bdsDispStr, ref sError);
        }
        
        /// <summary>
        /// Sends both strings to the control and returns nothing; the only outcome visible here is
        /// whether the call throws.
        /// </summary>
        public virtual void xFormulaMagic(string formula, string formuladisPlay)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("xFormulaMagic", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.xFormulaMagic(formula, formuladisPlay);
        }
        
        /// <summary>
        /// AxHost calls this override to hook up events; it passes ocx as the event source, so it
        /// depends on AttachInterfaces having set it.
        /// </summary>
        protected override void CreateSink()
        {
            // 
            // Create a new instance of the EventMulticaster
            // for our ActiveX control
            // 
            try
            {
                // The multicaster is created first and then advised on the IfrmBDQSEvents
                // connection point of ocx, giving the cookie that DetachSink later uses. Any
                // exception from either step is caught and dropped, and the fields keep whatever
                // they held.
                this.eventMulticaster = new AxfrmDXFLBDQSEventMulticaster(this);
                // 
                // Get the client's IConnectionPointContainer interface
                // and advise it of our event interface
                // 
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(C06BDCtl.IfrmBDQSEvents));
            }
            catch (System.Exception e)
            {
            }
        }
        
        /// <summary>
        /// Called by AxHost when the control is torn down; disconnecting the cookie stops the
        /// control from calling into the multicaster.
        /// </summary>
        protected override void DetachSink()
        {
            // 
            // Detach the event interface from the underlying
            // ActiveX control's IConnectionPointContainer.
            // 
            try
            {
                // If CreateSink left cookie null, this call throws, and the catch below absorbs it
                // so teardown still goes on.
                this.cookie.Disconnect();
            }
            catch (System.Exception e)
            {
            }
        }
        
        /// <summary>
        /// Runs once AxHost has created the COM object; GetOcx returns it, and the cast gives every
        /// wrapper member its target.
        /// </summary>
        protected override void AttachInterfaces()
        {
            // 
            // Attach instances of our wrapper code
            // to the underlying ActiveX Control
            // 
            try
            {
                // If the cast throws, the exception is dropped and ocx stays null, so the wrappers
                // then report InvalidActiveXStateException.
                this.ocx = ((C06BDCtl.IFormulaForm)(this.GetOcx()));
            }
            catch (System.Exception e)
            {
            }
        }
        
        /// <summary>
        /// Called by the multicaster. The field is copied to a local first, so a remove on another
        /// thread between the null test and the call cannot leave a null delegate to invoke; the
        /// other RaiseOnOn methods follow the same steps.
        /// </summary>
        internal void RaiseOnOnActivate(object sender, System.EventArgs e)
        {
            EventHandler handler = this.activateHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        internal void RaiseOnOnClick(object sender, System.EventArgs e)
        {
            EventHandler handler = this.clickHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        internal void RaiseOnOnCreate(object sender, System.EventArgs e)
        {
            EventHandler handler = this.createHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        internal void RaiseOnOnDblClick(object sender, System.EventArgs e)
        {
            EventHandler handler = this.dblClickHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        internal void RaiseOnOnDestroy(object sender, System.EventArgs e)
        {
            EventHandler handler = this.destroyHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        internal void RaiseOnOnDeactivate(object sender, System.EventArgs e)
        {
            EventHandler handler = this.deactivateHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        /// <summary>
        /// Hands handlers the same event object that the multicaster reads back afterwards, so a
        /// key a handler changes survives this call.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, IfrmBDQSEvents_OnKeyPressEvent e)
        {
            IfrmBDQSEvents_OnKeyPressEventHandler handler = this.keyPressHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
        
        internal void RaiseOnOnPaint(object sender, System.EventArgs e)
        {
            EventHandler handler = this.paintHandler;
            if ((handler != null))
            {
                handler(sender, e);
            }
        }
    }
    
    /// <summary>
    /// ClassInterface None means COM sees this type only through IfrmBDQSEvents, the interface the
    /// connection point is advised with.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxfrmDXFLBDQSEventMulticaster : C06BDCtl.IfrmBDQSEvents
    {
        
        /// <summary>
        /// The host whose RaiseOnOn methods receive each callback; set once in the constructor.
        /// </summary>
        private BdqsFormHost parent;
        
        public AxfrmDXFLBDQSEventMulticaster(BdqsFormHost parent)
        {
            this.parent = parent;
        }
        
        public virtual void OnActivate()
        {
            // Each callback passes the host, not the multicaster, as sender, along with a new
            // empty EventArgs, so subscribers see the event as coming from the BdqsFormHost.
            this.parent.RaiseOnOnActivate(parent, new System.EventArgs());
        }
        
        public virtual void OnClick()
        {
            this.parent.RaiseOnOnClick(parent, new System.EventArgs());
        }
        
        public virtual void OnCreate()
        {
            this.parent.RaiseOnOnCreate(parent, new System.EventArgs());
        }
        
        public virtual void OnDblClick()
        {
            this.parent.RaiseOnOnDblClick(parent, new System.EventArgs());
        }
        
        public virtual void OnDestroy()
        {
            this.parent.RaiseOnOnDestroy(parent, new System.EventArgs());
        }
        
        public virtual void OnDeactivate()
        {
            this.parent.RaiseOnOnDeactivate(parent, new System.EventArgs());
        }
        
        /// <summary>
        /// The only callback that carries data: the key arrives by ref so that the control can read
        /// back a value changed by handlers.
        /// </summary>
        public virtual void OnKeyPress(ref short key)
        {
            // Wraps the incoming key in an event object whose key handlers may overwrite.
            IfrmBDQSEvents_OnKeyPressEvent e = new IfrmBDQSEvents_OnKeyPressEvent(key);
            this.parent.RaiseOnOnKeyPress(parent, e);
            // Copies the possibly changed key back to the ref parameter. If the control passes 12
            // and a handler sets e.key to 0, the control reads 0 when this method returns; with no
            // subscribers, 12 goes back unchanged.
            key = e.key;
        }
        
        /// <summary>
        /// Like the other parameterless callbacks, it forwards straight to the host, and nothing
        /// runs if no handler is subscribed.
        /// </summary>
        public virtual void OnPaint()
        {
            this.parent.RaiseOnOnPaint(parent, new System.EventArgs());
        }
    }
}
