/*
 * Wraps a COM ActiveX form control, identified by a fixed class id, as a Windows Forms control.
 * AttachInterfaces casts the hosted object to IFormulaForm and stores it in ocx. Font and Enabled
 * fall back to the base Control values while ocx is null; every other property and all three
 * methods forward to ocx and throw InvalidActiveXStateException until it is set. CreateSink
 * connects an AxfrmYSBDQSEventMulticaster to the control's IfrmBDQSEvents connection point, and
 * each callback on it calls an internal Raise method that fires the matching .NET event with the
 * host as sender. The key-press path is the only two-way one: a handler's change to the key code
 * is written back to the control.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AxC06BDCtl
{

    /// <summary>
    /// The class id here must match the string passed to the base constructor below, since AxHost
    /// creates the COM object from the constructor argument.
    /// </summary>
    [AxHost.ClsidAttribute("{a019b07b-e5a5-4f7b-bfd0-ab661bdc8ba7}")]
    [DefaultEvent("OnActivate")]
    [DesignTimeVisible(true)]
    public class BdqsFormAxHost : AxHost
    {

        /// <summary>
        /// Typed view of the hosted COM object, set only by AttachInterfaces; null before that runs
        /// or if the cast there fails, which is the state every throwing member checks for.
        /// </summary>
        private C06BDCtl.IFormulaForm ocx;

        /// <summary>
        /// Kept in a field so the sink object the connection point calls into stays referenced for
        /// as long as the host does.
        /// </summary>
        private AxfrmYSBDQSEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle to the connection-point subscription made in CreateSink; DetachSink uses it to
        /// unsubscribe.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Backing delegates for the custom events below; each holds the combined invocation list
        /// built by the add and remove accessors and is null when no handler is attached.
        /// </summary>
        private EventHandler OnOnActivateEvent;

        private EventHandler OnOnClickEvent;

        private EventHandler OnOnCreateEvent;

        private EventHandler OnOnDblClickEvent;

        private EventHandler OnOnDestroyEvent;

        private EventHandler OnOnDeactivateEvent;

        /// <summary>
        /// Uses the key-press delegate type rather than EventHandler because its event argument
        /// carries a key value that handlers may change.
        /// </summary>
        private IfrmBDQSEvents_OnKeyPressEventHandler OnOnKeyPressEvent;

        private EventHandler OnOnPaintEvent;

        /// <summary>
        /// Hands the class id string to AxHost, which instantiates and hosts the ActiveX control
        /// from it.
        /// </summary>
        public BdqsFormAxHost() : 
                base("a019b07b-e5a5-4f7b-bfd0-ab661bdc8ba7")
        {
        }

        /// <summary>
        /// Reads and writes the ActiveX control's own Visible flag, which is separate from the
        /// inherited Control.Visible of this host window.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1), System.ComponentModel.Browsable(false)]
        public virtual bool CtlVisible
        {
            get
            {
                // The null check is the guard repeated in every forwarding member: calling before
                // AttachInterfaces has stored the interface raises InvalidActiveXStateException
                // naming the member and whether it was a get, set or method call.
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(2)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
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
        /// Negative DispIds mark stock OLE properties, as opposed to the control's own positive ids
        /// above.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-518)]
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
        /// The COM side stores the colour as an unsigned OLE colour value, so both accessors
        /// convert through AxHost's helpers instead of passing a System.Drawing.Color across.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-501), ComAliasName("System.UInt32")]
        public virtual System.Drawing.Color Color
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                // Converts the OLE colour returned by the control into a System.Drawing.Color.
                return GetColorFromOleColor(this.ocx.Color);
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
                }
                // Converts the .NET colour back to an OLE colour before it crosses into the
                // control.
                this.ocx.Color = GetOleColorFromColor(value);
            }
        }

        /// <summary>
        /// Overrides Control.Font, so unlike the Ctl-prefixed properties it must keep working when
        /// the control is absent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-512), ComAliasName("stdole.IFontDisp"), System.ComponentModel.Browsable(true)]
        public override System.Drawing.Font Font
        {
            get
            {
                // Both conditions must hold to read the control's font: with no control, or while
                // AxHost reports its properties as not valid, the base Control font is returned
                // instead of throwing.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return GetFontFromIFont(this.ocx.Font);
                }
                return base.Font;
            }
            set
            {
                // The conversion happens before anything is stored, so the same IFontDisp is ready
                // to push once the base font is set.
                stdole.IFontDisp fontDisp = ((stdole.IFontDisp)(GetIFontFromFont(value)));
                // The base font is set unconditionally, so a value assigned before the control
                // exists is still kept on the host.
                base.Font = value;
                if ((this.ocx != null))
                {
                    // Pushed only when the control is attached; otherwise only the host's own font
                    // changes.
                    this.ocx.let_Font(fontDisp);
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(6)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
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
        /// Read-only: only a getter is defined, so assigning it does not compile.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false), DispId(9)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10), System.ComponentModel.Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(11), System.ComponentModel.Browsable(false)]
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

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12), System.ComponentModel.Browsable(false)]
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

        /// <summary>
        /// Read-only count taken straight from the control; nothing here caches it.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), System.ComponentModel.Browsable(false), DispId(13)]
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
        /// Overrides Control.Enabled and, like Font, degrades to the base value instead of throwing
        /// when the control is missing.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(-514), System.ComponentModel.Browsable(false)]
        public override bool Enabled
        {
            get
            {
                // Same two-part condition as Font: the control's flag is used only when ocx is set
                // and AxHost reports its properties valid.
                if (((this.ocx != null) 
                            && this.PropsValid()))
                {
                    return this.ocx.Enabled;
                }
                return base.Enabled;
            }
            set
            {
                // The host window is enabled or disabled first, so the Windows Forms state changes
                // even when there is no control to forward to.
                base.Enabled = value;
                if ((this.ocx != null))
                {
                    this.ocx.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Exposes the control's cursor as a short code, distinct from the inherited Control.Cursor
        /// object of the host.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14)]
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
        /// Custom accessors store subscriptions in the private delegate field so the Raise methods
        /// can invoke them directly.
        /// </summary>
        public event System.EventHandler OnActivate
        {
            // Synchronized locks on this instance for the duration of the accessor, so concurrent
            // add and remove calls cannot interleave their read-combine-write of the field and
            // lose a handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine appends the handler; adding the same handler twice makes it run
                // twice per event.
                OnOnActivateEvent = ((System.EventHandler)(System.Delegate.Combine(this.OnOnActivateEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate.Remove drops the last matching entry; removing a handler that was never
                // added leaves the list unchanged, and removing the only one sets the field back
                // to null.
                OnOnActivateEvent = ((System.EventHandler)(System.Delegate.Remove(this.OnOnActivateEvent, value)));
            }
        }

        public event System.EventHandler OnClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnClickEvent = ((System.EventHandler)(System.Delegate.Combine(this.OnOnClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnClickEvent = ((System.EventHandler)(System.Delegate.Remove(this.OnOnClickEvent, value)));
            }
        }

        public event System.EventHandler OnCreate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnCreateEvent = ((System.EventHandler)(System.Delegate.Combine(this.OnOnCreateEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnCreateEvent = ((System.EventHandler)(System.Delegate.Remove(this.OnOnCreateEvent, value)));
            }
        }

        public event System.EventHandler OnDblClick
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnDblClickEvent = ((System.EventHandler)(System.Delegate.Combine(this.OnOnDblClickEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnDblClickEvent = ((System.EventHandler)(System.Delegate.Remove(this.OnOnDblClickEvent, value)));
            }
        }

        public event System.EventHandler OnDestroy
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnDestroyEvent = ((System.EventHandler)(System.Delegate.Combine(this.OnOnDestroyEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnDestroyEvent = ((System.EventHandler)(System.Delegate.Remove(this.OnOnDestroyEvent, value)));
            }
        }

        public event System.EventHandler OnDeactivate
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnDeactivateEvent = ((System.EventHandler)(System.Delegate.Combine(this.OnOnDeactivateEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnDeactivateEvent = ((System.EventHandler)(System.Delegate.Remove(this.OnOnDeactivateEvent, value)));
            }
        }

        /// <summary>
        /// Handlers receive an argument whose key field they may overwrite; the multicaster copies
        /// it back to the control after all handlers run.
        /// </summary>
        public event IfrmBDQSEvents_OnKeyPressEventHandler OnKeyPress
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnKeyPressEvent = ((IfrmBDQSEvents_OnKeyPressEventHandler)(System.Delegate.Combine(this.OnOnKeyPressEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnKeyPressEvent = ((IfrmBDQSEvents_OnKeyPressEventHandler)(System.Delegate.Remove(this.OnOnKeyPressEvent, value)));
            }
        }

        public event System.EventHandler OnPaint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                OnOnPaintEvent = ((System.EventHandler)(System.Delegate.Combine(this.OnOnPaintEvent, value)));
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                OnOnPaintEvent = ((System.EventHandler)(System.Delegate.Remove(this.OnOnPaintEvent, value)));
            }
        }

        /// <summary>
        /// Forwards six initialisation arguments to the control and returns its success flag, with
        /// any message the control supplies in sErrorMsg.
        /// </summary>
        public virtual bool InitFrm(string sInitParam, string sDataProp, string sBDS, string sSelfBDS, string sSelfBDSDisp, out string sErrorMsg)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("InitFrm", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // C# requires an out parameter to be assigned before it can be passed by ref, and the
            // COM signature takes the message by ref; if the control writes nothing, the caller
            // gets null.
            sErrorMsg = null;
            // The control's boolean result is returned as is; whatever string the control wrote
            // into the ref parameter flows out through sErrorMsg.
            return this.ocx.InitFrm(sInitParam, sDataProp, sBDS, sSelfBDS, sSelfBDSDisp, ref sErrorMsg);
        }

        /// <summary>
        /// Asks the control for two formula strings and an error text, returning the control's
        /// success flag.
        /// </summary>
        public virtual bool GetFormulaString(out string bdsStr, out string bdsDispStr, out string sError)
        {
            if ((this.ocx == null))
            {
                throw new AxHost.InvalidActiveXStateException("GetFormulaString", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // All three outputs start as null for the same out-to-ref reason as in InitFrm, so any
            // string the control leaves unwritten reaches the caller as null.
            bdsStr = null;
            bdsDispStr = null;
            sError = null;
            return this.ocx.GetFormulaString(ref bdsStr, ref bdsDispStr, ref sError);
        }

        /// <summary>
        /// Passes the formula and its display text straight to the control; no result comes back.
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
        /// Called by AxHost once the control is running, to start receiving its COM events; it
        /// reads ocx, so it depends on AttachInterfaces having stored the interface first.
        /// </summary>
        protected override void CreateSink()
        {
            try {
                // The multicaster gets a back-reference to this host so its callbacks can reach
                // the Raise methods.
                this.eventMulticaster = new AxfrmYSBDQSEventMulticaster(this);
                // Subscribes the multicaster to the control's IfrmBDQSEvents connection point; if
                // this throws, the exception is discarded, the cookie stays unset and none of the
                // events on this class ever fire.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(C06BDCtl.IfrmBDQSEvents));
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Called by AxHost when event delivery should stop, undoing the subscription made in
        /// CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try {
                // When CreateSink never stored a cookie, the exception raised here is also caught,
                // so teardown carries on.
                this.cookie.Disconnect();
            }
            catch (System.Exception ) {
            }
        }

        /// <summary>
        /// Called by AxHost to fetch the control's interfaces; the result feeds every forwarding
        /// member.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try {
                // The cast to IFormulaForm throws if the object does not support that interface;
                // the catch then leaves ocx null, and each Ctl-prefixed property and each method
                // will throw InvalidActiveXStateException.
                this.ocx = ((C06BDCtl.IFormulaForm)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }

        internal void RaiseOnOnActivate(object sender, System.EventArgs e)
        {
            // The null check means raising with no subscribers does nothing; the delegate is read
            // once into a local, so removing the last handler on another thread cannot null it
            // between the check and the call.
            System.EventHandler handler = this.OnOnActivateEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Called only from the multicaster's OnClick, which passes the host as sender and a fresh
        /// EventArgs.
        /// </summary>
        internal void RaiseOnOnClick(object sender, System.EventArgs e)
        {
            System.EventHandler handler = this.OnOnClickEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnCreate(object sender, System.EventArgs e)
        {
            System.EventHandler handler = this.OnOnCreateEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnDblClick(object sender, System.EventArgs e)
        {
            System.EventHandler handler = this.OnOnDblClickEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnDestroy(object sender, System.EventArgs e)
        {
            System.EventHandler handler = this.OnOnDestroyEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnDeactivate(object sender, System.EventArgs e)
        {
            System.EventHandler handler = this.OnOnDeactivateEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        /// <summary>
        /// Handlers share one argument object, so a key change made by one handler is visible to
        /// the handlers after it and to the multicaster afterwards.
        /// </summary>
        internal void RaiseOnOnKeyPress(object sender, IfrmBDQSEvents_OnKeyPressEvent e)
        {
            IfrmBDQSEvents_OnKeyPressEventHandler handler = this.OnOnKeyPressEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }

        internal void RaiseOnOnPaint(object sender, System.EventArgs e)
        {
            System.EventHandler handler = this.OnOnPaintEvent;
            if ((handler != null)) {
                handler(sender, e);
            }
        }
    }
    
    
    /// <summary>
    /// ClassInterface None means COM sees only the implemented IfrmBDQSEvents interface, which is
    /// what the connection point calls into.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxfrmYSBDQSEventMulticaster : C06BDCtl.IfrmBDQSEvents
    {

        /// <summary>
        /// The host whose events are raised; every callback passes it as the sender, so handlers
        /// never see the multicaster itself.
        /// </summary>
        private BdqsFormAxHost parent;

        /// <summary>
        /// Takes the host from CreateSink; a null host would make every callback fail when it
        /// dereferences parent.
        /// </summary>
        public AxfrmYSBDQSEventMulticaster(BdqsFormAxHost parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Parameterless COM events carry no data, so each callback here creates an empty EventArgs
        /// and forwards it.
        /// </summary>
        public virtual void OnActivate()
        {
            this.parent.RaiseOnOnActivate(this.parent, new System.EventArgs());
        }

        public virtual void OnClick()
        {
            this.parent.RaiseOnOnClick(this.parent, new System.EventArgs());
        }

        public virtual void OnCreate()
        {
            this.parent.RaiseOnOnCreate(this.parent, new System.EventArgs());
        }

        public virtual void OnDblClick()
        {
            this.parent.RaiseOnOnDblClick(this.parent, new System.EventArgs());
        }

        public virtual void OnDestroy()
        {
            this.parent.RaiseOnOnDestroy(this.parent, new System.EventArgs());
        }

        public virtual void OnDeactivate()
        {
            this.parent.RaiseOnOnDeactivate(this.parent, new System.EventArgs());
        }

        /// <summary>
        /// The only callback with a ref parameter: the control passes a key code and reads back
        /// whatever value is in key when this returns.
        /// </summary>
        public virtual void OnKeyPress(ref short key)
        {
            // Copies the incoming key into a mutable argument object that the handlers can change.
            IfrmBDQSEvents_OnKeyPressEvent e = new IfrmBDQSEvents_OnKeyPressEvent(key);
            this.parent.RaiseOnOnKeyPress(this.parent, e);
            // Writes the possibly changed key back through the ref; for example, if a handler sets
            // e.key to 0, the control receives 0 instead of the original code, and with no
            // handlers the original value returns unchanged.
            key = e.key;
        }

        /// <summary>
        /// Fires on every paint the control reports, so handlers attached here run on each redraw.
        /// </summary>
        public virtual void OnPaint()
        {
            this.parent.RaiseOnOnPaint(this.parent, new System.EventArgs());
        }
    }
}
