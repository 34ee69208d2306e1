/*
 * A drop-down multi-select control. The caller assigns a DataTable whose column 0 holds check
 * flags, names the value column in Code, picks a ReturnType and calls Init to bind the grid. The
 * check boxes under the grid set or flip every flag in place. Clicking the link builds the result
 * from the checked rows into ReturnObject, writes their values into the editor text and raises
 * Eve_ReturnRefreshData. At load, captions are looked up by ModuleID.
 */
namespace Dorvitec.Windows
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using Dorvitec.Generic;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class SelectItems : UserControlRegent
    {
        private string _moduleID = string.Empty;
        private IContainer components = null;
        private string _setCode = string.Empty;
        private object _object = null;
        private DataTable _dt = null;
        /// <summary>
        /// Backing delegate for Eve_ReturnRefreshData; invoked with no arguments after ReturnObject
        /// has been rebuilt.
        /// </summary>
        private ReturnRefreshData _returnRefreshData;
        private ReturnType _type;
        private CheckBoxRegent checkBoxDorvitec1;
        private CheckBoxRegent checkBoxDorvitec2;
        private DataGridViewDorvitec dataGridViewDorvitec1;
        private GridView gridView1;
        private LinkLabelDorvitec linkLabelDorvitec1;
        private PanelDorvitec panelDorvitec2;
        private PopupContainerControl popupContainerControl1;
        private PopupContainerEdit popupContainerEdit1;

        public event ReturnRefreshData Eve_ReturnRefreshData
        {
            // Lock-free subscribe: the combined delegate is stored only if the field still holds
            // the value read, otherwise the loop retries with the newer value so no concurrent
            // subscription is lost.
            add
            {
                ReturnRefreshData current = this._returnRefreshData;
                ReturnRefreshData previous;
                do
                {
                    previous = current;
                    ReturnRefreshData combined = (ReturnRefreshData) Delegate.Combine(previous, value);
                    current = Interlocked.CompareExchange<ReturnRefreshData>(ref this._returnRefreshData, combined, previous);
                }
                while (current != previous);
            }
            // Same compare-and-retry loop as add, removing the handler instead of combining it.
            remove
            {
                ReturnRefreshData current = this._returnRefreshData;
                ReturnRefreshData previous;
                do
                {
                    previous = current;
                    ReturnRefreshData removed = (ReturnRefreshData) Delegate.Remove(previous, value);
                    current = Interlocked.CompareExchange<ReturnRefreshData>(ref this._returnRefreshData, removed, previous);
                }
                while (current != previous);
            }
        }

        public string ModuleID
        {
            get
            {
                return this._moduleID;
            }
            set
            {
                this._moduleID = value;
            }
        }

        public object ReturnObject
        {
            get
            {
                return this._object;
            }
            set
            {
                this._object = value;
            }
        }

        /// <summary>
        /// The bound table; column 0 is read with Convert.ToBoolean, so it must hold values
        /// convertible to bool, and it must be set before Init or any check box or link click.
        /// </summary>
        public DataTable SetItemsDataTable
        {
            get
            {
                return this._dt;
            }
            set
            {
                this._dt = value;
            }
        }

        public ReturnType SetReturnType
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
            }
        }

        /// <summary>
        /// Name of the column whose values are collected into the result and the editor text, and
        /// in WeaveString mode also the field name in the clause.
        /// </summary>
        public string Code
        {
            get
            {
                return this._setCode;
            }
            set
            {
                this._setCode = value;
            }
        }

        public SelectItems()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies this box's state into every row's flag, so checking selects all rows and
        /// unchecking clears all.
        /// </summary>
        private void checkBoxDorvitec1_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this._dt.Rows.Count; i++)
            {
                this._dt.Rows[i][0] = this.checkBoxDorvitec1.Checked;
            }
            // Commits the edits so the rows no longer show as modified.
            this._dt.AcceptChanges();
        }

        private void checkBoxDorvitec2_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < this._dt.Rows.Count; i++)
            {
                // Flips each row's flag; a DBNull flag converts to false and so becomes true.
                this._dt.Rows[i][0] = !Convert.ToBoolean(this._dt.Rows[i][0]);
            }
            this._dt.AcceptChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.popupContainerEdit1 = new PopupContainerEdit();
            this.popupContainerControl1 = new PopupContainerControl();
            this.dataGridViewDorvitec1 = new DataGridViewDorvitec();
            this.gridView1 = new GridView();
            this.panelDorvitec2 = new PanelDorvitec();
            this.linkLabelDorvitec1 = new LinkLabelDorvitec();
            this.checkBoxDorvitec2 = new CheckBoxRegent();
            this.checkBoxDorvitec1 = new CheckBoxRegent();
            this.popupContainerEdit1.Properties.BeginInit();
            this.popupContainerControl1.BeginInit();
            this.popupContainerControl1.SuspendLayout();
            this.dataGridViewDorvitec1.BeginInit();
            this.gridView1.BeginInit();
            this.panelDorvitec2.BeginInit();
            this.panelDorvitec2.SuspendLayout();
            this.checkBoxDorvitec2.Properties.BeginInit();
            this.checkBoxDorvitec1.Properties.BeginInit();
            base.SuspendLayout();
            this.popupContainerEdit1.Dock = DockStyle.Fill;
            this.popupContainerEdit1.Location = new Point(0, 0);
            this.popupContainerEdit1.Name = "popupContainerEdit1";
            this.popupContainerEdit1.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            this.popupContainerEdit1.Properties.PopupControl = this.popupContainerControl1;
            this.popupContainerEdit1.Size = new Size(130, 21);
            this.popupContainerEdit1.TabIndex = 2;
            this.popupContainerEdit1.ToolTipIconType = ToolTipIconType.None;
            this.popupContainerControl1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.popupContainerControl1.Controls.Add(this.dataGridViewDorvitec1);
            this.popupContainerControl1.Controls.Add(this.panelDorvitec2);
            this.popupContainerControl1.Location = new Point(3, 27);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new Size(408, 254);
            this.popupContainerControl1.TabIndex = 3;
            this.dataGridViewDorvitec1.Dock = DockStyle.Fill;
            this.dataGridViewDorvitec1.EmbeddedNavigator.Name = "";
            this.dataGridViewDorvitec1.Location = new Point(0, 0);
            this.dataGridViewDorvitec1.MainView = this.gridView1;
            this.dataGridViewDorvitec1.Name = "dataGridViewDorvitec1";
            this.dataGridViewDorvitec1.Size = new Size(408, 224);
            this.dataGridViewDorvitec1.TabIndex = 6;
            this.dataGridViewDorvitec1.ViewCollection.AddRange(new BaseView[] { this.gridView1 });
            this.gridView1.GridControl = this.dataGridViewDorvitec1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.panelDorvitec2.AutoSizeMode = AutoSizeMode.GrowOnly;
            this.panelDorvitec2.Controls.Add(this.linkLabelDorvitec1);
            this.panelDorvitec2.Controls.Add(this.checkBoxDorvitec2);
            this.panelDorvitec2.Controls.Add(this.checkBoxDorvitec1);
            this.panelDorvitec2.Dock = DockStyle.Bottom;
            this.panelDorvitec2.Location = new Point(0, 224);
            this.panelDorvitec2.Margin = new Padding(1);
            this.panelDorvitec2.Name = "panelDorvitec2";
            this.panelDorvitec2.Size = new Size(408, 30);
            this.panelDorvitec2.TabIndex = 5;
            this.linkLabelDorvitec1.AutoSize = true;
            this.linkLabelDorvitec1.BackColor = Color.Transparent;
            this.linkLabelDorvitec1.Location = new Point(151, 7);
            this.linkLabelDorvitec1.Name = "linkLabelDorvitec1";
            this.linkLabelDorvitec1.Size = new Size(39, 14);
            this.linkLabelDorvitec1.TabIndex = 4;
            this.linkLabelDorvitec1.TabStop = true;
            this.linkLabelDorvitec1.Text = "确  定";
            this.linkLabelDorvitec1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelDorvitec1_LinkClicked);
            this.checkBoxDorvitec2.Location = new Point(90, 6);
            this.checkBoxDorvitec2.Name = "checkBoxDorvitec2";
            this.checkBoxDorvitec2.Properties.Caption = "反选";
            this.checkBoxDorvitec2.Size = new Size(56, 19);
            this.checkBoxDorvitec2.TabIndex = 3;
            this.checkBoxDorvitec2.CheckedChanged += new EventHandler(this.checkBoxDorvitec2_CheckedChanged);
            this.checkBoxDorvitec1.Location = new Point(5, 6);
            this.checkBoxDorvitec1.Name = "checkBoxDorvitec1";
            this.checkBoxDorvitec1.Properties.Caption = "全选/取消";
            this.checkBoxDorvitec1.Size = new Size(79, 19);
            this.checkBoxDorvitec1.TabIndex = 2;
            this.checkBoxDorvitec1.CheckedChanged += new EventHandler(this.checkBoxDorvitec1_CheckedChanged);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.popupContainerControl1);
            base.Controls.Add(this.popupContainerEdit1);
            base.Name = "SelectItems";
            base.Size = new Size(130, 21);
            base.Load += new EventHandler(this.SelectItems_Load);
            this.popupContainerEdit1.Properties.EndInit();
            this.popupContainerControl1.EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            this.dataGridViewDorvitec1.EndInit();
            this.gridView1.EndInit();
            this.panelDorvitec2.EndInit();
            this.panelDorvitec2.ResumeLayout(false);
            this.panelDorvitec2.PerformLayout();
            this.checkBoxDorvitec2.Properties.EndInit();
            this.checkBoxDorvitec1.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Requires the table set first; Columns[1] needs at least two columns, and that column
        /// becomes read-only while column 0 stays editable for checking.
        /// </summary>
        public void Init()
        {
            this.dataGridViewDorvitec1.DataSource = this._dt;
            this.gridView1.Columns[1].OptionsColumn.AllowEdit = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
        }

        /// <summary>
        /// Rebuilds the editor text and ReturnObject from the checked rows, then notifies
        /// subscribers.
        /// </summary>
        private void linkLabelDorvitec1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            bool noneChecked = true;
            this.popupContainerEdit1.Text = "";
            string str = string.Empty;
            // Example with Code "ID" and checked values A and O'B: result " and ID in('A','O''B')
            // ", editor text "A,O'B,".
            if (this.SetReturnType == ReturnType.WeaveString)
            {
                str = " and " + this._setCode + " in(";
                for (int i = 0; i < this._dt.Rows.Count; i++)
                {
                    if (Convert.ToBoolean(this._dt.Rows[i][0]))
                    {
                        noneChecked = false;
                        this.popupContainerEdit1.Text = this.popupContainerEdit1.Text + this._dt.Rows[i][this.Code].ToString() + ",";
                        // Doubling single quotes keeps a quote inside a value from ending its
                        // literal.
                        str = str + "'" + this._dt.Rows[i][this.Code].ToString().Replace("'", "''") + "',";
                    }
                }
                // Drops the last comma. With nothing checked it drops the "(", and noneChecked below
                // then discards the whole clause.
                str = str.Remove(str.Length - 1, 1) + ") ";
                if (noneChecked)
                {
                    str = "";
                }
                this._object = str;
            }
            else if (this.SetReturnType == ReturnType.String)
            {
                for (int j = 0; j < this._dt.Rows.Count; j++)
                {
                    if (Convert.ToBoolean(this._dt.Rows[j][0]))
                    {
                        this.popupContainerEdit1.Text = this.popupContainerEdit1.Text + this._dt.Rows[j][this.Code].ToString() + ",";
                        str = str + "'" + this._dt.Rows[j][this.Code].ToString().Replace("'", "''") + "',";
                    }
                }
                // With the values above the result is "'A','O''B'"; with none checked it stays
                // empty.
                if (str.Length > 0)
                {
                    str = str.Remove(str.Length - 1, 1);
                }
                else
                {
                    str = "";
                }
                this._object = str;
            }
            else
            {
                // Builds a one-column table named ID holding the Code value of each checked row;
                // with none checked the table is empty but not null.
                DataTable table = new DataTable();
                DataColumn column = new DataColumn("ID");
                table.Columns.Add(column);
                for (int k = 0; k < this._dt.Rows.Count; k++)
                {
                    if (Convert.ToBoolean(this._dt.Rows[k][0]))
                    {
                        // The editor text here shows column 1, which can differ from the Code
                        // column stored in the table.
                        this.popupContainerEdit1.Text = this.popupContainerEdit1.Text + this._dt.Rows[k][1].ToString() + ",";
                        DataRow row = table.NewRow();
                        row[0] = this._dt.Rows[k][this.Code].ToString();
                        table.Rows.Add(row);
                    }
                }
                this._object = table;
            }
            // Raised in every mode, even when nothing is checked.
            if (this._returnRefreshData != null)
            {
                this._returnRefreshData();
            }
        }

        /// <summary>
        /// ModuleID must be set before the control loads, since captions for the form and grid are
        /// fetched for it here.
        /// </summary>
        private void SelectItems_Load(object sender, EventArgs e)
        {
            this.LoadCaptionsProperty(this._moduleID);
            this.SetFormCaptions();
            this.SetGridViewCaptions(this.gridView1);
        }

        private void SetFormCaptions()
        {
            this.checkBoxDorvitec1.Text = this.GetCaption("QuanXuan");
            this.checkBoxDorvitec2.Text = this.GetCaption("FanXuan");
            this.linkLabelDorvitec1.Text = this.GetCaption("QueRen");
        }

        public enum ReturnType
        {
            String,
            WeaveString,
            DataTable
        }

        public delegate void ReturnRefreshData();
    }
}
