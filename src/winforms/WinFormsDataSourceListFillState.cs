using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    
    /// <summary>
    /// A state for the number of items chosen, in case of a data source fill.
    /// Allows for showing some hints, e.g. "Click to see more options",
    /// if the data source fill went beyond the given threshold.
    /// </summary>
    /// <since>2.2</since>
    public sealed class WinFormsDataSourceListFillState : AbstractWinFormsState {
        private readonly ListControl listControl;
        private readonly DataGrid dataGrid;
        private BindingManagerBase bindingManager;
        private readonly int threshold;

        /// <summary>
        /// The threshold beyond which the state will be considered degraded from Full to Compact state.
        /// </summary>
        /// <since>2.2</since>
        public int Threshold { get { return threshold; } }

        /// <see cref="AbstractWinFormsState" />
        protected override bool InternalState { get { return (listControl is ComboBox ? ((ComboBox)listControl).Items.Count : listControl is ListBox ? ((ListBox)listControl).Items.Count : dataGrid != null ? dataGrid.VisibleRowCount : 0) <= threshold; } }


    }

}
