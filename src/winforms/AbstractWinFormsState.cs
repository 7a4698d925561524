using System;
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

        /// <since>2.2</since>
        protected AbstractWinFormsState(string name) : base(name) {
        }

        /// <summary>
        /// Called when the control changes: records the reason, unless <see cref="Silent"/>,
        /// then reads the state again.
        /// </summary>
        /// <since>2.2</since>
        protected void UpdateState() {
            if (Silent) ChangeReasonInternal = null;
            else SetReason();
            IsEnabledInternal = InternalState;
        }

        /// <summary>
        /// Reads the state from the control and marks it initialized.
        /// </summary>
        /// <since>2.2</since>
        protected void Initialize() {
            UpdateState();
            IsInitializedInternal = true;
        }

        /// <summary>
        /// Reads the state again whenever the selected index of a <see cref="ComboBox"/> or a <see cref="ListBox"/> changes.
        /// </summary>
        /// <since>2.2</since>
        protected void ListenToSelectedIndex(ListControl listControl) {
            EventHandler update = delegate { UpdateState(); };
            if (listControl is ComboBox) ((ComboBox)listControl).SelectedIndexChanged += update;
            else ((ListBox)listControl).SelectedIndexChanged += update;
        }

        /// <see cref="IWinFormsState"/>
        public virtual void QuitSilence() {
            Silent = false;
            SetReason();
        }

    }

}
