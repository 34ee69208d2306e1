// Stand-in for DevExpress WinForms, which no registry here serves: plain WinForms-based
// replacements with only the members that the project's files call.
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Plain holder of the appearance values that the files set.</summary>
    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get { return options; } }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    public enum ToolTipIconType { None }
}

// Namespaces that the files name only in using lines.
namespace DevExpress.Skins { internal class Namespace { } }
namespace DevExpress.XtraTab { internal class Namespace { } }
namespace DevExpress.XtraEditors.ViewInfo { internal class Namespace { } }
namespace DevExpress.XtraEditors.Drawing { internal class Namespace { } }
namespace DevExpress.XtraTreeList { internal class Namespace { } }
namespace DevExpress.XtraTreeList.Columns { internal class Namespace { } }
namespace DevExpress.XtraTreeList.Nodes { internal class Namespace { } }
namespace DevExpress.XtraTreeList.Repository { internal class Namespace { } }
