/*
 * Tests GrivColor, which moves rows between a left list (List1Table) and a right list (List2Table)
 * using four arrow buttons or double clicks. Colors builds a Code/Name table, Codes reads the
 * first column as a comma list, and Click presses a button by its text through the protected
 * OnClick, so no mouse is needed. Show hosts the control, gives it the left table and calls
 * InitData before pumping messages. Each test disposes the form at the end.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Windows;
using Xunit;

namespace Dorvitec.Tests
{
    public class GrivColorTests
    {
        static DataTable Colors(params string[] codes)
        {
            DataTable table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Name");
            foreach (string code in codes)
                table.Rows.Add(code, "颜色" + code);
            return table;
        }

        static string Codes(DataTable table)
        {
            return string.Join(",", table.Select().Select(r => r[0]));
        }

        static SimpleButton Button(GrivColor griv, string text)
        {
            return griv.Controls.OfType<SimpleButton>().Single(b => b.Text == text);
        }

        static void Click(GrivColor griv, string text)
        {
            // OnClick is protected on Control, so it is invoked through reflection, and the pump
            // then runs whatever the click queued.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Button(griv, text), new object[] { EventArgs.Empty });
            Ui.Pump();
        }

        static string Enabled(GrivColor griv)
        {
            // Returns the enabled buttons' texts in a fixed order; for example, a full left list
            // and an empty right list give "> >>".
            return string.Join(" ", new[] { ">", ">>", "<", "<<" }.Where(t => Button(griv, t).Enabled));
        }

        static GrivColor Show(DataTable table)
        {
            GrivColor griv = new GrivColor();
            Ui.Show(griv);
            griv.List1Table = table;
            griv.InitData();
            Ui.Pump();
            return griv;
        }

        [Fact]
        public void TheButtonsMoveTheSelectedOrAllRowsAcrossAndBack()
        {
            GrivColor griv = Show(Colors("01", "02", "03", "04"));
            int changes = 0;
            griv.ItemsChange += delegate { changes++; };

            // Selecting row 2 adds to the already focused row 0, so 01 and 03 move across. A
            // returned row is appended to the end of the left list, which is why the left list
            // becomes 02,04,03.
            griv.gridView1.SelectRow(2);
            Click(griv, ">");
            Assert.Equal("02,04", Codes(griv.List1Table));
            Assert.Equal("01,03", Codes(griv.List2Table));

            griv.gridControl2.ClearSelection();
            griv.gridView2.SelectRow(1);
            Click(griv, "<");
            Assert.Equal("02,04,03", Codes(griv.List1Table));
            Assert.Equal("01", Codes(griv.List2Table));

            // ">>" moves every remaining left row across, after the rows already on the right.
            Click(griv, ">>");
            Assert.Equal("", Codes(griv.List1Table));
            Assert.Equal("01,02,04,03", Codes(griv.List2Table));

            Click(griv, "<<");
            Assert.Equal("01,02,04,03", Codes(griv.List1Table));
            Assert.Equal("", Codes(griv.List2Table));
            // Each of the four clicks raises ItemsChange exactly once.
            Assert.Equal(4, changes);
            griv.FindForm().Dispose();
        }

        [Fact]
        public void DoubleClickingARowMovesItToTheOtherList()
        {
            GrivColor griv = Show(Colors("01", "02"));
            // A double-click moves the focused row, which is the first one in each list here.
            Ui.DoubleClick(griv.gridControl1);
            Assert.Equal("02", Codes(griv.List1Table));
            Assert.Equal("01", Codes(griv.List2Table));

            Ui.DoubleClick(griv.gridControl2);
            Assert.Equal("02,01", Codes(griv.List1Table));
            Assert.Equal("", Codes(griv.List2Table));
            griv.FindForm().Dispose();
        }

        [Fact]
        public void TheButtonsFollowTheListsAndCannotMoveLeftLocksTheLeftMovesUntilReset()
        {
            GrivColor griv = Show(Colors("01", "02", "03"));
            Assert.Equal("> >>", Enabled(griv));

            Click(griv, ">>");
            Assert.Equal("< <<", Enabled(griv));

            // CannotMoveLeft disables "<" and "<<", and the left list is empty, so no button is
            // enabled. A double-click or a "<<" click leaves the right list unchanged.
            griv.CannotMoveLeft = true;
            Assert.Equal("", Enabled(griv));
            Ui.DoubleClick(griv.gridControl2);
            Click(griv, "<<");
            Assert.Equal("01,02,03", Codes(griv.List2Table));

            // Reset returns every row to the left list and lifts the lock. After one ">", both
            // lists have rows, so all four buttons are enabled.
            griv.Reset();
            Assert.Equal("01,02,03", Codes(griv.List1Table));
            Assert.Equal("", Codes(griv.List2Table));
            Click(griv, ">");
            Assert.Equal("> >> < <<", Enabled(griv));
            griv.FindForm().Dispose();
        }

        [Fact]
        public void RowsMovedRightLeaveTheLeftListByTheirTrimmedFirstColumn()
        {
            // Rows are removed by their trimmed first column, so moving "01" also drops "01 " from
            // the left, while the right list gains a single row.
            GrivColor griv = Show(Colors("01", "02", "01 "));
            Click(griv, ">");
            Assert.Equal("02", Codes(griv.List1Table));
            Assert.Equal("01", Codes(griv.List2Table));
            griv.FindForm().Dispose();
        }

        [Fact]
        public void MovingTheFocusInTheRightListRaisesGridView2FocusedRowChanged()
        {
            GrivColor griv = Show(Colors("01", "02", "03"));
            Click(griv, ">>");
            int raised = 0;
            griv.GridView2FocusedRowChanged += delegate { raised++; };
            // Moving the current cell to row 2 in the right grid raises the event exactly once.
            griv.gridControl2.CurrentCell = griv.gridControl2[0, 2];
            Assert.Equal(1, raised);
            griv.FindForm().Dispose();
        }

        [Fact]
        public void ResizingSplitsTheWidthBetweenTheTwoLists()
        {
            GrivColor griv = Show(Colors("01"));
            griv.Size = new Size(600, 400);
            int buttonWidth = Button(griv, "<").Width;
            // Each list gets half of what remains after the button column and 10 pixels of margin.
            // For a width of 600 and a button width w, that is (590 − w) / 2. The right list
            // starts after 5 + list + w + 5, and the left list fills the height below its top.
            Assert.Equal((600 - buttonWidth - 10) / 2, griv.gridControl1.Width);
            Assert.Equal(griv.gridControl1.Width, griv.gridControl2.Width);
            Assert.Equal(5 + griv.gridControl1.Width + buttonWidth + 5, griv.gridControl2.Left);
            Assert.Equal(400 - griv.gridControl2.Top, griv.gridControl1.Height);
            griv.FindForm().Dispose();
        }
    }
}
