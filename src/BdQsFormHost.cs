/*
 * Hosts a COM control inside a Windows Forms AxHost so that .NET code can place it on a form, set
 * its properties, call its methods and handle its events. After AxHost calls AttachInterfaces, the
 * ocx field holds the control's IFormulaForm interface, and each property and method forwards to
 * it. All of them except Font and Enabled throw InvalidActiveXStateException while ocx is null;
 * Font and Enabled fall back to the base control's values instead. CreateSink connects an
 * AxfrmGLDXLXAPPENDQSEventMulticaster to the control's event interface. Each callback on that
 * object calls a RaiseOn method here, which invokes the delegate list behind the matching .NET
 * event, and DetachSink later breaks that connection through the stored cookie.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using stdole;


namespace AxC06BDCtl
{
	/// <summary>
	/// The CLSID here and the string passed to the base constructor name the same COM class.
	/// DefaultEvent makes OnActivate the event the Windows Forms designer wires up by default.
	/// </summary>
	[AxHost.ClsidAttribute("{6ce6fb1d-0e9a-4bdf-99fe-9c6859fb0647}"), DefaultEvent("OnActivate"), DesignTimeVisible(true)]
	public class BdQsFormHost : AxHost
	{
		/// <summary>
		/// Interface of the hosted control. It stays null until AttachInterfaces succeeds, and the
		/// guard at the top of each forwarding member checks it.
		/// </summary>
		private C06BDCtl.IFormulaForm ocx;
		/// <summary>
		/// Created in CreateSink and handed to the connection as the object that receives the
		/// control's event callbacks.
		/// </summary>
		private AxfrmGLDXLXAPPENDQSEventMulticaster eventMulticaster;
		/// <summary>
		/// Connection made in CreateSink and broken in DetachSink. It is assigned only if the
		/// ConnectionPointCookie constructor returns normally.
		/// </summary>
		private AxHost.ConnectionPointCookie cookie;
		/// <summary>
		/// Delegate lists behind the custom event accessors below. Each one is changed only inside
		/// a synchronized add or remove, and it is read once per raise by its RaiseOn method.
		/// </summary>
		private EventHandler activateHandler;
		private EventHandler clickHandler;
		private EventHandler createHandler;
		private EventHandler dblClickHandler;
		private EventHandler destroyHandler;
		private EventHandler deactivateHandler;
		private IfrmBDQSEvents_OnKeyPressEventHandler keyPressHandler;
		private EventHandler paintHandler;
		
		/// <summary>
		/// AxHost uses this CLSID to create the COM control. None of the forwarding members work
		/// until the interface has been attached after that.
		/// </summary>
		public BdQsFormHost() : 
			base("6ce6fb1d-0e9a-4bdf-99fe-9c6859fb0647")
		{
			
		}
		
		/// <summary>
		/// Reads and writes the COM control's own Visible property, which is separate from
		/// Control.Visible on the host.
		/// </summary>
		[DispId(1), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public virtual bool CtlVisible
		{
			get
			{
				// Throws while ocx is null, that is, before AttachInterfaces has set it or after
				// AttachInterfaces failed. Every forwarding member below repeats this guard, and
				// each one passes its own name and access kind.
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
		
		[DispId(2), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// Maps to the control's AutoSize, which is separate from the host's Control.AutoSize.
		/// </summary>
		[DispId(3), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// Takes and returns the control's own border-style enumeration, not a Windows Forms type.
		/// </summary>
		[DispId(4), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		
		[DispId(-518), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// The control stores its color as an unsigned OLE color value. AxHost converts that value
		/// to System.Drawing.Color on read and back again on write.
		/// </summary>
		[DispId(-501), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), ComAliasName("System.UInt32")]
		public virtual Color Color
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
		/// Unlike the guarded properties, this one never throws. While ocx is null or PropsValid
		/// returns false, the getter returns the base Font.
		/// </summary>
		[DispId(-512), Browsable(true), ComAliasName("stdole.IFontDisp"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Font Font
		{
			get
			{
				if (((this.ocx != null) 
							&& this.PropsValid()))
				{
					return AxHost.GetFontFromIFont(this.ocx.Font);
				}
				return base.Font;
			}
			set
			{
				// The font is converted to the COM font interface first. The value is then stored
				// on the base control, so the getter can return it while ocx is null, and it is
				// passed to the control only if ocx is already attached.
				IFontDisp oIFont = ((IFontDisp)(AxHost.GetIFontFromFont(value)));
				base.Font = value;
				if ((this.ocx != null))
				{
					this.ocx.let_Font(oIFont);
				}
			}
		}
		
		[DispId(5), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		
		[DispId(6), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		
		[DispId(7), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		
		[DispId(8), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// Read-only: this wrapper exposes no setter for the control's Active value.
		/// </summary>
		[DispId(9), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
		
		[DispId(10), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
		
		[DispId(11), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
		
		[DispId(12), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
		/// Read-only count supplied by the control, with no setter here.
		/// </summary>
		[DispId(13), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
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
		/// Behaves like Font: the getter falls back to base.Enabled when the control is not
		/// attached or PropsValid returns false.
		/// </summary>
		[DispId(-514), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
				// The base value is updated first, so the host keeps the setting even while ocx is
				// null. The control receives the value only if it is already attached.
				base.Enabled = value;
				if ((this.ocx != null))
				{
					this.ocx.Enabled = value;
				}
			}
		}
		
		/// <summary>
		/// Exposes the control's Cursor as a short value, which is separate from the host's
		/// Control.Cursor object.
		/// </summary>
		[DispId(14), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
		/// Custom accessors keep the handlers in activateHandler rather than in the base event
		/// store. Synchronized locks on this instance, so a concurrent add and remove cannot
		/// overwrite each other's combined delegate. The other events below follow the same
		/// pattern.
		/// </summary>
		public event System.EventHandler OnActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.activateHandler = ((System.EventHandler)(System.Delegate.Combine(this.activateHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.activateHandler = ((System.EventHandler)(System.Delegate.Remove(this.activateHandler, value)));
			}
		}
		
		public event System.EventHandler OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.clickHandler = ((System.EventHandler)(System.Delegate.Combine(this.clickHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.clickHandler = ((System.EventHandler)(System.Delegate.Remove(this.clickHandler, value)));
			}
		}
		
		public event System.EventHandler OnCreate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.createHandler = ((System.EventHandler)(System.Delegate.Combine(this.createHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.createHandler = ((System.EventHandler)(System.Delegate.Remove(this.createHandler, value)));
			}
		}
		
		public event System.EventHandler OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.dblClickHandler = ((System.EventHandler)(System.Delegate.Combine(this.dblClickHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.dblClickHandler = ((System.EventHandler)(System.Delegate.Remove(this.dblClickHandler, value)));
			}
		}
		
		public event System.EventHandler OnDestroy
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.destroyHandler = ((System.EventHandler)(System.Delegate.Combine(this.destroyHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.destroyHandler = ((System.EventHandler)(System.Delegate.Remove(this.destroyHandler, value)));
			}
		}
		
		public event System.EventHandler OnDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.deactivateHandler = ((System.EventHandler)(System.Delegate.Combine(this.deactivateHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.deactivateHandler = ((System.EventHandler)(System.Delegate.Remove(this.deactivateHandler, value)));
			}
		}
		
		/// <summary>
		/// Uses its own delegate type, so each handler receives an argument whose key value it can
		/// replace.
		/// </summary>
		public event IfrmBDQSEvents_OnKeyPressEventHandler OnKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.keyPressHandler = ((IfrmBDQSEvents_OnKeyPressEventHandler)(System.Delegate.Combine(this.keyPressHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.keyPressHandler = ((IfrmBDQSEvents_OnKeyPressEventHandler)(System.Delegate.Remove(this.keyPressHandler, value)));
			}
		}
		
		public event System.EventHandler OnPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.paintHandler = ((System.EventHandler)(System.Delegate.Combine(this.paintHandler, value)));
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.paintHandler = ((System.EventHandler)(System.Delegate.Remove(this.paintHandler, value)));
			}
		}
		
		/// <summary>
		/// Forwards the five strings and returns the control's bool result. sErrorMsg must be
		/// assigned because it is an out parameter, so it is set to null before being passed by
		/// reference; afterwards it holds whatever the control wrote.
		/// </summary>
		public virtual bool InitFrm(string sInitParam, string sDataProp, string sBDS, string sSelfBDS, string sSelfBDSDisp, out string sErrorMsg)
		{
			if ((this.ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("InitFrm", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			sErrorMsg = null;
			return this.ocx.InitFrm(sInitParam, sDataProp, sBDS, sSelfBDS, sSelfBDSDisp, ref sErrorMsg);
		}
		
		/// <summary>
		/// All three outputs start as null and are passed by reference, so they come back holding
		/// whatever the control wrote. The bool that is returned comes straight from the control.
		/// </summary>
		public virtual bool GetFormulaString(out string bdsStr, out string bdsDispStr, out string sError)
		{
			if ((this.ocx == null))
			{
				throw new AxHost.InvalidActiveXStateException("GetFormulaString", AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			bdsStr = null; bdsDispStr = null; sError = null;
			return this.ocx.GetFormulaString(ref bdsStr, ref bdsDispStr, ref sError);
		}
		
		/// <summary>
		/// Passes both strings straight to the control. No value comes back to the caller.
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
		/// AxHost calls this to connect the control's events. The multicaster is registered as the
		/// sink for the control's IfrmBDQSEvents interface. If this throws, Debug.Fail reports it
		/// only in debug builds, and no .NET event handler is ever raised by the control.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				this.eventMulticaster = new AxfrmGLDXLXAPPENDQSEventMulticaster(this);
				this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(C06BDCtl.IfrmBDQSEvents));
			}
			catch (Exception _ex)
			{
				Debug.Fail(("Unable to create sink: " + _ex.ToString()));
			}
		}
		
		/// <summary>
		/// Breaks the connection made in CreateSink. Any exception thrown here is caught and
		/// reported only through Debug.Fail, so detaching never throws to the caller.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				this.cookie.Disconnect();
			}
			catch (Exception _ex)
			{
				Debug.Fail(("Unable to detach sink: " + _ex.ToString()));
			}
		}
		
		/// <summary>
		/// Casts the object returned by GetOcx to IFormulaForm. If the call or the cast throws, ocx
		/// keeps its previous value, so the guarded members go on throwing
		/// InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				this.ocx = ((C06BDCtl.IFormulaForm)(this.GetOcx()));
			}
			catch (Exception _ex)
			{
				Debug.Fail(("Can not attach interfaces (check value of useSetStyle property) : " + _ex.ToString()));
			}
		}
		
		/// <summary>
		/// Copies the field to a local before the null check. A handler removed on another thread
		/// between the check and the call therefore cannot leave a null delegate to invoke. The
		/// same pattern holds in each RaiseOn method below.
		/// </summary>
		internal void RaiseOnOnActivate(object sender, EventArgs e)
		{
			EventHandler handler = this.activateHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		internal void RaiseOnOnClick(object sender, EventArgs e)
		{
			EventHandler handler = this.clickHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		internal void RaiseOnOnCreate(object sender, EventArgs e)
		{
			EventHandler handler = this.createHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		internal void RaiseOnOnDblClick(object sender, EventArgs e)
		{
			EventHandler handler = this.dblClickHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		internal void RaiseOnOnDestroy(object sender, EventArgs e)
		{
			EventHandler handler = this.destroyHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		internal void RaiseOnOnDeactivate(object sender, EventArgs e)
		{
			EventHandler handler = this.deactivateHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		/// <summary>
		/// Handlers receive the same argument object the multicaster created, so a change a handler
		/// makes to e.key is visible to the multicaster after this returns.
		/// </summary>
		internal void RaiseOnOnKeyPress(object sender, IfrmBDQSEvents_OnKeyPressEvent e)
		{
			IfrmBDQSEvents_OnKeyPressEventHandler handler = this.keyPressHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
		
		internal void RaiseOnOnPaint(object sender, EventArgs e)
		{
			EventHandler handler = this.paintHandler;
			if ((handler != null))
			{
				handler(sender, e);
			}
		}
	}
	
	/// <summary>
	/// ClassInterfaceType.None gives this class no class interface of its own, so COM sees only the
	/// implemented IfrmBDQSEvents interface.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxfrmGLDXLXAPPENDQSEventMulticaster : C06BDCtl.IfrmBDQSEvents
	{
		/// <summary>
		/// Host whose RaiseOn methods receive every callback. It is also passed as the sender, so
		/// .NET handlers see the host rather than this object.
		/// </summary>
		private BdQsFormHost parent;
		
		public AxfrmGLDXLXAPPENDQSEventMulticaster(BdQsFormHost parent)
		{
			this.parent = parent;
		}
		
		/// <summary>
		/// Each callback that has no arguments forwards a new, empty EventArgs.
		/// </summary>
		public virtual void OnActivate()
		{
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
		/// The incoming key is placed in the argument object, handlers may overwrite it, and the
		/// final value goes back through ref to the COM caller. For example, if a handler sets
		/// e.key to 0, the control receives 0.
		/// </summary>
		public virtual void OnKeyPress(ref short key)
		{
			IfrmBDQSEvents_OnKeyPressEvent e = new IfrmBDQSEvents_OnKeyPressEvent(key);
			this.parent.RaiseOnOnKeyPress(parent, e);
			key = e.key;
		}
		
		public virtual void OnPaint()
		{
			this.parent.RaiseOnOnPaint(parent, new System.EventArgs());
		}
	}
}
