using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    
    /// <summary>
    /// A state that tracks the <see cref="Control.Enabled"/> property.
    /// </summary>
    /// <since>2.2</since>
    public class WinFormsEnabledState : AbstractWinFormsState {
        private readonly Control control;

        /// <since>2.2</since>
        public WinFormsEnabledState(string name, Control control) : base(name) {
            this.control = control;
            control.EnabledChanged += delegate { UpdateState(); };
            Initialize();
        }

        /// <summary>
        /// The control is the reason.
        /// </summary>
        protected override void SetReason() {
            ChangeReasonInternal = control;
        }

        /// <remarks>
        /// Reads the <see cref="Control.Enabled"/> property.
        /// </remarks>
        /// <see cref="AbstractWinFormsState"/>
        protected override bool InternalState { get { return control.Enabled; } }

    }

}
