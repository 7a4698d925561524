/*
 * Checks that the two WinForms adapters reflect a text state on their targets. The highlight
 * adapter swaps between two back colours. The error-provider adapter sets or clears an error text.
 * In both cases the target follows the state through an edit and an undo.
 */
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.states.winforms;
using Xunit;

namespace com.mivenia.framework.states.tests {

    public class AdapterTests {
        [Fact]
        public void HighlightAdapterColoursTheChangedText() {
            TextBox textBox = new TextBox();
            WinFormsHighlightAdapter adapter = new WinFormsHighlightAdapter();
            adapter.DefaultColor = Color.White;
            adapter.HighlightColor = Color.Yellow;
            WinFormsTextState state = new WinFormsTextState("text", textBox);
            adapter.AddTarget(textBox);
            // The adapter gets its state after the target is added, and still colours the target
            // with DefaultColor for the unchanged text.
            adapter.State = state;
            Assert.Equal(Color.White, textBox.BackColor);
            textBox.Text = "changed";
            Assert.Equal(Color.Yellow, textBox.BackColor);
            state.Undo();
            Assert.Equal(Color.White, textBox.BackColor);
        }

        [Fact]
        public void ErrorProviderAdapterShowsItsTextWhileTheStateIsEnabled() {
            TextBox textBox = new TextBox();
            Button save = new Button();
            ErrorProvider errorProvider = new ErrorProvider();
            WinFormsErrorProviderAdapter adapter = new WinFormsErrorProviderAdapter(errorProvider);
            adapter.ErrorText = "Unsaved changes";
            adapter.State = new WinFormsTextState("text", textBox);
            adapter.AddTarget(save);
            Assert.Equal("", errorProvider.GetError(save));
            textBox.Text = "changed";
            Assert.Equal("Unsaved changes", errorProvider.GetError(save));
            ((IWinFormsChangeState)adapter.State).Undo();
            Assert.Equal("", errorProvider.GetError(save));
        }
    }

}
