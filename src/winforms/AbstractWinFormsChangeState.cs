using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    /// <summary>
    /// Base class for the WinForms states.
    /// </summary>
    /// <typeparam name="T">
    /// The type of the content.
    /// </typeparam>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public abstract class AbstractWinFormsChangeState<T> : AbstractWinFormsState, IWinFormsChangeState {

        public abstract Control WatchedControl { get; }
        protected abstract T DisplayedContent { get; set; }

        /// <summary>
        /// The baseline against which the displayed content is compared to decide whether it
        /// changed.
        /// </summary>
        protected T CleanContent { get; set; }
        protected T UndoneContent { get; set; }
    }

}
