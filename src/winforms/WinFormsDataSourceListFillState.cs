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

        /// <since>2.2</since>
        public WinFormsDataSourceListFillState(string name, ListControl listControl, int threshold) : base(name) {
            this.listControl = listControl;
            this.threshold = threshold;
            listControl.DataSourceChanged += delegate { Bind(listControl.DataSource, ""); };
            Bind(listControl.DataSource, "");
        }

        /// <since>2.2</since>
        public WinFormsDataSourceListFillState(string name, DataGrid dataGrid, int threshold) : base(name) {
            this.dataGrid = dataGrid;
            this.threshold = threshold;
            dataGrid.DataSourceChanged += delegate { Bind(dataGrid.DataSource, dataGrid.DataMember); };
            Bind(dataGrid.DataSource, dataGrid.DataMember);
        }

        /// <summary>
        /// The threshold beyond which the state will be considered degraded from Full to Compact state.
        /// </summary>
        /// <since>2.2</since>
        public int Threshold { get { return threshold; } }

        /// <see cref="AbstractWinFormsState" />
        protected override bool InternalState { get { return (listControl is ComboBox ? ((ComboBox)listControl).Items.Count : listControl is ListBox ? ((ListBox)listControl).Items.Count : dataGrid != null ? dataGrid.VisibleRowCount : 0) <= threshold; } }

        /// <summary>
        /// The control is the reason.
        /// </summary>
        protected override void SetReason() {
            ChangeReasonInternal = listControl ?? (Control)dataGrid;
        }

        /// <summary>
        /// Listens to the bound list and reads the state again; initialized once a data source is bound.
        /// </summary>
        private void Bind(object dataSource, string dataMember) {
            if (dataSource != null) {
                bindingManager = (listControl ?? (Control)dataGrid).BindingContext[dataSource, dataMember];
                ((CurrencyManager)bindingManager).ListChanged += delegate { UpdateState(); };
            }
            UpdateState();
            IsInitializedInternal = dataSource != null;
        }


    }

}
