/*
 * A label that holds an empty component container of its own, created on construction and freed
 * only by an explicit Dispose before the label itself is disposed.
 */
namespace Dorvitec.Windows
{
    /// <summary>
    /// 标签
    /// </summary>
    public class LabelRegent : System.Windows.Forms.Label
    {
        private System.ComponentModel.IContainer components = null;

        public LabelRegent()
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
