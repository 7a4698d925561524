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

        /// <since>2.2</since>
        protected AbstractWinFormsChangeState(string name) : base(name) {
        }

        /// <see cref="IWinFormsChangeState"/>
        public virtual void Save() {
            CleanContent = DisplayedContent;
            UpdateState();
        }

        /// <see cref="IWinFormsChangeState"/>
        public virtual void Undo() {
            UndoneContent = DisplayedContent;
            DisplayedContent = CleanContent;
            UpdateState();
        }

        /// <see cref="IWinFormsChangeState"/>
        public virtual void Redo() {
            DisplayedContent = UndoneContent;
            UpdateState();
        }

        /// <summary>
        /// <see cref="Change.Done"/> while the content differs from the saved one, else <see cref="Change.Undone"/>.
        /// </summary>
        protected override void SetReason() {
            ChangeReasonInternal = InternalState ? Change.Done : Change.Undone;
        }
    }

}
