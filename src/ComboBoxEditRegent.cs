/*
 * A combo box whose items are loaded from a web-service dictionary chosen by dictType. It can fill
 * synchronously with GetComboBox(), or asynchronously with GetComboBox(dictType), which adds items
 * in a completion callback. When focus leaves with text that matches no item, it asks the service
 * whether the entry exists. If it does not, it offers to save the entry and add it to the list.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dorvitec.Generic;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 下拉组合列表框
    /// </summary>
    /// <remarks>
    /// 该框对象直接绑定类型表
    /// </remarks>
    public class ComboBoxEditRegent : DevExpress.XtraEditors.ComboBoxEdit
    {
        /// <summary>
        /// Works with IsInited: when both are true, GetComboBox(dictType) returns without asking
        /// the service again.
        /// </summary>
        public bool OnlyInitOneTime 
        {
            get { return _OnlyInitOneTime; }
            set { _OnlyInitOneTime = value; }
        }


        private bool _IsInited = false;
        private bool _OnlyInitOneTime = true;

        public bool IsInited 
        {
            get { return _IsInited; }
            set { _IsInited = value; }
        }


        /// <summary>
        /// Set by GetComboBox(dictType). The Leave check and GetComboBox() also read it, so it is
        /// set before either is used.
        /// </summary>
        private WsDorvitecGeneric.DictType _dictType;

        public WsDorvitecGeneric.DictType dictType
        {
            get { return _dictType; }
            set { _dictType = value; }
        }

        /// <summary>
        /// When false, leaving the box never checks or saves new text.
        /// </summary>
        private bool _dictSel = true;

        public bool dictSel
        {
            get { return _dictSel; }
            set { _dictSel = value; }
        }

        WebServiceDorvitecGeneric regentGeneric;

        private System.ComponentModel.IContainer components = null;
   
        /// <summary>
        /// 构造函数
        /// </summary>
        public ComboBoxEditRegent()
            : base()
        {
            // The service object is created before the handlers are attached, because the Leave
            // handler and every fill method use it.
            regentGeneric = new WebServiceDorvitecGeneric();
            InitializeComponent();
            base.KeyPress +=new KeyPressEventHandler(ComboBoxEditRegent_KeyPress);
            this.Leave += new EventHandler(ComboBoxEditRegent_Leave);

        }

        private void ComboBoxEditRegent_Leave(object sender, EventArgs e)
        {


            // Blank or whitespace-only text is never checked or saved.
            if (this.Text.Trim() != "")
            {
                if (dictSel)
                {
                    // A local match is tried first, so text already in the list needs no service
                    // call.
                    if (!selectcomb())
                    {
                        bool exists = regentGeneric.IsDictExists(_dictType, this.Text.Trim());


                        if (!exists)
                        {
                            //如果没有找到项
                            if (DialogResult.Yes == DevExpress.XtraEditors.XtraMessageBox.Show("输入了新的内容添加到代码表吗？", "提示", MessageBoxButtons.YesNo))
                            {

                                // After saving, the text is also added to the local items, so the
                                // next Leave finds it in selectcomb.
                                regentGeneric.SaveDict(_dictType, this.Text.Trim());

                                base.Properties.Items.Add(this.Text.Trim());
                            }

                        }
                    }

                }
            }

        }

        private void ComboBoxEditRegent_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            if (e.KeyChar==(char)Keys.Enter)
            {
 
            }
        }


        #region 一次调用，进行本地数据缓存（pda win)
        /// <summary>
        /// 一次调用，进行本地数据填充（pda win)
        /// </summary>
        public void GetComboBox()
        {
            System.Data.DataTable dt = new System.Data.DataTable();


            // Items are appended without clearing existing ones, and only the first column of each
            // row is used.
            dt = regentGeneric.GetDictList(_dictType).Tables[0];
            foreach (System.Data.DataRow dr in dt.Rows)
            {
                base.Properties.Items.Add(dr[0].ToString().Trim());
            }
        }
        private bool selectcomb()
        {
            for (int i = 0; i < this.Properties.Items.Count; i++)
            {
                // Compares trimmed text without regard to case, so an item "Red" matches typed
                // text " red ".
                if (this.Properties.Items[i].ToString().Trim().Equals(this.Text.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;        
        }

        #endregion

        public void GetComboBox(WsDorvitecGeneric.DictType dictType)
        {
            //已经加载过了
            if (_IsInited && _OnlyInitOneTime)
                return;

            // The type is stored so the Leave check uses the same dictionary the list was loaded
            // from.
            _dictType = dictType;
            // The handler is detached before it is attached, so repeated loads keep only one.
            regentGeneric.GetDictListExCompleted -= new WebServiceDorvitecGeneric.GetDictListEventDelegate(GetDictListEvent);
            regentGeneric.GetDictListExCompleted += new WebServiceDorvitecGeneric.GetDictListEventDelegate(GetDictListEvent);
            regentGeneric.GetDictListEx(dictType);

            // Marked as loaded as soon as the request starts, before the callback adds any item.
            _IsInited = true;
        }


        /// <summary>
        /// 线程中调用本地数据填充（win)
        /// </summary>
        private void GetDictThread()
        {
            System.Data.DataTable dt = new System.Data.DataTable();

            System.Data.DataSet ds = regentGeneric.GetDictList(_dictType);
            // A null DataSet leaves the items unchanged.
            if (ds != null) 
            {
                dt = ds.Tables[0];

                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    base.Properties.Items.Add(dr[0].ToString().Trim());
                }
            }
        }


        /// <summary>
        /// 异步调用，填充数据（WinCE)
        /// </summary>
        /// <param name="ds"></param>
        private void GetDictListEvent(System.Data.DataSet ds)
        {
            System.Data.DataTable dt;

            // Called when the asynchronous request completes. It appends the first column of each
            // row to the existing items.
            if (ds != null)
            {
                dt = ds.Tables[0];
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    base.Properties.Items.Add(dr[0].ToString().Trim());
                }
            }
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
