/*
 * Sets static account and mode values, fills a GlobalDorvitec with user, shop and the module
 * rights fetched for that user, and runs a MainConsole with one SampleWork opened in it.
 * SampleWork builds a top bar with two buttons and a left bar with a status label, then fills a
 * two-column layout with caption and control pairs. Each bar button forwards its click through the
 * bar's ToolsWork, and the ButtonsClick override dispatches on ButtonName. Keys passed on by the
 * console reach KeyDownFromConsole, where F5 clicks the stored bar button and Ctrl+F5 focuses the
 * name box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.Windows;

namespace Example
{
    /// <summary>
    /// Signs in a user and shop of the stand-in data and opens MainConsole with one work area.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            WebServiceDorvitecAccountAuth.AccountNo = "A0001";
            GlobalDorvitec.CustomerMathod = "1";
            GlobalDorvitec.MiteNixMode = true;
            GlobalDorvitec.TongRuiMode = true;
            GlobalDorvitec gr = new GlobalDorvitec();
            gr.UserID = "0001";
            gr.UserName = "张三";
            gr.ShopID = "S001";
            gr.ShopName = "南京路店";
            WebServiceDorvitecGeneric ws = new WebServiceDorvitecGeneric();
            // Rights are looked up by gr.UserID, so the user id must be set before this call.
            gr.RightListObject = new RightList(ws.GetModuleRights(gr.UserID));

            // The console gets the session and the same web-service object used for the rights
            // lookup.
            MainConsole console = new MainConsole(gr, ws);
            SampleWork work = new SampleWork();
            // The work gets its console reference before it is opened, then tools are loaded and
            // cleared only after OpenWork.
            work.MainConsole = console;
            console.OpenWork(work);
            work.LoadWorkTools();
            work.ClearWorkToolsEx();
            console.StartUseLog();
            // Blocks until the console form closes.
            Application.Run(console);
        }
    }

    /// <summary>
    /// A work area with a top and a left bar and one of each of the library's controls.
    /// </summary>
    class SampleWork : AreaWorkBase
    {
        /// <summary>
        /// Holds the button named "Edit", kept so F5 can click it from KeyDownFromConsole.
        /// </summary>
        private ButtonRegent btnSave;
        /// <summary>
        /// Initialized as a field so the constructor's Add calls and the Ctrl+F5 focus both use
        /// this one instance.
        /// </summary>
        private TextBoxDorvitec txtName = new TextBoxDorvitec();
        /// <summary>
        /// Field initializers run before the constructor body, so layout exists when Add is first
        /// called.
        /// </summary>
        private TableLayoutPanelDorvitec layout = new TableLayoutPanelDorvitec();

        public SampleWork()
        {
            AreaToolsBase top = new AreaToolsBase(this);
            top.Height = 32;
            // Buttons sit at x 0 and 80 on the 32-high top bar; the text is what users see, the
            // name is what ButtonsClick matches.
            AddButton(top, "删除", "Delete", 0);
            btnSave = AddButton(top, "修改", "Edit", 80);
            this[ToolsPosition.Top] = top;
            AreaToolsBase left = new AreaToolsBase(this);
            left.Width = 90;
            LabelStatusRegent status = new LabelStatusRegent();
            status.Text = "左工具条";
            left.Controls.Add(status);
            this[ToolsPosition.Left] = left;
            // Shows the BillID carried by the event arguments.
            Delete += delegate(object sender, BillOperateEventArgs e) { MessageBox.Show("删除单据：" + e.BillID, "Delete"); };

            // Two columns match the caption-then-control pairs that Add appends.
            layout.ColumnCount = 2;
            layout.Dock = DockStyle.Fill;
            layout.AutoScroll = true;
            Controls.Add(layout);

            GrivColor griv = new GrivColor();
            DataTable colors = new DataTable();
            colors.Columns.Add("Code");
            colors.Columns.Add("Name");
            colors.Rows.Add("01", "红");
            colors.Rows.Add("02", "黑");
            colors.Rows.Add("03", "白");
            colors.Rows.Add("04", "蓝");
            griv.List1Table = colors;
            // The color table is assigned before InitData.
            griv.InitData();
            Add("GrivColor", griv);

            SelectItems select = new SelectItems();
            DataTable shops = new DataTable();
            shops.Columns.Add("Check", typeof(bool));
            shops.Columns.Add("Code");
            shops.Columns.Add("Name");
            shops.Rows.Add(false, "S001", "南京路店");
            shops.Rows.Add(false, "S002", "淮海路店");
            shops.Rows.Add(false, "S'03", "徐家汇店");
            select.ModuleID = "SelectItems";
            select.Code = "Code";
            select.SetReturnType = SelectItems.ReturnType.WeaveString;
            select.SetItemsDataTable = shops;
            // Code column, return type and item table are all set before Init.
            select.Init();
            LabelRegent selected = new LabelRegent();
            selected.AutoSize = true;
            // Each refresh event writes the current ReturnObject as text into the label added just
            // below.
            select.Eve_ReturnRefreshData += delegate { selected.Text = select.ReturnObject.ToString(); };
            Add("SelectItems", select);
            Add("ReturnObject", selected);

            ComboBoxEditRegent combo = new ComboBoxEditRegent();
            combo.GetComboBox(WsDorvitecGeneric.DictType.Color);
            Add("ComboBoxEditRegent", combo);
            txtName.Properties.MaxLength = 10;
            Add("TextBoxDorvitec", txtName);
            MemoEditDorvitec memo = new MemoEditDorvitec();
            memo.Properties.MaxLength = 20;
            Add("MemoEditDorvitec", memo);
            Add("ButtonEditRegent", new ButtonEditRegent());
            Add("CalcEditRegent", new CalcEditRegent());
            CheckBoxRegent check = new CheckBoxRegent();
            check.Properties.Caption = "已审核";
            Add("CheckBoxRegent", check);
            CheckedListBoxRegent checkedList = new CheckedListBoxRegent();
            checkedList.Items.AddRange(new object[] { "现金", "银行卡" });
            Add("CheckedListBoxRegent", checkedList);
            Add("LookUpEditDorvitec", new LookUpEditDorvitec());
            NavBarControlDorvitec navBar = new NavBarControlDorvitec();
            NavBarGroupDorvitec group = new NavBarGroupDorvitec();
            group.Caption = "报表";
            navBar.Groups.Add(group);
            Add("NavBarControlDorvitec", navBar);
            Add("PanelDorvitec", new PanelDorvitec());
            Add("PictureEditDorvitec", new PictureEditDorvitec());
            Add("PopupControlContainerDorvitec", new PopupControlContainerDorvitec());
            LabelStatusRegent label = new LabelStatusRegent();
            label.Text = "就绪";
            Add("LabelStatusRegent", label);
        }

        /// <summary>
        /// The Click handler captures this bar and button and passes them to the bar's
        /// ToolsWork.ButtonsClick with empty event arguments; the button is returned so a caller
        /// can keep it, as with btnSave.
        /// </summary>
        private ButtonRegent AddButton(AreaToolsBase bar, string text, string name, int left)
        {
            ButtonRegent button = new ButtonRegent();
            button.Text = text;
            button.ButtonName = name;
            button.Left = left;
            button.Click += delegate { bar.ToolsWork.ButtonsClick(button, EventArgs.Empty); };
            bar.Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Appends two children per call, caption label first and control second.
        /// </summary>
        private void Add(string caption, Control control)
        {
            LabelRegent label = new LabelRegent();
            label.Text = caption;
            label.AutoSize = true;
            layout.Controls.Add(label);
            layout.Controls.Add(control);
        }

        /// <summary>
        /// Matches ButtonName, not the shown text: "Delete" raises a delete for bill "D0001",
        /// "Edit" sets _BillState to Save, and any other name does nothing. Every path returns
        /// true.
        /// </summary>
        public override bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            if (button.ButtonName == "Delete")
                OnDelete("D0001", "BillID");
            else if (button.ButtonName == "Edit")
                _BillState = WsDorvitecModule.ObjectState.Save;
            return true;
        }

        public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            bool _handled = false;
            // F5 alone clicks the "Edit" button, which reaches ButtonsClick through the handler
            // set in AddButton; Ctrl+F5 moves focus to the name box instead.
            if (e.KeyCode == Keys.F5)
            {
                if (e.Control == true)
                {
                    txtName.Focus();
                    _handled = true;
                }
                else
                {
                    btnSave.PerformClick();
                    _handled = true;
                }
            }
            // Set on every key, so any key other than F5 leaves Handled false.
            e.Handled = _handled;
        }
    }
}
