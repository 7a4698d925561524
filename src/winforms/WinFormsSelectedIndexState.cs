using System.Windows.Forms;

namespace com.mivenia.framework.states.winforms {
    /// <summary>
    /// A state that applies to a <see cref="ListControl"/>, and tracks the <see cref="ListControl.SelectedIndex"/>
    /// property. Alternatively a <see cref="DataGrid"/> can be applied as control, and its
    /// <see cref="DataGrid.CurrentRowIndex"/> becomes tracked.
    /// </summary>
    /// <version>$Id$</version>
    /// <since>2.2</since>
    public class WinFormsSelectedIndexState : AbstractWinFormsChangeState<int> {

        /// <summary>
        /// The index that list controls use when nothing is selected.
        /// </summary>
        public const int NoSelection = -1;

        private readonly ListControl listControl;
        private readonly DataGrid dataGrid;
        private readonly ControlType controlType;
        private BindingManagerBase bindingManager;

        /// <summary>
        /// Tracks a <see cref="ComboBox"/> or a <see cref="ListBox"/>.
        /// </summary>
        /// <since>2.2</since>
        public WinFormsSelectedIndexState(string name, ListControl listControl) : base(name) {
            this.listControl = listControl;
            controlType = listControl is ComboBox ? ControlType.Combobox : ControlType.Listbox;
            ListenToSelectedIndex(listControl);
            CleanContent = DisplayedContent;
            Initialize();
        }

        /// <summary>
        /// Tracks the current row of a <see cref="DataGrid"/>.
        /// </summary>
        /// <since>2.2</since>
        public WinFormsSelectedIndexState(string name, DataGrid dataGrid) : base(name) {
            this.dataGrid = dataGrid;
            controlType = ControlType.Datagrid;
            if (dataGrid.DataSource != null)
                bindingManager = dataGrid.BindingContext[dataGrid.DataSource, dataGrid.DataMember];
            CleanContent = DisplayedContent;
            dataGrid.CurrentCellChanged += delegate { UpdateState(); };
            Initialize();
        }

        public override Control WatchedControl { get { return listControl ?? (Control)dataGrid; } }
        protected override int DisplayedContent {
            // A ComboBox or ListBox reads SelectedIndex, and a data grid reads CurrentRowIndex.
            get { return controlType == ControlType.Combobox || controlType == ControlType.Listbox ? listControl.SelectedIndex : dataGrid.CurrentRowIndex; }
            set {
                switch (controlType) {
                    case ControlType.Combobox:
                    case ControlType.Listbox: listControl.SelectedIndex = value; break;
                    // For the grid the row is moved through the binding manager, so bindingManager
                    // must be set before this is assigned.
                    case ControlType.Datagrid: bindingManager.Position = value; break;
                }
            }
        }

        /// <summary>
        /// Compares plain integers, so moving to or away from NoSelection also counts as a change.
        /// </summary>
        protected override bool InternalState { get { return DisplayedContent != CleanContent; } }

        protected enum ControlType { Combobox, Listbox, Datagrid };
    }

}
