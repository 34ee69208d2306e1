/*
 * Shows a tool window of buttons that type into the text box focused inside the target, without
 * taking activation, so that box keeps its caret. A click either closes the window or passes the
 * key to Type, which finds the editor through FocusedEditor and edits at its selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenKeyboard
{
    /// <summary>
    /// 软键盘：its keys type into the focused editor inside the target, a work area or a form.
    /// </summary>
    public class ScreenKeyboard : Form
    {
        private Control _Target;

        /// <param name="target">工作区或窗口</param>
        /// <param name="owner">every caller passes null; the keyboard does not use it</param>
        public ScreenKeyboard(Control target, Control owner)
        {
            _Target = target;
            this.Text = "软键盘";
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(410, 200);
            FlowLayoutPanel keys = new FlowLayoutPanel();
            keys.Dock = DockStyle.Fill;
            // Each character becomes a key that types itself; at 36 wide plus 2 of margin each
            // side, ten keys take 400 of the 410 width, and the panel wraps the rest.
            foreach (string key in new string[] { "1234567890", "QWERTYUIOP", "ASDFGHJKL", "ZXCVBNM" })
                foreach (char c in key)
                    AddKey(keys, c.ToString(), c.ToString(), 36);
            AddKey(keys, "空格", " ", 114);
            AddKey(keys, "←", "\b", 76);
            AddKey(keys, "关闭", null, 76);
            this.Controls.Add(keys);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        private void AddKey(FlowLayoutPanel keys, string caption, string key, int width)
        {
            Button button = new Button();
            button.Text = caption;
            button.Size = new Size(width, 34);
            button.Margin = new Padding(2);
            button.TabStop = false;
            button.Click += delegate
            {
                if (key == null)
                    Close();
                else
                    Type(key);
            };
            keys.Controls.Add(button);
        }

        /// <summary>
        /// Types the key at the caret of the editor, replacing any selection; "\b" deletes.
        /// </summary>
        private void Type(string key)
        {
            TextBoxBase editor = FocusedEditor() as TextBoxBase;
            if (editor == null)
                return;
            // Backspace with no selection first selects the character before the caret, so the
            // assignment below deletes it: caret 3 in "abcd" selects "c" and leaves "abd"; at 0 it
            // does nothing.
            if (key == "\b" && editor.SelectionLength == 0)
            {
                if (editor.SelectionStart == 0)
                    return;
                editor.Select(editor.SelectionStart - 1, 1);
            }
            editor.SelectedText = key == "\b" ? "" : key;
        }

        private Control FocusedEditor()
        {
            Control control = _Target;
            // Descends through the ActiveControl of nested containers until one has none; the
            // result may be the target itself or a control that is no text box, which Type then
            // ignores.
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            return control;
        }
    }
}
