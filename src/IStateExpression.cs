namespace com.mivenia.framework.states {

    /// <summary>
    /// A state that is built up from other states; each method appends one operand
    /// and returns the expression.
    /// </summary>
    /// <since>2.2</since>
    public interface IStateExpression : IState {
        IStateExpression And(IState state);
        IStateExpression Or(IState state);
        IStateExpression AndNot(IState state);
        IStateExpression OrNot(IState state);
    }

}
