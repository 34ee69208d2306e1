/*
 * A base user control for work areas that owns up to four tool bars (top, bottom, left, right) and
 * places them into the matching slots of its main console. The indexer maps each ToolsPosition to
 * one array slot. LoadWorkTools records each assigned bar and its first size in two tables, keyed
 * by the concrete type's full name plus a side suffix, and then adds the bar to the console slot.
 * LoadWorkToolsEx restores the bars from that table and loads them again. ClearWorkToolsEx then
 * docks the current bars at their recorded sizes and collapses the slots that have no bar. The
 * class also holds two bill states and raises a Delete event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dorvitec.Generic;
using DevExpress.XtraEditors;

namespace Dorvitec.Windows
{
    /// <summary>
    /// 窗口基类，所有的业务逻辑窗口都应该从此窗口继承，以界面的统 性
    /// 所有的窗口同时也是一个UserControl.
    /// </summary>
    public class AreaWorkBase : UserControlRegent
    {
        /// <summary>
        /// 工作窗口的构造函数。
        /// </summary>

        public AreaWorkBase()
        {
            InitializeComponent();
            // The default console is a plain FormConsoleBase. A left bar is only loaded once
            // MainConsole has been set to a MainConsole, because the left-side code casts it to
            // that type to switch the splitter.
            this._MainConsole = new FormConsoleBase();
            // The four slots are 0 top, 1 bottom, 2 left and 3 right. All start null, so no side
            // is loaded until a bar is assigned through the indexer.
            this._AreaTools = new AreaToolsBase[4];
        }

        #region 属性
        private FormConsoleBase _MainConsole;

        /// <summary>
        /// 主界面控制窗
        /// </summary>
        public FormConsoleBase MainConsole 
        {
            get { return _MainConsole; }
            set { _MainConsole = value; }
        }

        private AreaToolsBase[] _AreaTools;
        /// <summary>
        /// 用于定义工具条的索引器
        /// </summary>
        public AreaToolsBase this[ToolsPosition tp]
        {
            get
            {
                // A position outside the four named sides reads as null, and assigning to such a
                // position is silently ignored by the setter below.
                switch (tp)
                {
                    case ToolsPosition.Top:
                        return _AreaTools[0];
                    case ToolsPosition.Bottom:
                        return _AreaTools[1];
                    case ToolsPosition.Left:
                        return _AreaTools[2];
                    case ToolsPosition.Right:
                        return _AreaTools[3];

                    default:
                        break;
                }
                return null;
            }
            set
            {
                switch (tp)
                {
                    case ToolsPosition.Top:
                        _AreaTools[0] = value;
                        break;
                    case ToolsPosition.Bottom:
                        _AreaTools[1] = value;
                        break;
                    case ToolsPosition.Left:
                        _AreaTools[2] = value;
                        break;
                    case ToolsPosition.Right:
                        _AreaTools[3] = value;
                        break;

                    default:
                        break;
                }

            }
        }


        /// <summary>
        /// The two tables share keys such as "Ns.OrderArea_Top", built from GetType().FullName plus
        /// the side. The first table holds the bar itself. The second holds the height for top and
        /// bottom, and the width for left and right.
        /// </summary>
        private Hashtable _AreaAllTools = new Hashtable();
        private Dictionary<string, int> _AreaAllToolsHeight = new Dictionary<string, int>();

        /// <summary>
        /// Both bill states start as AddNew until a subclass or caller sets them through _BillState
        /// and _BillState2.
        /// </summary>
        private WsDorvitecModule.ObjectState __BillState = WsDorvitecModule.ObjectState.AddNew;
        private WsDorvitecWarehouse.ObjectState __BillState2 = WsDorvitecWarehouse.ObjectState.AddNew;

        /// <summary>
        /// The public field and the isClose property read and write the same flag, which defaults
        /// to true.
        /// </summary>
        public bool _isClose = true;
        public bool isClose 
        {
            get { return _isClose; }
            set { _isClose = value; }
        }


        #endregion

        #region 操作方法
        /// <summary>
        /// 用于返回当前焦点所在的控件
        /// </summary>
        /// <returns>当前焦点所在的控件</returns>
        public Control ActiveCtrl()
        {
            // Returns the ActiveControl of this container, so the result is the focused child
            // inside the work area, not a control elsewhere on the form.
            return this.ActiveControl;
        }

        /// <summary>
        ///清除所有的工具条
        /// </summary> 
        public void ClearWorkTools()
        {

        }

        /// <summary>
        ///加载AreaTools中定义的工具条
        /// </summary> 
        public void LoadWorkTools()
        {
            // Layout is suspended across all four sides so the console lays out once, at the
            // ResumeLayout call at the end.
            this.MainConsole.SuspendLayout();
            // Using the concrete type's full name means each subclass gets its own keys in the two
            // tables.
            string _activeAreaName = this.GetType().FullName;

            // A side with no assigned bar is skipped completely: nothing is added to the console
            // and nothing is recorded.
            if (this[ToolsPosition.Top] != null)
            {
                LoadWorkTools(ToolsPosition.Top);
                // Hashtable.Add throws on a duplicate key, so the check keeps the first bar
                // recorded for a side. A different bar assigned later is still loaded but is not
                // stored.
                if (!_AreaAllTools.ContainsKey(_activeAreaName + "_Top"))
                    _AreaAllTools.Add(_activeAreaName + "_Top", this[ToolsPosition.Top]);
            }
            if (this[ToolsPosition.Bottom] != null)
            {
                LoadWorkTools(ToolsPosition.Bottom);
                if (!_AreaAllTools.ContainsKey(_activeAreaName + "_Bottom"))
                    _AreaAllTools.Add(_activeAreaName + "_Bottom", this[ToolsPosition.Bottom]);
            }
            if (this[ToolsPosition.Left] != null)
            {
                LoadWorkTools(ToolsPosition.Left);
                if (!_AreaAllTools.ContainsKey(_activeAreaName + "_Left"))
                    _AreaAllTools.Add(_activeAreaName + "_Left", this[ToolsPosition.Left]);
            }
            if (this[ToolsPosition.Right] != null)
            {
                LoadWorkTools(ToolsPosition.Right);
                if (!_AreaAllTools.ContainsKey(_activeAreaName + "_Right"))
                    _AreaAllTools.Add(_activeAreaName + "_Right", this[ToolsPosition.Right]);
            }
            this.MainConsole.ResumeLayout();
        }

        /// <summary>
        ///根据工具条位置加载工具条
        /// </summary> 
        /// <param name="tp">工具条位置</param>
        private void LoadWorkTools(ToolsPosition tp)
        {
            // Builds the same key prefix as the public overload, so both size and bar entries line
            // up for a given side.
            string _activeAreaName = this.GetType().FullName;

            switch (tp)
            {
                case ToolsPosition.Top:
                    {
                        // Only the first size is kept. For example, a top bar 40 high on its first
                        // load stays recorded as 40 even if it is later resized to 60.
                        if (!_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Top"))
                           _AreaAllToolsHeight.Add(_activeAreaName + "_Top", this[tp].Height);
                        break;
                    }
                case ToolsPosition.Bottom:
                    {
                        if (!_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Bottom"))
                            _AreaAllToolsHeight.Add(_activeAreaName + "_Bottom", this[tp].Height);
                        break;
                    }
                case ToolsPosition.Left:
                    {
                        // Left and right store Width in the same table. The left side also turns
                        // the console splitter on through a cast to MainConsole.
                        if (!_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Left"))
                            _AreaAllToolsHeight.Add(_activeAreaName + "_Left", this[tp].Width);
                        ((MainConsole)this.MainConsole).SetSplitter(true);
                        break;
                    }

                case ToolsPosition.Right:
                    {
                        if (!_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Right"))
                           _AreaAllToolsHeight.Add(_activeAreaName + "_Right", this[tp].Width);
                        break;
                    }
            }

            // The bar is appended without clearing the slot first. Any earlier control stays in
            // the slot until ClearWorkToolsEx removes the control at index 0.
            this.MainConsole[tp].Controls.Add(this[tp]);
        }

        /// <summary>
        ///加载tp相应位置的工具条
        /// </summary> 
        public void LoadWorkToolsEx(ToolsPosition tp)
        {
            // Unlike LoadWorkTools, this overload empties the slot first and records no size. A
            // bar must be assigned at tp, because Dock is set on it.
            this.MainConsole[tp].Controls.Clear();
            this.MainConsole[tp].Controls.Add(this[tp]);
            this[tp].Dock = DockStyle.Fill;
        }

        /// <summary>
        ///加载当前窗口所有定义的工作条
        /// </summary> 
        public void LoadWorkToolsEx()
        {
            ClearWorkTools();

            this.MainConsole.SuspendLayout();

            // The bars are put back from the table using the current type's key prefix.
            string _activeAreaName = this.GetType().FullName;

            // Each side is set back to its recorded bar, or to null when none was recorded, so a
            // bar assigned but never loaded is dropped here.
            if (_AreaAllTools.ContainsKey(_activeAreaName + "_Top"))
                this[ToolsPosition.Top] = (AreaToolsBase)_AreaAllTools[_activeAreaName + "_Top"];
            else
                this[ToolsPosition.Top] = null;

            if (_AreaAllTools.ContainsKey(_activeAreaName + "_Bottom"))
                this[ToolsPosition.Bottom] = (AreaToolsBase)_AreaAllTools[_activeAreaName + "_Bottom"];
            else
                this[ToolsPosition.Bottom] = null;

            if (_AreaAllTools.ContainsKey(_activeAreaName + "_Left"))
                this[ToolsPosition.Left] = (AreaToolsBase)_AreaAllTools[_activeAreaName + "_Left"];
            else
                this[ToolsPosition.Left] = null;

            if (_AreaAllTools.ContainsKey(_activeAreaName + "_Right"))
                this[ToolsPosition.Right] = (AreaToolsBase)_AreaAllTools[_activeAreaName + "_Right"];
            else
                this[ToolsPosition.Right] = null;

            // Layout resumes before LoadWorkTools, which suspends and resumes it again around the
            // actual adds.
            this.MainConsole.ResumeLayout();
            // Re-adds the restored bars to their console slots and records any sizes not yet
            // known.
            LoadWorkTools();

        }
        /// <summary>
        ///清除当前窗口所有定义的工作条
        /// </summary> 
        public void ClearWorkToolsEx()
        {
            // Meant to follow a load. It trims each console slot down to the current bar, sized
            // from the table, and collapses any side that has no bar.
            string _activeAreaName = this.GetType().FullName;
            if (this[ToolsPosition.Top] != null)
            {
                // After a load, the slot can hold the earlier bar at index 0 (where BringToFront
                // put it) and the newly appended one. Removing index 0 when there are at least two
                // controls leaves the new bar.
                if (this.MainConsole[ToolsPosition.Top].Controls.Count > 1)
                    this.MainConsole[ToolsPosition.Top].Controls.RemoveAt(0);

                // The bar fills the slot, so the slot's own height decides the bar's height.
                this[ToolsPosition.Top].Dock = DockStyle.Fill;

                // The slot's height is set back to the size recorded on the first load, if one
                // exists.
                if (_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Top"))
                    this.MainConsole[ToolsPosition.Top].Height = _AreaAllToolsHeight[_activeAreaName + "_Top"];

                // BringToFront puts the bar on top of the z-order and also moves it to index 0,
                // which is the index the next clear removes.
                this[ToolsPosition.Top].BringToFront();
            }
            else
            {
                // With no bar, one leftover control is removed and the slot is collapsed to zero
                // height.
                if (this.MainConsole[ToolsPosition.Top].Controls.Count > 0)
                    this.MainConsole[ToolsPosition.Top].Controls.RemoveAt(0);
                this.MainConsole[ToolsPosition.Top].Height = 0;
            }


            if (this[ToolsPosition.Bottom] != null)
            {
                if (this.MainConsole[ToolsPosition.Bottom].Controls.Count > 1)
                    this.MainConsole[ToolsPosition.Bottom].Controls.RemoveAt(0);

                this[ToolsPosition.Bottom].Dock = DockStyle.Fill;

                if (_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Bottom"))
                    this.MainConsole[ToolsPosition.Bottom].Height = _AreaAllToolsHeight[_activeAreaName + "_Bottom"];

                this[ToolsPosition.Bottom].BringToFront();
            }
            else
            {
                if (this.MainConsole[ToolsPosition.Bottom].Controls.Count > 0)
                    this.MainConsole[ToolsPosition.Bottom].Controls.RemoveAt(0);
                this.MainConsole[ToolsPosition.Bottom].Height = 0;
            }


            // The left side works like the top but uses Width. When it has no bar, it also turns
            // the console splitter off.
            if (this[ToolsPosition.Left] != null)
            {
                if (this.MainConsole[ToolsPosition.Left].Controls.Count > 1)
                    this.MainConsole[ToolsPosition.Left].Controls.RemoveAt(0);

                this[ToolsPosition.Left].Dock = DockStyle.Fill;

                if (_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Left"))
                    this.MainConsole[ToolsPosition.Left].Width = _AreaAllToolsHeight[_activeAreaName + "_Left"];

                this[ToolsPosition.Left].BringToFront();
            }
            else
            {
                if (this.MainConsole[ToolsPosition.Left].Controls.Count > 0)
                    this.MainConsole[ToolsPosition.Left].Controls.RemoveAt(0);
                this.MainConsole[ToolsPosition.Left].Width = 0;
                ((MainConsole)this.MainConsole).SetSplitter(false);
            }


            // The right side mirrors the left, using the recorded width, but it does not touch the
            // splitter.
            if (this[ToolsPosition.Right] != null)
            {
                if (this.MainConsole[ToolsPosition.Right].Controls.Count > 1)
                    this.MainConsole[ToolsPosition.Right].Controls.RemoveAt(0);

                this[ToolsPosition.Right].Dock = DockStyle.Fill;

                if (_AreaAllToolsHeight.ContainsKey(_activeAreaName + "_Right"))
                    this.MainConsole[ToolsPosition.Right].Width = _AreaAllToolsHeight[_activeAreaName + "_Right"];

                this[ToolsPosition.Right].BringToFront();
            }
            else
            {
                if (this.MainConsole[ToolsPosition.Right].Controls.Count > 0)
                    this.MainConsole[ToolsPosition.Right].Controls.RemoveAt(0);
                this.MainConsole[ToolsPosition.Right].Width = 0;
            }
        }
        /// <summary>
        /// 用于在工具工作区处理按钮的事件。
        /// 该函数必须在子窗口中实现
        /// </summary>
        /// <param name="button">按钮</param>
        /// <param name="e">事件</param>
        public virtual bool ButtonsClick(ButtonRegent button, EventArgs e)
        {
            // The default accepts every button click by returning true. Work areas override this
            // to handle their tool-bar buttons.
            return true;
        }

        /// <summary>
        /// 用于处理操作中的快捷方式
        /// 该函数必须在子窗口中实现
        /// </summary>
        /// <remarks>
        /// 必须子定义窗口中使用快捷键：e.KeyCode == Keys.A .
        /// 否则像e.KeyCode == Keys.F, e.Control为true的情况，
        /// 系统无法察觉得到。因此要做如下定义
        /// 
        /// public override void KeyDownFromConsole(object sender, KeyEventArgs e)
        ///        {
        ///            bool _handled = false;
        ///          if (e.KeyCode == Keys.F)
        ///            {
        ///                 if (e.Control == true)
        ///                {
        ///                    txtStuCodeFrom.Focus();
        ///                   _handled = true;
        ///                }
        ///               else
        ///               {
        ///                   bbtAddRow.PerformClick();
        ///                   _handled = true;
        ///               }
        ///           }
        ///           e.Handled = _handled;
        ///       }
        /// </remarks>
        /// <param name="sender">Console</param>
        /// <param name="e">按键事件</param>
        public virtual void KeyDownFromConsole(object sender, KeyEventArgs e)
        {
            // Without an override, every key forwarded from the console shows this message box.
            MessageBox.Show("尚未定义KeyDown事件处理模型", "KeyDown", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region 业务层事件
        /// <summary>
        /// 单据状态（元数据）
        /// </summary>
        public WsDorvitecModule.ObjectState _BillState 
        {
            get { return __BillState; }
            set { __BillState = value; }
        }

        /// <summary>
        /// 单据状态（库存系统）
        /// </summary>
        public WsDorvitecWarehouse.ObjectState _BillState2 
        {
            get { return __BillState2; }
            set { __BillState2 = value; }
        }

        /// <summary>
        /// Raised only through OnDelete, which carries the bill id and the name of its id field.
        /// </summary>
        public event EventHandler<BillOperateEventArgs> Delete;

        public void OnDelete(string billID, string billFieldName)
        {
            // The delegate is copied to a local before the null check, so removing a handler
            // between the check and the call cannot make the call hit null.
            EventHandler<BillOperateEventArgs> handler = Delete;
            BillOperateEventArgs eBillOperate = new BillOperateEventArgs();
            eBillOperate.BillID = billID;
            eBillOperate.BillIDFieldName = billFieldName;

            if ( handler != null)
                handler(this, eBillOperate);
        }
        #endregion
        /// <summary>
        /// Created by InitializeComponent and released in Dispose only when disposing is true.
        /// </summary>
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
