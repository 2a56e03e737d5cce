/*
 * Hosts a banded grid, restyles it from the active skin, adds three custom items to its context
 * menus and lets the user drag selected data rows out with a move effect. The mouse-down handler
 * and the drag handler share the hitInfo field: mouse-down stores the press point only for a plain
 * left click with rows to drag, and the drag handler starts a drag only while that field is set
 * and clears it afterwards. The constructor needs a non-null dock manager and makes the control
 * fill its parent.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace App.Grids
{
    public sealed partial class BandedGridSetupControl : XtraUserControl
    {
        /// <summary>
        /// These are public delegate fields, not events, so outside code can assign or invoke them
        /// directly.
        /// </summary>
        public EventHandler<HandledEventArgs> RowSelectionHandled;
        public EventHandler DataBound;
        public EventHandler SelectionChanged;
        /// <summary>
        /// Set once in the constructor and never null after it.
        /// </summary>
        private readonly IDockManager dataService;
        private BindingSource bindingSource;
        private DevExpress.XtraLayout.LayoutControl layoutControl;
        private DevExpress.XtraGrid.GridControl gridControl;
        private AdvBandedGridView bandedGridView;
        /// <summary>
        /// Hit info from the last qualifying left mouse-down; null means no drag may start.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.ViewInfo.BandedGridHitInfo hitInfo;
        private SearchControl searchControl;
        private DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel buttonPanel;
        private DevExpress.XtraBars.Docking2010.WindowsUIButton addButton;
        private DevExpress.XtraBars.Docking2010.WindowsUIButton deleteButton;
        private DevExpress.XtraBars.Docking2010.WindowsUISeparator buttonSeparator;
        private DevExpress.XtraBars.Docking2010.WindowsUIButton exportButton;
        /// <summary>
        /// Each of these items is appended to grid popup menus only while its Visible flag is true.
        /// </summary>
        private DXMenuItem groupByMenuItem;
        private DXMenuItem hideColumnMenuItem;
        private DXMenuItem summaryMenuItem;

        public BandedGridSetupControl(IDockManager dockManager)
        {
            if (dockManager == null)
            {
                throw new ArgumentNullException(nameof(dockManager));
            }

            this.dataService = dockManager;
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The sender must be a UserLookAndFeel, or the cast throws. Nothing changes unless the
        /// style is Skin. Panel colors come from the default look and feel, while row and band
        /// colors come from the sender's own skin.
        /// </summary>
        private void ApplyGridSkin(object sender, EventArgs args)
        {
            var lookAndFeel = (UserLookAndFeel)sender;
            if (lookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin)
            {
                var defaultSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                var panelColor = defaultSkin.GetSystemColor(SystemColors.Control);
                var panelColor2 = defaultSkin.GetSystemColor(SystemColors.ControlLight);

                this.bandedGridView.Appearance.BandPanel.BackColor = panelColor;
                this.bandedGridView.Appearance.HeaderPanel.BackColor = panelColor;
                this.bandedGridView.Appearance.GroupPanel.BackColor = panelColor;
                this.bandedGridView.Appearance.HeaderPanel.BackColor2 = panelColor2;

                var skin = CommonSkins.GetSkin(lookAndFeel);
                this.bandedGridView.Appearance.FocusedRow.BackColor = skin.Colors.GetColor(StringTable.Get(5495));
                this.bandedGridView.Appearance.SelectedRow.BackColor = skin.Colors.GetColor(StringTable.Get(5495));
                this.bandedGridView.Appearance.SelectedRow.BackColor2 = ColorHelper.GetLighter(this.bandedGridView.Appearance.SelectedRow.BackColor);
                this.bandedGridView.Appearance.FocusedRow.BackColor2 = ColorHelper.GetLighter(this.bandedGridView.Appearance.FocusedRow.BackColor);
                // The focused row's gradient end is lightened and then shifted by 0.2 brighter
                // when dark or 0.2 darker when light, so it no longer matches the selected row's
                // gradient.
                this.bandedGridView.Appearance.FocusedRow.BackColor2 = ColorHelper.ChangeBrightness(this.bandedGridView.Appearance.FocusedRow.BackColor2, ColorHelper.IsDark(this.bandedGridView.Appearance.FocusedRow.BackColor2) ? 0.2f : -0.2f);

                var appearance = new AppearanceDefault();
                // Color.Empty is the fallback and its ToArgb() is 0, which is what the checks
                // below test for.
                appearance.ForeColor = RibbonSkins.GetSkin(lookAndFeel).Colors.GetColor(RibbonSkins.SkinRecentContentCaptionForeColor, Color.Empty);

                var foreColor = appearance.ForeColor;
                if (foreColor.ToArgb() == 0)
                {
                    appearance.ForeColor = RibbonSkins.GetSkin(lookAndFeel)[RibbonSkins.SkinTabHeaderPage].GetForeColor(ObjectState.Hot);
                }

                foreColor = appearance.ForeColor;
                if (foreColor.ToArgb() == 0)
                {
                    appearance.ForeColor = Color.FromArgb(204, appearance.ForeColor);
                }

                // Whatever fore color was resolved becomes the end color of the band panel
                // gradient.
                var bandColor = appearance.ForeColor;
                this.bandedGridView.Appearance.BandPanel.BackColor2 = bandColor;
            }
        }

        /// <summary>
        /// Column menus are shown only when a column is under the pointer. The group-by item goes
        /// on any menu, but the hide and summary items are added only when the pointer is in a
        /// column.
        /// </summary>
        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs args)
        {
            if (args.MenuType == GridMenuType.Column)
            {
                args.Allow = args.HitInfo.Column != null;
            }

            // Creates a plain view menu when the grid supplied none, so the items below always
            // have a menu to join.
            args.Menu ??= new GridViewMenu(args.HitInfo.View);

            if (this.groupByMenuItem.Visible)
            {
                this.groupByMenuItem.BeginGroup = args.Menu.Items.Count > 0;
                args.Menu.Items.Add(this.groupByMenuItem);
            }

            if (!args.HitInfo.InColumn)
            {
                return;
            }

            if (this.hideColumnMenuItem.Visible)
            {
                // With group-by visible, the hide item stays in its group. Otherwise it starts a
                // new group only when earlier items exist.
                this.hideColumnMenuItem.BeginGroup = this.groupByMenuItem.Visible ? false : args.Menu.Items.Count > 0;
                args.Menu.Items.Add(this.hideColumnMenuItem);
            }

            if (this.summaryMenuItem.Visible)
            {
                this.summaryMenuItem.BeginGroup = args.Menu.Items.Count > 0;
                args.Menu.Items.Add(this.summaryMenuItem);
            }
        }

        /// <summary>
        /// hitInfo is cleared first, so a press that does not qualify cannot reuse an old point.
        /// Presses with Ctrl, Shift or Alt are left to the grid's own selection handling.
        /// </summary>
        private void OnGridMouseDown(object sender, MouseEventArgs args)
        {
            var view = (AdvBandedGridView)sender;
            this.hitInfo = null;
            if (Control.ModifierKeys != Keys.None)
            {
                return;
            }

            // Negative handles, which are not data rows, are dropped. When no data row is
            // selected, the focused row is used if it is a data row.
            var rows = view.GetSelectedRows().Where(ii => ii >= 0).ToArray();
            if (args.Button == MouseButtons.Left)
            {
                if (!rows.Any())
                {
                    if (view.IsDataRow(view.FocusedRowHandle))
                    {
                        rows = new int[] { view.FocusedRowHandle };
                    }
                }

                if (rows.Any())
                {
                    this.hitInfo = view.CalcHitInfo(new Point(args.X, args.Y));
                }
            }
        }

        private void OnGridDragStart(object sender, MouseEventArgs args)
        {
            var view = (AdvBandedGridView)sender;
            if (args.Button == MouseButtons.Left)
            {
                if (this.hitInfo == null)
                {
                    return;
                }

                var dragSize = SystemInformation.DragSize;
                var hitPoint = this.hitInfo.HitPoint;
                // A rectangle of the system drag size is centred on the press point. With a 4x4
                // size and a press at (100,50), it covers x 98–101 and y 48–51, so a move to
                // (102,50) starts the drag.
                var dragRect = new Rectangle(new Point(hitPoint.X - dragSize.Width / 2, hitPoint.Y - dragSize.Height / 2), dragSize);

                if (dragRect.Contains(new Point(args.X, args.Y)))
                {
                    return;
                }

                // Rows are gathered again because the selection may have changed since the
                // mouse-down.
                var rows = view.GetSelectedRows().Where(ii => ii >= 0).ToArray();
                if (!rows.Any())
                {
                    if (view.IsDataRow(view.FocusedRowHandle))
                    {
                        rows = new int[] { view.FocusedRowHandle };
                    }
                }

                if (!rows.Any())
                {
                    return;
                }

                this.BeginRowDrag();
                var dataRows = rows.Select(ii => view.GetDataRow(ii)).ToArray();
                // DoDragDrop blocks until the drop finishes, so EndRowDrag runs only after the
                // drag is over. Marking the mouse event handled keeps the grid from acting on it
                // as well.
                this.gridControl.DoDragDrop(dataRows.ToArray(), DragDropEffects.Move);
                this.hitInfo = null;
                DXMouseEventArgs.GetMouseArgs(args).Handled = true;

                this.EndRowDrag();
            }
        }
    }
}
