/*
 * A splitter that only carries an empty component container; the constructor creates it, and
 * Dispose(true) disposes it first and then the splitter through the base call.
 */
namespace Dorvitec.Windows
{
    /// <summary>
    /// 分隔条
    /// </summary>
    public class SplitterDorvitec : System.Windows.Forms.Splitter
    {
        private System.ComponentModel.IContainer components = null;

        public SplitterDorvitec()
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
