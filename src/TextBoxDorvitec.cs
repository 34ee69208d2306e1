/*
 * A text editor that limits its value by encoded byte count rather than character count and, in
 * one global mode, opens an on-screen keyboard when double-clicked. Edits are checked in
 * EditValueChanging before they are committed. The keyboard instance is held in a shared global,
 * so only the latest one stays referenced.
 */
namespace Dorvitec.Windows
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using Dorvitec.Generic;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    public class TextBoxDorvitec : TextEdit
    {
        private RepositoryItemTextEdit fProperties;
        private IContainer components = null;

        public TextBoxDorvitec()
        {
            this.InitializeComponent();
            // Both handlers are wired here, so every instance gets the keyboard and the length
            // limit.
            this.DoubleClick += new EventHandler(this.TextBoxDorvitec_DoubleClick);
            base.EditValueChanging += new ChangingEventHandler(this.TextBoxDorvitec_EditValueChanging);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.fProperties = new RepositoryItemTextEdit();
            this.fProperties.BeginInit();
            base.SuspendLayout();
            this.fProperties.Appearance.ForeColor = Color.FromArgb(0, 0, 64);
            this.fProperties.Appearance.Options.UseForeColor = true;
            this.fProperties.Name = "fProperties";
            base.Size = new Size(100, 21);
            this.fProperties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Only acts when GlobalDorvitec.MiteNixMode is set; any keyboard already open is closed
        /// before a new one is made.
        /// </summary>
        private void TextBoxDorvitec_DoubleClick(object sender, EventArgs e)
        {
            if (GlobalDorvitec.MiteNixMode)
            {
                if (GlobalDorvitec.FrmScreeKeyboard != null)
                {
                    GlobalDorvitec.FrmScreeKeyboard.Close();
                }
                // On a MainConsole the keyboard targets its GetAreaWork; elsewhere it targets the
                // hosting form.
                if (base.FindForm().GetType().Equals(typeof(MainConsole)))
                {
                    MainConsole console = (MainConsole) base.FindForm();
                    GlobalDorvitec.FrmScreeKeyboard = new ScreenKeyboard.ScreenKeyboard(console.GetAreaWork, null);
                }
                else
                {
                    GlobalDorvitec.FrmScreeKeyboard = new ScreenKeyboard.ScreenKeyboard(base.FindForm(), null);
                }
                GlobalDorvitec.FrmScreeKeyboard.TopMost = true;
                GlobalDorvitec.FrmScreeKeyboard.Show();
            }
        }

        private void TextBoxDorvitec_EditValueChanging(object sender, ChangingEventArgs e)
        {
            string str;
            // A MaxLength of 0 means no limit, so the check is skipped.
            if (base.Properties.MaxLength != 0)
            {
                if ((e.NewValue == null) || (e.NewValue == DBNull.Value))
                {
                    str = "";
                }
                else
                {
                    str = e.NewValue.ToString();
                }
                // Counts bytes in Encoding.Default, so with a multi-byte default code page one
                // character can count as more than one toward MaxLength.
                if (Encoding.Default.GetByteCount(str) > base.Properties.MaxLength)
                {
                    // The over-long value is swapped for what GenericObject.RealText returns for
                    // the limit and text, and the caret goes to the length of the text as typed.
                    e.NewValue = GenericObject.RealText(base.Properties.MaxLength, str);
                    base.SelectionStart = str.Length;
                }
            }
        }
    }
}
