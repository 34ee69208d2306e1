using System;
using System.Data;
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
        [Fact]
        public void StartOpensTheConsoleWithTheReportsTheUserMaySeeAndSendsTheHeartbeat()
        {
            int logs = Ui.Rows("UseLog").Length;
            string title = null;
            string[] reports = null;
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

            typeof(MainConsole).Assembly.GetType("Dorvitec.Windows.Startup").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);

            Assert.Equal("示例软件：渠道POS系统", title);
            Assert.Equal(new[] { "1.渠道零售", "8.渠道库存", "13.交接班报表" }, reports);
            DataRow log = Ui.Rows("UseLog")[logs];
            Assert.Equal(new object[] { "A0001", "0002", "李四", "S001", "南京路店" }, log.ItemArray.Skip(1).ToArray());
        }
    }
}
