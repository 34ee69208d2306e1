/*
 * Derives a DevExpress PanelControl that, after setting up its components container, sets a
 * default outer margin of one pixel on every side.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;

namespace Dorvitec.Windows
{
    public class PanelDorvitec : DevExpress.XtraEditors.PanelControl
    {
        private System.ComponentModel.IContainer components = null;

        public PanelDorvitec()
            : base()
        {
            InitializeComponent();            
            // Designer code can overwrite this default; MainConsole sets Margin to 0 on its tool
            // panels.
            this.Margin = new System.Windows.Forms.Padding(1);//控制tablelayoutpanel的中间距离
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
