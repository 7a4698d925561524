using System.Collections.Generic;

namespace com.mivenia.framework.states {

    /// <summary>
    /// Reflects a <see cref="IState"/> on its targets.
    /// </summary>
    /// <since>2.2</since>
    public interface IStateAdapter<T> where T : class {
        string Name { get; set; }
        IState State { get; set; }
        ICollection<T> Targets { get; }

        /// <summary>
        /// Adds a target, that reflects the state from now on.
        /// </summary>
        /// <since>2.2</since>
        void AddTarget(T target);
    }

}
