using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    
    /// <summary>
    /// A state that tracks the readonly-property of a <see cref="TextBoxBase"/>.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public class WinFormsTextBoxReadOnlyState : AbstractWinFormsState {
        private readonly TextBoxBase textBox;

        /// <since>2.2</since>
        public WinFormsTextBoxReadOnlyState(string name, TextBoxBase textBox) : base(name) {
            this.textBox = textBox;
            textBox.ReadOnlyChanged += delegate { UpdateState(); };
            Initialize();
        }

        /// <summary>
        /// The control is the reason.
        /// </summary>
        protected override void SetReason() {
            ChangeReasonInternal = textBox;
        }

        /// <remarks>
        /// Reads the <see cref="TextBoxBase.ReadOnly"/> property.
        /// </remarks>
        /// <see cref="AbstractWinFormsState"/>
        protected override bool InternalState { get { return textBox.ReadOnly; } }
    }

}
