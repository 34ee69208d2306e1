/*
 * Carries a bill's number, and the name of the field that holds it, to handlers of a bill
 * operation; both are plain strings that start null and are set without any check.
 */
using System;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 单据操作事件参数
    /// </summary>
    public class BillOperateEventArgs : EventArgs
    {
        private string _BillID;
        private string _BillIDFieldName;

        /// <summary>
        /// 单据号
        /// </summary>
        public string BillID
        {
            get { return _BillID; }
            set { _BillID = value; }
        }

        /// <summary>
        /// 单据号字段名
        /// </summary>
        public string BillIDFieldName
        {
            get { return _BillIDFieldName; }
            set { _BillIDFieldName = value; }
        }
    }
}
