/*
 * Declares three delegate types and matching EventArgs classes for OnKeyPress events. Each class
 * carries a short key code that handlers can read and overwrite, and the code raising the event
 * can read back whatever value the handlers left.
 */
using System;


namespace AxC06BDCtl
{

	public delegate void IfrmBDInputEvents_OnKeyPressEventHandler(object sender, IfrmBDInputEvents_OnKeyPressEvent e);

	// It provides data for the IfrmBDInput.OnKeyPress event.
	public class IfrmBDInputEvents_OnKeyPressEvent : EventArgs
	{
		private short m_key;
		
		public IfrmBDInputEvents_OnKeyPressEvent(short key)
		{
			this.m_key = key;
		}
		
		public short key
		{
			get
			{
				return this.m_key;
			}
			set
			{
				this.m_key = value;
			}
		}
	}

	public delegate void IfrmBDCommEvents_OnKeyPressEventHandler(object sender, IfrmBDCommEvents_OnKeyPressEvent e);

	// It provides data for the IfrmBDComm.OnKeyPress event.
	public class IfrmBDCommEvents_OnKeyPressEvent : EventArgs
	{
		private short m_key;
		
		public IfrmBDCommEvents_OnKeyPressEvent(short key)
		{
			this.m_key = key;
		}
		
		public short key
		{
			get
			{
				return this.m_key;
			}
			set
			{
				this.m_key = value;
			}
		}
	}

	public delegate void IfrmBDQSEvents_OnKeyPressEventHandler(object sender, IfrmBDQSEvents_OnKeyPressEvent e);

	// It provides data for the IFormulaForm.OnKeyPress event.
	public class IfrmBDQSEvents_OnKeyPressEvent : EventArgs
	{
		private short m_key;
		
		public IfrmBDQSEvents_OnKeyPressEvent(short key)
		{
			this.m_key = key;
		}
		
		/// <summary>
		/// Settable so a handler can replace the key.
		/// AxfrmGLDXLXAPPENDQSEventMulticaster.OnKeyPress copies this value back to the control
		/// after the handlers run.
		/// </summary>
		public short key
		{
			get
			{
				return this.m_key;
			}
			set
			{
				this.m_key = value;
			}
		}
	}
}
