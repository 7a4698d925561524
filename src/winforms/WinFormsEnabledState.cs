using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    
    /// <summary>
    /// A state that tracks the <see cref="Control.Enabled"/> property.
    /// </summary>
    /// <since>2.2</since>
    public class WinFormsEnabledState : AbstractWinFormsState {
        private readonly Control control;

        /// <remarks>
        /// Reads the <see cref="Control.Enabled"/> property.
        /// </remarks>
        /// <see cref="AbstractWinFormsState"/>
        protected override bool InternalState { get { return control.Enabled; } }

    }

}
