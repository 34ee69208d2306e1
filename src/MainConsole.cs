/*
 * Runs the main console form of the POS client. Designer code builds a left tool panel, a splitter
 * and a table layout; the constructor registers that layout's top, bottom and right tool panels
 * with the base class by position, and panelMain holds the work areas. OpenWork keeps one work
 * area per concrete type and shows it, and the shared _AreaWork field then names the one on top.
 * Key presses are passed to that work area, and closing checks its bill states. Load maximizes the
 * form and hides each report menu item the user has no right to, and StartUseLog begins a periodic
 * usage-log call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Dorvitec;
using ScreenKeyboard;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    public class MainConsole : FormConsoleBase
    {
        /// <summary>
        /// Raised at the end of every OpenWork call, whether the work area was newly added or
        /// reused from the cache.
        /// </summary>
        public delegate void OpenWorkDelegate();
        public event OpenWorkDelegate OnOpenWork;
        /// <summary>
        /// Null until the first OpenWork call, which is why the key and closing handlers test it
        /// before use.
        /// </summary>
        private AreaWorkBase _AreaWork;
        public AreaWorkBase GetAreaWork { get { return _AreaWork; } }

        /// <summary>
        /// Maps a work area's full type name to its hosted instance; entries are never removed
        /// here, so OpenWork adds each type to panelMain only once.
        /// </summary>
        private System.Collections.Hashtable _AllAreaWorkBase = new System.Collections.Hashtable();

        public WebServiceDorvitecGeneric wsGeneric = null;
        public string UserID = "";
        private int minute = 0;
        private int transInterval = 1;       //传输间隔，单位：分钟
        private int timeInterval = 60 * 1000;  //定时刷新时间间隔，单位：毫秒
        private System.ComponentModel.IContainer components = null;
        System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        System.Windows.Forms.ToolStripMenuItem ghToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem thToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem trToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem tcToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem shToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem syToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem pdToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem kcToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem jccToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem zdzkToolStripMenuItem;
        System.Windows.Forms.Timer tmrUseLog;
        System.Windows.Forms.Timer tmrDog;
        System.Windows.Forms.ToolStripMenuItem fundtoolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem salesmanToolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem JJBtoolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem jjbtoolStripMenuItem;
        System.Windows.Forms.ToolStripMenuItem pDDIffToolStripMenuItem;
        PanelDorvitec panelLeftTools;
        SplitterDorvitec splitterDorvitec1;
        PanelDorvitec panelSplitterRight;
        TableLayoutPanelDorvitec mainLayoutPanel;
        PanelDorvitec panelBottomTools;
        PanelDorvitec panelTopTools;
        PanelDorvitec panelRightTools;
        PanelDorvitec panelMain;
        System.Windows.Forms.ToolStripMenuItem VipIntegralToolStripMenuItem;

        /// <summary>
        /// The tool panels must exist before they are registered, so InitializeComponent runs
        /// first; gr must not be null, since its UserID is read here.
        /// </summary>
        public MainConsole(GlobalDorvitec gr, Dorvitec.Generic.WebServiceDorvitecGeneric dorvitecGeneric)
        {
            InitializeComponent();
            this.KeyPreview = true;
            this[ToolsPosition.Top] = panelTopTools;
            this[ToolsPosition.Bottom] = panelBottomTools;
            this[ToolsPosition.Left] = panelLeftTools;
            this[ToolsPosition.Right] = panelRightTools;
            this.wsGeneric = dorvitecGeneric;
            this.globalDorvitec = gr;
            this.UserID = gr.UserID;
        }

        /// <summary>
        /// 设置权限
        /// </summary>
        private void SetAccessRight()
        {
            jjbtoolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("SaleBanCi");
            // Two items choose their module key by IsCheck on CustomerMathod. When it is true,
            // ghToolStripMenuItem checks RptCheck and jccToolStripMenuItem checks RptCJCC12_EX;
            // otherwise they check RptCheckL and RptCJCC22_EX.
            string str = Dorvitec.Generic.GenericObject.IsCheck(GlobalDorvitec.CustomerMathod) ? "RptCheck" : "RptCheckL";
            ghToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight(str);
            VipIntegralToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptVIPIntegral");
            salesmanToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptAgentABR");
            thToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptDealereturn");
            trToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptShopTinBy2");
            tcToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptShopTout");
            shToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptShopTinBy1");
            syToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptBalanceBy2");
            pdToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptPdStockByCustomer");
            pDDIffToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptPDDiffCustomer");
            kcToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptStockByCustomer");
            str = Dorvitec.Generic.GenericObject.IsCheck(GlobalDorvitec.CustomerMathod) ? "RptCJCC12_EX" : "RptCJCC22_EX";
            jccToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight(str);
            zdzkToolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptCustZK");
            fundtoolStripMenuItem.Visible = globalDorvitec.RightListObject.IsHaveModuleRight("RptShopMoney");
        }

        /// <summary>
        /// 打开工作区
        /// </summary>
        /// <param name="awb"></param>
        public void OpenWork(AreaWorkBase awb)
        {
            // Set before the duplicate check; for a type already hosted, the hosted instance
            // takes its place below, so the current work area is always the one shown.
            _AreaWork = awb;
            this.SuspendLayout();
            awb.Dock = DockStyle.Fill;
            // Keying by full type name means a second instance of an already hosted type is never
            // added to panelMain; only its Dock is changed before the cached instance replaces it.
            string name = awb.GetType().FullName;
            bool exists=_AllAreaWorkBase.ContainsKey(name);
            if (!exists)
            {
                _AllAreaWorkBase.Add(name, awb);                
                this.panelMain.Controls.Add(awb);
            }
            else
                _AreaWork = awb = (AreaWorkBase)_AllAreaWorkBase[name];
            this.ResumeLayout();
            // Brings the hosted instance of this type to the top of panelMain.
            awb.BringToFront();
            // Handlers run after the area is on top, so they can read it through GetAreaWork.
            if (OnOpenWork != null) OnOpenWork();
        }

        /// <summary>
        /// 设置Splitter的状态
        /// </summary>
        /// <param name="value">状态:true可移动；false：不可移动；</param>
        public void SetSplitter(bool value)
        {
            // Passing false stops the user from dragging the splitter between panelLeftTools and
            // the layout panel.
            this.splitterDorvitec1.Enabled = value;
        }

        /// <summary>
        /// 快捷键接收事件
        /// </summary>
        private void MainConsole_KeyDown(object sender, KeyEventArgs e)
        {

            // KeyPreview is on, so the form receives each key before the focused control and
            // passes it to the current work area, even when a child control has focus.
            if (_AreaWork != null)
                _AreaWork.KeyDownFromConsole(sender, e);
        }

        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        private void MainConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_AreaWork != null)
            {
                // Confirmation is asked only when neither state is Original or Save; closing goes
                // ahead without a prompt when either state is Original or Save.
                if (_AreaWork._BillState != WsDorvitecModule.ObjectState.Original && _AreaWork._BillState != WsDorvitecModule.ObjectState.Save
                   && _AreaWork._BillState2 != WsDorvitecWarehouse.ObjectState.Original && _AreaWork._BillState2 != WsDorvitecWarehouse.ObjectState.Save)
                {
                    string tip1 = "当前记录未保存，请确认是否退出？";
                    string tip2 = "询问";
                    // Button2 (No) is the default, so pressing Enter keeps the form open;
                    // answering No cancels the close through e.Cancel.
                    if (XtraMessageBox.Show(tip1, tip2, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }

        }

        /// <summary>
        /// 心跳
        /// </summary>
        private void tmrUseLog_Tick(object sender, EventArgs e)
        {
            //保持使用日志链接
            wsGeneric.UseLog(WebServiceDorvitecAccountAuth.AccountNo,globalDorvitec.UserID,globalDorvitec.UserName,globalDorvitec.ShopID, globalDorvitec.ShopName);
        }

        public void StartUseLog()
        {
            // The handler is called directly so the first usage log is sent at once, rather than
            // after the 1800000 ms (30 minute) timer interval; wsGeneric must already be set.
            tmrUseLog_Tick(null, null);
            this.tmrUseLog.Enabled = true;
            this.tmrUseLog.Start();
        }

        private void tmrDog_Tick(object sender, EventArgs e)
        {
        }

        private void MainConsole_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void MainConsole_Load(object sender, EventArgs e)
        {
            // SetAccessRight runs at Load, after the constructor has stored globalDorvitec, whose
            // right list it reads.
            this.WindowState = FormWindowState.Maximized;
            SetAccessRight();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: fifteen report items in the form's context menu, a 1800000 ms
        /// usage-log timer and a 60000 ms tmrDog timer, and a two-column, three-row table. In
        /// column 0, panelTopTools, panelMain and panelBottomTools stack with panelMain on the 100
        /// percent row; panelRightTools spans all three rows of column 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ghToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jccToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zdzkToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fundtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.salesmanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jjbtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDDIffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.VipIntegralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tmrUseLog = new System.Windows.Forms.Timer(this.components);
            this.tmrDog = new System.Windows.Forms.Timer(this.components);
            this.panelLeftTools = new PanelDorvitec();
            this.splitterDorvitec1 = new SplitterDorvitec();
            this.panelSplitterRight = new PanelDorvitec();
            this.mainLayoutPanel = new TableLayoutPanelDorvitec();
            this.panelBottomTools = new PanelDorvitec();
            this.panelTopTools = new PanelDorvitec();
            this.panelRightTools = new PanelDorvitec();
            this.panelMain = new PanelDorvitec();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelLeftTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSplitterRight)).BeginInit();
            this.panelSplitterRight.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTopTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRightTools)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ghToolStripMenuItem,
            this.thToolStripMenuItem,
            this.trToolStripMenuItem,
            this.tcToolStripMenuItem,
            this.shToolStripMenuItem,
            this.syToolStripMenuItem,
            this.pdToolStripMenuItem,
            this.kcToolStripMenuItem,
            this.jccToolStripMenuItem,
            this.zdzkToolStripMenuItem,
            this.fundtoolStripMenuItem,
            this.salesmanToolStripMenuItem,
            this.jjbtoolStripMenuItem,
            this.pDDIffToolStripMenuItem,
            this.VipIntegralToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(185, 334);
            // 
            // ghToolStripMenuItem
            // 
            this.ghToolStripMenuItem.Name = "ghToolStripMenuItem";
            this.ghToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ghToolStripMenuItem.Text = "1.渠道零售";
            // 
            // thToolStripMenuItem
            // 
            this.thToolStripMenuItem.Name = "thToolStripMenuItem";
            this.thToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.thToolStripMenuItem.Text = "2.渠道退货";
            // 
            // trToolStripMenuItem
            // 
            this.trToolStripMenuItem.Name = "trToolStripMenuItem";
            this.trToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.trToolStripMenuItem.Text = "3.渠道调入";
            // 
            // tcToolStripMenuItem
            // 
            this.tcToolStripMenuItem.Name = "tcToolStripMenuItem";
            this.tcToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.tcToolStripMenuItem.Text = "4.渠道调出";
            // 
            // shToolStripMenuItem
            // 
            this.shToolStripMenuItem.Name = "shToolStripMenuItem";
            this.shToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.shToolStripMenuItem.Text = "5.渠道收货";
            // 
            // syToolStripMenuItem
            // 
            this.syToolStripMenuItem.Name = "syToolStripMenuItem";
            this.syToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.syToolStripMenuItem.Text = "6.渠道损益";
            // 
            // pdToolStripMenuItem
            // 
            this.pdToolStripMenuItem.Name = "pdToolStripMenuItem";
            this.pdToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pdToolStripMenuItem.Text = "7.渠道盘点";
            // 
            // kcToolStripMenuItem
            // 
            this.kcToolStripMenuItem.Name = "kcToolStripMenuItem";
            this.kcToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.kcToolStripMenuItem.Text = "8.渠道库存";
            // 
            // jccToolStripMenuItem
            // 
            this.jccToolStripMenuItem.Name = "jccToolStripMenuItem";
            this.jccToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.jccToolStripMenuItem.Text = "9.渠道进出存";
            // 
            // zdzkToolStripMenuItem
            // 
            this.zdzkToolStripMenuItem.Name = "zdzkToolStripMenuItem";
            this.zdzkToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.zdzkToolStripMenuItem.Text = "10.终端帐卡";
            // 
            // fundtoolStripMenuItem
            // 
            this.fundtoolStripMenuItem.Name = "fundtoolStripMenuItem";
            this.fundtoolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.fundtoolStripMenuItem.Text = "11.渠道资金查询";
            // 
            // salesmanToolStripMenuItem
            // 
            this.salesmanToolStripMenuItem.Name = "salesmanToolStripMenuItem";
            this.salesmanToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.salesmanToolStripMenuItem.Text = "12.营业员业绩报表";
            // 
            // jjbtoolStripMenuItem
            // 
            this.jjbtoolStripMenuItem.Name = "jjbtoolStripMenuItem";
            this.jjbtoolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.jjbtoolStripMenuItem.Text = "13.交接班报表";
            // 
            // pDDIffToolStripMenuItem
            // 
            this.pDDIffToolStripMenuItem.Name = "pDDIffToolStripMenuItem";
            this.pDDIffToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.pDDIffToolStripMenuItem.Text = "14.渠道盘点差异报表";
            // 
            // VipIntegralToolStripMenuItem
            // 
            this.VipIntegralToolStripMenuItem.Name = "VipIntegralToolStripMenuItem";
            this.VipIntegralToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.VipIntegralToolStripMenuItem.Text = "15.VIP积分查询";
            // 
            // tmrUseLog
            // 
            this.tmrUseLog.Interval = 1800000;
            this.tmrUseLog.Tick += new System.EventHandler(this.tmrUseLog_Tick);
            // 
            // tmrDog
            // 
            this.tmrDog.Interval = 60000;
            this.tmrDog.Tick += new System.EventHandler(this.tmrDog_Tick);
            // 
            // panelLeftTools
            // 
            this.panelLeftTools.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelLeftTools.Appearance.Options.UseBackColor = true;
            this.panelLeftTools.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeftTools.Location = new System.Drawing.Point(0, 0);
            this.panelLeftTools.Margin = new System.Windows.Forms.Padding(0);
            this.panelLeftTools.Name = "panelLeftTools";
            this.panelLeftTools.Size = new System.Drawing.Size(0, 434);
            this.panelLeftTools.TabIndex = 3;
            // 
            // splitterDorvitec1
            // 
            this.splitterDorvitec1.Location = new System.Drawing.Point(0, 0);
            this.splitterDorvitec1.MinExtra = 0;
            this.splitterDorvitec1.MinSize = 0;
            this.splitterDorvitec1.Name = "splitterDorvitec1";
            this.splitterDorvitec1.Size = new System.Drawing.Size(6, 434);
            this.splitterDorvitec1.TabIndex = 4;
            this.splitterDorvitec1.TabStop = false;
            // 
            // panelSplitterRight
            // 
            this.panelSplitterRight.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelSplitterRight.Appearance.Options.UseBackColor = true;
            this.panelSplitterRight.Controls.Add(this.mainLayoutPanel);
            this.panelSplitterRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSplitterRight.Location = new System.Drawing.Point(6, 0);
            this.panelSplitterRight.Margin = new System.Windows.Forms.Padding(1);
            this.panelSplitterRight.Name = "panelSplitterRight";
            this.panelSplitterRight.Size = new System.Drawing.Size(802, 434);
            this.panelSplitterRight.TabIndex = 8;
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.BackColor = System.Drawing.Color.Transparent;
            this.mainLayoutPanel.ColumnCount = 2;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayoutPanel.Controls.Add(this.panelBottomTools, 0, 2);
            this.mainLayoutPanel.Controls.Add(this.panelTopTools, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.panelRightTools, 1, 0);
            this.mainLayoutPanel.Controls.Add(this.panelMain, 0, 1);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainLayoutPanel.Location = new System.Drawing.Point(2, 2);
            this.mainLayoutPanel.Margin = new System.Windows.Forms.Padding(1);
            this.mainLayoutPanel.Name = "mainLayoutPanel";
            this.mainLayoutPanel.RowCount = 3;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.Size = new System.Drawing.Size(798, 430);
            this.mainLayoutPanel.TabIndex = 1;
            // 
            // panelBottomTools
            // 
            this.panelBottomTools.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelBottomTools.Appearance.Options.UseBackColor = true;
            this.panelBottomTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBottomTools.Location = new System.Drawing.Point(0, 429);
            this.panelBottomTools.Margin = new System.Windows.Forms.Padding(0);
            this.panelBottomTools.Name = "panelBottomTools";
            this.panelBottomTools.Size = new System.Drawing.Size(797, 1);
            this.panelBottomTools.TabIndex = 4;
            // 
            // panelTopTools
            // 
            this.panelTopTools.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelTopTools.Appearance.Options.UseBackColor = true;
            this.panelTopTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTopTools.Location = new System.Drawing.Point(0, 0);
            this.panelTopTools.Margin = new System.Windows.Forms.Padding(0);
            this.panelTopTools.Name = "panelTopTools";
            this.panelTopTools.Size = new System.Drawing.Size(797, 1);
            this.panelTopTools.TabIndex = 1;
            // 
            // panelRightTools
            // 
            this.panelRightTools.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelRightTools.Appearance.Options.UseBackColor = true;
            this.panelRightTools.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRightTools.Location = new System.Drawing.Point(797, 0);
            this.panelRightTools.Margin = new System.Windows.Forms.Padding(0);
            this.panelRightTools.Name = "panelRightTools";
            this.mainLayoutPanel.SetRowSpan(this.panelRightTools, 3);
            this.panelRightTools.Size = new System.Drawing.Size(1, 430);
            this.panelRightTools.TabIndex = 5;
            // 
            // panelMain
            // 
            this.panelMain.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelMain.Appearance.Options.UseBackColor = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(1, 2);
            this.panelMain.Margin = new System.Windows.Forms.Padding(1);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(795, 426);
            this.panelMain.TabIndex = 7;
            // 
            // MainConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.ClientSize = new System.Drawing.Size(808, 434);
            this.Controls.Add(this.panelSplitterRight);
            this.Controls.Add(this.splitterDorvitec1);
            this.Controls.Add(this.panelLeftTools);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.KeyPreview = true;
            this.Name = "MainConsole";
            this.Text = "示例软件：渠道POS系统";
            this.Load += new System.EventHandler(this.MainConsole_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainConsole_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainConsole_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainConsole_KeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelLeftTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelSplitterRight)).EndInit();
            this.panelSplitterRight.ResumeLayout(false);
            this.mainLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelTopTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRightTools)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
