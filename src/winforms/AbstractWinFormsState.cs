using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    /// <summary>
    /// Base class for the simple WinForms states.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public abstract class AbstractWinFormsState : AbstractState, IWinFormsState {
        /// <summary>
        /// Static and readonly, so it is fixed once per process for every state instance.
        /// </summary>
        protected static readonly bool IsRunningInDesigner;

        protected abstract bool InternalState { get; }
        /// <summary>
        /// Subclasses compute the raw condition in InternalState and record the reason in
        /// SetReason.
        /// </summary>
        protected abstract void SetReason();

        /// <summary>
        /// Hides the change reason from the client, by default <code>false</code>,
        /// meaning the reason is set.
        /// </summary>
        public virtual bool Silent { get; set; }

    }

}
