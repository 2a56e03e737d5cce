/*
 * Keeps a banded grid view and a tile bar matched to the active skin, refreshes the grid and its
 * caption when events fire, and builds the grid's context menu from a fixed set of custom items.
 * ApplySkinStyles reads colors from ribbon and common skin elements, falling back to other
 * elements when a lookup yields a fully transparent value or a missing element, and writes them
 * into both controls. It and the refresh and settings handlers all end by calling SetCaption.
 * OnPopupMenuShowing appends each visible custom item in a fixed order and decides per item
 * whether a separator comes first.
 */
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Specialized;
using System.Drawing;

namespace App.Grids
{
    public sealed partial class BandedGridLayoutPanel : XtraUserControl
    {
        #region Event Handlers 

        private void ApplySkinStyles(object sender, EventArgs e)
        {
            // The cast assumes this handler is only attached to look-and-feel events; any other
            // sender type throws InvalidCastException.
            var lookAndFeel = (UserLookAndFeel)sender;

            // For non-skin styles no colors are touched and only the caption is refreshed.
            if (lookAndFeel.ActiveStyle == ActiveLookAndFeelStyle.Skin)
            {
                // Get gridview BG-color ...

                var gridBGColor = RibbonSkins.GetSkin(lookAndFeel)
                    [RibbonSkins.SkinApplicationButtonContainerControl].Color.BackColor;

                // System colors are resolved through the skin so the later transparency check sees
                // the skin's real value.
                if (gridBGColor.IsSystemColor)
                    gridBGColor = RibbonSkins.GetSkin(lookAndFeel).GetSystemColor(gridBGColor);

                // ToArgb of 0 means fully transparent black, treated here as "no color", so the
                // borderless group panel's back color is used, adjusted against the parent's
                // transparency.
                if (gridBGColor.ToArgb() == 0)
                {
                    var dfaStyle = new AppearanceDefault();
                    var dfaSkinGroup = CommonSkins.GetSkin(lookAndFeel)[CommonSkins.SkinGroupPanelNoBorder];

                    if (dfaSkinGroup != null)
                        dfaSkinGroup.Apply(dfaStyle, lookAndFeel);
                    LookAndFeelHelper.CheckTransparentBackColor(lookAndFeel, dfaStyle, this.Parent);

                    gridBGColor = dfaStyle.BackColor;
                }

                // One background color is shared by the header panel, rows, empty area and tile
                // bar so the grid blends into the tile bar.
                bandedView.Appearance.HeaderPanel.BackColor = gridBGColor;
                bandedView.Appearance.Row.BackColor = gridBGColor;
                bandedView.Appearance.Empty.BackColor = gridBGColor;
                tileBar.BackColor = gridBGColor;
                tileBar.AppearanceItem.Normal.BackColor = gridBGColor;

                var fontStyle = new AppearanceDefault();
                var fontSkinElement = RibbonSkins.GetSkin(lookAndFeel)[RibbonSkins.SkinRecentItem];
                // If the recent-item element is absent the gallery caption element supplies the
                // text color; if both are absent fontStyle is left unfilled.
                if (fontSkinElement == null)
                    fontSkinElement = RibbonSkins.GetSkin(lookAndFeel)[RibbonSkins.SkinPopupGalleryItemCaption];
                if (fontSkinElement != null)
                    fontSkinElement.Apply(fontStyle, lookAndFeel);

                var fontColor = fontStyle.ForeColor;

                bandedView.Appearance.Row.ForeColor = fontColor;
                tileBar.AppearanceItem.Normal.ForeColor = fontColor;

                var appSkin = CommonSkins.GetSkin(lookAndFeel);

                bandedView.Appearance.FocusedRow.BackColor = appSkin.Colors.GetColor("");
                bandedView.Appearance.SelectedRow.BackColor = appSkin.Colors.GetColor("");
                // Contrast colors are derived only after the back colors are set, so this order
                // must be kept.
                bandedView.Appearance.SelectedRow.ForeColor =
                    ColorHelper.GetContrastColor(bandedView.Appearance.SelectedRow.BackColor);
                bandedView.Appearance.FocusedRow.ForeColor =
                    ColorHelper.GetContrastColor(bandedView.Appearance.FocusedRow.BackColor);
                // The focused row text is then shifted in brightness, with the shift constant
                // chosen by whether that contrast color is dark.
                bandedView.Appearance.FocusedRow.ForeColor = ColorHelper.ChangeBrightness(
                    bandedView.Appearance.FocusedRow.ForeColor,
                    ColorHelper.IsDark(bandedView.Appearance.FocusedRow.ForeColor) ? DarkColorShift : LightColorShift);

                var headerStyle = new AppearanceDefault();
                headerStyle.ForeColor = RibbonSkins.GetSkin(lookAndFeel).Colors.GetColor(
                    RibbonSkins.SkinRecentContentCaptionForeColor, Color.Empty);

                // A transparent result from the color table falls back to the normal-state fore
                // color of the tab header page element.
                if (headerStyle.ForeColor.ToArgb() == 0)
                    headerStyle.ForeColor = RibbonSkins.GetSkin(lookAndFeel)
                        [RibbonSkins.SkinTabHeaderPage].GetForeColor(ObjectState.Normal);

                // Still 0 means A, R, G and B are all zero, so forcing alpha to 255 gives opaque
                // black.
                if (headerStyle.ForeColor.ToArgb() == 0)
                    headerStyle.ForeColor = Color.FromArgb(255, headerStyle.ForeColor);

                var textColor = headerStyle.ForeColor;

                bandedView.Appearance.HeaderPanel.ForeColor = textColor;
                tileBar.AppearanceText.ForeColor = textColor;
            }

            this.SetCaption();
        }
        private void RefreshGrid(object sender, EventArgs e)
        {
            bandedView.RefreshData(); this.SetCaption();
        }
        private void RefreshGridOnLoad(object sender, EventArgs e)
        {
            bandedView.RefreshData(); this.SetCaption();
        }
        private void HandleCollectionChanged(object sender, 
            NotifyCollectionChangedEventArgs e)
        {
            this.SetTileBarItemsCheckedState();
        }
        private void UpdateGridSettings(object sender, EventArgs e)
        {
            this.SetCaption();
            bandedView.ViewCaption = TableNames;
        }
        private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Column menus and missing menus are replaced by an empty menu for the clicked view,
            // so only the items below appear there.
            if (e.MenuType == GridMenuType.Column || e.Menu == null)
                e.Menu = new GridViewMenu(e.HitInfo.View);
            if (sortAscMenuItem.Visible)
            {
                // A separator is added only when items already exist, so the menu never opens with
                // one.
                sortAscMenuItem.BeginGroup = e.Menu.Items.Count > 0;
                e.Menu.Items.Add(sortAscMenuItem);
            }
            if (e.HitInfo.InColumn)
            {
                if (sortDescMenuItem.Visible)
                {
                    sortDescMenuItem.BeginGroup = e.Menu.Items.Count > 0;
                    e.Menu.Items.Add(sortDescMenuItem);
                }
            }
            if (groupMenuItem.Visible)
            {
                groupMenuItem.BeginGroup = e.Menu.Items.Count > 0;
                e.Menu.Items.Add(groupMenuItem);
            }
            if (filterMenuItem.Visible)
            {
                // No separator when the group item is shown, keeping group and filter in one
                // block; the footer sum item below pairs with the footer item the same way.
                filterMenuItem.BeginGroup = !groupMenuItem.Visible && e.Menu.Items.Count > 0;
                e.Menu.Items.Add(filterMenuItem);
            }
            if (footerMenuItem.Visible)
            {
                footerMenuItem.BeginGroup = e.Menu.Items.Count > 0;
                e.Menu.Items.Add(footerMenuItem);
            }
            if (e.HitInfo.InColumn)
            {
                if (footerSumMenuItem.Visible)
                {
                    footerSumMenuItem.BeginGroup = !footerMenuItem.Visible && e.Menu.Items.Count > 0;
                    e.Menu.Items.Add(footerSumMenuItem);
                }
            }
            if (hideColumnMenuItem.Visible)
            {
                hideColumnMenuItem.BeginGroup = e.Menu.Items.Count > 0;
                e.Menu.Items.Add(hideColumnMenuItem);
            }
        }

        #endregion Event Handlers 
    }
}
