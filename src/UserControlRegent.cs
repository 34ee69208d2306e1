/*
 * A base user control that loads localized captions for a module and language from a web service.
 * It looks a caption up by key, falling back to the key itself, and can apply captions to grid
 * columns by field name. After each load it copies the service's return code and message into
 * ReturnID and ReturnMessage.
 */
using System;
using System.Windows.Forms;
using Dorvitec.Generic;
using RegentLibGenericBusiness;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 窗口基类
    /// </summary>
    public class UserControlRegent : DevExpress.XtraEditors.XtraUserControl,IReturn
    {
        /// <summary>
        /// Stays null until LoadCaptionsProperty runs. Until then, GetCaption returns its input
        /// unchanged.
        /// </summary>
        protected Dorvitec.Generic.WsDorvitecGeneric.Property[] _FormCaptionsProperty;
        //界面语言
        private string _Language = "A";
        /// <summary>
        /// Read when LoadCaptionsProperty runs, so it must be set before captions are loaded.
        /// </summary>
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }   
        }


        #region "保持界面上各中文一致性的代码关键部分"
        /// <summary>
        /// 界面初始化中载入名字表
        /// </summary>
        /// <param name="moduleID">窗口ID</param>
        protected void LoadCaptionsProperty(string moduleID)
        {
            // Captions, return code and message are all taken from this one call, so the Return
            // values describe the last caption load.
            _FormCaptionsProperty = _RegentGeneric.GetLocaleString(moduleID,Language);
            ReturnID = _RegentGeneric.ReturnID;
            ReturnMessage = _RegentGeneric.ReturnMessage;
        }

        /// <summary>
        /// 从字段表中读取当前要显示的文字
        /// </summary>
        /// <param name="tag">KeyString</param>
        /// <returns>当前Language指定的语言</returns>
        protected string GetCaption(string tag)
        {
            if (_FormCaptionsProperty == null)
                return tag;

            foreach (Dorvitec.Generic.WsDorvitecGeneric.Property p in _FormCaptionsProperty)
            {
                // Keys are trimmed and compared without regard to case, and the first match wins.
                // For example, the tag " Name " finds the key "name".
                if (p.key.ToString().Trim().Equals(tag.Trim(), StringComparison.OrdinalIgnoreCase))
                    return p.value.ToString();
            }
            // An unmatched tag comes back as it was given, so untranslated captions still show
            // their key.
            return tag;
        }

        /// <summary>
        /// 设置表格的列显示
        /// </summary> 
        /// <param name="columnView">表格列</param>
        protected void SetGridViewCaptions(DevExpress.XtraGrid.Views.Base.ColumnView columnView)
        {
            foreach (DevExpress.XtraGrid.Columns.GridColumn clm in columnView.Columns)
            {
               // Each column uses its FieldName as the lookup key.
               clm.Caption = GetCaption(clm.FieldName);
            }
        }

        #endregion
        /// <summary>
        /// Each control creates its own service object when it is constructed.
        /// </summary>
        protected WebServiceDorvitecGeneric _RegentGeneric = new WebServiceDorvitecGeneric();
        #region "用于界面Return的变量和属性"
        //网络返回值
        private int _ReturnID = 0;

        //网络返回消息说明
        private string _ReturnMessage = "没有数据";

        /// <summary>
        /// 返回值编码
        /// </summary>
        public int ReturnID
        {
            get { return _ReturnID; }
            set { _ReturnID = value; }
        }

        /// <summary>
        /// 返回值消息
        /// </summary>
        public string ReturnMessage
        {
            get { return _ReturnMessage; }
            set { _ReturnMessage = value; }
        }
        #endregion
        private System.ComponentModel.IContainer components = null;

        public UserControlRegent()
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
