/*
 * A two-list picker control: rows in the left grid are moved into the right grid and back, by the
 * arrow buttons or by double-clicking rows. Each move copies rows column by column into the other
 * DataTable. Rows arriving on the right are removed from the left by gridView2_RowCountChanged,
 * and rows sent back to the left are deleted from the right by first-column key. The caller sets
 * List1Table and then calls InitData, which gives the right side an empty table with the same
 * schema. Every move ends in ListTableChange, which refreshes the button states and raises
 * ItemsChange, and Reset restores the left rows saved when List1Table was set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    public partial class GrivColor : UserControl
    {
        public GrivColor()
        {
            InitializeComponent();

            Init();
            InitGrid(gridControl1, gridView1);
            InitGrid(gridControl2, gridView2);
        }

        private void Init()
        {
            // Double-clicking a row runs the same handler as the single-arrow button, so this path
            // ignores the button's disabled state; cmdLeftOne_Click checks Enabled itself for that
            // reason.
            gridView1.DoubleClick += new EventHandler(cmdRightOne_Click);
            gridView2.DoubleClick += new EventHandler(cmdLeftOne_Click);
        }
        
        private DataTable _List1Table;
        private DataTable _List2Table;
        /// <summary>
        /// A copy taken whenever List1Table is given a non-null table; Reset rebuilds the left side
        /// from it.
        /// </summary>
        private DataTable _OrginalLeftSource;

        public event EventHandler ItemsChange;

        public event EventHandler GridView2FocusedRowChanged;

        /// <summary>
        /// Setter only. Setting true disables the left-move buttons at once; setting false only
        /// clears the flag, and the buttons come back at the next MoveButtonControl if the right
        /// side has rows.
        /// </summary>
        private bool _CannotMoveLeft = false;
        public bool CannotMoveLeft
        {
            set
            {
                _CannotMoveLeft = value;
                if(_CannotMoveLeft)
                    SetCannotMoveLeft();
            }
        }

        /// <summary>
        /// 左边表
        /// </summary>
        public DataTable List1Table
        {
            get { return _List1Table; }
            set
            {
                _List1Table = value;
                if (value != null)
                {
                    _OrginalLeftSource = value.Copy();
                }
            }
        }

        /// <summary>
        /// 右边表
        /// </summary>
        public DataTable List2Table
        {
            get { return _List2Table; }
        }

        /// <summary>
        /// 左边表的当前
        /// </summary>
        private CurrencyManager cmList1
        {
            get
            {
                // Looks up the binding manager for whatever table the left grid shows now; the
                // move handlers rebind the grids to new tables, so different reads can return
                // different managers.
                return (CurrencyManager)this.BindingContext[gridControl1.DataSource, gridControl1.DataMember];
            }
        }

        /// <summary>
        /// 右边表的当前
        /// </summary>
        private CurrencyManager cmList2
        {
            get
            {
                return (CurrencyManager)this.BindingContext[gridControl2.DataSource, gridControl2.DataMember];
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        public void InitData(){
            gridControl1.DataSource = _List1Table;
            // Clone copies the schema without rows, so the right side starts empty with matching
            // columns; the positional copies in the move handlers rely on both tables having the
            // same column order. _List1Table must be set before this call.
            _List2Table = _List1Table.Clone();
            gridControl2.DataSource = _List2Table;

            MoveButtonControl();
        }

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Does nothing until List1Table has been given a non-null table.
            if(_OrginalLeftSource != null)
            {
                _CannotMoveLeft = false;
                // A fresh copy each time, so the snapshot itself is never bound or changed;
                // InitData then empties the right side.
                _List1Table = _OrginalLeftSource.Copy();

                InitData();
            }
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        /// <param name="gridControl"></param>
        /// <param name="gridView"></param>
        private void InitGrid(DevExpress.XtraGrid.GridControl gridControl, DevExpress.XtraGrid.Views.Grid.GridView gridView)
        {
            gridControl.EmbeddedNavigator.Visible = false;
            gridView.OptionsBehavior.AllowIncrementalSearch = true;
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsCustomization.AllowColumnMoving = false;
            gridView.OptionsCustomization.AllowFilter = false;
            gridView.OptionsCustomization.AllowGroup = false;
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.OptionsMenu.EnableColumnMenu = false;//列环绕菜单
            gridView.OptionsMenu.EnableFooterMenu = false;//页脚环绕菜单
            gridView.OptionsMenu.EnableGroupPanelMenu = false;//组面板环绕菜单
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowIndicator = false;
            // Multi-selection lets the single-arrow buttons and double-clicks move several rows at
            // once.
            gridView.OptionsSelection.MultiSelect = true;
            gridView.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.Desktop;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
        }

        /// <summary>
        /// 向右单个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRightOne_Click(object sender, EventArgs e)
        {
            if (gridView1.DataRowCount > 0 && gridView1.GetSelectedRows() != null)
            {
                // GetSelectedRows returns view row handles, which GetDataRow maps back to the
                // bound DataRows.
                int[] index = gridView1.GetSelectedRows();
                // Rows are added to a copy of the right table, and the right grid is then rebound
                // to that copy.
                DataTable temp = _List2Table.Copy();

                for (int i = 0; i < index.GetLength(0); i++)
                {
                    DataRow drCurrent = gridView1.GetDataRow(index[i]);
                    DataRow drRight = temp.NewRow();
                    // Values are copied by column position over the right table's columns, so both
                    // tables need the same column order.
                    for (int j = 0; j < temp.Columns.Count; j++)
                    {
                        drRight[j] = drCurrent[j];
                    }
                    temp.Rows.Add(drRight);
                }
                
                gridControl2.DataSource = temp;
                _List2Table = temp;
                ListTableChange();
                // Called directly so the moved rows leave the left table: moving a row keyed 'A'
                // removes every live left row whose first column trims to 'A'.
                gridView2_RowCountChanged(null, null);
            }
        }

        /// <summary>
        /// 向右全部
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdRightAll_Click(object sender, EventArgs e)
        {  
            // Select() returns a snapshot array of the current rows, so rows that RowCountChanged
            // removes from the left table while the right table grows don't disturb this loop.
            DataRow[] drArrayLeft = _List1Table.Select();
            for (int i = 0; i < drArrayLeft.Length;i++ )
            {
                DataRow drRight = _List2Table.NewRow();
                for(int j = 0; j < _List2Table.Columns.Count; j++)
                {
                    drRight[j] = drArrayLeft[i][j];
                }
                // Rows are added to the bound right table itself; this method does no pruning of
                // the left side, which depends on gridView2_RowCountChanged, wired to the right
                // grid in the designer.
                _List2Table.Rows.Add(drRight);
            }
            ListTableChange();
        }

        /// <summary>
        /// 向左单个
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdLeftOne_Click(object sender, EventArgs e)
        {
            // Double-clicks reach here even while the button is disabled, for example under
            // CannotMoveLeft or with an empty right side.
            if (!cmdLeftOne.Enabled) return;

            if (gridView2.DataRowCount > 0 && gridView2.GetSelectedRows() != null)
            {
                int[] index = gridView2.GetSelectedRows();//grid选择多行

                for (int i = 0; i < index.GetLength(0); i++)
                {
                    DataRow drCurrent = gridView2.GetDataRow(index[i]);
                      //修复刷新仓库显示的bug
                    if (drCurrent.RowState==DataRowState.Deleted)
                    {
                        // A row marked deleted can't be read as a current row; reading its values
                        // would throw, so it is skipped.
                        continue;
                    }

                    DataRow drRight = _List1Table.NewRow();

                    for (int j = 0; j < _List1Table.Columns.Count; j++)
                    {
                        drRight[j] = drCurrent[j];
                    }

                    // The left grid is bound to _List1Table, so these rows appear there at once.
                    _List1Table.Rows.Add(drRight);
                }

                //删除选择行,首先建立副本
                DataTable tableTemp =_List2Table.Copy();

                //从后向前删除行
                for (int i = (index.GetLength(0) - 1); i >= 0; i--)
                {
                    // Deletions happen on a copy, so the handles from GetSelectedRows still point
                    // at the right rows of the table gridView2 shows while this loop runs.
                    DataRow drCurrent = gridView2.GetDataRow(index[i]);
                    //修复刷新仓库显示的bug
                    if (drCurrent.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    // 找到副本中与原始表匹配的行，并标记
                    for (int j = tableTemp.Rows.Count-1 ; j >= 0 ; j--)
                    {
                        // Delete() removes newly added rows outright and only marks loaded rows as
                        // Deleted, which is why the copy is walked from the end and marked rows
                        // are skipped.
                        if (tableTemp.Rows[j].RowState == DataRowState.Deleted)
                        {
                            continue;
                        }

                        // Every row with the same first-column text is deleted, not just the
                        // selected one: with right rows A, B, A and one A selected, both A rows go
                        // while one A reaches the left.
                        if (drCurrent[0].ToString().Equals(tableTemp.Rows[j][0].ToString()))
                        {
                            tableTemp.Rows[j].Delete();
                        }
                    }
                }

                // The copy becomes the right table and is rebound below.
                _List2Table = tableTemp;    

                gridControl2.DataSource = tableTemp;

                ListTableChange();
            }
        }

        private void cmdLeftAll_Click(object sender, EventArgs e)
        {
            if (!cmdLeftAll.Enabled) return;

            DataRow[] drArray = _List2Table.Select();

            for (int i = 0; i < drArray.Length; i++)
            {
                if (drArray[i].RowState == DataRowState.Deleted)
                {
                    continue;
                }

                DataRow drLeft = _List1Table.NewRow();
                for (int j = 0; j < _List1Table.Columns.Count; j++)
                {
                    drLeft[j] = drArray[i][j];
                }
                _List1Table.Rows.Add(drLeft);
                
            }
            // Clear empties the right table, including rows only marked deleted, once every live
            // row has been copied left.
            _List2Table.Clear();
            ListTableChange();
        }

        /// <summary>
        /// 移动按钮控制
        /// </summary>
        public void MoveButtonControl()
        {
            //如果左边表为空
            if (_List1Table == null || _List1Table.DefaultView.Count == 0)
            {
                // DefaultView.Count skips rows marked deleted, so a table holding only deleted
                // rows counts as empty here and its move buttons are disabled.
                cmdRightOne.Enabled = false;
                cmdRightAll.Enabled = false;
            }
            else
            {
                cmdRightOne.Enabled = true;
                cmdRightAll.Enabled = true;
            }

            //如果右边表为空
            if (_List2Table == null || _List2Table.DefaultView.Count == 0)
            {
                cmdLeftOne.Enabled = false;
                cmdLeftAll.Enabled = false; 
            }
            else
            {
                // With rows on the right, the left-move buttons still follow the CannotMoveLeft
                // flag.
                cmdLeftOne.Enabled = !_CannotMoveLeft;
                cmdLeftAll.Enabled = !_CannotMoveLeft;               
            }

            // Switching MultiSelect off and on drops the selection left from before the move;
            // SelectRow then selects only the focused row in each grid.
            gridView1.OptionsSelection.MultiSelect = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.SelectRow(gridView1.FocusedRowHandle);

            gridView2.OptionsSelection.MultiSelect = false;
            gridView2.OptionsSelection.MultiSelect = true;
            gridView2.SelectRow(gridView2.FocusedRowHandle);
        }
        public void ListTableChange()
        {
            // Buttons are refreshed before the event, so ItemsChange handlers see the new enabled
            // states; the event has a null sender and empty arguments.
            MoveButtonControl();
            if (ItemsChange != null)
            {
                ItemsChange(null, EventArgs.Empty);
            }
        }

        private void gridView2_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            if(GridView2FocusedRowChanged != null)
            {
                // Only the fact of the change is passed on: the sender is null and the old and new
                // row handles are dropped, so subscribers read gridView2 themselves.
                GridView2FocusedRowChanged(null, EventArgs.Empty);
            }
        }

        private void GrivColor_Resize(object sender, EventArgs e)
        {
            // Both grids fill the height below their top edge, and the width is split into two
            // equal grids around the button column with 5-pixel gaps: at the designer width of
            // 538, (538 - 35 - 10) / 2 = 246, so the buttons sit at 251 and the right grid at 291.
            gridControl2.Height = this.Height - gridControl2.Top;
            gridControl1.Height = gridControl2.Height;
             
            int iSpace = 5;
            gridControl1.Width = (this.Width - cmdLeftOne.Width - iSpace * 2) / 2;
            cmdLeftOne.Left = iSpace + gridControl1.Width;

            cmdLeftAll.Left = cmdLeftOne.Left;
            cmdRightAll.Left = cmdLeftOne.Left;
            cmdRightOne.Left = cmdLeftOne.Left;

            gridControl2.Left = (cmdLeftOne.Left + cmdLeftOne.Width + iSpace);
            gridControl2.Width = gridControl1.Width;

            lblSelected.Left = gridControl2.Left;
        }

        private void gridView2_RowCountChanged(object sender, EventArgs e)
        {

            
            // Walks the left table from the end because Rows.Remove shrinks the collection. Each
            // live left row is removed if any live right row has the same key according to
            // DataRowEquals. Both tables must be set, as they are after InitData.
            for (int i = _List1Table.Rows.Count - 1; i >= 0;i-- )
            {
                DataRow drCurrent = List1Table.Rows[i];

                //修复刷新仓库显示的bug
                if ( drCurrent.RowState == DataRowState.Deleted)
                {
                    continue;  
                }

                foreach (DataRow drExtends in _List2Table.Rows)
                {

                    //修复刷新仓库显示的bug
                    if (drExtends.RowState == DataRowState.Deleted || drExtends.RowState == DataRowState.Detached)
                    {
                        continue;
                    }
                    if (DataRowEquals(drCurrent, drExtends))
                    {
                        _List1Table.Rows.Remove(drCurrent);
                        // One match is enough, and breaking stops drCurrent being used after its
                        // removal.
                        break;
                    }
                }
            }
        }
        private bool DataRowEquals(DataRow row1,DataRow row2)
        {
            // Only the first column is compared, as text with outer spaces trimmed, so ' 01' and
            // '01 ' match; if the table has no columns, any two rows count as equal.
            if (row1.Table.Columns.Count > 0)
            {
                if (!GenericObject.ConvertToString(row1[0]).Trim().Equals(GenericObject.ConvertToString(row2[0]).Trim()))
                {
                    return false;
                }
            }
            return true;
        }
        private void GrivColor_EnabledChanged(object sender, EventArgs e)
        {
            // Rechecks the button states whenever the control's Enabled value changes.
            MoveButtonControl();
        }

        /// <summary>
        /// Disables both left-move buttons without setting _CannotMoveLeft, so a later
        /// MoveButtonControl turns them back on unless the flag is also set through CannotMoveLeft.
        /// </summary>
        public void SetCannotMoveLeft()
        {
            cmdLeftAll.Enabled = false;
            cmdLeftOne.Enabled = false;
        }
    }
}
