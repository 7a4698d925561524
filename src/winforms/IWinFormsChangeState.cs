using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {

    /// <summary>
    /// A state that tracks the content of a <see cref="Control"/>, which can be saved, undone and redone.
    /// </summary>
    /// <since>2.2</since>
    public interface IWinFormsChangeState : IWinFormsState {
        Control WatchedControl { get; }

        /// <summary>
        /// Takes the content shown as the unchanged one.
        /// </summary>
        /// <since>2.2</since>
        void Save();
        /// <summary>
        /// Shows the saved content again.
        /// </summary>
        /// <since>2.2</since>
        void Undo();
        /// <summary>
        /// Shows the content again that was undone.
        /// </summary>
        /// <since>2.2</since>
        void Redo();
    }

    /// <summary>
    /// The reason of a change state: its content was changed, or brought back to the saved one.
    /// </summary>
    /// <since>2.2</since>
    public enum Change { Done, Undone };

}
