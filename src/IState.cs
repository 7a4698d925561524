using System;

namespace com.mivenia.framework.states {

    /// <summary>
    /// A state, that is enabled or not, and notifies its changes through <see cref="StateChanged"/>.
    /// </summary>
    /// <since>2.2</since>
    public interface IState {
        event EventHandler StateChanged;

        string Name { get; }
        bool IsInitialized { get; }
        bool IsEnabled { get; }
        /// <summary>
        /// What caused the last change, if known.
        /// </summary>
        /// <since>2.2</since>
        object ChangeReason { get; }
    }

}
