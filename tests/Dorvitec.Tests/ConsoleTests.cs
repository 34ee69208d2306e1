/*
 * Tests how MainConsole starts, which report menu items a user's rights make available, how it
 * hosts and switches work areas, where key presses go, how closing is guarded when a bill is
 * unsaved, and how tool bars are placed on its four sides. SaleWork and StockWork are two
 * different work-area types, so the tests can tell when the console reuses an area of the same
 * type. SaleWork also records the last key and button it received. KeyConsole exposes the
 * console's own key handling to the tests. NewConsole builds a console for a fixed user and shop,
 * holding only the rights it is given. Tests give Answerer the result to answer dialogs with and
 * read the message texts back from answerer.Texts.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Xunit;

namespace Dorvitec.Tests
{
    public class ConsoleTests
    {
        /// <summary>
        /// Overrides both handlers and only records their input, so a test can check exactly what
        /// the console forwarded. ButtonsClick returns true, which a later test asserts through a
        /// tool bar.
        /// </summary>
        class SaleWork : AreaWorkBase
        {
            public Keys Pressed;
            public ButtonRegent Clicked;

            public override void KeyDownFromConsole(object sender, KeyEventArgs e)
            {
                Pressed = e.KeyCode;
            }

            public override bool ButtonsClick(ButtonRegent button, EventArgs e)
            {
                Clicked = button;
                return true;
            }
        }

        /// <summary>
        /// Adds nothing and exists only as a second type, because OpenWork treats areas of the same
        /// type as one.
        /// </summary>
        class StockWork : AreaWorkBase { }

        class KeyConsole : MainConsole
        {
            public KeyConsole(GlobalDorvitec gr) : base(gr, new WebServiceDorvitecGeneric()) { }

            public void Press(Keys key)
            {
                // OnKeyDown is protected on Form, so calling it here runs the console's key
                // handling directly, with no focus or real keyboard needed.
                OnKeyDown(new KeyEventArgs(key));
            }
        }

        /// <summary>
        /// The right names become the user's RightList; with no arguments the user holds no rights,
        /// so no rights-gated menu item is available.
        /// </summary>
        static KeyConsole NewConsole(params string[] rights)
        {
            GlobalDorvitec gr = new GlobalDorvitec();
            gr.UserID = "0001";
            gr.UserName = "张三";
            gr.ShopID = "S001";
            gr.ShopName = "南京路店";
            gr.RightListObject = new RightList(rights);
            return new KeyConsole(gr);
        }

        [Fact]
        public void StartOpensTheConsoleWithTheReportsTheUserMaySeeAndSendsTheHeartbeat()
        {
            // The UseLog row count is taken before startup, so the row the heartbeat appends can
            // be read at index logs.
            int logs = Ui.Rows("UseLog").Length;
            string title = null;
            string[] reports = null;
            // Main runs a blocking message loop. This timer fires on that loop after 300 ms, reads
            // the open console's title and available menu items, and then closes it. Closing it is
            // what lets Main return; without it, the Invoke below would never come back.
            Timer look = new Timer();
            look.Interval = 300;
            look.Tick += delegate
            {
                look.Stop();
                MainConsole console = Application.OpenForms.OfType<MainConsole>().Single();
                title = console.Text;
                reports = console.ContextMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text).ToArray();
                console.Close();
            };
            look.Start();

            // Startup.Main is static and non-public, so it can only be reached through reflection.
            typeof(MainConsole).Assembly.GetType("Dorvitec.Windows.Startup").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

            Assert.Equal("示例软件：渠道POS系统", title);
            Assert.Equal(new[] { "1.渠道零售", "8.渠道库存", "13.交接班报表" }, reports);
            // Skip(1) ignores the log row's first column; the rest must be the user and shop that
            // Main signed in with, not those NewConsole uses.
            Assert.Equal(new object[] { "A0001", "0002", "李四", "S001", "南京路店" }, Ui.Rows("UseLog")[logs].ItemArray.Skip(1).ToArray());
        }

        [Theory]
        [InlineData("1", "1.渠道零售,9.渠道进出存")]
        [InlineData("true", "1.渠道零售,9.渠道进出存")]
        [InlineData("0", "")]
        public void TheCustomerMethodPicksWhichRightShowsTheRetailAndStockFlowReports(string customerMathod, string reports)
        {
            // CustomerMathod is static and is set before the console is built. With "1" or "true",
            // the two rights show the retail and flow reports; with "0", neither is available. The
            // value stays set for later tests.
            GlobalDorvitec.CustomerMathod = customerMathod;
            using (MainConsole console = NewConsole("RptCheck", "RptCJCC12_EX"))
            {
                console.Show();
                // Pumping lets the console's load-time menu setup run before the items are read.
                Ui.Pump();
                Assert.Equal(reports, string.Join(",", console.ContextMenuStrip.Items.Cast<ToolStripItem>().Where(i => i.Available).Select(i => i.Text)));
            }
        }

        [Fact]
        public void OpenWorkDocksOneAreaPerTypeAndReopeningATypeShowsTheHostedOne()
        {
            using (MainConsole console = NewConsole())
            {
                int opened = 0;
                // OnOpenWork is raised on every OpenWork call, including the one that only brings
                // back an already hosted area, so three calls give three events.
                console.OnOpenWork += delegate { opened++; };
                SaleWork sale = new SaleWork();
                StockWork stock = new StockWork();
                SaleWork secondSale = new SaleWork();

                console.OpenWork(sale);
                console.OpenWork(stock);
                // Both areas share panelMain as parent, and the most recently opened one sits at
                // Controls[0], filling the panel.
                Control panelMain = sale.Parent;
                Assert.Equal("panelMain", panelMain.Name);
                Assert.Equal(DockStyle.Fill, stock.Dock);
                Assert.Same(stock, panelMain.Controls[0]);

                // secondSale has the same type as sale, so the console brings sale back to the
                // front instead of adding secondSale. As a result secondSale has no parent and the
                // panel still holds two controls.
                console.OpenWork(secondSale);
                Assert.Same(sale, console.GetAreaWork);
                Assert.Same(sale, panelMain.Controls[0]);
                Assert.Null(secondSale.Parent);
                Assert.Equal(2, panelMain.Controls.Count);
                Assert.Equal(3, opened);
            }
        }

        [Fact]
        public void KeysGoToTheCurrentWorkAreaAndTheBaseAreaSaysItHasNoHandler()
        {
            using (KeyConsole console = NewConsole())
            using (Answerer answerer = new Answerer(DialogResult.OK))
            {
                // Pressing F5 with no work area open must show nothing, which is why
                // answerer.Texts is still empty afterwards.
                console.Press(Keys.F5);
                SaleWork sale = new SaleWork();
                console.OpenWork(sale);
                console.Press(Keys.F5);
                Assert.Equal(Keys.F5, sale.Pressed);
                Assert.Empty(answerer.Texts);

                // A plain AreaWorkBase does not override KeyDownFromConsole, so its base version
                // shows the no-handler message.
                console.OpenWork(new AreaWorkBase());
                console.Press(Keys.F6);
                Assert.Contains("尚未定义KeyDown事件处理模型", answerer.Texts);
            }
        }

        [Theory]
        [InlineData(WsDorvitecModule.ObjectState.AddNew, WsDorvitecWarehouse.ObjectState.AddNew, DialogResult.No, true)]
        [InlineData(WsDorvitecModule.ObjectState.AddNew, WsDorvitecWarehouse.ObjectState.AddNew, DialogResult.Yes, true)]
        [InlineData(WsDorvitecModule.ObjectState.Save, WsDorvitecWarehouse.ObjectState.AddNew, DialogResult.No, false)]
        [InlineData(WsDorvitecModule.ObjectState.AddNew, WsDorvitecWarehouse.ObjectState.Original, DialogResult.No, false)]
        public void ClosingWithAnUnsavedRecordAsksAndNoKeepsTheWindow(WsDorvitecModule.ObjectState state, WsDorvitecWarehouse.ObjectState state2, DialogResult answer, bool asks)
        {
            // The console is not in a using block because Close may or may not end it, depending
            // on the answer; it is disposed explicitly at the end.
            MainConsole console = NewConsole();
            SaleWork sale = new SaleWork();
            sale._BillState = state;
            sale._BillState2 = state2;
            console.OpenWork(sale);
            console.Show();
            Ui.Pump();
            using (Answerer answerer = new Answerer(answer))
            {
                console.Close();
                Ui.Pump();
                Assert.Equal(asks, answerer.Texts.Contains("当前记录未保存，请确认是否退出？"));
            }
            // The window stays visible only when the prompt was shown and answered No.
            Assert.Equal(asks && answer == DialogResult.No, console.Visible);
            console.Dispose();
        }

        [Fact]
        public void WorkAreaBarsGoOnTheConsoleSitesAndSidesWithoutABarCollapse()
        {
            using (MainConsole console = NewConsole())
            {
                console.Show();
                SaleWork sale = new SaleWork();
                // MainConsole is set so the area can put its bars onto the console's side sites.
                sale.MainConsole = console;
                console.OpenWork(sale);
                AreaToolsBase top = new AreaToolsBase(sale), bottom = new AreaToolsBase(sale), left = new AreaToolsBase(sale), right = new AreaToolsBase(sale);
                top.Height = 30;
                bottom.Height = 20;
                left.Width = 80;
                right.Width = 60;
                sale[ToolsPosition.Top] = top;
                sale[ToolsPosition.Bottom] = bottom;
                sale[ToolsPosition.Left] = left;
                sale[ToolsPosition.Right] = right;
                // LoadWorkTools moves each bar into the matching console site, and the site takes
                // the bar's size: top is 30 high, left is 80 wide. ClearWorkToolsEx leaves the
                // bars in place.
                sale.LoadWorkTools();
                sale.ClearWorkToolsEx();
                // The console has exactly one splitter, and it is enabled while a side bar is
                // present.
                SplitterDorvitec splitter = console.Controls.OfType<SplitterDorvitec>().Single();

                Assert.Same(top, console[ToolsPosition.Top].Controls[0]);
                Assert.Same(bottom, console[ToolsPosition.Bottom].Controls[0]);
                Assert.Same(left, console[ToolsPosition.Left].Controls[0]);
                Assert.Same(right, console[ToolsPosition.Right].Controls[0]);
                Assert.Equal(30, console[ToolsPosition.Top].Height);
                Assert.Equal(80, console[ToolsPosition.Left].Width);
                Assert.True(splitter.Enabled);
                ButtonRegent button = new ButtonRegent();
                // A bar passes button clicks on to the area it was built with, so the click
                // reaches sale.ButtonsClick.
                Assert.True(top.ToolsWork.ButtonsClick(button, EventArgs.Empty));
                Assert.Same(button, sale.Clicked);

                StockWork stock = new StockWork();
                stock.MainConsole = console;
                // Switching to stock, which has only a top bar, empties the other sites and
                // collapses them to 0. The top site takes the new bar's height of 40, and the
                // splitter is disabled.
                console.OpenWork(stock);
                AreaToolsBase stockTop = new AreaToolsBase(stock);
                stockTop.Height = 40;
                stock[ToolsPosition.Top] = stockTop;
                stock.LoadWorkTools();
                stock.ClearWorkToolsEx();

                Assert.Equal(new Control[] { stockTop }, console[ToolsPosition.Top].Controls.Cast<Control>());
                Assert.Equal(40, console[ToolsPosition.Top].Height);
                Assert.Empty(console[ToolsPosition.Left].Controls);
                Assert.Equal(0, console[ToolsPosition.Left].Width);
                Assert.Equal(0, console[ToolsPosition.Right].Width);
                Assert.Equal(0, console[ToolsPosition.Bottom].Height);
                Assert.False(splitter.Enabled);
            }
        }

        [Fact]
        public void LoadWorkToolsExRestoresTheFirstBarsSeenOrPutsOneBarAloneOnItsSide()
        {
            using (MainConsole console = NewConsole())
            {
                SaleWork sale = new SaleWork();
                sale.MainConsole = console;
                console.OpenWork(sale);
                AreaToolsBase first = new AreaToolsBase(sale), later = new AreaToolsBase(sale), right = new AreaToolsBase(sale);
                sale[ToolsPosition.Top] = first;
                // first is loaded as the top bar; later and right are assigned only afterwards,
                // without being loaded.
                sale.LoadWorkTools();
                sale[ToolsPosition.Top] = later;
                sale[ToolsPosition.Right] = right;

                // LoadWorkToolsEx with no argument restores the bars as they were first loaded.
                // Top goes back to first, and Right, which had no bar then, becomes null.
                sale.LoadWorkToolsEx();
                Assert.Same(first, sale[ToolsPosition.Top]);
                Assert.Null(sale[ToolsPosition.Right]);

                sale[ToolsPosition.Right] = right;
                // A stray label is put on the right site. LoadWorkToolsEx(Right) must clear it and
                // leave right alone on that side, docked to fill.
                console[ToolsPosition.Right].Controls.Add(new Label());
                sale.LoadWorkToolsEx(ToolsPosition.Right);
                Assert.Equal(new Control[] { right }, console[ToolsPosition.Right].Controls.Cast<Control>());
                Assert.Equal(DockStyle.Fill, right.Dock);
            }
        }

        [Fact]
        public void OnDeleteRaisesDeleteWithTheBill()
        {
            SaleWork sale = new SaleWork();
            BillOperateEventArgs deleted = null;
            sale.Delete += delegate(object sender, BillOperateEventArgs e) { deleted = e; };
            // OnDelete copies the bill ID and field name into BillOperateEventArgs and raises
            // Delete.
            sale.OnDelete("D0001", "BillID");
            Assert.Equal("D0001", deleted.BillID);
            Assert.Equal("BillID", deleted.BillIDFieldName);
        }
    }
}
