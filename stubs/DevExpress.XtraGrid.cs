// Stand-in for the DevExpress WinForms grid, which no registry here serves: GridControl is a
// DataGridView and GridView drives it, with only the members that the project's files call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private readonly ControlNavigator embeddedNavigator = new ControlNavigator();
        private readonly List<BaseView> viewCollection = new List<BaseView>();
        private BaseView mainView;

        public GridControl()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // A ticked check box reaches the bound row at once, not only when the cell is left.
            CellContentClick += delegate
            {
                if (CurrentCell is DataGridViewCheckBoxCell) EndEdit();
            };
        }

        public ControlNavigator EmbeddedNavigator { get { return embeddedNavigator; } }
        public List<BaseView> ViewCollection { get { return viewCollection; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
            }
        }

        public void BeginInit() { ((ISupportInitialize)this).BeginInit(); }
        public void EndInit() { ((ISupportInitialize)this).EndInit(); }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            if (mainView != null) mainView.Bind();
        }

        protected override void OnDataMemberChanged(EventArgs e)
        {
            base.OnDataMemberChanged(e);
            if (mainView != null) mainView.Bind();
        }
    }

    /// <summary>Plain holder of the navigator settings that the files set.</summary>
    public class ControlNavigator
    {
        private readonly NavigatorButtons buttons = new NavigatorButtons();
        public NavigatorButtons Buttons { get { return buttons; } }
        public string Name { get; set; }
        /// <summary>
        /// Nothing is drawn for the navigator here, whatever Visible or the button flags hold;
        /// DevExpress shows it under the rows when UseEmbeddedNavigator is set.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class NavigatorButtons
    {
        private readonly NavigatorButton append = new NavigatorButton(), cancelEdit = new NavigatorButton(),
            edit = new NavigatorButton(), endEdit = new NavigatorButton(), remove = new NavigatorButton();
        public NavigatorButton Append { get { return append; } }
        public NavigatorButton CancelEdit { get { return cancelEdit; } }
        public NavigatorButton Edit { get { return edit; } }
        public NavigatorButton EndEdit { get { return endEdit; } }
        public NavigatorButton Remove { get { return remove; } }
    }

    public class NavigatorButton
    {
        public bool Visible { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value == null) return;
                if (value.MainView != this) value.MainView = this;
                Attach(value);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal virtual void Attach(GridControl grid) { }
        internal virtual void Bind() { }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// Columns follow the bound list as soon as DataSource is set; row handles are indexes into
    /// the bound list, which the grid shows in the same order (deleted rows left out).
    /// </summary>
    public class ColumnView : BaseView
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private readonly ViewOptionsBehavior optionsBehavior;
        private readonly ViewOptionsSelection optionsSelection;
        private readonly ViewOptionsView optionsView = new ViewOptionsView();
        private readonly ViewOptionsCustomization optionsCustomization = new ViewOptionsCustomization();
        private readonly ViewOptionsMenu optionsMenu = new ViewOptionsMenu();
        private readonly ViewAppearances appearance = new ViewAppearances();
        private IBindingList boundList;
        private int rowCount;
        private int focusedRow = -1;

        public ColumnView()
        {
            optionsBehavior = new ViewOptionsBehavior(this);
            optionsSelection = new ViewOptionsSelection(this);
        }

        public event EventHandler DoubleClick;
        public event EventHandler RowCountChanged;
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        public List<GridColumn> Columns { get { return columns; } }
        public ViewOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public ViewOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public ViewOptionsView OptionsView { get { return optionsView; } }
        public ViewOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public ViewOptionsMenu OptionsMenu { get { return optionsMenu; } }
        public ViewAppearances Appearance { get { return appearance; } }

        public int DataRowCount
        {
            get
            {
                IList list = BoundList();
                return list == null ? 0 : list.Count;
            }
        }

        public int FocusedRowHandle
        {
            // With no current cell this is -1, where DevExpress gives GridControl.InvalidRowHandle
            // (int.MinValue) and keeps negative handles for group rows.
            get { return GridControl == null ? -1 : GridControl.CurrentCellAddress.Y; }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            IList list = BoundList();
            if (list == null || rowHandle < 0 || rowHandle >= list.Count) return null;
            DataRowView rowView = list[rowHandle] as DataRowView;
            return rowView == null ? null : rowView.Row;
        }

        public int[] GetSelectedRows()
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in GridControl.SelectedRows) rows.Add(row.Index);
            rows.Sort();
            return rows.ToArray();
        }

        public void SelectRow(int rowHandle)
        {
            if (rowHandle >= 0 && rowHandle < GridControl.Rows.Count) GridControl.Rows[rowHandle].Selected = true;
        }

        internal override void Attach(GridControl grid)
        {
            grid.DoubleClick += delegate(object sender, EventArgs e)
            {
                if (DoubleClick != null) DoubleClick(this, e);
            };
            grid.CurrentCellChanged += delegate
            {
                int row = grid.CurrentCellAddress.Y;
                if (row == focusedRow) return;
                FocusedRowChangedEventArgs args = new FocusedRowChangedEventArgs(focusedRow, row);
                focusedRow = row;
                if (FocusedRowChanged != null) FocusedRowChanged(this, args);
            };
            grid.ColumnAdded += delegate(object sender, DataGridViewColumnEventArgs e) { ApplyColumn(e.Column); };
            ApplySelection();
        }

        internal override void Bind()
        {
            if (boundList != null) boundList.ListChanged -= BoundListChanged;
            // Columns are rebuilt on every bind, so captions and AllowEdit set earlier are lost;
            // DevExpress keeps columns already defined and only fills an empty collection.
            columns.Clear();
            IList list = BoundList();
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += BoundListChanged;
            if (list != null)
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(list))
                    columns.Add(new GridColumn(this, property.Name));
            ApplyColumns();
            rowCount = DataRowCount;
            if (RowCountChanged != null) RowCountChanged(this, EventArgs.Empty);
        }

        private IList BoundList()
        {
            if (GridControl == null || GridControl.DataSource == null) return null;
            return ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as IList;
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            int count = DataRowCount;
            if (count == rowCount) return;
            rowCount = count;
            if (RowCountChanged != null) RowCountChanged(this, EventArgs.Empty);
        }

        internal void ApplyColumns()
        {
            if (GridControl == null) return;
            foreach (DataGridViewColumn column in GridControl.Columns) ApplyColumn(column);
        }

        private void ApplyColumn(DataGridViewColumn column)
        {
            GridColumn gridColumn = columns.Find(c => c.FieldName == column.DataPropertyName);
            if (gridColumn == null) return;
            column.HeaderText = gridColumn.Caption;
            column.ReadOnly = !optionsBehavior.Editable || !gridColumn.OptionsColumn.AllowEdit;
        }

        internal void ApplySelection()
        {
            if (GridControl == null) return;
            GridControl.MultiSelect = optionsSelection.MultiSelect;
            if (!optionsSelection.MultiSelect) GridControl.ClearSelection();
        }
    }

    public class ViewOptionsBehavior
    {
        private readonly ColumnView view;
        private bool editable = true;
        internal ViewOptionsBehavior(ColumnView view) { this.view = view; }
        public bool AllowIncrementalSearch { get; set; }

        public bool Editable
        {
            get { return editable; }
            set
            {
                editable = value;
                view.ApplyColumns();
            }
        }
    }

    public class ViewOptionsSelection
    {
        private readonly ColumnView view;
        private bool multiSelect;
        internal ViewOptionsSelection(ColumnView view) { this.view = view; }
        public bool EnableAppearanceFocusedCell { get; set; }

        /// <summary>Turning it off clears the selection.</summary>
        public bool MultiSelect
        {
            get { return multiSelect; }
            set
            {
                multiSelect = value;
                view.ApplySelection();
            }
        }
    }

    /// <summary>Plain holders of the options that the files only set.</summary>
    public class ViewOptionsView
    {
        /// <summary>
        /// DevExpress starts these three true; here they start false, and none of them changes the
        /// grid.
        /// </summary>
        public bool ColumnAutoWidth { get; set; }
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    public class ViewOptionsCustomization
    {
        /// <summary>
        /// DevExpress starts these true and lets users move, filter and group columns; here they
        /// start false and the grid ignores them.
        /// </summary>
        public bool AllowColumnMoving { get; set; }
        public bool AllowFilter { get; set; }
        public bool AllowGroup { get; set; }
    }

    public class ViewOptionsMenu
    {
        /// <summary>
        /// All three start true in DevExpress; here they start false and no menu is shown either
        /// way.
        /// </summary>
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
        public bool EnableGroupPanelMenu { get; set; }
    }

    public class ViewAppearances
    {
        private readonly AppearanceObject focusedRow = new AppearanceObject();
        public AppearanceObject FocusedRow { get { return focusedRow; } }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : DevExpress.XtraGrid.Views.Base.ColumnView { }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private readonly ColumnView view;
        private readonly OptionsColumn optionsColumn;
        private string caption;

        internal GridColumn(ColumnView view, string fieldName)
        {
            this.view = view;
            FieldName = fieldName;
            caption = fieldName;
            optionsColumn = new OptionsColumn(view);
        }

        public string FieldName { get; private set; }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }

        /// <summary>Shown as the column's header.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                view.ApplyColumns();
            }
        }
    }

    public class OptionsColumn
    {
        private readonly ColumnView view;
        private bool allowEdit = true;
        internal OptionsColumn(ColumnView view) { this.view = view; }

        public bool AllowEdit
        {
            get { return allowEdit; }
            set
            {
                allowEdit = value;
                view.ApplyColumns();
            }
        }
    }
}
