/*
 * Tracks whether a DateTimePicker's value differs from the value it held at construction, reading
 * the state again on each ValueChanged.
 */
using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.winforms {

    /// <summary>
    /// Tracks the selected content of a <see cref="DateTimePicker"/>.
    /// </summary>
    public class WinFormsDateTimePickerState : AbstractWinFormsChangeState<DateTime> {
        private readonly DateTimePicker dateTimePicker;

        /// <since>2.2</since>
        public WinFormsDateTimePickerState(string name, DateTimePicker dateTimePicker) : base(name) {
            this.dateTimePicker = dateTimePicker;
            // Captured before Initialize, so the first reading compares the value to itself and
            // the state starts disabled.
            CleanContent = dateTimePicker.Value;
            dateTimePicker.ValueChanged += delegate { UpdateState(); };
            Initialize();
        }

        public override Control WatchedControl { get { return dateTimePicker; } }

        protected override DateTime DisplayedContent {
            get { return dateTimePicker.Value; }
            set { dateTimePicker.Value = value; }
        }

        protected override bool InternalState {
            // DateTime equality compares ticks, so a change in the time of day alone also counts
            // as a change.
            get { return !dateTimePicker.Value.Equals(CleanContent); }
        }
    }

}
