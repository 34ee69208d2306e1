/*
 * A DevExpress calculator edit whose designer setup creates only an empty component container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using Dorvitec.Generic;
using ScreenKeyboard;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 计算编辑框
    /// </summary>
    public class CalcEditRegent : DevExpress.XtraEditors.CalcEdit
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CalcEditRegent()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filled by InitializeComponent with an empty container, which Dispose releases when
        /// disposing is true. No components are added to it.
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
