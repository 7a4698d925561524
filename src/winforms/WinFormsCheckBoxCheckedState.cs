using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {

    /// <summary>
    /// A state that tracks the <see cref="CheckBox.Checked"/> property,
    /// comparing to <see cref="CompareChecked"/>, by default <code>true</code>.
    /// </summary>
    /// <since>2.2</since>
    public class WinFormsCheckBoxCheckedState : AbstractWinFormsChangeState<bool> {
        private readonly CheckBox checkBox;

        /// <since>2.2</since>
        public WinFormsCheckBoxCheckedState(string name, CheckBox checkBox) : base(name) {
            this.checkBox = checkBox;
            CleanContent = true;
            checkBox.CheckedChanged += delegate { UpdateState(); };
            Initialize();
        }

        /// <summary>
        /// Sets the checked-property to compare to,
        /// by default, <code>true</code>.
        /// </summary>
        /// <since>2.2</since>
        public bool CompareChecked { set { CleanContent = value; } }
        /// <see cref="AbstractWinFormsChangeState{T}"/>
        public override Control WatchedControl { get { return checkBox; } }
        /// <see cref="AbstractWinFormsChangeState{T}"/>
        protected override bool DisplayedContent { get { return checkBox.Checked; } set { checkBox.Checked = value; } }
        /// <see cref="AbstractWinFormsChangeState{T}"/>
        protected sealed override bool InternalState { get { return checkBox.Checked != CleanContent; } }

    }

}
