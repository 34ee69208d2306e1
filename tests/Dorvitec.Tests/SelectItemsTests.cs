/*
 * Tests SelectItems, a popup that lists shops with a bool Check column and, on confirm, returns
 * the ticked codes in the chosen ReturnType and shows them as text, each followed by a comma. The
 * third code contains a quote, to show that quotes are doubled in the string forms. Confirm fires
 * the link's protected OnLinkClicked and then reads the text of the PopupContainerEdit.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Dorvitec.Windows;
using Xunit;

namespace Dorvitec.Tests
{
    public class SelectItemsTests
    {
        /// <summary>
        /// ticks needs one value per row, three in all. Init is called only after the module, key
        /// column, return type and table are set.
        /// </summary>
        static SelectItems NewSelect(SelectItems.ReturnType type, params bool[] ticks)
        {
            DataTable shops = new DataTable();
            shops.Columns.Add("Check", typeof(bool));
            shops.Columns.Add("Code");
            shops.Columns.Add("Name");
            shops.Rows.Add(ticks[0], "S001", "南京路店");
            shops.Rows.Add(ticks[1], "S002", "淮海路店");
            shops.Rows.Add(ticks[2], "S'03", "徐家汇店");
            SelectItems select = new SelectItems();
            select.ModuleID = "SelectItems";
            select.Code = "Code";
            select.SetReturnType = type;
            select.SetItemsDataTable = shops;
            select.Init();
            return select;
        }

        static T Find<T>(Control root, Func<T, bool> match) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                // Searches depth-first and returns the first match in control order.
                T found = child as T != null && match((T)child) ? (T)child : Find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        static string Confirm(SelectItems select)
        {
            // The popup has only one link label, which is the confirm link.
            LinkLabel ok = Find<LinkLabel>(select, l => true);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(ok, new object[] { new LinkLabelLinkClickedEventArgs(ok.Links[0]) });
            return Find<PopupContainerEdit>(select, e => true).Text;
        }

        [Theory]
        [InlineData(SelectItems.ReturnType.WeaveString, true, " and Code in('S001','S''03') ", "S001,S'03,")]
        [InlineData(SelectItems.ReturnType.String, true, "'S001','S''03'", "S001,S'03,")]
        [InlineData(SelectItems.ReturnType.WeaveString, false, "", "")]
        [InlineData(SelectItems.ReturnType.String, false, "", "")]
        public void ConfirmBuildsTheReturnObjectFromTheTickedCodes(SelectItems.ReturnType type, bool ticked, string returned, string shown)
        {
            SelectItems select = NewSelect(type, ticked, false, ticked);
            int raised = 0;
            select.Eve_ReturnRefreshData += delegate { raised++; };

            Assert.Equal(shown, Confirm(select));
            Assert.Equal(returned, select.ReturnObject);
            Assert.Equal(1, raised);
        }

        [Fact]
        public void ConfirmReturnsTheTickedCodesAsATableWithOneIdColumn()
        {
            // The DataTable form has a single ID column, holding the ticked codes in row order.
            SelectItems select = NewSelect(SelectItems.ReturnType.DataTable, false, true, true);
            Assert.Equal("S002,S'03,", Confirm(select));
            DataTable returned = (DataTable)select.ReturnObject;
            Assert.Equal("ID", returned.Columns.Cast<DataColumn>().Single().ColumnName);
            Assert.Equal(new object[] { "S002", "S'03" }, returned.Select().Select(r => r[0]));
        }

        [Fact]
        public void ShownItLoadsItsCaptionsAndTheBoxesTickAllOrInvert()
        {
            SelectItems select = NewSelect(SelectItems.ReturnType.String, true, false, false);
            using (Ui.Show(select))
            {
                DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView)Find<DataGridViewDorvitec>(select, g => true).MainView;
                Assert.Equal(new[] { "选择", "编码", "名称" }, view.Columns.Select(c => c.Caption));
                Assert.Equal("确  定", Find<LinkLabel>(select, l => true).Text);
                CheckBoxRegent all = Find<CheckBoxRegent>(select, c => c.Text == "全选/取消");
                CheckBoxRegent invert = Find<CheckBoxRegent>(select, c => c.Text == "反选");

                // Invert flips every box, turning the ticked S001 into S002 and S'03. Select-all
                // ticks every box, and unchecking invert flips them all back, leaving none ticked.
                invert.Checked = true;
                Assert.Equal("S002,S'03,", Confirm(select));
                all.Checked = true;
                Assert.Equal("S001,S002,S'03,", Confirm(select));
                invert.Checked = false;
                Assert.Equal("", Confirm(select));
            }
        }
    }
}
