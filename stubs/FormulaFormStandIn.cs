// Stand-in for the native formula-editing ActiveX form. The real form is a Windows-only ActiveX
// control that Mono's AxHost never creates on Linux; this plain class takes its place so the
// wrappers' jobs can run. It keeps what is set on it, keeps a formula and its display text, and
// raises the form's events to the sinks connected to it.
namespace C06BDCtl.Stubs
{
    using System;
    using System.Collections.Generic;

    public class FormulaFormStandIn : IFormulaForm
    {
        private readonly List<IfrmBDQSEvents> sinks = new List<IfrmBDQSEvents>();
        private string formula;
        private string formulaDisplay;

        public bool Visible { get; set; }
        public bool AutoScroll { get; set; }
        public bool AutoSize { get; set; }
        public TxActiveFormBorderStyle AxBorderStyle { get; set; }
        public string Caption { get; set; }
        public uint Color { get; set; }
        public stdole.IFontDisp Font { get; private set; }
        public bool KeyPreview { get; set; }
        public int PixelsPerInch { get; set; }
        public TxPrintScale PrintScale { get; set; }
        public bool Scaled { get; set; }
        public bool Active { get; set; }
        public bool DropTarget { get; set; }
        public string HelpFile { get; set; }
        public bool DoubleBuffered { get; set; }
        public int VisibleDockClientCount { get; set; }
        public bool Enabled { get; set; }
        public short Cursor { get; set; }

        /// <summary>
        /// The key the sinks handed back from the last key press.
        /// </summary>
        public short LastKey { get; private set; }

        public void let_Font(stdole.IFontDisp font)
        {
            this.Font = font;
        }

        public bool InitFrm(string sInitParam, string sDataProp, string sBDS, string sSelfBDS, string sSelfBDSDisp, ref string sErrorMsg)
        {
            this.formula = sSelfBDS;
            this.formulaDisplay = sSelfBDSDisp;
            return true;
        }

        public bool GetFormulaString(ref string bdsStr, ref string bdsDispStr, ref string sError)
        {
            if (string.IsNullOrEmpty(this.formula))
            {
                sError = "No formula has been entered.";
                return false;
            }
            bdsStr = this.formula;
            bdsDispStr = this.formulaDisplay;
            return true;
        }

        public void xFormulaMagic(string formula, string formuladisPlay)
        {
            this.formula = formula;
            this.formulaDisplay = formuladisPlay;
        }

        public void Advise(IfrmBDQSEvents sink)
        {
            this.sinks.Add(sink);
        }

        public void Unadvise(IfrmBDQSEvents sink)
        {
            this.sinks.Remove(sink);
        }

        /// <summary>
        /// Raises one event, for example <c>form.Raise(sink => sink.OnClick())</c>, on every sink.
        /// </summary>
        public void Raise(Action<IfrmBDQSEvents> raiseEvent)
        {
            foreach (IfrmBDQSEvents sink in this.sinks.ToArray())
            {
                raiseEvent(sink);
            }
        }

        /// <summary>
        /// Passes the key through every sink, each seeing the key the one before handed back.
        /// </summary>
        public void PressKey(short key)
        {
            this.Raise(sink => sink.OnKeyPress(ref key));
            this.LastKey = key;
        }
    }
}
