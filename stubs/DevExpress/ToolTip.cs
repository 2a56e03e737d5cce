// Stand-in for DevExpress: the tool-tip controller, which asks its handler what to show at the point under the mouse
// and shows the super tip's texts in a Windows Forms tool tip.
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public partial class ToolTipController : Component
    {
        private readonly ToolTip toolTip = new ToolTip();

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public ToolTipControlInfo ShowHint(Control control, Point position)
        {
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, position);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info != null)
                toolTip.Show(string.Join("\n", args.Info.SuperTip.Items.Select(item => item.Text)), control, position);
            return args.Info;
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.Utils;

    public partial class GridControl
    {
        private ToolTipController toolTipController;

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set
            {
                if (toolTipController == null)
                    surface.MouseHover += (sender, e) => toolTipController?.ShowHint(this, PointToClient(Cursor.Position));
                toolTipController = value;
            }
        }
    }
}
