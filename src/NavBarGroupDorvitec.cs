/*
 * Subclasses the DevExpress NavBarGroup, adding nothing but a components container that the
 * constructor builds through InitializeComponent and that Dispose frees.
 */
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;

namespace Dorvitec.Windows
{
    public class NavBarGroupDorvitec : DevExpress.XtraNavBar.NavBarGroup
    {
        private System.ComponentModel.IContainer components = null;

        public NavBarGroupDorvitec()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// components is disposed only on an explicit Dispose call and only if InitializeComponent
        /// has set it; the base group is disposed in every case.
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
