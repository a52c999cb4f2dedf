/*
 * Runs each wrapper type against an attached FormulaFormStandIn and checks three things.
 * Properties written on the wrapper must land on the form and read back. Formulas must load, be
 * replaced and read back through the wrapper. Form events must reach the wrapper's subscribers
 * with the wrapper as sender. WithAttached puts Detach in a finally block, so even after a failed
 * assertion the multicaster is disconnected and the form is cleared before the using block
 * disposes the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using C06BDCtl;
using C06BDCtl.Stubs;
using Xunit;

namespace AxC06BDCtl.Tests
{
    public class AttachedWrapperTests
    {
        /// <summary>
        /// Sharing the list keeps both test classes on the same six wrappers.
        /// </summary>
        public static TheoryData<Type> Wrappers => WrapperWithoutFormTests.Wrappers;

        /// <summary>
        /// Maps each wrapper event name to a lambda that raises that event on a sink; OnKeyPress is
        /// left out because it takes a ref key and a different handler type.
        /// </summary>
        private static readonly Dictionary<string, Action<IfrmBDQSEvents>> PlainEvents = new Dictionary<string, Action<IfrmBDQSEvents>>
        {
            { "OnActivate", sink => sink.OnActivate() }, { "OnClick", sink => sink.OnClick() },
            { "OnCreate", sink => sink.OnCreate() }, { "OnDblClick", sink => sink.OnDblClick() },
            { "OnDestroy", sink => sink.OnDestroy() }, { "OnDeactivate", sink => sink.OnDeactivate() },
            { "OnPaint", sink => sink.OnPaint() }
        };

        private static void WithAttached(Type wrapperType, Action<AxHost, FormulaFormStandIn> job)
        {
            using (AxHost wrapper = (AxHost)Activator.CreateInstance(wrapperType))
            {
                FormulaFormStandIn form = ActiveXActivation.Attach(wrapper);
                try
                {
                    job(wrapper, form);
                }
                finally
                {
                    ActiveXActivation.Detach(wrapper);
                }
            }
        }

        [Theory]
        [MemberData(nameof(Wrappers))]
        public void PropertiesReachTheFormAndReadBack(Type wrapperType)
        {
            WithAttached(wrapperType, (wrapper, form) =>
            {
                // Each entry holds the wrapper's property name, the form's property name and a
                // test value; some names differ, such as CtlVisible for Visible and CtlCursor for
                // Cursor.
                var properties = new (string Wrapper, string Form, object Value)[]
                {
                    ("CtlVisible", "Visible", true), ("AutoScroll", "AutoScroll", true),
                    ("CtlAutoSize", "AutoSize", true), ("AxBorderStyle", "AxBorderStyle", TxActiveFormBorderStyle.afbSunken),
                    ("Caption", "Caption", "Formula"), ("KeyPreview", "KeyPreview", true),
                    ("PixelsPerInch", "PixelsPerInch", 120), ("PrintScale", "PrintScale", TxPrintScale.poPrintToFit),
                    ("Scaled", "Scaled", true), ("DropTarget", "DropTarget", true),
                    ("HelpFile", "HelpFile", "formula.hlp"), ("DoubleBuffered", "DoubleBuffered", true),
                    ("CtlCursor", "Cursor", (short)3)
                };
                foreach (var property in properties)
                {
                    // DeclaredOnly limits the search to properties the wrapper type declares
                    // itself, so a same-named member inherited from AxHost or Control is not
                    // picked up.
                    PropertyInfo wrapperProperty = wrapperType.GetProperty(property.Wrapper, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                    wrapperProperty.SetValue(wrapper, property.Value);
                    // This first assertion shows the write reached the form; the next one shows
                    // the wrapper reads the value back.
                    Assert.Equal(property.Value, typeof(FormulaFormStandIn).GetProperty(property.Form).GetValue(form));
                    Assert.Equal(property.Value, wrapperProperty.GetValue(wrapper));
                }

                dynamic host = wrapper;
                // Active and VisibleDockClientCount are read-only on IFormulaForm, so the test
                // sets them on the form class and checks that the wrapper reads them through.
                form.Active = true;
                form.VisibleDockClientCount = 2;
                Assert.True(host.Active);
                Assert.Equal(2, host.VisibleDockClientCount);
                // Once attached, Enabled goes to the form, unlike the unattached case in
                // WrapperWithoutFormTests.
                host.Enabled = true;
                Assert.True(form.Enabled);
            });
        }

        [Theory]
        [MemberData(nameof(Wrappers))]
        public void FormulaIsLoadedReplacedAndReadBack(Type wrapperType)
        {
            WithAttached(wrapperType, (wrapper, form) =>
            {
                dynamic host = wrapper;
                string formula, display, error;
                // No formula has been loaded yet, so the read fails with the form's message.
                Assert.False(host.GetFormulaString(out formula, out display, out error));
                Assert.Equal("No formula has been entered.", error);

                // The last two arguments become the formula and the display text.
                Assert.True(host.InitFrm("", "", "", "A+B", "A plus B", out error));
                Assert.True(host.GetFormulaString(out formula, out display, out error));
                Assert.Equal(("A+B", "A plus B"), (formula, display));

                // Replaces both values without another InitFrm.
                host.xFormulaMagic("(A+B)", "(A plus B)");
                Assert.True(host.GetFormulaString(out formula, out display, out error));
                Assert.Equal(("(A+B)", "(A plus B)"), (formula, display));
            });
        }

        [Theory]
        [MemberData(nameof(Wrappers))]
        public void FormEventsReachSubscribersWithTheWrapperAsSender(Type wrapperType)
        {
            WithAttached(wrapperType, (wrapper, form) =>
            {
                var raised = new List<string>();
                foreach (var plainEvent in PlainEvents)
                {
                    // The handler checks the sender and records which event fired, so the order in
                    // which events are raised is captured.
                    EventHandler handler = (sender, e) => { Assert.Same(wrapper, sender); raised.Add(plainEvent.Key); };
                    wrapperType.GetEvent(plainEvent.Key).AddEventHandler(wrapper, handler);
                    form.Raise(plainEvent.Value);
                }
                // The comparison is a sequence comparison, so each event must fire exactly once
                // and in the dictionary's enumeration order.
                Assert.Equal(PlainEvents.Keys, raised);

                // Each call to this handler adds one to the key it receives.
                IfrmBDQSEvents_OnKeyPressEventHandler keyHandler = (sender, e) => { Assert.Same(wrapper, sender); e.key = (short)(e.key + 1); };
                EventInfo keyPress = wrapperType.GetEvent("OnKeyPress");
                keyPress.AddEventHandler(wrapper, keyHandler);
                // Adding the handler twice makes the key pass through both copies, 65 to 66 to 67,
                // which shows each copy sees the value the one before handed back.
                keyPress.AddEventHandler(wrapper, keyHandler);
                form.PressKey(65);
                Assert.Equal(67, form.LastKey);
            });
        }

        [Theory]
        [MemberData(nameof(Wrappers))]
        public void EventsWithoutSubscribersDoNothing(Type wrapperType)
        {
            WithAttached(wrapperType, (wrapper, form) =>
            {
                EventHandler handler = (sender, e) => Assert.Fail("a removed handler was called");
                foreach (var plainEvent in PlainEvents)
                {
                    EventInfo formEvent = wrapperType.GetEvent(plainEvent.Key);
                    // Adding and then removing the handler leaves no subscriber, so raising the
                    // event must neither call it nor throw.
                    formEvent.AddEventHandler(wrapper, handler);
                    formEvent.RemoveEventHandler(wrapper, handler);
                    form.Raise(plainEvent.Value);
                }
                // No key handler is attached, so 65 comes back unchanged.
                form.PressKey(65);
                Assert.Equal(65, form.LastKey);
            });
        }
    }
}
