/*
 * Extends IState with a settable Silent flag and a QuitSilence operation.
 */
namespace com.mivenia.framework.states.winforms
{
    public interface IWinFormsState : IState
    {
        bool Silent { get;  set;  }

        void QuitSilence();
    }
}
