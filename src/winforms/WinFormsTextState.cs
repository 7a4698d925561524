/*
 * Tracks whether a text box's text, optionally trimmed, differs from the text it held at
 * construction, reading the state again on each TextChanged.
 */
using System;
using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    
    /// <summary>
    /// Tracks the text of a <see cref="TextBoxBase"/>.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public sealed class WinFormsTextState : AbstractWinFormsChangeState<string> {
        private readonly TextBoxBase textBox;
        private Trimming trimming;

        /// <since>2.2</since>
        public WinFormsTextState(string name, TextBoxBase textBox) : base(name) {
            this.textBox = textBox;
            // Read while trimming is still None, so the clean text is the untrimmed text at
            // construction.
            CleanContent = DisplayedContent;
            textBox.TextChanged += delegate { UpdateState(); };
            Initialize();
        }

        /// <remarks>
        /// Sets the control trimming option, by default nothing is trimmed.
        /// </remarks>
        /// <since>2.3</since>
        public Trimming TrimControlText { get { return trimming; } set { trimming = value; } }
        /// <see cref="AbstractWinFormsChangeState{T}"/>
        public override Control WatchedControl { get { return textBox; } }
        /// <see cref="AbstractWinFormsChangeState{T}"/>
        protected override string DisplayedContent {
            get {
                switch (trimming) {
                    // Example with End trimming: a clean text of "abc" and a typed "abc  " both
                    // read as "abc", so the state stays disabled.
                    case Trimming.None: return textBox.Text;
                    case Trimming.Start: return textBox.Text.TrimStart();
                    case Trimming.End: return textBox.Text.TrimEnd();
                    case Trimming.StartAndEnd: return textBox.Text.Trim();
                    // Reached only by a Trimming value outside the declared members, such as one
                    // cast from an integer.
                    default: throw new NotSupportedException(trimming.ToString());
                }
            }
            // Writes the value untrimmed; the TextChanged handler then reads the state again.
            set { textBox.Text = value; }
        }
        /// <see cref="AbstractWinFormsChangeState{T}"/>
        protected override bool InternalState { get { return DisplayedContent != CleanContent; } }
        public enum Trimming { None, Start, End, StartAndEnd };
    }

}
