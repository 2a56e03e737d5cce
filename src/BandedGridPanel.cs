/*
 * Hosts a DevExpress banded grid and reacts to three kinds of events. Skin changes recolor the
 * view's header, row, selection and focus appearances. Context-menu requests append the panel's
 * bands, columns and sort items. Mouse input starts a row drag. The two mouse handlers share the
 * hitInfo field: OnMouseDown records where a press landed when there are rows to drag, and
 * OnMouseDragStart measures pointer movement from that point, calls DoDragDrop with the rows'
 * DataRow objects and then resets the field. Every handler passes its local state to ErrorReporter
 * on failure and rethrows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace App.Grids
{
    public sealed partial class BandedGridPanel : XtraUserControl
    {
        public EventHandler<HandledEventArgs> SelectionChanging;
        public EventHandler LayoutChanged;
        public EventHandler DataLoaded;

        /// <summary>
        /// Checked against null in the constructor before it is stored.
        /// </summary>
        private readonly IDockManager dataService;
        private BindingSource bindingSource;
        private LayoutControl layoutControl;
        private GridControl gridControl;
        private AdvBandedGridView bandedView;
        /// <summary>
        /// Hit information from the last mouse press. OnMouseDown writes it, and OnMouseDragStart
        /// reads and resets it, so the drag threshold is measured from the press point OnMouseDown
        /// recorded.
        /// </summary>
        private BandedGridHitInfo hitInfo;
        private SearchControl searchControl;
        private WindowsUIButtonPanel buttonPanel;
        private WindowsUIButton saveButton;
        private WindowsUIButton resetButton;
        private WindowsUISeparator buttonSeparator;
        private WindowsUIButton helpButton;
        /// <summary>
        /// Added to the grid's context menu by OnPopupMenuShowing, and only while its Visible flag
        /// is set.
        /// </summary>
        private DXMenuItem bandsMenuItem;
        private DXMenuItem columnsMenuItem;
        private DXMenuItem sortMenuItem;

        public BandedGridPanel(IDockManager dataService)
        {
            // Validating before assignment means a constructed panel never stores a null service.
            ArgumentChecker.NotNull(dataService, StringTable.Get(2053));
            this.dataService = dataService;
            Dock = (DockStyle)NumberCodes.GetInt32(11788);
        }

        private void OnLookAndFeelChanged(object sender, EventArgs e)
        {
            // These locals are declared before the try so the catch block can hand their values,
            // however far they got, to the error reporter.
            UserLookAndFeel lookAndFeel = null;
            Color windowColor = Color.Empty, windowTextColor = Color.Empty;
            Skin commonSkin = null;
            AppearanceDefault captionAppearance = null;
            Color captionColor = Color.Empty, currentColor = Color.Empty;
            try
            {
                lookAndFeel = (UserLookAndFeel)sender;
                // Recoloring runs only when the sender's active style equals the configured style
                // code. Any other style leaves every appearance unchanged.
                if ((int)lookAndFeel.ActiveStyle == NumberCodes.GetInt32(10352))
                {
                    Skin defaultSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                    // Base window colors come from the default look and feel's skin, not from the
                    // sender's skin.
                    windowColor = defaultSkin.GetSystemColor(SystemColors.Window);
                    windowTextColor = defaultSkin.GetSystemColor(SystemColors.WindowText);
                    bandedView.Appearance.HeaderPanel.BackColor = windowColor;
                    bandedView.Appearance.Row.BackColor = windowColor;
                    bandedView.Appearance.Empty.BackColor = windowColor;
                    bandedView.Appearance.Row.ForeColor = windowTextColor;
                    // Header text is shaded by one of two amounts, depending on whether the row
                    // text color is dark. The caption color assigned at the end of this block
                    // replaces this value.
                    bandedView.Appearance.HeaderPanel.ForeColor = ColorHelper.Shade(bandedView.Appearance.Row.ForeColor, ColorHelper.IsDark(bandedView.Appearance.Row.ForeColor) ? NumberCodes.GetDouble(10360) : NumberCodes.GetDouble(10356));
                    commonSkin = CommonSkins.GetSkin(lookAndFeel);
                    // Selected and focused rows share one background color, read by name from the
                    // sender's common skin.
                    bandedView.Appearance.SelectedRow.BackColor = commonSkin.Colors.GetColor(StringTable.Get(5495));
                    bandedView.Appearance.FocusedRow.BackColor = commonSkin.Colors.GetColor(StringTable.Get(5495));
                    // Text colors are derived from their backgrounds with ColorHelper.Contrast, so
                    // they change whenever the skin color changes.
                    bandedView.Appearance.FocusedRow.ForeColor = ColorHelper.Contrast(bandedView.Appearance.FocusedRow.BackColor);
                    bandedView.Appearance.SelectedRow.ForeColor = ColorHelper.Contrast(bandedView.Appearance.SelectedRow.BackColor);
                    // Selected-row text is then shaded by an amount chosen by its own darkness, so
                    // it can differ from focused-row text even though both share one background.
                    bandedView.Appearance.SelectedRow.ForeColor = ColorHelper.Shade(bandedView.Appearance.SelectedRow.ForeColor, ColorHelper.IsDark(bandedView.Appearance.SelectedRow.ForeColor) ? NumberCodes.GetDouble(10368) : NumberCodes.GetDouble(10364));
                    captionAppearance = new AppearanceDefault();
                    // The caption color falls back in steps: first the ribbon recent-content
                    // caption color, then the tab header fore color for the given state if that is
                    // transparent, then a forced alpha.
                    captionAppearance.ForeColor = RibbonSkins.GetSkin(lookAndFeel).Colors.GetColor(RibbonSkins.SkinRecentContentCaptionForeColor, Color.Empty);
                    currentColor = captionAppearance.ForeColor;
                    if (currentColor.A == 0)
                    {
                        captionAppearance.ForeColor = RibbonSkins.GetSkin(lookAndFeel)[RibbonSkins.SkinTabHeaderPage].GetForeColor((ObjectState)NumberCodes.GetInt32(10372));
                    }
                    currentColor = captionAppearance.ForeColor;
                    if (currentColor.A == 0)
                    {
                        // Color.FromArgb(alpha, color) keeps the RGB channels and replaces only
                        // the alpha, so a fully transparent result becomes visible.
                        captionAppearance.ForeColor = Color.FromArgb(NumberCodes.GetInt32(10376), captionAppearance.ForeColor);
                    }
                    captionColor = captionAppearance.ForeColor;
                    bandedView.Appearance.HeaderPanel.ForeColor = captionColor;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.GenerateVoidQualifiedException(ex, this, sender, e, lookAndFeel, windowColor, windowTextColor, commonSkin, captionAppearance, captionColor, currentColor);
                // A bare throw rethrows the original exception with its stack trace after the
                // reporter has recorded the context.
                throw;
            }
        }

        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {
                // A column menu is always replaced with a GridViewColumnMenu. For other menu
                // types, an existing menu is kept and only a missing one is created below.
                if (e.MenuType == GridMenuType.Column)
                {
                    e.Menu = new GridViewColumnMenu(e.HitInfo.View);
                }
                e.Menu ??= new GridViewMenu(e.HitInfo.View);
                if (bandsMenuItem.Visible)
                {
                    // BeginGroup draws a separator above the item only when the menu already holds
                    // more items than the configured threshold.
                    bandsMenuItem.BeginGroup = e.Menu.Items.Count > NumberCodes.GetInt32(10380);
                    e.Menu.Items.Add(bandsMenuItem);
                }
                // The columns and sort items appear only for clicks in the column panel, whereas
                // the bands item can be added for any hit.
                if (!e.HitInfo.InColumnPanel) return;
                if (columnsMenuItem.Visible)
                {
                    // When the bands item was added, the separator flag comes directly from a
                    // configured code. Otherwise a separator is used only if the menu holds more
                    // items than the threshold.
                    columnsMenuItem.BeginGroup = (bandsMenuItem.Visible ? NumberCodes.GetInt32(10388) : (e.Menu.Items.Count > NumberCodes.GetInt32(10384) ? 1 : 0)) != 0;
                    e.Menu.Items.Add(columnsMenuItem);
                }
                if (sortMenuItem.Visible)
                {
                    sortMenuItem.BeginGroup = e.Menu.Items.Count > NumberCodes.GetInt32(10392);
                    e.Menu.Items.Add(sortMenuItem);
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.GenerateVoidQualifiedException(ex, this, sender, e);
                throw;
            }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            RowSelectionState state = null;
            int[] rowHandles = null;
            try
            {
                state = new RowSelectionState();
                state.bandedView = (AdvBandedGridView)sender;
                // Resetting on every press keeps a point from an earlier press from starting a
                // drag.
                hitInfo = BandedGridHitInfoFactory.Empty;
                // With any modifier key held, hitInfo stays at the empty value, so no drag is
                // prepared.
                if (Control.ModifierKeys != Keys.None) return;
                rowHandles = state.bandedView.GetSelectedRows().Where(state.IsRowSelected).ToArray();
                if ((int)e.Button == NumberCodes.GetInt32(10396))
                {
                    // If no selected row passes the filter, the focused row is used instead, but
                    // only when its handle is valid.
                    if (!rowHandles.Any())
                    {
                        if (state.bandedView.IsValidRowHandle(state.bandedView.FocusedRowHandle))
                        {
                            int[] focused = new int[NumberCodes.GetInt32(10400)];
                            focused[NumberCodes.GetInt32(10404)] = state.bandedView.FocusedRowHandle;
                            rowHandles = focused;
                        }
                    }
                    if (rowHandles.Any())
                    {
                        // Hit information is computed only when at least one row could be dragged.
                        hitInfo = state.bandedView.CalcHitInfo(new Point(e.X, e.Y));
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.GenerateVoidQualifiedException(ex, this, sender, e, state, rowHandles);
                throw;
            }
        }

        private void OnMouseDragStart(object sender, MouseEventArgs e)
        {
            DragContext context = null;
            Size dragSize = Size.Empty;
            Rectangle dragBox = Rectangle.Empty;
            Point hitPoint = Point.Empty;
            int[] rowHandles = null;
            DataRow[] rows = null;
            try
            {
                context = new DragContext();
                context.bandedView = (AdvBandedGridView)sender;
                if ((int)e.Button == NumberCodes.GetInt32(10408))
                {
                    // Nothing happens unless OnMouseDown left hit information, so the configured
                    // button and the recorded press must both be present.
                    if (hitInfo != null)
                    {
                        dragSize = SystemInformation.DragSize;
                        hitPoint = hitInfo.HitPoint;
                        // The box's left and top edges are offset from the press point by the
                        // system drag size divided by configured divisors, and its size is the
                        // drag size. The drag starts only once the pointer leaves this box, so
                        // small jitter does not begin a drag.
                        int left = hitPoint.X - dragSize.Width / NumberCodes.GetInt32(10412);
                        hitPoint = hitInfo.HitPoint;
                        dragBox = new Rectangle(new Point(left, hitPoint.Y - dragSize.Height / NumberCodes.GetInt32(10416)), dragSize);
                        if (!dragBox.Contains(new Point(e.X, e.Y)))
                        {
                            // The rows are gathered again here, with the same focused-row fallback
                            // as OnMouseDown, because the selection may have changed since the
                            // press.
                            rowHandles = context.bandedView.GetSelectedRows().Where(context.IsRowDragged).ToArray();
                            if (!rowHandles.Any())
                            {
                                if (context.bandedView.IsValidRowHandle(context.bandedView.FocusedRowHandle))
                                {
                                    int[] focused = new int[NumberCodes.GetInt32(10420)];
                                    focused[NumberCodes.GetInt32(10424)] = context.bandedView.FocusedRowHandle;
                                    rowHandles = focused;
                                }
                            }
                            if (rowHandles.Any())
                            {
                                // BeginRowDrag and EndRowDrag bracket DoDragDrop, which in
                                // WinForms blocks until the drop completes or is cancelled.
                                BeginRowDrag();
                                // Handles are converted to DataRow objects before the drag, so
                                // drop targets receive the rows rather than handles that belong to
                                // this view.
                                rows = rowHandles.Select(context.RowFromHandle).ToArray();
                                DragDropEffects effect = gridControl.DoDragDrop(rows.ToArray(), (DragDropEffects)NumberCodes.GetInt32(10428));
                                // The hit information is cleared after the drop, so the next drag
                                // needs a fresh press, and the mouse event's Handled flag is set
                                // from a configured code.
                                hitInfo = BandedGridHitInfoFactory.Empty;
                                DXMouseEventArgs.GetMouseArgs(e).Handled = NumberCodes.GetInt32(10432) != 0;
                                EndRowDrag();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.GenerateVoidQualifiedException(ex, this, sender, e, context, dragSize, dragBox, hitPoint, rowHandles, rows);
                throw;
            }
        }
    }
}
