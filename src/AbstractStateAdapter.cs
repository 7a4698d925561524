using System.Collections.Generic;
using System;

namespace com.mivenia.framework.states {

    /// <summary>
    /// Base class for state adapters, that only need reflect an inner state.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public abstract class AbstractStateAdapter<T> : IStateAdapter<T> where T : class {
        /// <summary>
        /// The dictionary keys are the targets; each key can appear once, so adding the same target
        /// twice is not possible.
        /// </summary>
        private readonly IDictionary<T, bool> targets = new Dictionary<T, bool>();
        private IState state;
        private string name;
        private readonly EventHandler stateChangedHandler;

        /// <since>2.2</since>
        protected AbstractStateAdapter() {
            stateChangedHandler = delegate { Adjust(true); };
        }

        /// <summary>
        /// Determines the "namespace" of the state.
        /// </summary>
        /// <since>2.2</since>
        public virtual String Name {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Establishes the influence of a state.
        /// </summary>
        /// <since>2.2</since>
        public virtual IState State {
            get { return state; }
            set {
                // The handler is detached from the old state before the swap, so an adapter never
                // listens to two states at once.
                if (state != null)
                    state.StateChanged -= stateChangedHandler;
                state = value;
                // Assigning null leaves the adapter detached; assigning the same state again
                // unsubscribes and resubscribes it once.
                if (value != null)
                    value.StateChanged += stateChangedHandler;
                Adjust(false);
            }
        }

        /// <summary>
        /// Exposes the live key collection of the dictionary rather than a copy.
        /// </summary>
        ICollection<T> IStateAdapter<T>.Targets { get { return targets.Keys; } }

        /// <summary>
        /// Adds a target; it gets its initial adjustment as soon as the state is initialized.
        /// </summary>
        /// <since>2.2</since>
        public virtual void AddTarget(T target) {
            targets.Add(target, false);
            Adjust(false);
        }

        /// <summary>
        /// Gives each target its initial adjustment once the state is initialized, and each
        /// target that already had it the change, if there was one.
        /// </summary>
        private void Adjust(bool changed) {
            if (state == null || !state.IsInitialized) return;
            foreach (T target in new List<T>(targets.Keys)) {
                if (!targets[target]) {
                    targets[target] = true;
                    AdjustInitialState(target, state.IsEnabled);
                } else if (changed)
                    ProcessStateChange(target, state.IsEnabled);
            }
        }

        /// <summary>
        /// Makes the initial adjustment to the target's state.
        /// </summary>
        /// <since>2.2</since>
        protected abstract void AdjustInitialState(T target, bool enabled);

        /// <summary>
        /// Processes a change in state.
        /// </summary>
        /// <since>2.2</since>
        protected abstract void ProcessStateChange(T target, bool enabled);

    }

}
