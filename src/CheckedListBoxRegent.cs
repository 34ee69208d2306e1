/*
 * A DevExpress checked list box that adds nothing to the base control.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 可选列表框
    /// </summary>
    public class CheckedListBoxRegent : DevExpress.XtraEditors.CheckedListBoxControl
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public CheckedListBoxRegent()
            : base()
        {
        }

        /// <summary>
        /// The constructor never assigns this field, so it stays null and Dispose only calls the
        /// base.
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
    }
}
