/*
 * Wraps the DevExpress PopupControlContainer with a components container, created when the object
 * is constructed and disposed together with it; no popup behavior is changed.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Skins;
using System.ComponentModel;
using DevExpress.XtraBars;
using DevExpress.Utils;

namespace Dorvitec.Windows
{
    public class PopupControlContainerDorvitec : DevExpress.XtraBars.PopupControlContainer
    {
        private System.ComponentModel.IContainer components = null;

        public PopupControlContainerDorvitec()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The container is disposed before base.Dispose, and only when disposing is true and the
        /// container is not null.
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
