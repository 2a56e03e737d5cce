/*
 * Builds the panel's grid UI on first load and turns the start and end of a row drag into the
 * panel's events. OnFirstLoad creates a banded view with one band holding a single visible column.
 * It binds a GridControl to a table from dataService through a BindingSource, attaches a
 * SearchControl, creates three hidden menu items, and places the search box and grid in a
 * LayoutControl. It then applies the current skin. BeginRowDrag raises SelectionChanging, and
 * EndRowDrag raises LayoutChanged and then DataLoaded; each method logs failures through
 * ErrorReporter and rethrows.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.BandedGrid.ViewInfo;
using DevExpress.XtraLayout;

namespace App.Grids
{
    public sealed partial class BandedGridPanel : XtraUserControl
    {
        protected override void OnFirstLoad()
        {
            // These are declared outside the try so the catch can hand them to ErrorReporter;
            // either one is still null if construction fails before it is assigned.
            BandedGridColumn nameColumn = null;
            GridBand band = null;
            try
            {
                // Layout stays suspended while the child controls are built and added, and
                // ResumeLayout sits in finally so the control is not left suspended when
                // construction throws.
                SuspendLayout();
                try
                {
                    bindingSource = new BindingSource(dataService.DataSet.Tables[StringTable.Get(2770)], string.Empty);
                    bandedView = new AdvBandedGridView();
                    nameColumn = new BandedGridColumn { FieldName = StringTable.Get(2855), Visible = true };
                    bandedView.Columns.Add(nameColumn);
                    band = new GridBand();
                    band.Columns.Add(nameColumn);
                    bandedView.Bands.Add(band);
                    bandedView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(OnPopupMenuShowing);
                    bandedView.MouseDown += new MouseEventHandler(OnMouseDown);
                    bandedView.MouseMove += new MouseEventHandler(OnMouseDragStart);
                    gridControl = new GridControl { Dock = DockStyle.Fill, MainView = bandedView, DataSource = bindingSource };
                    searchControl = new SearchControl();
                    searchControl.Client = gridControl;
                    bandsMenuItem = new DXMenuItem { Visible = false };
                    columnsMenuItem = new DXMenuItem { Visible = false };
                    sortMenuItem = new DXMenuItem { Visible = false };
                    layoutControl = new LayoutControl { Dock = DockStyle.Fill };
                    LayoutControlItem searchItem = layoutControl.AddItem();
                    searchItem.Control = searchControl;
                    searchItem.TextVisible = false;
                    LayoutControlItem gridItem = layoutControl.AddItem();
                    gridItem.Control = gridControl;
                    gridItem.TextVisible = false;
                    Controls.Add(layoutControl);
                }
                finally
                {
                    ResumeLayout();
                }
                // Subscribes to application-wide skin changes, then calls the handler once
                // directly so the current skin is applied without waiting for the first change.
                UserLookAndFeel.Default.StyleChanged += new EventHandler(OnLookAndFeelChanged);
                OnLookAndFeelChanged(UserLookAndFeel.Default, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorReporter.GenerateVoidQualifiedException(ex, this, nameColumn, band);
                // A bare throw keeps the original stack trace after the locals have been logged.
                throw;
            }
        }

        private void BeginRowDrag()
        {
            try
            {
                SelectionChanging?.Invoke(this, new HandledEventArgs());
            }
            catch (Exception ex)
            {
                ErrorReporter.GenerateVoidQualifiedException(ex, this);
                throw;
            }
        }

        private void EndRowDrag()
        {
            try
            {
                // LayoutChanged is raised before DataLoaded, so layout subscribers run first.
                LayoutChanged?.Invoke(this, EventArgs.Empty);
                DataLoaded?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ErrorReporter.GenerateVoidQualifiedException(ex, this);
                throw;
            }
        }
    }

    internal static class BandedGridHitInfoFactory
    {
        /// <summary>
        /// Always null, since this readonly field is initialised to null and never assigned again.
        /// </summary>
        internal static readonly BandedGridHitInfo Empty = null;
    }
}
