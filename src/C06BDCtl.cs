/*
 * Declares the contract that the wrappers use with the formula form: IFormulaForm, with its
 * properties and three formula methods, the IfrmBDQSEvents interface that event sinks implement,
 * and the two enums for border style and print scale. InitFrm loads a formula and its display
 * text, GetFormulaString reads them back and xFormulaMagic replaces them. Font can be read through
 * its getter but can only be set through let_Font.
 */
namespace C06BDCtl
{
    /// <summary>
    /// The formula-editing ActiveX form, as the wrappers in AxC06BDCtl call it.
    /// </summary>
    public interface IFormulaForm
    {
        bool Visible { get; set; }
        bool AutoScroll { get; set; }
        bool AutoSize { get; set; }
        TxActiveFormBorderStyle AxBorderStyle { get; set; }
        string Caption { get; set; }
        /// <summary>
        /// An OLE colour value.
        /// </summary>
        uint Color { get; set; }
        stdole.IFontDisp Font { get; }
        void let_Font(stdole.IFontDisp font);
        bool KeyPreview { get; set; }
        int PixelsPerInch { get; set; }
        TxPrintScale PrintScale { get; set; }
        bool Scaled { get; set; }
        bool Active { get; }
        bool DropTarget { get; set; }
        string HelpFile { get; set; }
        bool DoubleBuffered { get; set; }
        int VisibleDockClientCount { get; }
        bool Enabled { get; set; }
        short Cursor { get; set; }
        /// <summary>
        /// Success is the return value and any message comes back through sErrorMsg;
        /// FormulaFormStandIn keeps only sSelfBDS and sSelfBDSDisp as the formula and display and
        /// ignores the rest.
        /// </summary>
        bool InitFrm(string sInitParam, string sDataProp, string sBDS, string sSelfBDS, string sSelfBDSDisp, ref string sErrorMsg);
        /// <summary>
        /// In FormulaFormStandIn, a null or empty formula returns false and sets only sError,
        /// leaving the other two untouched.
        /// </summary>
        bool GetFormulaString(ref string bdsStr, ref string bdsDispStr, ref string sError);
        void xFormulaMagic(string formula, string formuladisPlay);
    }

    /// <summary>
    /// The form's events; the wrappers' multicasters implement it as sinks.
    /// </summary>
    public interface IfrmBDQSEvents
    {
        void OnActivate();
        void OnClick();
        void OnCreate();
        void OnDblClick();
        void OnDestroy();
        void OnDeactivate();
        /// <summary>
        /// Because key is passed by ref, each sink can replace it and the next sink sees the new
        /// value; PressKey depends on this.
        /// </summary>
        void OnKeyPress(ref short key);
        void OnPaint();
    }

    /// <summary>
    /// Each member has an explicit numeric value, so the numbers passed to and from the form stay
    /// fixed.
    /// </summary>
    public enum TxActiveFormBorderStyle
    {
        afbNone = 0,
        afbSingle = 1,
        afbSunken = 2,
        afbRaised = 3
    }

    public enum TxPrintScale
    {
        poNone = 0,
        poProportional = 1,
        poPrintToFit = 2
    }
}
