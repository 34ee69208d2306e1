/*
 * A tool-bar user control that keeps a reference to the work area it serves. The parameterless
 * constructor gives it a new work area of its own, and the other constructor takes one from the
 * caller. ToolsWork can read or replace that work area later. Dispose releases the designer
 * container before the base control.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 窗口工具条
    /// </summary>
    public class AreaToolsBase : UserControlRegent
    {
        /// <summary>
        /// 窗口工具条
        /// </summary>
        public AreaToolsBase()
        {
            InitializeComponent();
            // Building an AreaWorkBase here also builds that area's own default console and an
            // empty four-slot bar array, so the bar starts tied to a work area that no console
            // shows.
            _ToolsWork = new AreaWorkBase();
        }


        /// <summary>
        /// 窗口工具条
        /// </summary>
        /// <param name="awb">相应的工作窗口</param>
        public AreaToolsBase(AreaWorkBase awb)
        {
            InitializeComponent();
            _ToolsWork = awb;
        }

        private AreaWorkBase _ToolsWork;

        /// <summary>
        /// 定义工具工作区。
        /// </summary>
        public AreaWorkBase ToolsWork
        {
            get { return _ToolsWork; }
            set { _ToolsWork = value; }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

}
