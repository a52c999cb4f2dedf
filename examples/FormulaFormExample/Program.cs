/*
 * Picks a wrapper class by name from the AxHost subclasses in the assembly that holds
 * BdqsFormAxHost, attaches a FormulaFormStandIn to it and then drives it through a dynamic
 * reference. It subscribes to two events, sets and reads Caption, loads a formula, reads it,
 * replaces it with a parenthesised copy and reads it again. Finally it makes the form raise
 * OnActivate and a key press. Attach has to run before any member of the wrapper is used, and
 * Detach before the using block disposes the wrapper.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AxC06BDCtl;
using C06BDCtl.Stubs;

/// <summary>
/// Does a host program's part with one wrapper: attaches the (stand-in) formula form, sets and
/// reads a property, loads, reads and replaces a formula, and handles the form's events.
/// Usage: FormulaFormExample WRAPPER FORMULA DISPLAY
/// </summary>
internal static class Program
{
    private static int Main(string[] args)
    {
        // This list serves both to find the requested wrapper and to print the usage text.
        Type[] wrapperTypes = typeof(BdqsFormAxHost).Assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(AxHost))).ToArray();
        // The argument-count test sits inside the predicate, so a wrong count and an unknown name
        // both give null and reach the same usage branch.
        Type wrapperType = wrapperTypes.FirstOrDefault(type => args.Length == 3 && type.Name == args[0]);
        if (wrapperType == null)
        {
            Console.WriteLine("usage: FormulaFormExample WRAPPER FORMULA DISPLAY, where WRAPPER is one of:");
            Console.WriteLine(string.Join(Environment.NewLine, wrapperTypes.Select(type => "  " + type.Name)));
            return 1;
        }

        using (AxHost wrapper = (AxHost)Activator.CreateInstance(wrapperType))
        {
            FormulaFormStandIn form = ActiveXActivation.Attach(wrapper);
            // The wrapper type is known only at run time, so its members are bound dynamically.
            dynamic host = wrapper;
            // The handler writes the uppercased key back into e.key, so a pressed 'a' (97) comes
            // back as 'A' (65) in the LastKey print below.
            host.OnKeyPress += new IfrmBDQSEvents_OnKeyPressEventHandler((sender, e) => e.key = (short)char.ToUpperInvariant((char)e.key));
            host.OnActivate += new EventHandler((sender, e) => Console.WriteLine("OnActivate raised by " + sender.GetType().Name));

            host.Caption = "Formula editor";
            Console.WriteLine("Caption: " + host.Caption);

            string formula, display, error;
            // The first three arguments are left empty; the formula and display text come from the
            // second and third command-line arguments.
            bool ok = host.InitFrm("", "", "", args[1], args[2], out error);
            Console.WriteLine("InitFrm: " + ok + ", error: " + error);
            ok = host.GetFormulaString(out formula, out display, out error);
            Console.WriteLine("GetFormulaString: " + ok + ", formula: " + formula + ", display: " + display + ", error: " + error);
            // For example, a formula A+B becomes (A+B), and its display text is wrapped the same
            // way.
            host.xFormulaMagic("(" + args[1] + ")", "(" + args[2] + ")");
            ok = host.GetFormulaString(out formula, out display, out error);
            Console.WriteLine("after xFormulaMagic: " + ok + ", formula: " + formula + ", display: " + display + ", error: " + error);

            // Every connected sink gets OnActivate, which reaches the handler above.
            form.Raise(sink => sink.OnActivate());
            form.PressKey((short)'a');
            Console.WriteLine("key pressed: a, key the handler returned: " + (char)form.LastKey);

            // This clears the form from the wrapper while still inside the using block, so Dispose
            // does not release it as a COM object.
            ActiveXActivation.Detach(wrapper);
        }
        return 0;
    }
}
