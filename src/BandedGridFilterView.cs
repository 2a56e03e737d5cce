/*
 * Hosts a collapsible navigation pane, a filter editor and a banded grid view that fills its dock,
 * and keeps them in step through event handlers. A look-and-feel change recolours the grid, the
 * filter editor, the pane and its pages from the active skin. Filter edits are pushed to
 * viewModel, and they switch the caption of emptyPage. Pane state changes and pane button clicks
 * cycle between collapsed, image-and-text and image-only modes. Mouse movement over the grid
 * tracks one hovered data row in highlightedRowHandle. Every handler reports its exception with
 * its local values and rethrows, and relies on the fields already being assigned.
 */
namespace App.Grids {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Skins;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using App.Grids;
    using DevExpress.XtraBars.Docking2010;
    using DevExpress.XtraBars.Navigation;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.BandedGrid;

    public sealed partial class BandedGridFilterView : XtraUserControl {
        /// <summary>
        /// Source of LayoutInfo, which SaveFileSettings reads. The constructor rejects null, so
        /// this field is never null.
        /// </summary>
        private readonly IDockManager mainForm;
        private NavigationPaneHost navigationFrame;
        private NavigationPage generalPage, filePage, pagesPage, emptyPage;
        private BandedGridLayoutPanel viewModel;
        private BandedGridGeneralPanel generalPanel;
        private BandedGridSetupControl fileControl;
        private BandedGridPanel pagesPanel;
        private FilterControl filterControl;
        private AdvBandedGridView pagesGridView;
        /// <summary>
        /// Handle of the data row currently treated as hovered, or GridControl.InvalidRowHandle
        /// when there is none. OnGridMouseMove and OnGridLeave share it, and it starts out as none.
        /// </summary>
        private int highlightedRowHandle = GridControl.InvalidRowHandle;
        public BandedGridFilterView(IDockManager mainForm) {
            // Throws before any state is stored when mainForm is null; the argument text comes
            // from the string table.
            ArgumentChecker.NotNull(mainForm, StringTable.Get(2053));
            this.mainForm = mainForm;
            Dock = DockStyle.Fill;
        }
        /// <summary>
        /// The sender must be a UserLookAndFeel, because the cast throws otherwise and the catch
        /// reports and rethrows. Nothing changes unless the active style is Skin.
        /// </summary>
        private void ApplySkinColors(object sender, EventArgs e) {
            // Locals are declared before the try so that the catch can report whatever values they
            // had reached.
            UserLookAndFeel lookAndFeel = null;
            Color backColor = default(Color), foreColor = default(Color);
            AppearanceDefault captionAppearance = null;
            Color captionForeColor = default(Color), captionColor = default(Color), paneBackColor = default(Color);
            AppearanceDefault paneAppearance = null;
            IEnumerator<NavigationPageBase> pages = null;

            try {
                lookAndFeel = (UserLookAndFeel) sender;

                if (lookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin) {
                    Skin skin = CommonSkins.GetSkin(lookAndFeel);
                    backColor = skin.GetSystemColor(SystemColors.Control);
                    foreColor = skin.GetSystemColor(SystemColors.ControlText);
                    pagesGridView.Appearance.FooterPanel.BackColor = backColor;
                    pagesGridView.Appearance.HorzLine.BackColor = backColor;
                    pagesGridView.Appearance.VertLine.BackColor = backColor;
                    pagesGridView.Appearance.HorzLine.ForeColor = foreColor;
                    filterControl.Appearance.BackColor = backColor;
                    filterControl.AppearanceFieldNameColor = foreColor;
                    filterControl.AppearanceOperatorColor = foreColor;
                    captionAppearance = new AppearanceDefault();
                    // Color.Empty is the fallback when the ribbon skin has no recent-content
                    // caption colour; its alpha of 0 triggers the next check.
                    captionAppearance.BackColor = RibbonSkins.GetSkin(lookAndFeel).Colors.GetColor(RibbonSkins.SkinRecentContentCaptionForeColor, Color.Empty);
                    captionColor = captionAppearance.BackColor;

                    if (captionColor.A == 0) {
                        // Second choice is the normal-state fore colour of the ribbon tab header
                        // page.
                        captionAppearance.BackColor = RibbonSkins.GetSkin(lookAndFeel)[RibbonSkins.SkinTabHeaderPage].GetForeColor(ObjectState.Normal);
                    }

                    captionColor = captionAppearance.BackColor;

                    if (captionColor.A == 0) {
                        // Forces full opacity while keeping RGB, so a colour with alpha 0 and RGB
                        // (40,80,120) becomes opaque (40,80,120); Color.Empty becomes opaque
                        // black.
                        captionAppearance.BackColor = Color.FromArgb(255, captionAppearance.BackColor);
                    }

                    captionForeColor = captionAppearance.BackColor;
                    pagesGridView.Appearance.FooterPanel.ForeColor = captionForeColor;

                    // Reads the application-wide default look and feel, not the sender, so the
                    // pane follows the global skin.
                    paneBackColor = RibbonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)[RibbonSkins.SkinApplicationButtonContainerControl].Color.BackColor;

                    if (paneBackColor.IsSystemColor) {
                        // A system colour is mapped through the skin to the concrete value that
                        // the skin uses for it.
                        paneBackColor = RibbonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel).GetSystemColor(paneBackColor);
                    }

                    if (paneBackColor.A == 0) {
                        // A transparent pane colour falls back to Control and ControlText,
                        // overridden by the no-border group panel element when the default look is
                        // skinned.
                        paneAppearance = new AppearanceDefault(SystemColors.ControlText, SystemColors.Control);

                        if (UserLookAndFeel.Default.ActiveLookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin) {
                            CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel)[CommonSkins.SkinGroupPanelNoBorder].Apply(paneAppearance, UserLookAndFeel.Default.ActiveLookAndFeel);
                        }

                        paneBackColor = paneAppearance.BackColor;
                    }

                    navigationFrame.BackColor = paneBackColor;
                    // The variable is reused: from here it holds the page background colour, not
                    // the pane colour.
                    paneBackColor = RibbonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel).GetSystemColor(SystemColors.Control);

                    // A transparent result leaves the pages' own backgrounds untouched.
                    if (paneBackColor.A != 0) {
                        pages = navigationFrame.Pages.GetEnumerator();

                        // The using disposes the enumerator. The cast inside the loop throws if a
                        // page is not a NavigationPage.
                        using (pages) {
                            while (pages.MoveNext()) {
                                ((NavigationPage) pages.Current).Appearance.BackColor = paneBackColor;
                            }
                        }
                    }
                }
            }

            catch (Exception exception) {
                // Twelve slots in declaration order: the control, both event arguments, then every
                // local of the method.
                object[] values = new object[12];
                values[0] = this;
                values[1] = sender;
                values[2] = e;
                values[3] = lookAndFeel;
                values[4] = backColor;
                values[5] = foreColor;
                values[6] = captionAppearance;
                values[7] = captionForeColor;
                values[8] = captionColor;
                values[9] = paneBackColor;
                values[10] = paneAppearance;
                values[11] = pages;
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, values);
                // A bare throw rethrows with the original stack trace after the report.
                throw;
            }
        }

        /// <summary>
        /// Copies the current pane width into the layout's file settings so that it can be restored
        /// later. It does nothing when LayoutInfo is null and throws if LayoutInfo is not a
        /// ColumnLayoutInfo.
        /// </summary>
        private void SaveFileSettings(object sender, EventArgs e) {
            ColumnLayoutInfo layoutInfo = null;
            Size paneSize = default(Size);

            try {
                layoutInfo = (ColumnLayoutInfo) mainForm.LayoutInfo;

                if (layoutInfo != null) {
                    FileManagementSettings settings = layoutInfo.FileSettings;
                    paneSize = navigationFrame.Size;
                    settings.NavigationPaneWidth = paneSize.Width;
                }
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e, layoutInfo, paneSize);
                throw;
            }
        }

        private void OnFilterChanged(object sender, DevExpress.XtraEditors.FilterChangedEventArgs e) {
            try {
                // The object cast forces a reference null test, so an overloaded == on the
                // criteria type is bypassed.
                if ((object) filterControl.FilterCriteria == null) {
                    emptyPage.Caption = Captions.ResourceManager.GetString(StringTable.Get(6093));
                }

                else {
                    emptyPage.Caption = Captions.ResourceManager.GetString(StringTable.Get(6174));
                }

                // Passed on even when null, so clearing the filter also clears it in viewModel.
                viewModel.FilterCriteria = filterControl.FilterCriteria;
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e);
                throw;
            }
        }

        private void OnPageValidating(object sender, HandledEventArgs e) {
            try {
                // The sender must be a UserControl. Handled is reset to false after viewModel
                // handles it.
                viewModel.Dispose(((UserControl) sender));
                e.Handled = false;
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e);
                throw;
            }
        }

        private void OnPageLoaded(object sender, EventArgs e) {
            try {
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e);
                throw;
            }
        }

        private void OnPageShown(object sender, EventArgs e) {
            try {
                // Runs on every showing of a page, not only the first one.
                viewModel.RefreshLookAndFeel();
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e);
                throw;
            }
        }

        private void OnViewModelRefreshed(object sender, EventArgs e) {
            try {
                // Mirrors viewModel's visibility into the general panel after each refresh.
                generalPanel.State = viewModel.Visibility;
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e);
                throw;
            }
        }

        private void OnNavigationStateChanged(object sender, DevExpress.XtraBars.Navigation.StateChangedEventArgs e) {
            Size paneSize = default(Size);

            try {
                // Only expansion is handled; collapsing keeps the current show mode.
                if (e.State == NavigationPaneState.Expanded) {
                    navigationFrame.PageProperties.ShowMode = ItemShowMode.ImageAndText;
                    // Refresh comes first so that Size reflects the image-and-text layout before
                    // the width is reduced.
                    navigationFrame.Refresh();
                    paneSize = navigationFrame.Size;
                    // For example, a 300-pixel pane becomes 300 minus the configured offset; a
                    // result of zero or less is not guarded here.
                    navigationFrame.Width = paneSize.Width - NumberCodes.GetValue(4348);
                }
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e, paneSize);
                throw;
            }
        }

        /// <summary>
        /// Three-step cycle: Collapsed goes to Default without touching the show mode, ImageAndText
        /// goes to Image, and any other show mode goes to ImageAndText.
        /// </summary>
        private void OnPaneButtonClicked(object sender, BaseButtonEventArgs e) {
            try {
                if (navigationFrame.State == NavigationPaneState.Collapsed) {
                    navigationFrame.State = NavigationPaneState.Default;
                    return;
                }

                if (navigationFrame.PageProperties.ShowMode == ItemShowMode.ImageAndText) {
                    navigationFrame.PageProperties.ShowMode = ItemShowMode.Image;
                    return;
                }

                navigationFrame.PageProperties.ShowMode = ItemShowMode.ImageAndText;
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e);
                throw;
            }
        }

        private void OnGridMouseMove(object sender, MouseEventArgs e) {
            AdvBandedGridView view = default(AdvBandedGridView);
            int rowHandle = default(int);
            int previousRowHandle = default(int);

            try {
                view = ((AdvBandedGridView) sender);
                rowHandle = view.CalcHitInfo(new Point(e.X, e.Y)).RowHandle;

                // Hits on headers, group rows or empty space count as no row, so they clear the
                // highlight.
                if (!view.IsDataRow(rowHandle)) {
                    rowHandle = GridControl.InvalidRowHandle;
                }

                // Returning early avoids repainting and resetting the cursor on every move within
                // the same row.
                if (highlightedRowHandle == rowHandle) {
                    return;
                }

                // The field is updated before both refreshes, so repaints of the old and new row
                // read the new highlight state.
                previousRowHandle = highlightedRowHandle;
                highlightedRowHandle = rowHandle;
                view.RefreshRow(previousRowHandle);
                // The new row is refreshed even when it is InvalidRowHandle, for example when
                // moving off the rows.
                view.RefreshRow(rowHandle);

                // The hand cursor appears only over a data row; anywhere else the default cursor
                // is restored.
                if (view.IsDataRow(rowHandle)) {
                    view.GridControl.Cursor = Cursors.Hand;
                    return;
                }

                view.GridControl.Cursor = Cursors.Default;
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e, view, rowHandle, previousRowHandle);
                throw;
            }
        }

        private void OnGridLeave(object sender, EventArgs e) {
            AdvBandedGridView view = default(AdvBandedGridView);

            try {
                view = ((AdvBandedGridView) sender);

                // The old row is repainted only when one was highlighted; the field is cleared
                // either way so that the next move starts from none.
                if (highlightedRowHandle != GridControl.InvalidRowHandle) {
                    view.RefreshRow(highlightedRowHandle);
                }

                highlightedRowHandle = GridControl.InvalidRowHandle;
                view.GridControl.Cursor = Cursors.Default;
            }

            catch (Exception exception) {
                ErrorReporter.AssignBaseExceptionAndLoggingMessageWithErrorCodeAndShowToUser(exception, this, sender, e, view);
                throw;
            }
        }
    }
}
