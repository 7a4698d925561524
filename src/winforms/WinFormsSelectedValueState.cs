/*
 * Tracks whether a list control's SelectedValue differs from the value it had at construction,
 * reading the state again on each SelectedValueChanged.
 */
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    /// <summary>
    /// A state that applies to a <see cref="ListControl"/>,
    /// and tracks the <see cref="ListControl.SelectedValue"/>.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public class WinFormsSelectedValueState : AbstractWinFormsChangeState<object> {

        private readonly ListControl listControl;

        /// <since>2.2</since>
        public WinFormsSelectedValueState(string name, ListControl listControl) : base(name) {
            this.listControl = listControl;
            CleanContent = listControl.SelectedValue;
            listControl.SelectedValueChanged += delegate { UpdateState(); };
            Initialize();
        }

        public override Control WatchedControl { get { return listControl; } }

        protected override object DisplayedContent {
            get { return listControl.SelectedValue; }
            set { listControl.SelectedValue = value; }
        }

        /// <summary>
        /// Static Equals compares by value and copes with null, so a boxed 5 equals another boxed
        /// 5, where == on object would compare references; a null start value matches only null.
        /// </summary>
        protected override bool InternalState { get { return !Equals(listControl.SelectedValue, CleanContent); } }
    }

}
