/*
 * Hosts a COM ActiveX form control inside Windows Forms and exposes its properties, methods and
 * events as .NET members. AxHost first calls AttachInterfaces, which stores the control's
 * IFormulaForm interface in ocx. It then calls CreateSink, which connects an event multicaster to
 * the control's IfrmBDQSEvents connection point. When the control fires an event, the multicaster
 * calls the wrapper's internal Raise methods, which invoke the public .NET events. Until ocx is
 * set, most members throw InvalidActiveXStateException, while Font and Enabled fall back to the
 * base Control values.
 */
namespace AxC06BDCtl
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using C06BDCtl;

	/// <summary>
	/// This class wraps the interaction between ActiveX control Guid: (66C53BD2-C7C0-415F-83A5-79396B244291) and .NET environment. 
	/// </summary>
	[DefaultEvent("OnActivate")]
	[AxHost.ClsidAttribute("{66c53bd2-c7c0-415f-83a5-79396b244291}")]
	[DesignTimeVisible(true)]
	public class AxfrmBasicQSAppend : AxHost
	{
		/// <summary>
		/// Interface to the hosted control, assigned only in AttachInterfaces. It stays null before
		/// the control is created, or if that cast failed, and every forwarding member checks it
		/// first.
		/// </summary>
		private IFormulaForm	ocx;

		/// <summary>
		/// Passes the control's CLSID to AxHost, which creates the COM object later, when the
		/// handle is created, not in this constructor.
		/// </summary>
		public AxfrmBasicQSAppend() : base("66c53bd2-c7c0-415f-83a5-79396b244291")
		{
		}

		#region Manual access to control property(s) GUI Design could not generate

		/// <summary>
		/// Reads and writes the control's own Visible flag, which is separate from the inherited
		/// Control.Visible of the host window.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DispId(1)]
		public virtual System.Boolean CtlVisible
		{
			// Throws rather than returning a default, so a caller cannot mistake "control not
			// created yet" for a real false value.
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("CtlVisible", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.Visible;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("CtlVisible", ActiveXInvokeKind.PropertySet);

				}
				ocx.Visible = value;
			}
		}


		[DispId(2)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Boolean AutoScroll
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("AutoScroll", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.AutoScroll;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("AutoScroll", ActiveXInvokeKind.PropertySet);

				}
				ocx.AutoScroll = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(3)]
		public virtual System.Boolean CtlAutoSize
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("CtlAutoSize", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.AutoSize;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("CtlAutoSize", ActiveXInvokeKind.PropertySet);

				}
				ocx.AutoSize = value;
			}
		}


		/// <summary>
		/// The enum type comes from the interop assembly and is passed through unchanged in both
		/// directions.
		/// </summary>
		[DispId(4)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TxActiveFormBorderStyle AxBorderStyle
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("AxBorderStyle", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.AxBorderStyle;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("AxBorderStyle", ActiveXInvokeKind.PropertySet);

				}
				ocx.AxBorderStyle = value;
			}
		}


		/// <summary>
		/// DispId -518 is the standard COM caption property, so the value goes straight to the
		/// control's Caption.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-518)]
		public virtual System.String Caption
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("Caption", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.Caption;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("Caption", ActiveXInvokeKind.PropertySet);

				}
				ocx.Caption = value;
			}
		}


		/// <summary>
		/// The control stores colour as an OLE colour, an unsigned integer. This property converts
		/// it to and from System.Drawing.Color on each get and set.
		/// </summary>
		[DispId(-501)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ComAliasName("System.UInt32")]
		public virtual Color Color
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertyGet);

				}
				return AxHost.GetColorFromOleColor(ocx.Color);
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("Color", ActiveXInvokeKind.PropertySet);

				}
				ocx.Color = AxHost.GetOleColorFromColor(value);
			}
		}


		/// <summary>
		/// Unlike most properties here, Font never throws on a missing control. The getter returns
		/// the control's font only when ocx exists and PropsValid reports the properties usable;
		/// otherwise it returns base.Font.
		/// </summary>
		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-512)]
		[ComAliasName("stdole.IFontDisp")]
		public override System.Drawing.Font Font
		{
			get
			{
				if (ocx != null && PropsValid())
				{
					return AxHost.GetFontFromIFont(ocx.Font);

				}
				return base.Font;
			}
			set
			{
				// The conversion runs before base.Font is assigned, so a font that cannot be
				// converted throws before the base value changes. Storing on base keeps the font
				// even when there is no control to push it to yet.
				stdole.IFontDisp fontDisp = (stdole.IFontDisp)AxHost.GetIFontFromFont(value);
				base.Font = value;
				if (ocx != null)
				{
					// let_Font sets the property by value through the COM put accessor, passing
					// the converted IFontDisp.
					ocx.let_Font(fontDisp);

				}
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(5)]
		public virtual System.Boolean KeyPreview
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("KeyPreview", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.KeyPreview;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("KeyPreview", ActiveXInvokeKind.PropertySet);

				}
				ocx.KeyPreview = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(6)]
		public virtual System.Int32 PixelsPerInch
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("PixelsPerInch", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.PixelsPerInch;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("PixelsPerInch", ActiveXInvokeKind.PropertySet);

				}
				ocx.PixelsPerInch = value;
			}
		}


		[DispId(7)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TxPrintScale PrintScale
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("PrintScale", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.PrintScale;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("PrintScale", ActiveXInvokeKind.PropertySet);

				}
				ocx.PrintScale = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(8)]
		public virtual System.Boolean Scaled
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("Scaled", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.Scaled;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("Scaled", ActiveXInvokeKind.PropertySet);

				}
				ocx.Scaled = value;
			}
		}


		/// <summary>
		/// Read-only: the wrapper offers no setter, so this state can only be read from the
		/// control.
		/// </summary>
		[DispId(9)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual System.Boolean Active
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("Active", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.Active;
			}
		}


		[DispId(10)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual System.Boolean DropTarget
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("DropTarget", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.DropTarget;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("DropTarget", ActiveXInvokeKind.PropertySet);

				}
				ocx.DropTarget = value;
			}
		}


		[Browsable(false)]
		[DispId(11)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.String HelpFile
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("HelpFile", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.HelpFile;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("HelpFile", ActiveXInvokeKind.PropertySet);

				}
				ocx.HelpFile = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(12)]
		[Browsable(false)]
		public virtual System.Boolean DoubleBuffered
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("DoubleBuffered", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.DoubleBuffered;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("DoubleBuffered", ActiveXInvokeKind.PropertySet);

				}
				ocx.DoubleBuffered = value;
			}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(13)]
		[Browsable(false)]
		public virtual System.Int32 VisibleDockClientCount
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("VisibleDockClientCount", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.VisibleDockClientCount;
			}
		}


		/// <summary>
		/// Like Font, Enabled never throws. The setter always updates base.Enabled and forwards the
		/// value only when the control exists; the getter prefers the control's value once
		/// PropsValid allows it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(-514)]
		public override System.Boolean Enabled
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


		/// <summary>
		/// Exposes the control's cursor as a 16-bit number, not a System.Windows.Forms.Cursor, and
		/// it is independent of Control.Cursor.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DispId(14)]
		public virtual System.Int16 CtlCursor
		{
			get
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("CtlCursor", ActiveXInvokeKind.PropertyGet);

				}
				return ocx.Cursor;
			}
			set
			{
				if (ocx == null)
				{
					throw new InvalidActiveXStateException("CtlCursor", ActiveXInvokeKind.PropertySet);

				}
				ocx.Cursor = value;
			}
		}


		#endregion

		#region Manual access to event(s) GUI Design could not generate

		/// <summary>
		/// These events are raised only through the Raise methods below, which the multicaster
		/// calls when the COM control fires the matching event.
		/// </summary>
		public event EventHandler OnActivate	;

		public event EventHandler OnClick	;

		public event EventHandler OnCreate	;

		public event EventHandler OnDblClick	;

		public event EventHandler OnDestroy	;

		public event EventHandler OnDeactivate	;

		/// <summary>
		/// Handlers receive the key inside an event object and may change it; the new value is
		/// passed back to the control.
		/// </summary>
		public event IfrmBDQSEvents_OnKeyPressEventHandler OnKeyPress;

		public event EventHandler OnPaint	;

		#endregion

		#region Manual access to method(s) GUI Design could not generate

		/// <summary>
		/// The COM method takes the error message by ref, but the wrapper exposes it as out. The
		/// variable must be assigned null before it can be passed by ref, and the control's boolean
		/// result is returned as is.
		/// </summary>
		public virtual System.Boolean InitFrm(System.String sInitParam, System.String sDataProp, System.String sBDS, System.String sSelfBDS, System.String sSelfBDSDisp, out System.String sErrorMsg)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("InitFrm", ActiveXInvokeKind.MethodInvoke);

			}
			sErrorMsg = null;
			return ocx.InitFrm(sInitParam, sDataProp, sBDS, sSelfBDS, sSelfBDSDisp, ref sErrorMsg);
		}


		/// <summary>
		/// All three outputs are set to null before the ref call for the same reason as InitFrm.
		/// Whatever the control writes into them is returned to the caller.
		/// </summary>
		public virtual System.Boolean GetFormulaString(out System.String bdsStr, out System.String bdsDispStr, out System.String sError)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("GetFormulaString", ActiveXInvokeKind.MethodInvoke);

			}
			bdsStr = null; bdsDispStr = null; sError = null;
			return ocx.GetFormulaString(ref bdsStr, ref bdsDispStr, ref sError);
		}


		/// <summary>
		/// Passes both strings to the control unchanged and returns nothing.
		/// </summary>
		public virtual void xFormulaMagic(System.String formula, System.String formuladisPlay)
		{
			if (ocx == null)
			{
				throw new InvalidActiveXStateException("xFormulaMagic", ActiveXInvokeKind.MethodInvoke);

			}
			ocx.xFormulaMagic(formula, formuladisPlay);
		}


		#endregion

		#region Manual control initialization GUI Design could not generate

		/// <summary>
		/// Holds the event connection made in CreateSink so that DetachSink can disconnect it.
		/// </summary>
		private ConnectionPointCookie			cookie;
		private AxfrmBasicQSAppendEventMulticaster	eventMulticaster;

		/// <summary>
		/// Any exception is swallowed, so a failed connection leaves the control running with none
		/// of the .NET events firing, and cookie may stay null.
		/// </summary>
		protected override void CreateSink()
		{
			try
			{
				// Create a new Sink and assign current Event Multicaster to it!
				eventMulticaster		= new AxfrmBasicQSAppendEventMulticaster(this);
				cookie				= new ConnectionPointCookie(ocx, eventMulticaster, typeof(IfrmBDQSEvents));

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Detaches the events sink.
		/// </summary>
		protected override void DetachSink()
		{
			try
			{
				// If CreateSink failed and cookie is null, the exception raised here is caught as
				// well, so detaching never throws.
				cookie.Disconnect();

			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Callback when the activeX control is ready to be hosted in .NET environment.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				// GetOcx returns the created COM object. If the cast fails, the exception is
				// swallowed and ocx stays null, so later member calls throw
				// InvalidActiveXStateException.
				ocx=(IFormulaForm)GetOcx();

			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region Functions that used by ActiveX Event Multicaster

		internal void RaiseOnOnActivate(System.Object sender, System.EventArgs e)
		{
			// Copying the delegate to a local first means a handler removed on another thread
			// between the null check and the call cannot cause a null invocation.
			EventHandler handler = OnActivate;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		internal void RaiseOnOnClick(System.Object sender, System.EventArgs e)
		{
			EventHandler handler = OnClick;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		internal void RaiseOnOnCreate(System.Object sender, System.EventArgs e)
		{
			EventHandler handler = OnCreate;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		internal void RaiseOnOnDblClick(System.Object sender, System.EventArgs e)
		{
			EventHandler handler = OnDblClick;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		internal void RaiseOnOnDestroy(System.Object sender, System.EventArgs e)
		{
			EventHandler handler = OnDestroy;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		internal void RaiseOnOnDeactivate(System.Object sender, System.EventArgs e)
		{
			EventHandler handler = OnDeactivate;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		/// <summary>
		/// Handlers run synchronously, so by the time this returns, any change they made to e.key
		/// is visible to the multicaster.
		/// </summary>
		internal void RaiseOnOnKeyPress(System.Object sender, IfrmBDQSEvents_OnKeyPressEvent e)
		{
			IfrmBDQSEvents_OnKeyPressEventHandler handler = OnKeyPress;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		internal void RaiseOnOnPaint(System.Object sender, System.EventArgs e)
		{
			EventHandler handler = OnPaint;
			if (handler != null)
			{
				handler(sender, e);

			}
		}

		#endregion

	}



	#region EventMulticaster
	/// <summary>
	/// Handles Activex control's events and wrap them as .NET events and fire
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	public class AxfrmBasicQSAppendEventMulticaster : IfrmBDQSEvents
	{
		#region IfrmBDQSEvents Members

		/// <summary>
		/// The wrapper whose Raise methods receive the forwarded events. It is set once in the
		/// constructor.
		/// </summary>
		private AxfrmBasicQSAppend	parent;

		/// <summary>
		/// Creates the class that raises events for .NET client 
		/// </summary>
		/// <param name="parent">A reference to the main wrapper class</param>
		public AxfrmBasicQSAppendEventMulticaster(AxfrmBasicQSAppend parent)
		{
			this.parent=parent;
		}

		/// <summary>
		/// Each COM event method passes the wrapper, not the multicaster, as sender, so handlers
		/// see the control they subscribed to.
		/// </summary>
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
		/// The control passes the key by reference. It is wrapped in an event object and read back
		/// after the handlers run, so if a handler sets e.key to 13, the control receives 13 in
		/// key.
		/// </summary>
		public virtual void OnKeyPress(ref System.Int16 key)
		{
			IfrmBDQSEvents_OnKeyPressEvent	e		= new IfrmBDQSEvents_OnKeyPressEvent(key);
			parent.RaiseOnOnKeyPress(parent, e);
			key = e.key;
		}

		public virtual void OnPaint()
		{
			parent.RaiseOnOnPaint(parent, new System.EventArgs());
		}

		#endregion
	}
	#endregion
}
