/*
 * Derives from the DevExpress NavBarControl only to add a components container, which
 * InitializeComponent creates during construction and which is disposed ahead of the base control.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;

namespace Dorvitec.Windows
{
    public class NavBarControlDorvitec : DevExpress.XtraNavBar.NavBarControl
    {
        private System.ComponentModel.IContainer components = null;

        public NavBarControlDorvitec()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container is released only when disposing is true, and base.Dispose runs afterward
        /// in every case.
        /// </summary>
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
