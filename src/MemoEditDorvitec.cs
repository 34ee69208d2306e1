/*
 * Adds two behaviors to the DevExpress MemoEdit, both hooked up in the constructor. An
 * EditValueChanging handler limits the text by byte count under the system default encoding, and a
 * double-click handler opens a shared on-screen keyboard when the global TongRuiMode flag is set.
 */
using System;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;


namespace Dorvitec.Windows
{
    public class MemoEditDorvitec : DevExpress.XtraEditors.MemoEdit
    {
        private System.ComponentModel.IContainer components = null;

        public MemoEditDorvitec()
            : base()
        {
            InitializeComponent();
            this.DoubleClick += new EventHandler(MemoEditDorvitec_DoubleClick);
            this.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(MemoEditDorvitec_EditValueChanging);
        }

        /// <summary>
        /// A MaxLength of 0 turns the limit off; a null or DBNull new value counts as empty text.
        /// </summary>
        private void MemoEditDorvitec_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            //控制长度
            if (this.Properties.MaxLength == 0)
                return;
            string newText;
            if (e.NewValue != null && e.NewValue != System.DBNull.Value)
                newText = e.NewValue.ToString();
            else
                newText = "";
            // Bytes, not characters, are compared with MaxLength: where the default code page
            // stores each Chinese character in two bytes, a MaxLength of 10 admits five of them.
            int byteCount = System.Text.Encoding.Default.GetByteCount(newText);
            if (byteCount > this.Properties.MaxLength)
            {
                // An over-long value is not rejected but replaced by what RealText returns for the
                // limit and text, and the caret is set to the length of the text before it was
                // cut.
                e.NewValue = Dorvitec.Generic.GenericObject.RealText(this.Properties.MaxLength, newText);
                this.SelectionStart = newText.Length;
                return;
            }
        }

        /// <summary>
        /// 加载软键盘
        /// </summary>        
        private void MemoEditDorvitec_DoubleClick(object sender, EventArgs e)
        {
            if (!Generic.GlobalDorvitec.TongRuiMode)
                return;
            if (Generic.GlobalDorvitec.FrmScreeKeyboard != null)
            {
                Generic.GlobalDorvitec.FrmScreeKeyboard.Close();
            }
            // Inside MainConsole the keyboard is given the current work area rather than the form
            // itself.
            if (this.FindForm().GetType().Equals(typeof(MainConsole)))
            {
                MainConsole mainConsol = (MainConsole)this.FindForm();
                Generic.GlobalDorvitec.FrmScreeKeyboard = new ScreenKeyboard.ScreenKeyboard(mainConsol.GetAreaWork, null);
            }
            else
            {
                Generic.GlobalDorvitec.FrmScreeKeyboard = new ScreenKeyboard.ScreenKeyboard(this.FindForm(), null);
            }
            Generic.GlobalDorvitec.FrmScreeKeyboard.TopMost = true;
            Generic.GlobalDorvitec.FrmScreeKeyboard.Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

    }
}
