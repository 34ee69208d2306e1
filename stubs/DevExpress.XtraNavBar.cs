// Stand-in for the DevExpress WinForms nav bar and bar containers, which no registry here
// serves: plain WinForms replacements.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>A panel that shows the captions of its groups one under another.</summary>
    public class NavBarControl : Panel
    {
        private readonly List<NavBarGroup> groups = new List<NavBarGroup>();
        public List<NavBarGroup> Groups { get { return groups; } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < groups.Count; i++)
                e.Graphics.DrawString(groups[i].Caption, Font, SystemBrushes.ControlText, 4, 4 + i * (Font.Height + 6));
        }
    }

    public class NavBarGroup : Component
    {
        public string Caption { get; set; }
    }
}

namespace DevExpress.XtraBars
{
    public class PopupControlContainer : Panel { }
}
