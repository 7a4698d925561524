using System.Collections.Generic;

namespace com.mivenia.framework.states {

    /// <summary>
    /// A <tt>SimpleStateExpression</tt>is a simple boolean expression,
    /// concatenated using left-associated "AND" and "OR" operations.
    /// </summary>
    /// <remarks>
    /// Left-associated means that e.g.
    /// <code>
    /// true "AND" false "OR" true
    /// </code>
    /// gets evaluated as
    /// <code>
    /// ((true "AND" false) "OR" true).
    /// </code>
    /// Implements the state pattern as sounding state as well as being an aggregated state.
    /// </remarks>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public sealed class SimpleStateExpression : AbstractState, IStateExpression {
        /// <summary>
        /// The states, negations and operations lists are parallel and are read by index.
        /// </summary>
        private readonly List<IState> states = new List<IState>();
        private readonly List<bool> negations = new List<bool>();
        private readonly List<OperationType> operations = new List<OperationType>();
        private readonly System.EventHandler stateChangedHandler;
        enum OperationType { None, And, Or, Not };

        /// <since>2.2</since>
        public SimpleStateExpression(string name) : base(name) {
            stateChangedHandler = delegate(object sender, System.EventArgs e) {
                ChangeReasonInternal = ((IState)sender).ChangeReason;
                Evaluate();
            };
        }

        public IStateExpression And(IState state) { return Add(state, OperationType.And, false); }
        public IStateExpression Or(IState state) { return Add(state, OperationType.Or, false); }
        public IStateExpression AndNot(IState state) { return Add(state, OperationType.And, true); }
        public IStateExpression OrNot(IState state) { return Add(state, OperationType.Or, true); }

        private IStateExpression Add(IState state, OperationType operation, bool negation) {
            operations.Add(states.Count == 0 ? OperationType.None : operation);
            states.Add(state);
            negations.Add(negation);
            state.StateChanged += stateChangedHandler;
            Evaluate();
            return this;
        }

        /// <summary>
        /// Evaluates the operands from left to right; StateChanged is raised only on a real change.
        /// </summary>
        private void Evaluate() {
            bool enabled = false;
            for (int i = 0; i < states.Count; ++i) {
                bool operand = states[i].IsEnabled != negations[i];
                enabled = operations[i] == OperationType.And ? enabled && operand
                    : operations[i] == OperationType.Or ? enabled || operand : operand;
            }
            IsEnabledInternal = enabled;
            IsInitializedInternal = IsInitialized;
        }

        public override bool IsInitialized {
            get {
                // An expression with no operands is never initialized.
                if (states.Count == 0) return false;
                // Every operand must be initialized; the first one returning false stops the
                // check.
                if (!states[0].IsInitialized) return false;
                for (int i = 1; i < states.Count; ++i)
                    if (!states[i].IsInitialized) return false;
                return true;
            }
        }

    }

}
