/*
 * Hosts a COM ActiveX form control inside Windows Forms through AxHost, passing formula calls,
 * properties and events between the two sides. AttachInterfaces stores the control's typed
 * interface in ocx. CreateSink then connects a FormulaFormActiveXHostEventMulticaster to the
 * control's event connection point, and DetachSink disconnects it through the saved cookie. Native
 * events reach the multicaster, which calls the internal Raise methods here, and those invoke the
 * handlers kept in the private delegate fields. While ocx is null, most members throw
 * InvalidActiveXStateException, but Font and Enabled fall back to the base Control values.
 */
namespace AxC06BDCtl
{
    using stdole;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The class identifier in ClsidAttribute is the same one the constructor passes to the AxHost
    /// base. OnActivate is named as the default event.
    /// </summary>
    [AxHost.ClsidAttribute("{243aa2f3-d9d8-4e66-b259-d5d5b55cd2cc}"), DefaultEvent("OnActivate"), DesignTimeVisible(true)]
    public class FormulaFormActiveXHost : AxHost
    {
        /// <summary>
        /// Typed interface of the live control, used by every method and property below. It is null
        /// until AttachInterfaces succeeds, and it stays null if GetOcx or the cast throws, because
        /// that exception is caught and dropped.
        /// </summary>
        private C06BDCtl.IFormulaForm ocx;
        /// <summary>
        /// Created in CreateSink and handed to the connection point, which calls its methods for
        /// each native event.
        /// </summary>
        private FormulaFormActiveXHostEventMulticaster eventMulticaster;
        /// <summary>
        /// Handle returned when CreateSink connects the sink; DetachSink calls Disconnect on it.
        /// </summary>
        private ConnectionPointCookie cookie;
        /// <summary>
        /// There is one multicast delegate field per event. The add and remove accessors below
        /// combine handlers into these fields, and the matching Raise methods read them.
        /// </summary>
        private EventHandler activateHandler;
        private EventHandler clickHandler;
        private EventHandler createHandler;
        private EventHandler dblClickHandler;
        private EventHandler destroyHandler;
        private EventHandler deactivateHandler;
        /// <summary>
        /// Key press has its own delegate type because its argument carries a key value that
        /// handlers can change.
        /// </summary>
        private IfrmBDQSEvents_OnKeyPressEventHandler keyPressHandler;
        private EventHandler paintHandler;

        // Events
        public event EventHandler OnActivate
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot
            // interleave in the read, combine and write of the field and lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine with a null field returns value itself, so the first
                // subscription needs no special case.
                this.activateHandler = (EventHandler) Delegate.Combine(this.activateHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching entry in the invocation list. Removing
                // the only handler sets the field back to null, which the Raise methods test for.
                this.activateHandler = (EventHandler) Delegate.Remove(this.activateHandler, value);
            }
        }

        public event EventHandler OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.clickHandler = (EventHandler) Delegate.Combine(this.clickHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.clickHandler = (EventHandler) Delegate.Remove(this.clickHandler, value);
            }
        }

        public event EventHandler OnCreate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.createHandler = (EventHandler) Delegate.Combine(this.createHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.createHandler = (EventHandler) Delegate.Remove(this.createHandler, value);
            }
        }

        public event EventHandler OnDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.dblClickHandler = (EventHandler) Delegate.Combine(this.dblClickHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.dblClickHandler = (EventHandler) Delegate.Remove(this.dblClickHandler, value);
            }
        }

        public event EventHandler OnDestroy
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.destroyHandler = (EventHandler) Delegate.Combine(this.destroyHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.destroyHandler = (EventHandler) Delegate.Remove(this.destroyHandler, value);
            }
        }

        public event EventHandler OnDeactivate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.deactivateHandler = (EventHandler) Delegate.Combine(this.deactivateHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.deactivateHandler = (EventHandler) Delegate.Remove(this.deactivateHandler, value);
            }
        }

        /// <summary>
        /// Handlers get an IfrmBDQSEvents_OnKeyPressEvent whose key field they may change. The
        /// multicaster copies that field back to the native caller after all handlers have run.
        /// </summary>
        public event IfrmBDQSEvents_OnKeyPressEventHandler OnKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.keyPressHandler = (IfrmBDQSEvents_OnKeyPressEventHandler) Delegate.Combine(this.keyPressHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.keyPressHandler = (IfrmBDQSEvents_OnKeyPressEventHandler) Delegate.Remove(this.keyPressHandler, value);
            }
        }

        public event EventHandler OnPaint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.paintHandler = (EventHandler) Delegate.Combine(this.paintHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.paintHandler = (EventHandler) Delegate.Remove(this.paintHandler, value);
            }
        }

        // Methods
        public FormulaFormActiveXHost() : base("243aa2f3-d9d8-4e66-b259-d5d5b55cd2cc")
        {
        }

        /// <summary>
        /// AxHost calls this once the native control exists. The cast picks out the IFormulaForm
        /// interface, and every member of this class goes through it.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                // If this throws, ocx keeps its null value, and later calls fail with
                // InvalidActiveXStateException rather than with the original error.
                this.ocx = (C06BDCtl.IFormulaForm) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Depends on ocx having been set by AttachInterfaces. Any exception here is caught and
        /// leaves no sink connected, and in that case none of the events below ever fire.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                // The multicaster keeps this host as its parent, so its callbacks can reach the
                // internal Raise methods.
                this.eventMulticaster = new FormulaFormActiveXHostEventMulticaster(this);
                // Connects the multicaster to the control's IfrmBDQSEvents connection point. The
                // returned cookie is the handle that DetachSink later disconnects.
                this.cookie = new ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(C06BDCtl.IfrmBDQSEvents));
            }
            catch (Exception)
            {
            }
        }

        protected override void DetachSink()
        {
            try
            {
                // If CreateSink failed, cookie is null and this call throws. The catch below
                // absorbs that, so DetachSink still returns normally.
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the formula back from the control into three strings and returns the control's own
        /// bool result unchanged.
        /// </summary>
        public virtual bool GetFormulaString(out string bdsStr, out string bdsDispStr, out string sError)
        {
            if (this.ocx == null)
            {
                // Thrown whenever AttachInterfaces has not run or has failed. It names the member
                // and the call kind.
                throw new InvalidActiveXStateException("GetFormulaString", ActiveXInvokeKind.MethodInvoke);
            }
            // The COM method takes ref parameters, so each out value is first given an empty
            // string to make it definitely assigned. The control may then overwrite any of them.
            bdsStr = "";
            bdsDispStr = "";
            sError = "";
            return this.ocx.GetFormulaString(ref bdsStr, ref bdsDispStr, ref sError);
        }

        /// <summary>
        /// Passes the five input strings to the control unchanged. Only the error message comes
        /// back, through the ref parameter.
        /// </summary>
        public virtual bool InitFrm(string sInitParam, string sDataProp, string sBDS, string sSelfBDS, string sSelfBDSDisp, out string sErrorMsg)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("InitFrm", ActiveXInvokeKind.MethodInvoke);
            }
            // Must be assigned before being passed by ref. If the control leaves it untouched, the
            // caller gets an empty string.
            sErrorMsg = "";
            return this.ocx.InitFrm(sInitParam, sDataProp, sBDS, sSelfBDS, sSelfBDSDisp, ref sErrorMsg);
        }

        /// <summary>
        /// Called only by the multicaster. The sender it passes is the host, not the multicaster.
        /// </summary>
        internal void RaiseOnOnActivate(object sender, EventArgs e)
        {
            // Copying the field to a local first means a handler removed on another thread between
            // the null test and the call cannot lead to invoking null. The other Raise methods
            // follow the same pattern.
            EventHandler handler = this.activateHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnClick(object sender, EventArgs e)
        {
            EventHandler handler = this.clickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnCreate(object sender, EventArgs e)
        {
            EventHandler handler = this.createHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnDblClick(object sender, EventArgs e)
        {
            EventHandler handler = this.dblClickHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnDestroy(object sender, EventArgs e)
        {
            EventHandler handler = this.destroyHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnDeactivate(object sender, EventArgs e)
        {
            EventHandler handler = this.deactivateHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Every handler in the list gets the same event object, in order, so a later handler sees
        /// any key value an earlier one set.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, IfrmBDQSEvents_OnKeyPressEvent e)
        {
            IfrmBDQSEvents_OnKeyPressEventHandler handler = this.keyPressHandler;
            if (handler != null)
            {
                // After this returns, the multicaster reads e.key and returns it to the native
                // control.
                handler(sender, e);
            }
        }

        internal void RaiseOnOnPaint(object sender, EventArgs e)
        {
            EventHandler handler = this.paintHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Forwards both strings to the control and returns nothing. Like the other methods, it
        /// throws if the control interface is not attached.
        /// </summary>
        public virtual void xFormulaMagic(string formula, string formuladisPlay)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("xFormulaMagic", ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.xFormulaMagic(formula, formuladisPlay);
        }

        // Properties
        [ComAliasName("System.UInt32"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-501)]
        public virtual Color Color
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertyGet);
                }
                // The control stores colour as an OLE_COLOR unsigned value. AxHost's static helper
                // converts it to System.Drawing.Color, and the setter converts the other way.
                return GetColorFromOleColor(this.ocx.Color);
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Color = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Unlike most properties here, Font does not throw when the control is missing. It keeps
        /// base.Font in step, so a value set early is still available from the host.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-512), ComAliasName("stdole.IFontDisp"), Browsable(true)]
        public override System.Drawing.Font Font
        {
            get
            {
                // The control is read only when ocx exists and AxHost reports its properties as
                // valid. Otherwise the value stored on the base Control is returned.
                if (this.ocx != null && this.PropsValid())
                {
                    return GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // The font is converted to an IFontDisp before base.Font is assigned. The control
                // then receives it through let_Font.
                IFontDisp font = (IFontDisp) GetIFontFromFont(value);
                base.Font = value;
                // Before the control exists, only base.Font is updated.
                if (this.ocx != null)
                {
                    this.ocx.let_Font(font);
                }
            }
        }

        [Browsable(false), DispId(-514), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool Enabled
        {
            get
            {
                if (this.ocx != null && this.PropsValid())
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The base value is set first, so the Enabled state is recorded even while ocx is
                // null, and the getter can fall back to it.
                base.Enabled = value;
                if (this.ocx != null)
                {
                    this.ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Control already defines Visible, AutoSize and Cursor, so the native control's own
        /// properties of those names are exposed here as CtlVisible, CtlAutoSize and CtlCursor.
        /// Unlike Font and Enabled, these and the remaining properties throw in both getter and
        /// setter when ocx is null.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
        public virtual bool CtlVisible
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlVisible", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Visible;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlVisible", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Visible = value;
            }
        }

        [DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool AutoScroll
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AutoScroll", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoScroll;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AutoScroll", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoScroll = value;
            }
        }

        [DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool CtlAutoSize
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlAutoSize", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoSize;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlAutoSize", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoSize = value;
            }
        }

        /// <summary>
        /// Gets and sets the control's own border style enumeration from C06BDCtl, passed through
        /// without conversion.
        /// </summary>
        [DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual C06BDCtl.TxActiveFormBorderStyle AxBorderStyle
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AxBorderStyle", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AxBorderStyle;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("AxBorderStyle", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AxBorderStyle = value;
            }
        }

        [DispId(-518), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Caption
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Caption", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Caption;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Caption", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Caption = value;
            }
        }

        [DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool KeyPreview
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("KeyPreview", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.KeyPreview;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("KeyPreview", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.KeyPreview = value;
            }
        }

        /// <summary>
        /// The integer is passed to and from the control as is; no scaling is applied here.
        /// </summary>
        [DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int PixelsPerInch
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PixelsPerInch", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PixelsPerInch;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PixelsPerInch", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PixelsPerInch = value;
            }
        }

        [DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual C06BDCtl.TxPrintScale PrintScale
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PrintScale", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.PrintScale;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("PrintScale", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.PrintScale = value;
            }
        }

        [DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Scaled
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Scaled", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Scaled;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Scaled", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Scaled = value;
            }
        }

        /// <summary>
        /// A short value passed through unchanged. It is separate from the host's own
        /// Control.Cursor object.
        /// </summary>
        [DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual short CtlCursor
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlCursor", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Cursor;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CtlCursor", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.Cursor = value;
            }
        }

        /// <summary>
        /// Read-only: there is no setter, so the value can only be read from the control.
        /// VisibleDockClientCount below is read-only in the same way.
        /// </summary>
        [DispId(9), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Active
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Active", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Active;
            }
        }

        [DispId(10), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DropTarget
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DropTarget", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DropTarget;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DropTarget", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DropTarget = value;
            }
        }

        /// <summary>
        /// The string goes to and from the control unchanged.
        /// </summary>
        [DispId(11), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string HelpFile
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HelpFile", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.HelpFile;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("HelpFile", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.HelpFile = value;
            }
        }

        [Browsable(false), DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool DoubleBuffered
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DoubleBuffered", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DoubleBuffered;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("DoubleBuffered", ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DoubleBuffered = value;
            }
        }

        [DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual int VisibleDockClientCount
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("VisibleDockClientCount", ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.VisibleDockClientCount;
            }
        }
    }
}
