/*
 * Lists the six wrapper types that both test classes run over, and checks a wrapper that has never
 * been attached. InitFrm and GetFormulaString throw AxHost.InvalidActiveXStateException, while
 * Enabled starts true and keeps whatever value is set on it.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace AxC06BDCtl.Tests
{
    public class WrapperWithoutFormTests
    {
        public static TheoryData<Type> Wrappers => new TheoryData<Type>
        {
            typeof(BdqsFormAxHost), typeof(FormulaFormActiveXHost), typeof(AxfrmBasicQSAppend),
            typeof(BdQsFormHost), typeof(FormulaFormHost), typeof(BdqsFormHost)
        };

        [Theory]
        [MemberData(nameof(Wrappers))]
        public void MethodsThrowAndEnabledKeepsTheManagedValue(Type wrapperType)
        {
            // Attach is never called here, so the wrapper has no form behind it.
            using (dynamic wrapper = Activator.CreateInstance(wrapperType))
            {
                string error, formula, display;
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.InitFrm("", "", "A", "A", "A", out error));
                Assert.Throws<AxHost.InvalidActiveXStateException>(() => wrapper.GetFormulaString(out formula, out display, out error));
                // With no form attached, Enabled is held by the wrapper itself and does not throw.
                Assert.True(wrapper.Enabled);
                wrapper.Enabled = false;
                Assert.False(wrapper.Enabled);
            }
        }
    }
}
