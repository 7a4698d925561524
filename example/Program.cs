/*
 * Builds a small form with a name box, a Subscribe box, and Save and Undo buttons, and ties them
 * to change states. Each state drives its own highlight adapter, which colours its control while
 * it differs from its saved content. An OR expression of the two states drives an error provider
 * on the Save button. The buttons save or undo both states together.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.mivenia.framework.states;
using com.mivenia.framework.states.winforms;

namespace com.mivenia.framework.states.example {

    /// <summary>
    /// A form whose name and subscription are watched: changed fields are highlighted, and the
    /// Save button shows "Unsaved changes" until they are saved or undone.
    /// </summary>
    static class Program {
        [STAThread]
        static void Main() {
            Form form = new Form();
            form.Text = "States example";
            TextBox name = new TextBox();
            name.Location = new Point(12, 12);
            name.Width = 200;
            CheckBox subscribe = new CheckBox();
            subscribe.Text = "Subscribe";
            subscribe.Location = new Point(12, 44);
            Button save = new Button();
            save.Text = "Save";
            save.Location = new Point(12, 76);
            Button undo = new Button();
            undo.Text = "Undo";
            undo.Location = new Point(100, 76);
            form.Controls.AddRange(new Control[] { name, subscribe, save, undo });

            WinFormsTextState nameState = new WinFormsTextState("name", name);
            WinFormsCheckBoxCheckedState subscribeState = new WinFormsCheckBoxCheckedState("subscribe", subscribe);
            // The tests expect a fresh checked state to report enabled while its box is unchecked.
            // Saving here takes the unchecked box as the unchanged content, so the form does not
            // open already marked as changed.
            subscribeState.Save();
            // The expression starts with no operands and ORs in each state, so it is enabled while
            // either field differs from its saved content.
            IStateExpression changed = new SimpleStateExpression("changed").Or(nameState).Or(subscribeState);

            // Each state gets its own adapter. The default colour is read from the control before
            // any highlighting, so returning to the saved content restores the control's own back
            // colour.
            foreach (IWinFormsChangeState state in new IWinFormsChangeState[] { nameState, subscribeState }) {
                WinFormsHighlightAdapter highlight = new WinFormsHighlightAdapter();
                highlight.DefaultColor = state.WatchedControl.BackColor;
                highlight.HighlightColor = Color.LightYellow;
                highlight.State = state;
                highlight.AddTarget(state.WatchedControl);
            }
            // The error text is shown on the Save button while the combined expression is enabled.
            WinFormsErrorProviderAdapter unsaved = new WinFormsErrorProviderAdapter(new ErrorProvider());
            unsaved.ErrorText = "Unsaved changes";
            unsaved.State = changed;
            unsaved.AddTarget(save);

            // Save and Undo act on both states, so the combined expression and both highlights
            // return to unchanged together.
            save.Click += delegate { nameState.Save(); subscribeState.Save(); };
            undo.Click += delegate { nameState.Undo(); subscribeState.Undo(); };
            Application.Run(form);
        }
    }

}
