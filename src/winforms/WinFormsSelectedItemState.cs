/*
 * Tracks whether the selected item of a ComboBox or ListBox differs from the one selected at
 * construction, reading the state again on each SelectedIndexChanged; Undo and Redo write the item
 * back through DisplayedContent.
 */
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    /// <summary>
    /// A state that applies to a <see cref="ListControl"/>, and tracks
    /// the <see cref="ComboBox.SelectedItem"/>.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public class WinFormsSelectedItemState : AbstractWinFormsChangeState<object> {

        private readonly ListControl listControl;
        private readonly ControlType controlType;

        /// <summary>
        /// Tracks a <see cref="ComboBox"/> or a <see cref="ListBox"/>.
        /// </summary>
        /// <since>2.2</since>
        public WinFormsSelectedItemState(string name, ListControl listControl) : base(name) {
            this.listControl = listControl;
            // Must be set before CleanContent is read, because DisplayedContent picks its cast
            // from it; any control that is not a ComboBox takes the ListBox branch.
            controlType = listControl is ComboBox ? ControlType.Combobox : ControlType.Listbox;
            ListenToSelectedIndex(listControl);
            CleanContent = DisplayedContent;
            Initialize();
        }

        public override Control WatchedControl { get { return listControl; } }

        protected override object DisplayedContent {
            get { return controlType == ControlType.Combobox ? ((ComboBox)listControl).SelectedItem : ((ListBox)listControl).SelectedItem; }
            set {
                if (controlType == ControlType.Combobox) ((ComboBox)listControl).SelectedItem = value;
                else ((ListBox)listControl).SelectedItem = value;
            }
        }

        /// <summary>
        /// Static Equals treats two nulls as equal, so having nothing selected at the start and
        /// nothing now counts as unchanged, while picking any item makes the state enabled.
        /// </summary>
        protected sealed override bool InternalState { get { return !Equals(DisplayedContent, CleanContent); } }

        protected enum ControlType { Combobox, Listbox };
    }

}
