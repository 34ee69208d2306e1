// Stand-in for the generic web service and its server, which can't be had here. Every client
// answers from one store, loaded once from the DataSet XML file GenericService.xml beside the
// program and written back when SaveDict or UseLog changes it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Threading;

namespace Dorvitec.Generic
{
    public class WebServiceDorvitecGeneric
    {
        private static readonly object sync = new object();
        private static DataSet store;

        public delegate void GetDictListEventDelegate(DataSet ds);

        /// <summary>Raised on the thread that called GetDictListEx.</summary>
        public event GetDictListEventDelegate GetDictListExCompleted;

        public int ReturnID { get; set; }
        public string ReturnMessage { get; set; }

        private static string DataFile
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GenericService.xml"); }
        }

        private static DataSet Store()
        {
            if (store == null)
            {
                store = new DataSet("GenericService");
                AddTable("Caption", "ModuleID", "Language", "Key", "Value");
                AddTable("Dict", "DictType", "Text");
                AddTable("Right", "UserID", "ModuleID");
                AddTable("UseLog", "LogTime", "AccountNo", "UserID", "UserName", "ShopID", "ShopName");
                if (File.Exists(DataFile)) store.ReadXml(DataFile);
            }
            return store;
        }

        private static void AddTable(string name, params string[] columns)
        {
            DataTable table = store.Tables.Add(name);
            foreach (string column in columns) table.Columns.Add(column);
        }

        private static bool Same(object field, string value)
        {
            return string.Equals(Convert.ToString(field), value, StringComparison.OrdinalIgnoreCase);
        }

        private void Report(int found)
        {
            ReturnID = found > 0 ? 1 : 0;
            ReturnMessage = found > 0 ? "成功" : "没有数据";
        }

        /// <summary>The caption rows of a module in one language.</summary>
        public WsDorvitecGeneric.Property[] GetLocaleString(string moduleID, string language)
        {
            List<WsDorvitecGeneric.Property> captions = new List<WsDorvitecGeneric.Property>();
            lock (sync)
            {
                foreach (DataRow row in Store().Tables["Caption"].Rows)
                    if (Same(row["ModuleID"], moduleID) && Same(row["Language"], language))
                        captions.Add(new WsDorvitecGeneric.Property { key = row["Key"].ToString(), value = row["Value"].ToString() });
            }
            Report(captions.Count);
            return captions.ToArray();
        }

        /// <summary>The entries of one code table, in column 0 of the first table.</summary>
        public DataSet GetDictList(WsDorvitecGeneric.DictType dictType)
        {
            DataSet result = new DataSet();
            DataTable table = result.Tables.Add("Dict");
            table.Columns.Add("Text");
            lock (sync)
            {
                foreach (DataRow row in Store().Tables["Dict"].Rows)
                    if (Same(row["DictType"], dictType.ToString())) table.Rows.Add(row["Text"]);
            }
            Report(table.Rows.Count);
            return result;
        }

        public void GetDictListEx(WsDorvitecGeneric.DictType dictType)
        {
            AsyncOperation operation = AsyncOperationManager.CreateOperation(null);
            ThreadPool.QueueUserWorkItem(delegate
            {
                DataSet result = GetDictList(dictType);
                operation.PostOperationCompleted(delegate
                {
                    if (GetDictListExCompleted != null) GetDictListExCompleted(result);
                }, null);
            });
        }

        public bool IsDictExists(WsDorvitecGeneric.DictType dictType, string text)
        {
            int found = 0;
            lock (sync)
            {
                foreach (DataRow row in Store().Tables["Dict"].Rows)
                    if (Same(row["DictType"], dictType.ToString()) && Same(row["Text"], text)) found++;
            }
            Report(found);
            return found > 0;
        }

        public void SaveDict(WsDorvitecGeneric.DictType dictType, string text)
        {
            lock (sync)
            {
                Store().Tables["Dict"].Rows.Add(dictType.ToString(), text);
                store.WriteXml(DataFile);
            }
            Report(1);
        }

        /// <summary>Records one dated heartbeat row for the signed-in user and shop.</summary>
        public void UseLog(string accountNo, string userID, string userName, string shopID, string shopName)
        {
            lock (sync)
            {
                Store().Tables["UseLog"].Rows.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), accountNo, userID, userName, shopID, shopName);
                store.WriteXml(DataFile);
            }
            Report(1);
        }

        /// <summary>The module rights that a user holds.</summary>
        public string[] GetModuleRights(string userID)
        {
            List<string> rights = new List<string>();
            lock (sync)
            {
                foreach (DataRow row in Store().Tables["Right"].Rows)
                    if (Same(row["UserID"], userID)) rights.Add(row["ModuleID"].ToString());
            }
            Report(rights.Count);
            return rights.ToArray();
        }
    }

    /// <summary>Stand-in for the sign-in service: it only holds the account that the start sets.</summary>
    public class WebServiceDorvitecAccountAuth
    {
        public static string AccountNo = "";
    }
}

namespace Dorvitec.Generic
{
    /// <summary>The generic service's types.</summary>
    public class WsDorvitecGeneric
    {
        public class Property
        {
            public string key { get; set; }
            public string value { get; set; }
        }

        /// <summary>The code tables in the store.</summary>
        public enum DictType { Color, Unit }
    }

    public class WsDorvitecModule
    {
        public enum ObjectState { AddNew, Original, Save }
    }

    public class WsDorvitecWarehouse
    {
        public enum ObjectState { AddNew, Original, Save }
    }
}
