/*
 * Subclasses the DevExpress LookUpEdit, adding only a components container that the constructor
 * creates and Dispose releases.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Dorvitec.Windows
{
    public class LookUpEditDorvitec : DevExpress.XtraEditors.LookUpEdit
    {
        private System.ComponentModel.IContainer components = null;

        public LookUpEditDorvitec()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose call, and the base
        /// editor is disposed after it.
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
