using System;

namespace com.mivenia.framework.states {

    /// <summary>
    /// Allows for building a notion of a "state" on puzzle pieces, subject to changes.
    /// Subscribe to the <see cref="StateChanged"/> event in order to be notified.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public abstract partial class AbstractState : IState {
        private readonly string name;
        private bool isInitialized;
        private bool isEnabled;
        private object changeReason;

        public event EventHandler StateChanged;

        public virtual string Name { get { return name; } }
        public virtual bool IsInitialized { get { return isInitialized; } }
        public virtual object ChangeReason { get { return changeReason; } }
        public virtual bool IsEnabled { get { return isEnabled; } }

        /// <since>2.2</since>
        protected AbstractState(string name) {
            this.name = name;
        }

        /// <summary>
        /// Raises the <see cref="StateChanged"/> event, with this state as sender.
        /// </summary>
        /// <since>2.2</since>
        protected virtual void OnStateChanged(EventArgs e) {
            EventHandler handler = StateChanged;
            if (handler != null) handler(this, e);
        }

        /// <summary>
        /// Allows the subclass to set the internal initialized-state.
        /// This is basically only a shortcut in the case where this information
        /// is stored internally, too. Whether the external version of this information
        /// should mirror this internal state is determined by the <see cref="IsInitialized"/>
        /// property above.
        /// </summary>
        /// <remarks>
        /// Setting <see cref="IsInitializedInternal"/> raises a <see cref="StateChanged"/> event,
        /// if the state has actually changed.
        /// </remarks>
        /// <since>2.2</since>
        protected bool IsInitializedInternal {
            get { return isInitialized; }
            set {
                // The comparison is taken before the assignment, so an unchanged value never
                // raises StateChanged and repeated writes of the same value are cheap.
                bool changed = isInitialized != value;
                isInitialized = value;
                // The event is raised after the field is updated, so handlers reading
                // IsInitialized already see the new value.
                if (changed) OnStateChanged(null);
            }
        }
        /// <summary>
        /// Allows the subclass to set the internal enabled-state.
        /// This is basically only a shortcut in the case where this information
        /// is stored internally, too. Whether the external version of this information
        /// should mirror this internal state is determined by the <see cref="IsEnabled"/>
        /// property above.
        /// </summary>
        /// <remarks>
        /// Setting <see cref="IsEnabledInternal"/> raises a <see cref="StateChanged"/> event,
        /// if the state has actually changed.
        /// </remarks>
        /// <since>2.2</since>
        protected bool IsEnabledInternal {
            get { return isEnabled; }
            set {
                // Same order as for the initialized flag: compare first, store, then notify only
                // on a real change.
                bool changed = isEnabled != value;
                isEnabled = value;
                if (changed) OnStateChanged(null);
            }
        }
        /// <summary>
        /// Allows the subclass to set the change reason.
        /// </summary>
        /// <remarks>
        /// Does not raise a <see cref="StateChanged"/> event.
        /// </remarks>
        /// <since>2.2</since>
        protected object ChangeReasonInternal {
            get { return changeReason; }
            // Deliberately raises no event; set the reason before toggling an internal flag if
            // handlers should see it.
            set { changeReason = value; }
        }
    }

}
