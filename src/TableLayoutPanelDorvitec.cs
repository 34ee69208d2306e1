/*
 * A table layout panel that owns an empty component container; InitializeComponent creates it at
 * construction and Dispose frees it only when disposing is true, then disposes the panel.
 */
namespace Dorvitec.Windows
{
    /// <summary>
    /// 表格布局面板
    /// </summary>
    public class TableLayoutPanelDorvitec : System.Windows.Forms.TableLayoutPanel
    {
        private System.ComponentModel.IContainer components = null;

        public TableLayoutPanelDorvitec()
        {
            InitializeComponent();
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
