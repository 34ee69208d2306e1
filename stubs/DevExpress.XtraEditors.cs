// Stand-in for DevExpress WinForms editors, which no registry here serves: each editor is the
// WinForms control that does its work, with only the members that the project's files call.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl { }

    public class SimpleButton : Button
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }

        public bool AllowFocus
        {
            get { return GetStyle(ControlStyles.Selectable); }
            set { SetStyle(ControlStyles.Selectable, value); }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PopupContainerControl : PanelControl { }

    /// <summary>
    /// Raises EditValueChanging for every change of the text, typed, pasted or set; a handler may
    /// replace NewValue, and the editor then holds the replaced value.
    /// </summary>
    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        private string oldText = "";
        private bool replacing;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        protected TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        public event ChangingEventHandler EditValueChanging;

        /// <summary>
        /// DevExpress raises EditValueChanging before the value changes; here the text box has
        /// already taken the new text when handlers run, and a cancel or replacement is written
        /// back afterwards.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (replacing) return;
            ChangingEventArgs args = new ChangingEventArgs(oldText, Text);
            if (EditValueChanging != null) EditValueChanging(this, args);
            string value = args.Cancel ? oldText : Convert.ToString(args.NewValue);
            if (value != Text)
            {
                int caret = SelectionStart;
                replacing = true;
                Text = value;
                replacing = false;
                SelectionStart = Math.Min(caret, value.Length);
            }
            oldText = Text;
            base.OnTextChanged(e);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// Unlike DevExpress CalcEdit, which drops down a calculator and holds a decimal value, this is
    /// a plain text edit.
    /// </summary>
    public class CalcEdit : TextEdit { }

    public class ButtonEdit : TextEdit
    {
        public ButtonEdit() : this(new RepositoryItemButtonEdit()) { }
        protected ButtonEdit(RepositoryItemButtonEdit properties) : base(properties) { }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
    }

    /// <summary>
    /// Shows Properties.PopupControl as a drop-down under the edit when its button is pressed;
    /// the drop-down closes when the user clicks outside it.
    /// </summary>
    public class PopupContainerEdit : ButtonEdit
    {
        private readonly Button dropDownButton = new Button();
        private ToolStripDropDown dropDown;

        public PopupContainerEdit() : base(new RepositoryItemPopupContainerEdit())
        {
            dropDownButton.Text = "▼";
            dropDownButton.FlatStyle = FlatStyle.Flat;
            dropDownButton.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 6);
            dropDownButton.Width = 18;
            dropDownButton.Dock = DockStyle.Right;
            dropDownButton.Cursor = Cursors.Default;
            dropDownButton.Click += delegate { ShowPopup(); };
            Controls.Add(dropDownButton);
        }

        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }
        public ToolTipIconType ToolTipIconType { get; set; }

        public void ShowPopup()
        {
            if (dropDown == null)
            {
                PopupContainerControl popup = Properties.PopupControl;
                ToolStripControlHost host = new ToolStripControlHost(popup);
                host.AutoSize = false;
                host.Size = popup.Size;
                popup.Visible = true;
                dropDown = new ToolStripDropDown();
                dropDown.Items.Add(host);
            }
            dropDown.Show(this, 0, Height);
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        private readonly RepositoryItemComboBox properties;

        public ComboBoxEdit()
        {
            properties = new RepositoryItemComboBox(Items);
        }

        public RepositoryItemComboBox Properties { get { return properties; } }
    }

    public class CheckEdit : CheckBox
    {
        private readonly RepositoryItemCheckEdit properties;

        public CheckEdit()
        {
            properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }
    }

    public class CheckedListBoxControl : CheckedListBox { }

    public class LookUpEdit : ComboBox { }

    public class PictureEdit : PictureBox { }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard WinForms message box, not the skinned dialog that DevExpress draws;
        /// the buttons and the result are the same.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(text, caption, buttons, icon, defaultButton);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored here, while DevExpress gives the button the matching glyph, such as
        /// a drop-down arrow for Combo.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }
        public string Name { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>Only read by the editors' handlers; the stand-in does not cut by characters.</summary>
        public int MaxLength { get; set; }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private readonly System.Collections.Generic.List<EditorButton> buttons = new System.Collections.Generic.List<EditorButton>();
        /// <summary>
        /// DevExpress draws each button in this collection at the edit's right and starts with one;
        /// here the list starts empty and nothing in it is drawn.
        /// </summary>
        public System.Collections.Generic.List<EditorButton> Buttons { get { return buttons; } }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        private PopupContainerControl popupControl;

        /// <summary>The container stays hidden until the edit drops it down.</summary>
        public PopupContainerControl PopupControl
        {
            get { return popupControl; }
            set
            {
                popupControl = value;
                if (value != null) value.Visible = false;
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckBox owner;
        public RepositoryItemCheckEdit(CheckBox owner) { this.owner = owner; }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBox.ObjectCollection items;
        public RepositoryItemComboBox(ComboBox.ObjectCollection items) { this.items = items; }
        public ComboBox.ObjectCollection Items { get { return items; } }
    }
}
