/*
 * Covers the caption lookup on UserControlRegent and the behaviour of the project's editors:
 * combos filled from a code table, text cut to a byte limit, the on-screen keyboard, and the thin
 * wrapper controls. CaptionHost reaches the protected caption helpers. Several tests set static
 * GlobalDorvitec flags and read seeded data through Ui.Rows, so they depend on shared state
 * outside each test.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Dorvitec.Generic;
using Dorvitec.Windows;
using Xunit;

namespace Dorvitec.Tests
{
    public class ControlTests
    {
        /// <summary>
        /// Wraps the protected caption members so tests can call them directly.
        /// </summary>
        class CaptionHost : UserControlRegent
        {
            public void Load(string moduleID)
            {
                LoadCaptionsProperty(moduleID);
            }

            public string Caption(string tag)
            {
                return GetCaption(tag);
            }

            public void Titles(GridView view)
            {
                SetGridViewCaptions(view);
            }
        }

        [Fact]
        public void CaptionsLoadForTheLanguageAndKeysMatchTrimmedInAnyCase()
        {
            CaptionHost host = new CaptionHost();
            // Before any captions are loaded, GetCaption returns the tag unchanged.
            Assert.Equal("QuanXuan", host.Caption("QuanXuan"));

            host.Load("SelectItems");
            // A ReturnID of 1 means captions were found. Lookup trims the tag and ignores case, so
            // " quanxuan " matches, and an unknown key falls back to itself.
            Assert.Equal(1, host.ReturnID);
            Assert.Equal("全选/取消", host.Caption(" quanxuan "));
            Assert.Equal("NoSuchKey", host.Caption("NoSuchKey"));

            // Language "B" has no captions for the module, so ReturnID is 0 with a message. The
            // captions loaded earlier are dropped, and lookup falls back to the tag again.
            host.Language = "B";
            host.Load("SelectItems");
            Assert.Equal(0, host.ReturnID);
            Assert.Equal("没有数据", host.ReturnMessage);
            Assert.Equal("QuanXuan", host.Caption("QuanXuan"));
        }

        [Fact]
        public void GridColumnsAreTitledByTheirFieldName()
        {
            CaptionHost host = new CaptionHost();
            GridControl grid = new GridControl();
            GridView view = new GridView();
            grid.MainView = view;
            DataTable table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Price");
            grid.DataSource = table;

            host.Load("SelectItems");
            // Each column is titled with the caption for its FieldName; Price has none and keeps
            // its field name. The columns exist because the view is bound to the table.
            host.Titles(view);
            Assert.Equal(new[] { "编码", "Price" }, view.Columns.Select(c => c.Caption));
        }

        [Fact]
        public void TheComboFillsFromTheCodeTableAndLoadsAsynchronouslyOnce()
        {
            ComboBoxEditRegent combo = new ComboBoxEditRegent(), now = new ComboBoxEditRegent();
            using (Ui.Show(combo, now))
            {
                // The same dictionary type is requested twice, yet the combo ends with three
                // items, not six. For now, dictType is set first and the parameterless overload is
                // used.
                combo.GetComboBox(WsDorvitecGeneric.DictType.Unit);
                combo.GetComboBox(WsDorvitecGeneric.DictType.Unit);
                now.dictType = WsDorvitecGeneric.DictType.Unit;
                now.GetComboBox();
                // The items load asynchronously, so messages are pumped until the combo is filled.
                // The extra Pump lets now's load finish as well.
                Ui.PumpUntil(() => combo.Properties.Items.Count >= 3);
                Ui.Pump();

                Assert.Equal(new object[] { "件", "双", "套" }, combo.Properties.Items.Cast<object>());
                Assert.Equal(new object[] { "件", "双", "套" }, now.Properties.Items.Cast<object>());
            }
        }

        [Theory]
        [InlineData("local ", null)]
        [InlineData("红", null)]
        [InlineData("新", DialogResult.Yes)]
        [InlineData("新", DialogResult.No)]
        public void LeavingTheComboAsksToAddTextThatIsNeitherInTheListNorOnTheServer(string text, DialogResult? answer)
        {
            // The GUID suffix makes the text unknown to both the list and the server, and keeps
            // rows saved by earlier runs from matching.
            if (answer != null) text += Guid.NewGuid().ToString("N");
            ComboBoxEditRegent combo = new ComboBoxEditRegent();
            combo.dictType = WsDorvitecGeneric.DictType.Color;
            combo.Properties.Items.Add("Local");
            TextBox next = new TextBox();
            using (Ui.Show(combo, next))
            using (Answerer answerer = new Answerer(answer ?? DialogResult.Yes))
            {
                combo.Focus();
                combo.Text = text;
                Ui.Pump();
                // Moving focus to another control is what triggers the check on leaving the combo.
                next.Focus();
                Ui.Pump();

                Assert.Equal(answer != null, answerer.Texts.Contains("输入了新的内容添加到代码表吗？"));
                bool saved = Ui.Rows("Dict").Any(r => r["Text"].ToString() == text);
                Assert.Equal(answer == DialogResult.Yes || text == "红", saved);
                Assert.Equal(answer == DialogResult.Yes, combo.Properties.Items.Contains(text));
            }
        }

        [Theory]
        [InlineData(typeof(TextBoxDorvitec))]
        [InlineData(typeof(MemoEditDorvitec))]
        public void TextIsCutToMaxLengthBytesOfTheDefaultEncodingAndZeroMeansNoLimit(Type type)
        {
            TextEdit box = (TextEdit)Activator.CreateInstance(type);
            using (Ui.Show(box))
            {
                string text = "中文ab中文";
                box.Properties.MaxLength = 7;
                box.Text = text;
                // fits is the longest prefix whose Encoding.Default byte count is at most 7, so
                // the expected text follows whatever the default encoding is. For example, where a
                // Chinese character takes three bytes, the first two take 6 and "a" makes 7, so 3
                // characters fit.
                int fits = Enumerable.Range(0, text.Length + 1).Last(n => Encoding.Default.GetByteCount(text.Substring(0, n)) <= 7);
                Assert.Equal(text.Substring(0, fits), box.Text);

                // Typing into a box that is already at its limit adds nothing.
                box.SelectedText = "中";
                Assert.Equal(text.Substring(0, fits), box.Text);

                // A MaxLength of 0 removes the limit, so the whole text is kept.
                box.Properties.MaxLength = 0;
                box.Text = text;
                Assert.Equal(text, box.Text);
            }
        }

        [Fact]
        public void RealTextKeepsTheLongestLeadingPartThatFitsWithoutSplittingACharacter()
        {
            // The emoji is a surrogate pair of two chars, so parts lists the only cut points that
            // do not split a character. Every limit from 0 bytes to the full byte count is tried;
            // for instance, a limit of 0 gives "".
            string text = "a中\U0001F600b";
            string[] parts = { "", "a", "a中", "a中\U0001F600", text };
            for (int max = 0; max <= Encoding.Default.GetByteCount(text); max++)
            {
                string expected = parts.Last(p => Encoding.Default.GetByteCount(p) <= max);
                Assert.Equal(expected, GenericObject.RealText(max, text));
            }
        }

        [Theory]
        [InlineData(typeof(TextBoxDorvitec), true, false, true)]
        [InlineData(typeof(TextBoxDorvitec), false, true, false)]
        [InlineData(typeof(ButtonEditRegent), true, false, true)]
        [InlineData(typeof(MemoEditDorvitec), false, true, true)]
        [InlineData(typeof(MemoEditDorvitec), true, false, false)]
        public void DoubleClickInTheConsoleOpensOneKeyboardThatTypesIntoTheWorkArea(Type type, bool miteNixMode, bool tongRuiMode, bool opens)
        {
            GlobalDorvitec.MiteNixMode = miteNixMode;
            GlobalDorvitec.TongRuiMode = tongRuiMode;
            // FrmScreeKeyboard is static, so it is cleared first to stop a keyboard from an
            // earlier test from counting.
            GlobalDorvitec.FrmScreeKeyboard = null;
            TextEdit editor = (TextEdit)Activator.CreateInstance(type);
            AreaWorkBase area = new AreaWorkBase();
            area.Controls.Add(editor);
            using (MainConsole console = new MainConsole(new GlobalDorvitec(), new WebServiceDorvitecGeneric()))
            {
                console.OpenWork(area);
                console.Show();
                editor.Focus();
                Ui.DoubleClick(editor);
                Assert.Equal(opens, GlobalDorvitec.FrmScreeKeyboard != null);
                if (!opens) return;

                ScreenKeyboard.ScreenKeyboard keyboard = GlobalDorvitec.FrmScreeKeyboard;
                Assert.True(keyboard.TopMost && keyboard.Visible);
                // "A" is typed, "1" is typed and then removed by "←", and the space key adds a
                // blank, leaving "A ".
                foreach (string key in new[] { "A", "1", "←", "空格" })
                    keyboard.Controls[0].Controls.Cast<Button>().Single(b => b.Text == key).PerformClick();
                Assert.Equal("A ", editor.Text);

                // A second double-click disposes the open keyboard and creates a new one, which
                // the test then closes.
                Ui.DoubleClick(editor);
                Assert.NotSame(keyboard, GlobalDorvitec.FrmScreeKeyboard);
                Assert.True(keyboard.IsDisposed);
                GlobalDorvitec.FrmScreeKeyboard.Close();
            }
        }

        [Fact]
        public void OnAPlainFormTheKeyboardTypesIntoTheFormsFocusedEditor()
        {
            GlobalDorvitec.MiteNixMode = true;
            TextBoxDorvitec box = new TextBoxDorvitec();
            // The editor is on a plain form with no MainConsole, and the key still reaches it as
            // the form's focused control.
            using (Ui.Show(new TextBox(), box))
            {
                box.Focus();
                Ui.DoubleClick(box);
                GlobalDorvitec.FrmScreeKeyboard.Controls[0].Controls.Cast<Button>().Single(b => b.Text == "Q").PerformClick();
                Assert.Equal("Q", box.Text);
                GlobalDorvitec.FrmScreeKeyboard.Close();
            }
        }

        [Fact]
        public void TheThinControlTypesCanBeShownOnAForm()
        {
            ButtonRegent button = new ButtonRegent();
            button.ButtonName = "Save";
            NavBarControlDorvitec navBar = new NavBarControlDorvitec();
            NavBarGroupDorvitec group = new NavBarGroupDorvitec();
            group.Caption = "报表";
            navBar.Groups.Add(group);
            // Each wrapper must be visible and have created its handle once it is shown.
            Control[] controls = { button, new CalcEditRegent(), new CheckBoxRegent(), new CheckedListBoxRegent(), new LookUpEditDorvitec(), navBar,
                new PanelDorvitec(), new PictureEditDorvitec(), new PopupControlContainerDorvitec(), new LabelStatusRegent() };
            using (Ui.Show(controls))
                Assert.All(controls, c => Assert.True(c.Visible && c.IsHandleCreated));
            // The group is disposed separately, after the form shown by Ui.Show is gone.
            group.Dispose();
        }
    }
}
