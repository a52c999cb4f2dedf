// Stand-in for the activation that COM does on Windows. Mono's AxHost creates no ActiveX instance
// on Linux and its ConnectionPointCookie is not implemented, so this hands a FormulaFormStandIn to
// a wrapper as its OCX, runs the wrapper's own AttachInterfaces, and connects the wrapper's own
// event multicaster to the form, as the connection point would. Detach undoes it all.
namespace C06BDCtl.Stubs
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    public static class ActiveXActivation
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>
        /// Mono keeps the OCX in this private field and returns it from GetOcx; only its Windows
        /// path fills it.
        /// </summary>
        private static readonly FieldInfo InstanceField = typeof(AxHost).GetField("instance", Private);

        public static FormulaFormStandIn Attach(AxHost wrapper)
        {
            FormulaFormStandIn form = new FormulaFormStandIn();
            InstanceField.SetValue(wrapper, form);
            Invoke(wrapper, "AttachInterfaces");
            FieldInfo multicasterField = MulticasterField(wrapper);
            IfrmBDQSEvents multicaster = (IfrmBDQSEvents)Activator.CreateInstance(multicasterField.FieldType, wrapper);
            multicasterField.SetValue(wrapper, multicaster);
            form.Advise(multicaster);
            return form;
        }

        /// <summary>
        /// Runs the wrapper's own DetachSink, disconnects its multicaster from the form and clears
        /// the OCX, so that AxHost.Dispose does not release a managed object as a COM object.
        /// </summary>
        public static void Detach(AxHost wrapper)
        {
            FormulaFormStandIn form = (FormulaFormStandIn)InstanceField.GetValue(wrapper);
            Invoke(wrapper, "DetachSink");
            form.Unadvise((IfrmBDQSEvents)MulticasterField(wrapper).GetValue(wrapper));
            InstanceField.SetValue(wrapper, null);
        }

        private static void Invoke(AxHost wrapper, string method)
        {
            wrapper.GetType().GetMethod(method, Private).Invoke(wrapper, null);
        }

        private static FieldInfo MulticasterField(AxHost wrapper)
        {
            return wrapper.GetType().GetFields(Private).Single(field => typeof(IfrmBDQSEvents).IsAssignableFrom(field.FieldType));
        }
    }
}
