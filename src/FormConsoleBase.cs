using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 主界面基类：holds the four tool sites by position and the signed-in user.
    /// </summary>
    public class FormConsoleBase : Form
    {
        public GlobalDorvitec globalDorvitec;

        private Control[] _ToolsSites = new Control[4];

        /// <summary>
        /// 工具条所在的面板
        /// </summary>
        public Control this[ToolsPosition tp]
        {
            get { return _ToolsSites[(int)tp]; }
            set { _ToolsSites[(int)tp] = value; }
        }
    }
}
