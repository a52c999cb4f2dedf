/*
 * Implements the control's IfrmBDQSEvents sink. The host's CreateSink hands an instance to the
 * connection point. Each native callback here builds the managed event arguments and calls the
 * matching internal Raise method on the parent host, with the host as sender.
 */
namespace AxC06BDCtl
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wires native events to the managed world for <see cref="T:AxC06BDCtl.FormulaFormActiveXHost" />.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class FormulaFormActiveXHostEventMulticaster : C06BDCtl.IfrmBDQSEvents
    {
        /// <summary>
        /// Set once in the constructor; every callback forwards to this host.
        /// </summary>
        private FormulaFormActiveXHost parent;

        public FormulaFormActiveXHostEventMulticaster(FormulaFormActiveXHost parent)
        {
            this.parent = parent;
        }

        public virtual void OnActivate()
        {
            this.parent.RaiseOnOnActivate(this.parent, new EventArgs());
        }

        public virtual void OnClick()
        {
            this.parent.RaiseOnOnClick(this.parent, new EventArgs());
        }

        public virtual void OnCreate()
        {
            this.parent.RaiseOnOnCreate(this.parent, new EventArgs());
        }

        public virtual void OnDblClick()
        {
            this.parent.RaiseOnOnDblClick(this.parent, new EventArgs());
        }

        public virtual void OnDeactivate()
        {
            this.parent.RaiseOnOnDeactivate(this.parent, new EventArgs());
        }

        public virtual void OnDestroy()
        {
            this.parent.RaiseOnOnDestroy(this.parent, new EventArgs());
        }

        /// <summary>
        /// The key is passed by reference. Copying e.key back after the handlers run lets a
        /// handler's change reach the native caller, for example a handler that sets key to 0
        /// returns 0.
        /// </summary>
        public virtual void OnKeyPress(ref short key)
        {
            IfrmBDQSEvents_OnKeyPressEvent e = new IfrmBDQSEvents_OnKeyPressEvent(key);
            this.parent.RaiseOnOnKeyPress(this.parent, e);
            key = e.key;
        }

        public virtual void OnPaint()
        {
            this.parent.RaiseOnOnPaint(this.parent, new EventArgs());
        }
    }
}
