/*
 * Tests each WinForms state type against its control. The text state is checked for trimming,
 * save, undo and redo. The checked states compare against CompareChecked, the date and selection
 * states undo to their first value, and the enabled and read-only states follow their properties.
 * The fill state is checked against a size threshold. Table builds the data sources that the bound
 * controls use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using com.mivenia.framework.states.winforms;
using Xunit;

namespace com.mivenia.framework.states.tests {

    public class WinFormsStateTests {
        [Fact]
        public void TextStateTrimsAndSavesUndoesAndRedoes() {
            TextBox textBox = new TextBox();
            textBox.Text = "ab";
            WinFormsTextState state = new WinFormsTextState("text", textBox);
            state.TrimControlText = WinFormsTextState.Trimming.End;
            // With end trimming, "ab  " compares as "ab", the initial text, so nothing reads as
            // changed.
            textBox.Text = "ab  ";
            Assert.True(state.IsInitialized);
            Assert.False(state.IsEnabled);
            textBox.Text = "abc";
            Assert.True(state.IsEnabled);
            Assert.Equal(Change.Done, state.ChangeReason);
            // Save makes "abc" the unchanged text.
            state.Save();
            Assert.False(state.IsEnabled);
            textBox.Text = "abd";
            // Undo restores the saved "abc" and records "abd", which Redo then shows again.
            state.Undo();
            Assert.Equal("abc", textBox.Text);
            Assert.False(state.IsEnabled);
            Assert.Equal(Change.Undone, state.ChangeReason);
            state.Redo();
            Assert.Equal("abd", textBox.Text);
            Assert.True(state.IsEnabled);
        }

        [Fact]
        public void SilentStateHidesTheReasonUntilItQuitsSilence() {
            TextBox textBox = new TextBox();
            WinFormsTextState state = new WinFormsTextState("text", textBox);
            state.Silent = true;
            // The edit still enables the state; only its reason is hidden.
            textBox.Text = "x";
            Assert.True(state.IsEnabled);
            Assert.Null(state.ChangeReason);
            state.QuitSilence();
            Assert.Equal(Change.Done, state.ChangeReason);
        }

        [Fact]
        public void CheckedStatesCompareToCompareChecked() {
            CheckBox checkBox = new CheckBox();
            WinFormsCheckBoxCheckedState checkBoxState = new WinFormsCheckBoxCheckedState("check", checkBox);
            // Trace: the state is enabled while Checked differs from CompareChecked. At first
            // CompareChecked is true and the box is unchecked, so the state is enabled; checking
            // the box disables it.
            Assert.True(checkBoxState.IsEnabled);
            checkBox.Checked = true;
            Assert.False(checkBoxState.IsEnabled);
            // With CompareChecked false, an unchecked box reads false and a checked box reads
            // true.
            checkBoxState.CompareChecked = false;
            checkBox.Checked = false;
            Assert.False(checkBoxState.IsEnabled);
            checkBox.Checked = true;
            Assert.True(checkBoxState.IsEnabled);

            RadioButton radioButton = new RadioButton();
            WinFormsRadioButtonCheckedState radioState = new WinFormsRadioButtonCheckedState("radio", radioButton);
            Assert.True(radioState.IsEnabled);
            radioButton.Checked = true;
            Assert.False(radioState.IsEnabled);
        }

        [Fact]
        public void DateStateUndoesToTheSavedDate() {
            DateTimePicker picker = new DateTimePicker();
            DateTime saved = picker.Value;
            // The picker's value at construction is the saved one, so a one-minute move counts as
            // a change.
            WinFormsDateTimePickerState state = new WinFormsDateTimePickerState("date", picker);
            picker.Value = saved.AddMinutes(1);
            Assert.True(state.IsEnabled);
            state.Undo();
            Assert.Equal(saved, picker.Value);
            Assert.False(state.IsEnabled);
        }

        [Fact]
        public void SelectionStatesTrackIndexItemAndValue() {
            ComboBox comboBox = new ComboBox();
            comboBox.Items.AddRange(new object[] { "a", "b" });
            WinFormsSelectedIndexState indexState = new WinFormsSelectedIndexState("index", comboBox);
            comboBox.SelectedIndex = 1;
            Assert.True(indexState.IsEnabled);
            indexState.Undo();
            // The combo box had no selection when the state was built, so Undo clears it again.
            Assert.Equal(WinFormsSelectedIndexState.NoSelection, comboBox.SelectedIndex);

            ListBox listBox = new ListBox();
            listBox.Items.AddRange(new object[] { "a", "b" });
            listBox.SelectedIndex = 0;
            // The state is built after "a" is selected, so "a" is the saved item.
            WinFormsSelectedItemState itemState = new WinFormsSelectedItemState("item", listBox);
            listBox.SelectedItem = "b";
            Assert.True(itemState.IsEnabled);
            itemState.Undo();
            Assert.Equal("a", listBox.SelectedItem);
            Assert.False(itemState.IsEnabled);

            // The combo box sits in a form so its DataSource binding has a binding context.
            using (Form form = new Form()) {
                ComboBox values = new ComboBox();
                form.Controls.Add(values);
                values.DisplayMember = "Name";
                values.ValueMember = "Id";
                values.DataSource = Table("a", "b");
                WinFormsSelectedValueState valueState = new WinFormsSelectedValueState("value", values);
                values.SelectedIndex = 1;
                Assert.True(valueState.IsEnabled);
                valueState.Undo();
                // SelectedValue comes from the Id column, and row "a" has Id 0 in Table.
                Assert.Equal(0, values.SelectedValue);
                Assert.False(valueState.IsEnabled);
            }
        }

        [Fact]
        public void SelectedIndexStateMovesTheDataGridRow() {
            using (Form form = new Form()) {
                DataGrid dataGrid = new DataGrid();
                form.Controls.Add(dataGrid);
                dataGrid.DataSource = Table("a", "b", "c");
                form.Show();
                WinFormsSelectedIndexState state = new WinFormsSelectedIndexState("row", dataGrid);
                // Moving from the first row to the third counts as a change; Undo returns to row 0
                // and Redo to row 2.
                dataGrid.CurrentRowIndex = 2;
                Assert.True(state.IsEnabled);
                state.Undo();
                Assert.Equal(0, dataGrid.CurrentRowIndex);
                Assert.False(state.IsEnabled);
                state.Redo();
                Assert.Equal(2, dataGrid.CurrentRowIndex);
            }
        }

        [Fact]
        public void EnabledAndReadOnlyStatesFollowTheirControl() {
            TextBox textBox = new TextBox();
            WinFormsEnabledState enabledState = new WinFormsEnabledState("enabled", textBox);
            WinFormsTextBoxReadOnlyState readOnlyState = new WinFormsTextBoxReadOnlyState("readonly", textBox);
            Assert.True(enabledState.IsEnabled);
            Assert.False(readOnlyState.IsEnabled);
            textBox.Enabled = false;
            textBox.ReadOnly = true;
            Assert.False(enabledState.IsEnabled);
            Assert.True(readOnlyState.IsEnabled);
            // The read-only state gives its control as the change reason.
            Assert.Same(textBox, readOnlyState.ChangeReason);
        }

        [Fact]
        public void FillStateIsInitializedOnBindingAndComparesToItsThreshold() {
            using (Form form = new Form()) {
                ListBox listBox = new ListBox();
                form.Controls.Add(listBox);
                // The threshold here is 2.
                WinFormsDataSourceListFillState state = new WinFormsDataSourceListFillState("fill", listBox, 2);
                // The fill state stays uninitialized until a data source is bound.
                Assert.False(state.IsInitialized);
                BindingList<string> list = new BindingList<string> { "a", "b" };
                listBox.DataSource = list;
                Assert.True(state.IsInitialized);
                // Two items against the threshold of 2 read as enabled. A third item turns the
                // state off.
                Assert.True(state.IsEnabled);
                list.Add("c");
                Assert.False(state.IsEnabled);
            }
        }

        /// <summary>
        /// Builds rows whose Id is the position from 0 and whose Name is the given string. For
        /// example, Table("a", "b") gives (0, "a") and (1, "b").
        /// </summary>
        static DataTable Table(params string[] names) {
            DataTable table = new DataTable();
            table.Columns.Add("Id", typeof(int));
            table.Columns.Add("Name", typeof(string));
            for (int i = 0; i < names.Length; ++i) table.Rows.Add(i, names[i]);
            return table;
        }
    }

}
