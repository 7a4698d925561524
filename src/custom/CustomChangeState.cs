using com.mivenia.framework.states.winforms;
using System.Windows.Forms;
using System;

namespace com.mivenia.framework.states.custom {
    /// <summary>
    /// A custom state that can track generic content.
    /// </summary>
    /// <typeparam name="TContent">
    /// The content type.
    /// </typeparam>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public abstract partial class CustomChangeState<TContent> : IWinFormsChangeState {
        /// <summary>
        /// These flags are independent of the abstract content members; subclasses decide when they
        /// change.
        /// </summary>
        bool isInitialized;
        bool isEnabled;

        public event EventHandler StateChanged;

        /// <summary>
        /// Disables the setting of the <see cref="IState.ChangeReason"/>.
        /// </summary>
        /// <since>2.3</since>
        public bool Silent { get; set; }
        public string Name { get; set; }
        public bool IsInitialized { get { return isInitialized; } }
        /// <summary>
        /// With Silent set the reason is always null. Otherwise content equal to the initial
        /// content reports Change.Undone, and any difference reports Change.Done. Equals is the
        /// static object overload, so two null contents count as equal.
        /// </summary>
        public object ChangeReason { get { return Silent ? null : Equals(InitialContent, CurrentContent) ? (object)Change.Undone : Change.Done; } }
        public bool IsEnabled { get { return isEnabled; } }

        /// <summary>
        /// The content the current one is compared to.
        /// </summary>
        /// <since>2.2</since>
        protected abstract TContent InitialContent { get; }

        /// <summary>
        /// The content shown now.
        /// </summary>
        /// <since>2.2</since>
        protected abstract TContent CurrentContent { get; }

        /// <summary>
        /// Initializes the content; the state is initialized and unchanged.
        /// </summary>
        /// <since>2.2</since>
        protected void Initialize(TContent content) {
            InitializeContent(content);
            isInitialized = true;
            isEnabled = false;
            OnStateChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Sets the current content, and reads the state again.
        /// </summary>
        /// <since>2.2</since>
        protected void UpdateContent(TContent content) {
            SetCurrentContent(content);
            Compare(content);
        }

        /// <summary>
        /// The state is changed while the content differs from the initial one;
        /// <see cref="StateChanged"/> is raised only on a real change.
        /// </summary>
        private void Compare(TContent content) {
            bool enabled = !CompareToInitial(content);
            if (enabled == isEnabled) return;
            isEnabled = enabled;
            OnStateChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="StateChanged"/> event, with this state as sender.
        /// </summary>
        /// <since>2.2</since>
        protected virtual void OnStateChanged(EventArgs e) {
            EventHandler handler = StateChanged;
            if (handler != null) handler(this, e);
        }

        /// <see cref="IWinFormsChangeState"/>
        public void Save() {
            SaveContent();
            Compare(CurrentContent);
        }

        /// <see cref="IWinFormsChangeState"/>
        public void Undo() {
            UndoContent();
            Compare(CurrentContent);
        }

        /// <see cref="IWinFormsChangeState"/>
        public void Redo() {
            RedoContent();
            Compare(CurrentContent);
        }

        /// <see cref="IWinFormsState"/>
        public void QuitSilence() {
            Silent = false;
        }

        /// <summary>
        /// Initializes the content.
        /// </summary>
        /// <since>2.2</since>
        protected abstract void InitializeContent(TContent content);

        /// <summary>
        /// Compares the content passed to the initial content.
        /// </summary>
        /// <remarks>
        /// Note that the content passed in the argument always refers to the current content,
        /// so when the respective properties are asked, they really are the same as the <code>content</code> parameter.
        /// </remarks>
        /// <since>2.2</since>
        protected abstract bool CompareToInitial(TContent content);

        /// <summary>
        /// Sets the current content.
        /// </summary>
        /// <since>2.2</since>
        protected abstract void SetCurrentContent(TContent content);

        /// <summary>
        /// Saves the current content.
        /// </summary>
        /// <since>2.2</since>
        protected abstract void SaveContent();

        /// <summary>
        /// Undoes the current content.
        /// </summary>
        /// <since>2.2</since>
        protected abstract void UndoContent();

        /// <summary>
        /// Redoes the current content.
        /// </summary>
        /// <since>2.2</since>
        protected abstract void RedoContent();

        /// <summary>
        /// Supplies the <see cref="Control"/> to watch.
        /// </summary>
        /// <since>2.2</since>
        public abstract Control WatchedControl { get; }

    }

}
