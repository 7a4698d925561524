/*
 * Defines a change state of its own on top of CustomChangeState, holding its content as
 * newline-joined ListBox items. The test then drives it through initialize, edit, silence, undo,
 * redo and save. Along the way it checks IsEnabled, ChangeReason and the event count.
 */
using System.Linq;
using System.Windows.Forms;
using com.mivenia.framework.states.custom;
using com.mivenia.framework.states.winforms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace com.mivenia.framework.states.tests {

    /// <summary>
    /// A caller's state: the lines of its content are the items of a ListBox.
    /// </summary>
    class ListBoxState : CustomChangeState<string> {
        /// <summary>
        /// The list box is both the watched control and the store of the current content.
        /// </summary>
        readonly ListBox listBox = new ListBox();
        /// <summary>
        /// initial holds the saved content; undone holds the content replaced by the last Undo, for
        /// Redo.
        /// </summary>
        string initial, undone;

        public override Control WatchedControl { get { return listBox; } }
        protected override string InitialContent { get { return initial; } }
        /// <summary>
        /// Joining items with '\n' mirrors the split in SetCurrentContent, so "a\nb" round-trips as
        /// two items.
        /// </summary>
        protected override string CurrentContent { get { return string.Join("\n", listBox.Items.Cast<string>()); } }
        protected override void InitializeContent(string content) { initial = content; SetCurrentContent(content); }
        protected override bool CompareToInitial(string content) { return content == initial; }
        protected override void SetCurrentContent(string content) { listBox.Items.Clear(); listBox.Items.AddRange(content.Split('\n')); }
        protected override void SaveContent() { initial = CurrentContent; }
        /// <summary>
        /// The current content is remembered before the saved one is restored, which is what lets
        /// RedoContent bring it back.
        /// </summary>
        protected override void UndoContent() { undone = CurrentContent; SetCurrentContent(initial); }
        protected override void RedoContent() { SetCurrentContent(undone); }

        /// <summary>
        /// Show and Edit expose the protected Initialize and UpdateContent so the test can drive
        /// them.
        /// </summary>
        public void Show(string content) { Initialize(content); }
        public void Edit(string content) { UpdateContent(content); }
    }

    public class CustomChangeStateTests {
        [Fact]
        public void TracksItsContentThroughSaveUndoAndRedo() {
            ListBoxState state = new ListBoxState();
            int events = 0;
            state.StateChanged += delegate { events++; };
            state.Show("a");
            Assert.True(state.IsInitialized);
            Assert.False(state.IsEnabled);
            state.Edit("a\nb");
            Assert.True(state.IsEnabled);
            Assert.Equal(Change.Done, state.ChangeReason);
            state.Edit("a\nc");
            Assert.Equal(2, events);
            state.Silent = true;
            // While silent, the reason reads null.
            Assert.Null(state.ChangeReason);
            state.QuitSilence();
            state.Undo();
            Assert.False(state.IsEnabled);
            Assert.Equal(Change.Undone, state.ChangeReason);
            // Undo brings back "a", a single item.
            Assert.Single(((ListBox)state.WatchedControl).Items);
            state.Redo();
            Assert.True(state.IsEnabled);
            state.Save();
            Assert.False(state.IsEnabled);
            // Saving after the redo also reads Undone, the reason used when the content becomes
            // the unchanged one again.
            Assert.Equal(Change.Undone, state.ChangeReason);
        }
    }

}
