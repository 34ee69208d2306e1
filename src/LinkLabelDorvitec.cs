/*
 * A link label with nothing added but an empty component container, built by InitializeComponent
 * in the constructor and released ahead of the base on an explicit Dispose.
 */
namespace Dorvitec.Windows
{
    /// <summary>
    /// 链接标签
    /// </summary>
    public class LinkLabelDorvitec : System.Windows.Forms.LinkLabel
    {
        private System.ComponentModel.IContainer components = null;

        public LinkLabelDorvitec()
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
