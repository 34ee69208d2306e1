/*
 * Extends the DevExpress PictureEdit only with a components container, made in the constructor and
 * released on disposal before the base editor.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Dorvitec.Windows
{
    public class PictureEditDorvitec : DevExpress.XtraEditors.PictureEdit
    {
        private System.ComponentModel.IContainer components = null;

        public PictureEditDorvitec()
            : base()
        {
            InitializeComponent();

        }

        /// <summary>
        /// If components was never set, only the base editor is disposed.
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
