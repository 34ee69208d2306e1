/*
 * A DevExpress button edit with a fixed foreground colour and one default editor button. When the
 * global mode flag is on, a double-click closes any on-screen keyboard already open and shows a
 * new topmost one. That keyboard targets the work area when the host form is the main console, and
 * the host form otherwise. The keyboard is kept in a single global slot, so every edit of this
 * kind shares it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dorvitec.Generic;
using DevExpress.XtraEditors.Repository;

using ScreenKeyboard;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 按钮编辑框
    /// </summary>
    public class ButtonEditRegent : DevExpress.XtraEditors.ButtonEdit
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ButtonEditRegent()
            : base()
        {
            InitializeComponent();
            // A double-click opens the on-screen keyboard, but only in MiteNixMode.
            this.DoubleClick += new EventHandler(ButtonEditRegent_DoubleClick);

        }

        private void ButtonEditRegent_DoubleClick(object sender, EventArgs e)
        {
           

            if (GlobalDorvitec.MiteNixMode)
            {
                // The global slot holds only one keyboard, so the previous one is closed before
                // the reference is replaced.
                if (GlobalDorvitec.FrmScreeKeyboard != null)
                {
                    GlobalDorvitec.FrmScreeKeyboard.Close();
                }
                
                // The comparison is by exact type, so a form derived from MainConsole takes the
                // else branch and gets the form itself as the target.
                if (this.FindForm().GetType().Equals(typeof(MainConsole)))
                {
                    MainConsole main = (MainConsole)this.FindForm();

                    GlobalDorvitec.FrmScreeKeyboard = new ScreenKeyboard.ScreenKeyboard(main.GetAreaWork, null);
                }
                else
                {
                    GlobalDorvitec.FrmScreeKeyboard = new ScreenKeyboard.ScreenKeyboard(this.FindForm(), null);
                }
                // TopMost keeps the keyboard above the form whose editor opened it.
                GlobalDorvitec.FrmScreeKeyboard.TopMost = true;
                GlobalDorvitec.FrmScreeKeyboard.Show();
            }
        }


        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.fProperties = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            ((System.ComponentModel.ISupportInitialize)(this.fProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // fProperties
            // 
            this.fProperties.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.fProperties.Appearance.Options.UseForeColor = true;
            this.fProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.fProperties.Name = "fProperties";
            // 
            // ButtonEditRegent
            // 
            this.Size = new System.Drawing.Size(100, 21);
            ((System.ComponentModel.ISupportInitialize)(this.fProperties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private RepositoryItemButtonEdit fProperties;
    }
}
