/*
 * A DevExpress simple button with a fixed foreground colour and an extra ButtonName string. Work
 * areas can use that string to tell buttons apart in ButtonsClick.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 按钮
    /// </summary>
    public class ButtonRegent : DevExpress.XtraEditors.SimpleButton
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ButtonRegent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts as an empty string and is separate from Control.Name.
        /// </summary>
        string _ButtonName = "";

        /// <summary>
        /// 按钮名称
        /// </summary>
        public string ButtonName
        {
            get { return _ButtonName; }
            set { _ButtonName = value; }
        }

        /// <summary>
        /// InitializeComponent never creates a container here, so this stays null and Dispose only
        /// calls the base.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // ButtonRegent
            // 
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 0, 64);
            this.Appearance.Options.UseForeColor = true;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
