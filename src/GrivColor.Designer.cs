namespace Dorvitec.Windows
{
    partial class GrivColor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdLeftAll = new DevExpress.XtraEditors.SimpleButton();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl2 = new DevExpress.XtraGrid.GridControl();
            this.cmdLeftOne = new DevExpress.XtraEditors.SimpleButton();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.cmdRightAll = new DevExpress.XtraEditors.SimpleButton();
            this.cmdRightOne = new DevExpress.XtraEditors.SimpleButton();
            this.lblAll = new System.Windows.Forms.Label();
            this.lblSelected = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdLeftAll
            // 
            this.cmdLeftAll.AllowFocus = false;
            this.cmdLeftAll.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.cmdLeftAll.Appearance.Options.UseFont = true;
            this.cmdLeftAll.Location = new System.Drawing.Point(250, 182);
            this.cmdLeftAll.Name = "cmdLeftAll";
            this.cmdLeftAll.Size = new System.Drawing.Size(35, 23);
            this.cmdLeftAll.TabIndex = 19;
            this.cmdLeftAll.Text = "<<";
            this.cmdLeftAll.Click += new System.EventHandler(this.cmdLeftAll_Click);
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.gridControl2;
            this.gridView2.Name = "gridView2";
            this.gridView2.RowCountChanged += new System.EventHandler(this.gridView2_RowCountChanged);
            this.gridView2.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView2_FocusedRowChanged);
            // 
            // gridControl2
            // 
            this.gridControl2.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl2.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl2.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl2.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl2.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl2.EmbeddedNavigator.Name = "";
            this.gridControl2.Location = new System.Drawing.Point(291, 15);
            this.gridControl2.MainView = this.gridView2;
            this.gridControl2.Name = "gridControl2";
            this.gridControl2.Size = new System.Drawing.Size(244, 300);
            this.gridControl2.TabIndex = 15;
            this.gridControl2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // cmdLeftOne
            // 
            this.cmdLeftOne.AllowFocus = false;
            this.cmdLeftOne.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.cmdLeftOne.Appearance.Options.UseFont = true;
            this.cmdLeftOne.Location = new System.Drawing.Point(250, 146);
            this.cmdLeftOne.Name = "cmdLeftOne";
            this.cmdLeftOne.Size = new System.Drawing.Size(35, 23);
            this.cmdLeftOne.TabIndex = 18;
            this.cmdLeftOne.Text = "<";
            this.cmdLeftOne.Click += new System.EventHandler(this.cmdLeftOne_Click);
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            // 
            // gridControl1
            // 
            this.gridControl1.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.CancelEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Edit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.EndEdit.Visible = false;
            this.gridControl1.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gridControl1.EmbeddedNavigator.Name = "";
            this.gridControl1.Location = new System.Drawing.Point(0, 15);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(244, 300);
            this.gridControl1.TabIndex = 13;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // cmdRightAll
            // 
            this.cmdRightAll.AllowFocus = false;
            this.cmdRightAll.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.cmdRightAll.Appearance.Options.UseFont = true;
            this.cmdRightAll.Location = new System.Drawing.Point(250, 88);
            this.cmdRightAll.Name = "cmdRightAll";
            this.cmdRightAll.Size = new System.Drawing.Size(35, 23);
            this.cmdRightAll.TabIndex = 17;
            this.cmdRightAll.Text = ">>";
            this.cmdRightAll.Click += new System.EventHandler(this.cmdRightAll_Click);
            // 
            // cmdRightOne
            // 
            this.cmdRightOne.AllowFocus = false;
            this.cmdRightOne.Appearance.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.cmdRightOne.Appearance.Options.UseFont = true;
            this.cmdRightOne.Location = new System.Drawing.Point(250, 54);
            this.cmdRightOne.Name = "cmdRightOne";
            this.cmdRightOne.Size = new System.Drawing.Size(35, 23);
            this.cmdRightOne.TabIndex = 16;
            this.cmdRightOne.Text = ">";
            this.cmdRightOne.Click += new System.EventHandler(this.cmdRightOne_Click);
            // 
            // lblAll
            // 
            this.lblAll.AutoSize = true;
            this.lblAll.BackColor = System.Drawing.Color.Transparent;
            this.lblAll.Location = new System.Drawing.Point(-2, 0);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(64, 12);
            this.lblAll.TabIndex = 12;
            this.lblAll.Text = "所有项目:";
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Location = new System.Drawing.Point(289, 0);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(77, 12);
            this.lblSelected.TabIndex = 14;
            this.lblSelected.Text = "选择的项目:";
            // 
            // GrivColor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.cmdLeftAll);
            this.Controls.Add(this.cmdLeftOne);
            this.Controls.Add(this.cmdRightAll);
            this.Controls.Add(this.cmdRightOne);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.lblAll);
            this.Controls.Add(this.gridControl2);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "GrivColor";
            this.Size = new System.Drawing.Size(538, 317);
            this.Resize += new System.EventHandler(this.GrivColor_Resize);
            this.EnabledChanged += new System.EventHandler(this.GrivColor_EnabledChanged);
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton cmdLeftAll;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        public DevExpress.XtraGrid.GridControl gridControl2;
        private DevExpress.XtraEditors.SimpleButton cmdLeftOne;
        public DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        public DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraEditors.SimpleButton cmdRightAll;
        private DevExpress.XtraEditors.SimpleButton cmdRightOne;
        public System.Windows.Forms.Label lblAll;
        public System.Windows.Forms.Label lblSelected;
    }
}
