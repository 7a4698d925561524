/*
 * Tests the adapter base class and the state expression. A recording adapter logs each adjust and
 * process call as text, which shows when targets are adjusted and changed. The expression test
 * checks the evaluation order, the events, and the change reason.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.mivenia.framework.states.winforms;
using Xunit;

namespace com.mivenia.framework.states.tests {

    /// <summary>
    /// Logs every call as "kind target enabled" so the order of calls can be compared as a list.
    /// </summary>
    class RecordingAdapter : AbstractStateAdapter<string> {
        public readonly List<string> Calls = new List<string>();
        protected override void AdjustInitialState(string target, bool enabled) { Calls.Add("adjust " + target + " " + enabled); }
        protected override void ProcessStateChange(string target, bool enabled) { Calls.Add("process " + target + " " + enabled); }
    }

    public class StateTests {
        [Fact]
        public void AdapterAdjustsEachTargetOnceTheStateIsInitializedThenProcessesChanges() {
            ListBoxState state = new ListBoxState();
            RecordingAdapter adapter = new RecordingAdapter();
            adapter.State = state;
            adapter.AddTarget("a");
            // The state is not initialized yet, so the adapter makes no call.
            Assert.Empty(adapter.Calls);
            state.Show("x");
            adapter.AddTarget("b");
            state.Edit("y");
            // Initializing adjusts the already added target "a". Target "b", added after
            // initialization, is adjusted at once. The edit then processes both targets in the
            // order they were added.
            Assert.Equal(new[] { "adjust a False", "adjust b False", "process a True", "process b True" }, adapter.Calls);
            Assert.Throws<ArgumentException>(() => adapter.AddTarget("a"));
        }

        [Fact]
        public void ExpressionIsLeftAssociatedAndPassesTheOperandsReasonOn() {
            Control a = new Control(), b = new Control(), c = new Control();
            b.Enabled = false;
            IStateExpression expression = new SimpleStateExpression("e")
                .Or(new WinFormsEnabledState("a", a)).Or(new WinFormsEnabledState("b", b)).AndNot(new WinFormsEnabledState("c", c));
            int events = 0;
            expression.StateChanged += delegate { events++; };
            // (true OR false) AND NOT true; right association would give true.
            Assert.True(expression.IsInitialized);
            // Trace: (true OR false) AND NOT true gives false.
            Assert.False(expression.IsEnabled);
            c.Enabled = false;
            Assert.True(expression.IsEnabled);
            Assert.Same(c, expression.ChangeReason);
            a.Enabled = false;
            // With a disabled, (false OR false) AND NOT false gives false.
            Assert.False(expression.IsEnabled);
            b.Enabled = true;
            Assert.Same(b, expression.ChangeReason);
            Assert.True(expression.IsEnabled);
            a.Enabled = true;
            Assert.Same(a, expression.ChangeReason);
            // The events came from c, a and b flipping the result. Re-enabling a left it true, yet
            // it still updated the reason.
            Assert.Equal(3, events);
        }
    }

}
