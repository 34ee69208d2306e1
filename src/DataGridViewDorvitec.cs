/*
 * Adds to its grid base only an empty component container, made in the constructor and disposed
 * with the grid when Dispose runs with disposing true, never from a finalizer.
 */
namespace Dorvitec.Windows
{
    /// <summary>
    /// 表格
    /// </summary>
    public class DataGridViewDorvitec : DevExpress.XtraGrid.GridControl
    {
        private System.ComponentModel.IContainer components = null;

        public DataGridViewDorvitec()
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
