using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    
    /// <summary>
    /// A state that tracks the <see cref="RadioButton.Checked"/> property.
    /// It compares it to <see cref="CompareChecked"/>, by default <code>true</code>.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public class WinFormsRadioButtonCheckedState : AbstractWinFormsChangeState<bool> {
        private readonly RadioButton radioButton;

        /// <since>2.2</since>
        public WinFormsRadioButtonCheckedState(string name, RadioButton radioButton) : base(name) {
            this.radioButton = radioButton;
            CleanContent = true;
            radioButton.CheckedChanged += delegate { UpdateState(); };
            Initialize();
        }

        /// <summary>
        /// Sets the state to compare the current state to,
        /// by default, <code>true</code>.
        /// </summary>
        /// <since>2.2</since>
        public bool CompareChecked { set { CleanContent = value; } }
        /// <see cref="AbstractWinFormsChangeState{T}" />
        public override Control WatchedControl { get { return radioButton; } }
        /// <see cref="AbstractWinFormsChangeState{T}" />
        protected override bool DisplayedContent { get { return radioButton.Checked; } set { radioButton.Checked = value; } }
        /// <see cref="AbstractWinFormsChangeState{T}" />
        protected sealed override bool InternalState { get { return CleanContent != radioButton.Checked; } }


    }

}
