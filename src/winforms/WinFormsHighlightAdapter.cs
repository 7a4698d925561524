using System.Drawing;
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    
    /// <summary>
    /// Adapts a <see cref="IState"/>, by coloring a <see cref="Control"/>
    /// in a different color than <see cref="DefaultColor"/>.
    /// </summary>
    /// <since>2.2</since>
    public class WinFormsHighlightAdapter : AbstractStateAdapter<Control> {
        /// <summary>
        /// The color used when the state does not apply, and the color used when it does.
        /// </summary>
        private Color defaultColor;
        private Color highlightColor;

        public Color DefaultColor { get { return defaultColor; } set { defaultColor = value; } }
        public Color HighlightColor { get { return highlightColor; } set { highlightColor = value; } }

        /// <see cref="AbstractStateAdapter{T}"/>
        protected override void AdjustInitialState(Control target, bool enabled) {
            target.BackColor = enabled ? highlightColor : defaultColor;
        }

        /// <see cref="AbstractStateAdapter{T}"/>
        protected override void ProcessStateChange(Control target, bool enabled) {
            AdjustInitialState(target, enabled);
        }

    }

}
