/*
 * A DevExpress check edit that adds only an empty designer container to the base control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 可选框
    /// </summary>
    public class CheckBoxRegent : DevExpress.XtraEditors.CheckEdit
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CheckBoxRegent()
            : base()
        {
            // Creates the container that Dispose later releases. No child components are placed in
            // it.
            InitializeComponent();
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
