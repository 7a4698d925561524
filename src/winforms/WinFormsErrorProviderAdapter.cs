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



    }

}
