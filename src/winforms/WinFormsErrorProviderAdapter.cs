using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    /// <summary>
    /// Sets the <see cref="ErrorProvider.SetError(Control, string)"/>
    /// and <see cref="ErrorProvider.GetError(Control)"/> on a sound state change.
    /// </summary>
    /// <remarks>
    /// The error icon is displayed until a repaint of the form.
    /// </remarks>
    /// <since>2.2</since>
    public class WinFormsErrorProviderAdapter : AbstractStateAdapter<Control> {
        private readonly ErrorProvider errorProvider;
        /// <summary>
        /// The text passed to the error provider; it is the text the user sees next to the control.
        /// </summary>
        private string errorText;

        /// <since>2.2</since>
        public string ErrorText { get { return errorText; } set { errorText = value; } }

        /// <since>2.2</since>
        public WinFormsErrorProviderAdapter(ErrorProvider errorProvider) {
            this.errorProvider = errorProvider;
        }

        /// <summary>
        /// Shows the error text while the state is enabled, and clears it while it is not.
        /// </summary>
        protected override void AdjustInitialState(Control target, bool enabled) {
            errorProvider.SetError(target, enabled ? errorText : "");
        }

        /// <see cref="AbstractStateAdapter{T}"/>
        protected override void ProcessStateChange(Control target, bool enabled) {
            AdjustInitialState(target, enabled);
        }


    }

}
