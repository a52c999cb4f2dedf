/*
 * Hosts a COM control inside Windows Forms by deriving from AxHost and exposing the control's
 * interface as .NET properties, methods and events. AxHost calls AttachInterfaces to fetch the
 * control as C06BDCtl.IFormulaForm into ocx, and each forwarding member checks ocx before use.
 * CreateSink then connects an AxfrmDJHZBDQSEventMulticaster to the control's IfrmBDQSEvents
 * connection point, and DetachSink disconnects it. Incoming COM events flow from the multicaster
 * into the host's internal RaiseOn methods, which call the delegates stored by the event
 * accessors. Font and Enabled also keep the base Control value, so they work before ocx exists.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace AxC06BDCtl
{
	/// <summary>
	/// DefaultEvent makes OnActivate the event a designer wires by default. The ClsidAttribute and
	/// the constructor argument carry the same class id, which AxHost uses to create the COM
	/// object.
	/// </summary>
	[DefaultEvent("OnActivate")]
	[AxHost.ClsidAttribute("{3a7f372e-9ba1-4443-9ce8-198f482460c5}")]
	[DesignTimeVisible(true)]
	public class FormulaFormHost : AxHost
	{
		/// <summary>
		/// Filled only by AttachInterfaces. While it is null, the forwarding properties and methods
		/// other than Font and Enabled throw InvalidActiveXStateException.
		/// </summary>
		private C06BDCtl.IFormulaForm ocx = null;
		/// <summary>
		/// Holds the sink object for as long as the connection made in CreateSink is live.
		/// </summary>
		private AxfrmDJHZBDQSEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Returned when CreateSink connects to the control; DetachSink needs it to call
		/// Disconnect.
		/// </summary>
		private ConnectionPointCookie cookie = null;
		/// <summary>
		/// These are the backing delegates for the explicit event accessors below. Each stays null
		/// until a handler is added, and the matching RaiseOn method reads it.
		/// </summary>
		private EventHandler activateHandler = null;
		private EventHandler clickHandler = null;
		private EventHandler createHandler = null;
		private EventHandler dblClickHandler = null;
		private EventHandler destroyHandler = null;
		private EventHandler deactivateHandler = null;
		private IfrmBDQSEvents_OnKeyPressEventHandler keyPressHandler = null;
		private EventHandler paintHandler = null;

		/// <summary>
		/// Passes the class id as a string without braces; AxHost uses it to create the COM
		/// control.
		/// </summary>
		public FormulaFormHost() : base("3a7f372e-9ba1-4443-9ce8-198f482460c5")
		{
		}

		/// <summary>
		/// Like the other forwarding properties, the getter and setter check ocx first and then
		/// pass straight through to the COM interface. The COM interface names this value Visible.
		/// </summary>
		[DispId(1)]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CtlVisible
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Visible;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlVisible", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Visible = value;
			}
		}
		[DispId(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool AutoScroll
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AutoScroll;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AutoScroll", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AutoScroll = value;
			}
		}
		[DispId(3)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool CtlAutoSize
		{
			get
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AutoSize;
			}
			set
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlAutoSize", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AutoSize = value;
			}
		}
		[DispId(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual C06BDCtl.TxActiveFormBorderStyle AxBorderStyle
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.AxBorderStyle;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("AxBorderStyle", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.AxBorderStyle = value;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-518)]
		public virtual string Caption
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Caption;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Caption", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Caption = value;
			}
		}
		/// <summary>
		/// The COM side holds the color as an unsigned 32-bit OLE color, per ComAliasName. The
		/// getter converts it with GetColorFromOleColor and the setter converts back with
		/// GetOleColorFromColor, so callers only ever handle System.Drawing.Color.
		/// </summary>
		[ComAliasName("System.UInt32")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-501)]
		public virtual System.Drawing.Color Color
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return AxHost.GetColorFromOleColor(ocx.Color);
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Color", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Color = AxHost.GetOleColorFromColor(value);
			}
		}
		[DispId(-512)]
		[Browsable(true)]
		[ComAliasName("stdole.IFontDisp")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override System.Drawing.Font Font
		{
			get	
				 {
				 // PropsValid is AxHost's check that the control's properties are ready to read.
				 // Until then, or while ocx is null, the base Control font is returned instead of
				 // throwing.
				 if (ocx != null && PropsValid())
					{
					return AxHost.GetFontFromIFont(ocx.Font);
					}
				return base.Font;
				}
			set
				 {
				// The conversion runs before anything is stored, so the base font and the COM font
				// come from the same value. When ocx is null only the base font is kept, and the
				// getter returns that.
				stdole.IFontDisp vFont = (stdole.IFontDisp)AxHost.GetIFontFromFont(value);
				base.Font = value;
				if (ocx != null)
					{
					ocx.let_Font(vFont);
					}
				}
		}
		/// <summary>
		/// Follows the same pattern as Font. The setter always updates the base value first and
		/// updates the COM control only when it is attached, and the getter falls back to the base
		/// value.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-514)]
		public override bool Enabled
		{
			get	
				 {
				 if (ocx != null && PropsValid())
					{
					return ocx.Enabled;
					}
				return base.Enabled;
				}
			set
				 {
				base.Enabled = value;
				if (ocx != null)
					{
					ocx.Enabled = value;
					}
				}
		}
		[DispId(5)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool KeyPreview
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.KeyPreview;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("KeyPreview", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.KeyPreview = value;
			}
		}
		[DispId(6)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual int PixelsPerInch
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PixelsPerInch;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PixelsPerInch", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PixelsPerInch = value;
			}
		}
		[DispId(7)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual C06BDCtl.TxPrintScale PrintScale
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.PrintScale;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("PrintScale", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.PrintScale = value;
			}
		}
		[DispId(8)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool Scaled
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Scaled;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Scaled", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Scaled = value;
			}
		}
		/// <summary>
		/// Has no setter, so this value can only be read from the control.
		/// </summary>
		[DispId(9)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool Active
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("Active", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Active;
			}
		}
		[DispId(10)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool DropTarget
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DropTarget;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DropTarget", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DropTarget = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(11)]
		public virtual string HelpFile
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.HelpFile;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("HelpFile", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.HelpFile = value;
			}
		}
		[DispId(12)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool DoubleBuffered
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.DoubleBuffered;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("DoubleBuffered", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.DoubleBuffered = value;
			}
		}
		/// <summary>
		/// Also read-only; each read asks the control for the current count.
		/// </summary>
		[DispId(13)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual int VisibleDockClientCount
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("VisibleDockClientCount", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.VisibleDockClientCount;
			}
		}
		/// <summary>
		/// The cursor is passed through as the control's short value, not as a Windows Forms Cursor
		/// object.
		/// </summary>
		[DispId(14)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual short CtlCursor
		{
			get	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlCursor", AxHost.ActiveXInvokeKind.PropertyGet);
				}
				return ocx.Cursor;
			}
			set	
			{
				if (ocx == null)
				{
					throw new AxHost.InvalidActiveXStateException("CtlCursor", AxHost.ActiveXInvokeKind.PropertySet);
				}
				ocx.Cursor = value;
			}
		}
		/// <summary>
		/// Each event uses an explicit accessor pair marked Synchronized, which locks on this
		/// instance. This stops concurrent add and remove calls from losing a delegate while it is
		/// combined or removed.
		/// </summary>
		public event EventHandler OnActivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				activateHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				activateHandler -= value;
			}
		}
		public event EventHandler OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				clickHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				clickHandler -= value;
			}
		}
		public event EventHandler OnCreate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				createHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				createHandler -= value;
			}
		}
		public event EventHandler OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				dblClickHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				dblClickHandler -= value;
			}
		}
		public event EventHandler OnDestroy
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				destroyHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				destroyHandler -= value;
			}
		}
		public event EventHandler OnDeactivate
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				deactivateHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				deactivateHandler -= value;
			}
		}
		/// <summary>
		/// Uses its own delegate type because the event object carries a key that handlers may
		/// change, and the multicaster copies that key back to the control.
		/// </summary>
		public event IfrmBDQSEvents_OnKeyPressEventHandler OnKeyPress
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				keyPressHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				keyPressHandler -= value;
			}
		}
		public event EventHandler OnPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				paintHandler += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				paintHandler -= value;
			}
		}
		public virtual bool InitFrm(string sInitParam, string sDataProp, string sBDS, string sSelfBDS, string sSelfBDSDisp, out string sErrorMsg)
		{
			if (ocx == null)
				{
				throw new AxHost.InvalidActiveXStateException("InitFrm", AxHost.ActiveXInvokeKind.MethodInvoke);
				}
			// The COM method takes the error text by ref, and C# requires a ref argument to be
			// assigned first, so the out parameter is cleared to null. Whatever the control writes
			// back becomes the caller's value.
			sErrorMsg = null;
			return ocx.InitFrm(sInitParam, sDataProp, sBDS, sSelfBDS, sSelfBDSDisp, ref sErrorMsg);
		}
		public virtual bool GetFormulaString(out string bdsStr, out string bdsDispStr, out string sError)
		{
			if (ocx == null)
				{
				throw new AxHost.InvalidActiveXStateException("GetFormulaString", AxHost.ActiveXInvokeKind.MethodInvoke);
				}
			// All three outputs are cleared to null so they can be passed by ref; the control's
			// written values are returned through them alongside its bool result.
			bdsStr = null; bdsDispStr = null; sError = null;
			return ocx.GetFormulaString(ref bdsStr, ref bdsDispStr, ref sError);
		}
		/// <summary>
		/// Forwards both strings unchanged and returns nothing; it throws if the control is not
		/// attached.
		/// </summary>
		public virtual void xFormulaMagic(string formula, string formuladisPlay)
		{
			if (ocx == null)
				{
				throw new AxHost.InvalidActiveXStateException("xFormulaMagic", AxHost.ActiveXInvokeKind.MethodInvoke);
				}
			ocx.xFormulaMagic(formula, formuladisPlay);
		}
		/// <summary>
		/// AxHost calls this to subscribe to the control's events. The multicaster receives the COM
		/// calls, and ConnectionPointCookie links it to the IfrmBDQSEvents connection point of ocx.
		/// Any exception is swallowed; in that case no events arrive and cookie is not set.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				eventMulticaster = new AxfrmDJHZBDQSEventMulticaster(this);
				cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(C06BDCtl.IfrmBDQSEvents));
			}
			catch(Exception){}
		}

		/// <summary>
		/// Ends the subscription made by CreateSink. If no cookie was set, the call fails and the
		/// exception is swallowed.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				cookie.Disconnect();
			}
			catch(Exception){}
		}

		/// <summary>
		/// AxHost calls this once the COM object exists. GetOcx returns that object, and the cast
		/// to IFormulaForm fills ocx. If the cast fails, the exception is swallowed and ocx stays
		/// null, so later calls to the forwarding members throw instead.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (C06BDCtl.IFormulaForm)GetOcx();
			}
			catch(Exception){}
		}
		/// <summary>
		/// The multicaster calls this for each COM event. Copying the field to a local first means
		/// a handler removed on another thread between the null test and the call cannot cause a
		/// null invocation; the other RaiseOn methods follow the same pattern.
		/// </summary>
		internal void RaiseOnOnActivate(object sender, EventArgs e)
		{	
			EventHandler handler = activateHandler;
			if (handler != null)
				handler(sender, e);
		}
		internal void RaiseOnOnClick(object sender, EventArgs e)
		{	
			EventHandler handler = clickHandler;
			if (handler != null)
				handler(sender, e);
		}
		internal void RaiseOnOnCreate(object sender, EventArgs e)
		{	
			EventHandler handler = createHandler;
			if (handler != null)
				handler(sender, e);
		}
		internal void RaiseOnOnDblClick(object sender, EventArgs e)
		{	
			EventHandler handler = dblClickHandler;
			if (handler != null)
				handler(sender, e);
		}
		internal void RaiseOnOnDestroy(object sender, EventArgs e)
		{	
			EventHandler handler = destroyHandler;
			if (handler != null)
				handler(sender, e);
		}
		internal void RaiseOnOnDeactivate(object sender, EventArgs e)
		{	
			EventHandler handler = deactivateHandler;
			if (handler != null)
				handler(sender, e);
		}
		/// <summary>
		/// Hands handlers the same event object the multicaster created, so any change they make to
		/// its key is visible to the multicaster after this returns.
		/// </summary>
		internal void RaiseOnOnKeyPress(object sender, AxC06BDCtl.IfrmBDQSEvents_OnKeyPressEvent e)
		{	
			IfrmBDQSEvents_OnKeyPressEventHandler handler = keyPressHandler;
			if (handler != null)
				handler(sender, e);
		}
		internal void RaiseOnOnPaint(object sender, EventArgs e)
		{	
			EventHandler handler = paintHandler;
			if (handler != null)
				handler(sender, e);
		}
	}

	/// <summary>
	/// Implements the control's event interface and turns each COM callback into a call on the
	/// owning host, passing the host as sender. Events without data get a new empty EventArgs.
	/// ClassInterfaceType.None stops a class interface from being generated, so COM sees only
	/// IfrmBDQSEvents.
	/// </summary>
	[ClassInterfaceAttribute(ClassInterfaceType.None)]
	public class AxfrmDJHZBDQSEventMulticaster : C06BDCtl.IfrmBDQSEvents
	{
		private FormulaFormHost parent;

		public AxfrmDJHZBDQSEventMulticaster(FormulaFormHost parent)
		{
			this.parent = parent;
		}

		public virtual void OnActivate()
		{
			parent.RaiseOnOnActivate(parent, new System.EventArgs());
		}

		public virtual void OnClick()
		{
			parent.RaiseOnOnClick(parent, new System.EventArgs());
		}

		public virtual void OnCreate()
		{
			parent.RaiseOnOnCreate(parent, new System.EventArgs());
		}

		public virtual void OnDblClick()
		{
			parent.RaiseOnOnDblClick(parent, new System.EventArgs());
		}

		public virtual void OnDestroy()
		{
			parent.RaiseOnOnDestroy(parent, new System.EventArgs());
		}

		public virtual void OnDeactivate()
		{
			parent.RaiseOnOnDeactivate(parent, new System.EventArgs());
		}

		/// <summary>
		/// The key arrives by ref. It is wrapped in an event object, the host's handlers run, and
		/// the possibly changed e.key is written back so the control sees it. For example, if the
		/// control passes 65 and a handler sets e.key to 0, key is 0 when this returns.
		/// </summary>
		public virtual void OnKeyPress(ref short key)
		{
			AxC06BDCtl.IfrmBDQSEvents_OnKeyPressEvent e = new AxC06BDCtl.IfrmBDQSEvents_OnKeyPressEvent(key);
			parent.RaiseOnOnKeyPress(parent, e);
			key = e.key;
		}

		public virtual void OnPaint()
		{
			parent.RaiseOnOnPaint(parent, new System.EventArgs());
		}

	}
}
