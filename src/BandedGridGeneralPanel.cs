/*
 * Builds the panel's controls in code on first load. These are a layout holding a lookup editor
 * whose drop-down is a banded grid, a colour picker, a rating, a token editor, a group of detail
 * text boxes and a picture preview. Nearly every setting is read from NumberCodes or StringTable
 * by integer key. Helpers such as MakeFont, ConfigureGroup and ApplyColumnOptions read a run of
 * codes four apart from one base key, so each base key stands for a whole record. Once the
 * controls exist, the skin-change and data-table events that feed the handlers are hooked.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace App.Grids
{
    public sealed partial class BandedGridGeneralPanel : XtraUserControl
    {
        /// <summary>
        /// Order matters. BuildLayoutControl sets layoutControl, which later builders pass to their
        /// editors. BuildLookup creates bandedView before the view, column, band and event steps
        /// use it. AddViewColumns must come before AddBand, which picks columns by index. Layout is
        /// resumed in finally, so a failing step does not leave it suspended.
        /// </summary>
        protected override void OnFirstLoad()
        {
            ControlCreator.Call(this);
            LayoutSuspender.Call(this);
            try
            {
                LayoutControlGroup root = BuildLayoutControl();
                BuildLookup();
                ConfigureBandedView();
                AddViewColumns();
                AddBand(12944);
                AddBand(12972);
                HookViewEvents();
                AddItem(root, gridLookUp, 13000, 6453, 9867);
                BuildColorEdit(root);
                BuildRating(root);
                BuildTokenEdit(root);
                BuildDetailsGroup();
                BuildPreviewGroup();
            }
            finally
            {
                LayoutResumer.Call(this);
            }

            // The style handler runs once right away so the grid takes the skin already active.
            // After that it runs on each style change.
            ChangedEventSubscriber.Invoke(DefaultLookAndFeelGetter.Call(), new EventHandler(LookAndFeel_StyleChanged));
            LookAndFeel_StyleChanged(DefaultLookAndFeelGetter.Call(), EventArgs.Empty);
            // Data events are hooked last, once every editor exists, because the handlers they
            // reach call LoadData and PopulateTokens.
            HookDataEvents();
        }

        private static int Num(int key)
        {
            return NumberCodes.GetInt32(key);
        }

        /// <summary>
        /// Any nonzero code reads as true; zero reads as false.
        /// </summary>
        private static bool IsSet(int key)
        {
            return NumberCodes.GetInt32(key) != 0;
        }

        private static string Str(int key)
        {
            return StringTable.Get(key);
        }

        /// <summary>
        /// A font record spans four codes: size at key as a float, then style, unit and character
        /// set at key+4, key+8 and key+12. The family Str(3863) is shared by every font. Helpers
        /// therefore step 16 keys per font, as ConfigureGroup does with key and key+16.
        /// </summary>
        private static Font MakeFont(int key)
        {
            return ComponentHolder107.Call(Str(3863), NumberCodes.GetSingle(key), (FontStyle)Num(key + 4), (GraphicsUnit)Num(key + 8), (byte)Num(key + 12));
        }

        /// <summary>
        /// A group record is 12 codes wide: two fonts at key and key+16, then four padding values
        /// at key+32 to key+44. For the root group at 11984 this reads 11984 to 12028, and
        /// BuildLayoutControl continues at 12032.
        /// </summary>
        private static void ConfigureGroup(LayoutControlGroup group, int key, int textKey, int hintKey)
        {
            ThemeHolder.Invoke(InstanceHolder7.Invoke(group), MakeFont(key));
            ThemeHolder.Invoke(InstanceHolder0112.Invoke(group), MakeFont(key + 16));
            // The caption comes from IDockManager.Resources and the hint from the resource
            // manager, each looked up by a StringTable key.
            ItemTextSetter.Invoke(group, TreeHolder.Invoke(IDockManager.Resources, Str(textKey)));
            GroupHintSetter.Invoke(group, InstanceHolder145.Invoke(ResourceManagerGetter.Call(), Str(hintKey)));
            OverlayHolder.Invoke(group, new DevExpress.XtraLayout.Utils.Padding(Num(key + 32), Num(key + 36), Num(key + 40), Num(key + 44)));
        }

        /// <summary>
        /// Wraps control in a new item of group. IsSet(flagKey) decides whether the item shows its
        /// caption. textKey and hintKey supply the caption and the customization-form text.
        /// </summary>
        private static void AddItem(LayoutControlGroup group, Control control, int flagKey, int textKey, int hintKey)
        {
            LayoutControlItem item = ItemCreator.Invoke(group);
            InstanceHolder0292.Invoke(item, control);
            TextVisibleSetter.Invoke(item, IsSet(flagKey));
            ItemTextSetter.Invoke(item, TreeHolder.Invoke(IDockManager.Resources, Str(textKey)));
            CustomizationFormTextSetter.Invoke(item, InstanceHolder145.Invoke(ResourceManagerGetter.Call(), Str(hintKey)));
        }

        private LayoutControlGroup BuildLayoutControl()
        {
            // The layout control's own settings read 11964 to 11980; the root group record then
            // starts at 11984.
            layoutControl = TaskHolder.Call();
            ControlAdder.Invoke(GradientHolder.Invoke(this), layoutControl);
            ServiceHolder76.Invoke(layoutControl, IsSet(11964));
            InstanceHolder0932.Invoke(layoutControl, new System.Windows.Forms.Padding(Num(11968)));
            ServiceHolder121.Invoke(layoutControl, (DockStyle)Num(11972));
            OverlayHolder.Invoke(ServiceHolder33.Invoke(layoutControl), new DevExpress.XtraLayout.Utils.Padding(Num(11976)));
            InstanceHolder82.Invoke(layoutControl, IsSet(11980));

            LayoutControlGroup root = GroupCreator.Invoke(layoutControl);
            ConfigureGroup(root, 11984, 9675, 9768);
            ServiceHolder144.Invoke(SingletonHolder11.Invoke(root), (TextAlignModeGroup)Num(12032));
            return root;
        }

        private void BuildLookup()
        {
            // Binds the lookup to the table under Str(2818), the same table GridLookUp_AddNewValue
            // appends typed entries to.
            BindingSource source = BindingSourceFactory.Call(InstanceHolder1103.Invoke(Holder040.Invoke(DataContext.DataSet), Str(2818)), string.Empty);

            gridLookUp = InstanceHolder61.Call();
            var properties = InstanceHolder0912.Invoke(gridLookUp);
            InstanceHolder025.Invoke(properties, (DefaultBoolean)Num(12036));
            StateHolder60.Invoke(properties, (DefaultBoolean)Num(12040));
            ServiceHolder109.Invoke(properties, IsSet(12044));
            InstanceHolder282.Invoke(properties, IsSet(12048));
            InstanceHolder18.Invoke(properties, IsSet(12052));
            ServiceHolder26.Invoke(properties, (GridLookUpViewType)Num(12056));
            // Str(2839) is the value member. Str(2855), passed next, is the field
            // GridLookUp_AddNewValue fills with typed text.
            ValueMemberSetter.Invoke(properties, Str(2839));
            InstanceHolder056.Invoke(properties, Str(2855));
            InstanceHolder1173.Invoke(properties, source);
            InstanceHolder018.Invoke(properties, string.Empty);
            InstanceHolder147.Invoke(gridLookUp, layoutControl);
            FontSetter.Invoke(gridLookUp, MakeFont(12060));
            ThemeHolder.Invoke(AppearanceDropDownGetter.Invoke(properties), MakeFont(12076));
            // EditValueChanged writes the picked value into State's row. AddNewValue lets typed
            // text become a new lookup entry.
            EditValueChangedBinder.Invoke(gridLookUp, new EventHandler(GridLookUp_EditValueChanged));
            StateHolder04.Invoke(gridLookUp, new AddNewValueEventHandler(GridLookUp_AddNewValue));

            // An extra text repository item, configured from 12092 and 12096, is registered with
            // the lookup's properties.
            RepositoryItemTextEdit textItem = InstanceHolder1.Call();
            InstanceHolder025.Invoke(textItem, (DefaultBoolean)Num(12092));
            Holder029.Invoke(textItem, IsSet(12096));
            RepositoryItemAdder.Invoke(Holder031.Invoke(properties), textItem);

            // The grid created here becomes the lookup's popup view. All later view, column and
            // band steps work on this same bandedView.
            bandedView = AdvBandedGridViewFactory.Call();
            PopupViewSetter.Invoke(properties, bandedView);
        }

        /// <summary>
        /// Applies the grid's appearance and options from codes 12100 to 12500, in order and four
        /// apart. The row font and the border, focus, scrolling and separator settings come first.
        /// Then come the behaviour, copy, customization, find, hint, menu, selection and view
        /// groups. Each group fetches its options object once and sets every member from the next
        /// code in sequence.
        /// </summary>
        private void ConfigureBandedView()
        {
            ThemeHolder.Invoke(RowAppearanceGetter.Invoke(AppearanceGetter.Invoke(bandedView)), MakeFont(12100));
            InstanceHolder148.Invoke(bandedView, (BorderStyles)Num(12116));
            ComponentHolder019.Invoke(bandedView, (DrawFocusRectStyle)Num(12120));
            ScrollStyleSetter.Invoke(bandedView, (ScrollStyleFlags)Num(12124));
            StateHolder26.Invoke(bandedView, (ScrollVisibility)Num(12128));
            ScrollVisibilitySetter.Invoke(bandedView, (ScrollVisibility)Num(12132));
            InstanceHolder1282.Invoke(bandedView, Str(6059));
            RowSeparatorHeightSetter.Invoke(bandedView, Num(12136));

            var behavior = OptionsBehaviorGetter.Invoke(bandedView);
            AllowAddRowsSetter.Invoke(behavior, (DefaultBoolean)Num(12140));
            ServiceHolder90.Invoke(behavior, (DefaultBoolean)Num(12144));
            AllowFixedGroupsSetter.Invoke(behavior, (DefaultBoolean)Num(12148));
            InstanceHolder0332.Invoke(behavior, IsSet(12152));
            ComponentHolder004.Invoke(behavior, IsSet(12156));
            AllowPixelScrollingSetter.Invoke(behavior, (DefaultBoolean)Num(12160));
            AutoExpandAllGroupsSetter.Invoke(behavior, IsSet(12164));
            InstanceHolder0162.Invoke(behavior, IsSet(12168));
            InstanceHolder0022.Invoke(behavior, IsSet(12172));
            AutoUpdateTotalSummarySetter.Invoke(behavior, IsSet(12176));
            InstanceHolder24.Invoke(behavior, IsSet(12180));
            InstanceHolder1092.Invoke(behavior, (GridEditingMode)Num(12184));
            InstanceHolder140.Invoke(behavior, (EditorShowMode)Num(12188));
            FocusLeaveOnTabSetter.Invoke(behavior, IsSet(12192));
            ServiceHolder22.Invoke(behavior, IsSet(12196));
            KeepFocusedRowOnUpdateSetter.Invoke(behavior, IsSet(12200));
            KeepGroupExpandedOnSortingSetter.Invoke(behavior, IsSet(12204));
            ReadOnlySetter.Invoke(behavior, IsSet(12208));
            Holder119.Invoke(behavior, IsSet(12212));
            SummariesIgnoreNullValuesSetter.Invoke(behavior, IsSet(12216));
            // Copy permission lives on a separate options object, read from 12220 between the
            // behaviour and customization groups.
            AllowCopySetter.Invoke(StateHolder28.Invoke(bandedView), (DefaultBoolean)Num(12220));

            var customization = ComponentHolder050.Invoke(bandedView);
            ServiceHolder123.Invoke(customization, IsSet(12224));
            Holder102.Invoke(customization, IsSet(12228));
            ServiceHolder110.Invoke(customization, IsSet(12232));
            InstanceHolder07.Invoke(customization, IsSet(12236));
            Holder073.Invoke(customization, IsSet(12240));
            AllowFilterAggregateEditingSetter.Invoke(customization, (FilterControlAllowAggregateEditing)Num(12244));
            AllowGroupSetter.Invoke(customization, IsSet(12248));
            AllowQuickHideColumnsSetter.Invoke(customization, IsSet(12252));
            StateHolder12.Invoke(customization, IsSet(12256));
            InstanceHolder0822.Invoke(customization, IsSet(12260));

            var find = StateHolder83.Invoke(bandedView);
            ComponentHolder036.Invoke(find, IsSet(12264));
            AlwaysVisibleSetter.Invoke(find, IsSet(12268));
            ClearFindOnCloseSetter.Invoke(find, IsSet(12272));
            SingletonHolder14.Invoke(find, (FindMode)Num(12276));
            // The find options receive Str(2855), the same field name the lookup fills with typed
            // text.
            InstanceHolder1393.Invoke(find, Str(2855));
            HighlightFindResultsSetter.Invoke(find, IsSet(12280));
            SearchInPreviewSetter.Invoke(find, IsSet(12284));
            Holder088.Invoke(find, IsSet(12288));
            ShowCloseButtonSetter.Invoke(find, IsSet(12292));
            SingletonHolder09.Invoke(find, IsSet(12296));

            var hint = InstanceHolder0742.Invoke(bandedView);
            InstanceHolder172.Invoke(hint, IsSet(12300));
            InstanceHolder20.Invoke(hint, IsSet(12304));
            InstanceHolder41.Invoke(hint, IsSet(12308));
            ShowFooterHintsSetter.Invoke(hint, IsSet(12312));
            InstanceHolder095.Invoke(hint, IsSet(12316));
            ShowPreviewHintsSetter.Invoke(hint, IsSet(12320));
            ShowRowHintsSetter.Invoke(hint, IsSet(12324));

            var menu = InstanceHolder1043.Invoke(bandedView);
            StateHolder125.Invoke(menu, IsSet(12328));
            EnableFooterMenuSetter.Invoke(menu, IsSet(12332));
            EnableGroupPanelMenuSetter.Invoke(menu, IsSet(12336));
            EnableGroupRowMenuSetter.Invoke(menu, IsSet(12340));
            ShowAutoFilterRowItemSetter.Invoke(menu, IsSet(12344));
            InstanceHolder1372.Invoke(menu, IsSet(12348));
            InstanceHolder062.Invoke(menu, IsSet(12352));
            SingletonHolder34.Invoke(menu, IsSet(12356));

            var selection = InstanceHolder0362.Invoke(bandedView);
            InstanceHolder041.Invoke(selection, IsSet(12360));
            EnableAppearanceFocusedRowSetter.Invoke(selection, IsSet(12364));
            InstanceHolder042.Invoke(selection, IsSet(12368));
            InvertSelectionSetter.Invoke(selection, IsSet(12372));
            ServiceHolder51.Invoke(selection, IsSet(12376));
            UseIndicatorForSelectionSetter.Invoke(selection, IsSet(12380));

            var view = InstanceHolder14.Invoke(bandedView);
            SingletonHolder23.Invoke(view, IsSet(12384));
            AllowGlyphSkinningSetter.Invoke(view, IsSet(12388));
            SingletonHolder31.Invoke(view, IsSet(12392));
            AnimationTypeSetter.Invoke(view, (GridAnimationType)Num(12396));
            AutoCalcPreviewLineCountSetter.Invoke(view, IsSet(12400));
            ServiceHolder88.Invoke(view, IsSet(12404));
            InstanceHolder08.Invoke(view, (DefaultBoolean)Num(12408));
            EnableAppearanceEvenRowSetter.Invoke(view, IsSet(12412));
            StateHolder01.Invoke(view, IsSet(12416));
            SingletonHolder35.Invoke(view, (GroupDrawMode)Num(12420));
            ComponentHolder114.Invoke(view, (GroupFooterShowMode)Num(12424));
            Holder014.Invoke(view, (FilterButtonShowMode)Num(12428));
            InstanceHolder0262.Invoke(view, (NewItemRowPosition)Num(12432));
            RowAutoHeightSetter.Invoke(view, IsSet(12436));
            InstanceHolder83.Invoke(view, IsSet(12440));
            ComponentHolder047.Invoke(view, (ShowButtonModeEnum)Num(12444));
            ShowBandsSetter.Invoke(view, IsSet(12448));
            SingletonHolder08.Invoke(view, IsSet(12452));
            StateHolder20.Invoke(view, IsSet(12456));
            InstanceHolder50.Invoke(view, (ShowFilterPanelMode)Num(12460));
            ServiceHolder32.Invoke(view, IsSet(12464));
            Holder116.Invoke(view, IsSet(12468));
            ShowGroupedColumnsSetter.Invoke(view, IsSet(12472));
            SingletonHolder02.Invoke(view, (DefaultBoolean)Num(12476));
            StateHolder118.Invoke(view, IsSet(12480));
            InstanceHolder007.Invoke(view, IsSet(12484));
            ShowPreviewRowLinesSetter.Invoke(view, (DefaultBoolean)Num(12488));
            ShowVerticalLinesSetter.Invoke(view, (DefaultBoolean)Num(12492));
            ShowViewCaptionSetter.Invoke(view, IsSet(12496));
            Holder067.Invoke(view, (WaitAnimationOptions)Num(12500));
        }

        /// <summary>
        /// Columns are appended in call order, which fixes the indexes AddBand later reads with
        /// Num(key).
        /// </summary>
        private BandedGridColumn AddColumn()
        {
            BandedGridColumn column = BandedGridColumnFactory.Call();
            ColumnAdder.Invoke(ColumnsGetter.Invoke(bandedView), column);
            return column;
        }

        /// <summary>
        /// Reads 18 codes from key to key+68: thirteen column options, three filter options, then
        /// the minimum width and one more integer. The record is 72 keys wide, so column2's record
        /// at 12520 ends at 12588 and its unbound settings start at 12592.
        /// </summary>
        private static void ApplyColumnOptions(BandedGridColumn column, int key)
        {
            var options = Uplink.Invoke(column);
            InstanceHolder1293.Invoke(options, IsSet(key));
            Holder035.Invoke(options, IsSet(key + 4));
            InstanceHolder1422.Invoke(options, (DefaultBoolean)Num(key + 8));
            ServiceHolder105.Invoke(options, IsSet(key + 12));
            ServiceHolder107.Invoke(options, (DefaultBoolean)Num(key + 16));
            InstanceHolder0842.Invoke(options, IsSet(key + 20));
            SingletonHolder15.Invoke(options, IsSet(key + 24));
            InstanceHolder39.Invoke(options, IsSet(key + 28));
            AllowSortSetter.Invoke(options, (DefaultBoolean)Num(key + 32));
            InstanceHolder40.Invoke(options, IsSet(key + 36));
            AllowHtmlDrawSetter.Invoke(options, (DefaultBoolean)Num(key + 40));
            InstanceHolder014.Invoke(options, (DefaultBoolean)Num(key + 44));
            InstanceHolder092.Invoke(options, IsSet(key + 48));

            var filter = OptionsFilterGetter.Invoke(column);
            AllowAutoFilterSetter.Invoke(filter, IsSet(key + 52));
            AllowFilterSetter.Invoke(filter, IsSet(key + 56));
            TimerHolder.Invoke(filter, (DefaultBoolean)Num(key + 60));

            MinWidthSetter.Invoke(column, Num(key + 64));
            Holder017.Invoke(column, Num(key + 68));
        }

        /// <summary>
        /// A header record is 36 keys wide: four alignment and wrapping codes at key to key+12, the
        /// UseTextOptions flag at key+16, then a 16-key font record from key+20. Column4's header
        /// at 12704 is therefore followed by its options at 12740.
        /// </summary>
        private static void ApplyHeaderAppearance(BandedGridColumn column, int key)
        {
            var header = StateHolder34.Invoke(column);
            Holder007.Invoke(RadioHolder.Invoke(header), (HorzAlignment)Num(key));
            StateHolder121.Invoke(RadioHolder.Invoke(header), (VertAlignment)Num(key + 4));
            TrimmingSetter.Invoke(RadioHolder.Invoke(header), (Trimming)Num(key + 8));
            StateHolder27.Invoke(RadioHolder.Invoke(header), (WordWrap)Num(key + 12));
            // The alignment, trimming and wrapping set above take effect only when UseTextOptions
            // is on.
            UseTextOptionsSetter.Invoke(AppearanceOptionsGetter.Invoke(header), IsSet(key + 16));
            ThemeHolder.Invoke(header, MakeFont(key + 20));
        }

        /// <summary>
        /// Reads five codes, key to key+16, and gives the column the text Str(captionKey). For
        /// column3 that text is Str(6243), which BandedView_CustomDrawCell matches to choose the
        /// cells it paints.
        /// </summary>
        private static void ConfigureUnboundColumn(BandedGridColumn column, int captionKey, int key)
        {
            ButtonHolder.Invoke(column, Str(captionKey));
            ServiceHolder65.Invoke(column, (UnboundColumnType)Num(key));
            ComponentHolder077.Invoke(column, IsSet(key + 4));
            // Num(key+12) is applied through a member found by reflection on the column type,
            // named Str(6280) and searched with binding flags Num(key+8).
            SingletonHolder05.Invoke(PropertyInfoGetter.Invoke(TypeResolver.Call(BandedGridColumnTypeHandle.Get()), Str(6280), (BindingFlags)Num(key + 8)), column, Num(key + 12));
            ComponentHolder111.Invoke(column, Num(key + 16));
        }

        /// <summary>
        /// The five columns' codes run without gaps from 12504 to 12940. Column2 and column3 each
        /// use a 72-key options record followed by a 20-key unbound record.
        /// </summary>
        private void AddViewColumns()
        {
            BandedGridColumn column1 = AddColumn();
            Holder024.Invoke(column1, Num(12504));
            GroupIntervalSetter.Invoke(column1, (ColumnGroupInterval)Num(12508));
            ButtonHolder.Invoke(column1, Str(2844));
            ComponentHolder077.Invoke(column1, IsSet(12512));
            // Sort entries are added in column order, so column1's entry precedes column4's.
            SortInfoAdder.Invoke(StateHolder117.Invoke(bandedView), Holder025.Call(column1, (ColumnSortOrder)Num(12516)));

            BandedGridColumn column2 = AddColumn();
            ApplyColumnOptions(column2, 12520);
            ConfigureUnboundColumn(column2, 6269, 12592);

            BandedGridColumn column3 = AddColumn();
            ApplyColumnOptions(column3, 12612);
            ConfigureUnboundColumn(column3, 6243, 12684);

            BandedGridColumn column4 = AddColumn();
            ApplyHeaderAppearance(column4, 12704);
            ApplyColumnOptions(column4, 12740);
            ButtonHolder.Invoke(column4, Str(2855));
            ComponentHolder077.Invoke(column4, IsSet(12812));
            SortInfoAdder.Invoke(StateHolder117.Invoke(bandedView), Holder025.Call(column4, (ColumnSortOrder)Num(12816)));

            BandedGridColumn column5 = AddColumn();
            ApplyHeaderAppearance(column5, 12820);
            ApplyColumnOptions(column5, 12856);
            ButtonHolder.Invoke(column5, Str(6297));
            ServiceHolder19.Invoke(column5, Str(2956));
            ServiceHolder37.Invoke(column5, TextComposer.Call(Str(6328), TreeHolder.Invoke(IDockManager.Resources, Str(6345)), Str(6404)));
            ServiceHolder65.Invoke(column5, (UnboundColumnType)Num(12928));
            ComponentHolder077.Invoke(column5, IsSet(12932));
            InstanceHolder0232.Invoke(StateHolder117.Invoke(bandedView), Num(12936), Holder025.Call(column5, (ColumnSortOrder)Num(12940)));
        }

        /// <summary>
        /// A band record is 28 keys wide: two column indexes at key and key+4, looked up in the
        /// column list as AddViewColumns left it, then five band options. The first band at 12944
        /// ends at 12968, and the second starts at 12972.
        /// </summary>
        private void AddBand(int key)
        {
            GridBand band = GridBandFactory.Call();
            InstanceHolder34.Invoke(StateHolder05.Invoke(band), Holder134.Invoke(ColumnsGetter.Invoke(bandedView), Num(key)));
            InstanceHolder34.Invoke(StateHolder05.Invoke(band), Holder134.Invoke(ColumnsGetter.Invoke(bandedView), Num(key + 4)));

            var options = InstanceHolder37.Invoke(band);
            StateHolder99.Invoke(options, IsSet(key + 8));
            ComponentHolder096.Invoke(options, IsSet(key + 12));
            AllowPressSetter.Invoke(options, IsSet(key + 16));
            InstanceHolder074.Invoke(options, IsSet(key + 20));
            InstanceHolder040.Invoke(options, IsSet(key + 24));

            BandAdder.Invoke(ServiceHolder86.Invoke(bandedView), band);
        }

        /// <summary>
        /// RowCellStyle relies on highlightedRowHandle, which MouseMove and MouseLeave keep, so
        /// these three handlers work as a set.
        /// </summary>
        private void HookViewEvents()
        {
            InstanceHolder52.Invoke(bandedView, new CalcPreviewTextEventHandler(BandedView_CalcPreviewText));
            CalcRowHeightBinder.Invoke(bandedView, new RowHeightEventHandler(BandedView_CalcRowHeight));
            Holder079.Invoke(bandedView, new RowCellCustomDrawEventHandler(BandedView_CustomDrawCell));
            RowCellStyleBinder.Invoke(bandedView, new RowCellStyleEventHandler(BandedView_RowCellStyle));
            MouseMoveBinder.Invoke(bandedView, new MouseEventHandler(BandedView_MouseMove));
            SingletonHolder16.Invoke(bandedView, new EventHandler(BandedView_MouseLeave));
        }

        /// <summary>
        /// Colour options read 13004 to 13068 and popup options 13072 to 13088. Two fonts at 13092
        /// and 13108 and the layout flag 13124 follow.
        /// </summary>
        private void BuildColorEdit(LayoutControlGroup root)
        {
            colorEdit = EmptyHolder34.Call();
            var properties = Holder136.Invoke(colorEdit);
            ComponentHolder083.Invoke(properties, (DefaultBoolean)Num(13004));
            ReadOnlySetter.Invoke(properties, IsSet(13008));
            StateHolder71.Invoke(properties, (DefaultBoolean)Num(13012));
            InstanceHolder025.Invoke(properties, (DefaultBoolean)Num(13016));
            AutoHeightSetter.Invoke(properties, IsSet(13020));
            StateHolder60.Invoke(properties, (DefaultBoolean)Num(13024));
            // The automatic colour is the empty colour, the same value LoadData shows for a row
            // with no colour and ColorEdit_EditValueChanged stores as DBNull.
            AutomaticColorSetter.Invoke(properties, EmptyColorGetter.Call());
            ColorAlignmentSetter.Invoke(properties, (HorzAlignment)Num(13028));
            Holder006.Invoke(properties, (ColorText)Num(13032));
            ServiceHolder52.Invoke(properties, IsSet(13036));
            Holder001.Invoke(properties, IsSet(13040));
            InstanceHolder212.Invoke(properties, (ShowDropDown)Num(13044));
            ShowMoreColorsButtonSetter.Invoke(properties, IsSet(13048));
            Holder032.Invoke(properties, IsSet(13052));
            ShowWebColorsSetter.Invoke(properties, IsSet(13056));
            ShowWebSafeColorsSetter.Invoke(properties, IsSet(13060));
            StoreColorAsIntegerSetter.Invoke(properties, IsSet(13064));
            TextEditStyleSetter.Invoke(properties, (TextEditStyles)Num(13068));

            var popup = EditorOptionsGetter.Invoke(properties);
            ServiceHolder05.Invoke(popup, IsSet(13072));
            InstanceHolder099.Invoke(popup, (ShowArrows)Num(13076));
            InstanceHolder0442.Invoke(popup, IsSet(13080));
            Holder027.Invoke(popup, IsSet(13084));
            ShowTabsSetter.Invoke(popup, (ShowTabs)Num(13088));

            ThemeHolder.Invoke(AppearanceDropDownGetter.Invoke(properties), MakeFont(13092));
            FontSetter.Invoke(colorEdit, MakeFont(13108));
            // Bound only after every property is set.
            EditValueChangedBinder.Invoke(colorEdit, new EventHandler(ColorEdit_EditValueChanged));

            AddItem(root, colorEdit, 13124, 9940, 10001);
        }

        /// <summary>
        /// Rating options read 13128 to 13148, with the four padding values at 13136 to 13148; the
        /// layout flag 13152 follows.
        /// </summary>
        private void BuildRating(LayoutControlGroup root)
        {
            ratingControl = RatingFactory.Call();
            var properties = RatingPropertiesGetter.Invoke(ratingControl);
            InstanceHolder025.Invoke(properties, (DefaultBoolean)Num(13128));
            StateHolder33.Invoke(properties, (RatingItemFillPrecision)Num(13132));
            RatingPaddingSetter.Invoke(properties, new System.Windows.Forms.Padding(Num(13136), Num(13140), Num(13144), Num(13148)));
            InstanceHolder147.Invoke(ratingControl, layoutControl);
            EditValueChangedBinder.Invoke(ratingControl, new EventHandler(Rating_EditValueChanged));

            AddItem(root, ratingControl, 13152, 6887, 10084);
        }

        /// <summary>
        /// Token options read 13156 to 13188, then the font record at 13192, then the layout flag
        /// 13208.
        /// </summary>
        private void BuildTokenEdit(LayoutControlGroup root)
        {
            tokenEdit = TokenEditFactory.Call();
            var properties = TokenEditPropertiesGetter.Invoke(tokenEdit);
            InstanceHolder025.Invoke(properties, (DefaultBoolean)Num(13156));
            InstanceHolder0102.Invoke(properties, (TokenEditAutoHeightMode)Num(13160));
            DeleteTokenOnGlyphClickSetter.Invoke(properties, (DefaultBoolean)Num(13164));
            EditModeSetter.Invoke(properties, (TokenEditMode)Num(13168));
            // LoadData joins link ids with this separator and TokenEdit_EditValueChanged splits on
            // it, so the two directions agree.
            EditValueSeparatorCharSetter.Invoke(properties, (char)Num(13172));

            StringCollection separators = SeparatorsGetter.Invoke(properties);
            string[] separatorValues = StringArrayFactory.Create(Num(13176));
            separatorValues[Num(13180)] = Str(9672);
            StringRangeAdder.Invoke(separators, separatorValues);

            ShowDropDownSetter.Invoke(properties, IsSet(13184));
            TokenPopulateModeSetter.Invoke(properties, (TokenEditTokenPopupateMode)Num(13188));
            InstanceHolder147.Invoke(tokenEdit, layoutControl);
            FontSetter.Invoke(tokenEdit, MakeFont(13192));
            EditValueChangedBinder.Invoke(tokenEdit, new EventHandler(TokenEdit_EditValueChanged));
            // Tokens are first filled here, once tokenEdit exists. Later changes to the token
            // table refill them through SecondaryTable_Changed.
            PopulateTokens();

            AddItem(root, tokenEdit, 13208, 7029, 10157);
        }

        /// <summary>
        /// The details group record runs from 13212 to 13256, and 13260 sets its text alignment.
        /// Each text box then takes its flag codes, a font record and a layout flag, in sequence up
        /// to 13392. LoadData fills the boxes with the file's name, type, folder and size, plus one
        /// value from the row.
        /// </summary>
        private void BuildDetailsGroup()
        {
            LayoutControlGroup detailsGroup = GroupCreator.Invoke(layoutControl);
            ConfigureGroup(detailsGroup, 13212, 10230, 10325);
            ServiceHolder144.Invoke(SingletonHolder11.Invoke(detailsGroup), (TextAlignModeGroup)Num(13260));

            detailEdit1 = TextEditFactory.Call();
            InstanceHolder1062.Invoke(TextEditPropertiesGetter.Invoke(detailEdit1), IsSet(13264));
            StateHolder60.Invoke(TextEditPropertiesGetter.Invoke(detailEdit1), (DefaultBoolean)Num(13268));
            InstanceHolder147.Invoke(detailEdit1, layoutControl);
            FontSetter.Invoke(detailEdit1, MakeFont(13272));
            AddItem(detailsGroup, detailEdit1, 13288, 6588, 10392);

            detailEdit2 = TextEditFactory.Call();
            InstanceHolder1062.Invoke(TextEditPropertiesGetter.Invoke(detailEdit2), IsSet(13292));
            InstanceHolder147.Invoke(detailEdit2, layoutControl);
            FontSetter.Invoke(detailEdit2, MakeFont(13296));
            AddItem(detailsGroup, detailEdit2, 13312, 6735, 7904);

            detailEdit3 = TextEditFactory.Call();
            InstanceHolder1062.Invoke(TextEditPropertiesGetter.Invoke(detailEdit3), IsSet(13316));
            InstanceHolder147.Invoke(detailEdit3, layoutControl);
            FontSetter.Invoke(detailEdit3, MakeFont(13320));
            AddItem(detailsGroup, detailEdit3, 13336, 6520, 9867);

            detailEdit4 = TextEditFactory.Call();
            InstanceHolder1062.Invoke(TextEditPropertiesGetter.Invoke(detailEdit4), IsSet(13340));
            InstanceHolder147.Invoke(detailEdit4, layoutControl);
            FontSetter.Invoke(detailEdit4, MakeFont(13344));
            AddItem(detailsGroup, detailEdit4, 13360, 6819, 10491);

            detailEdit5 = TextEditFactory.Call();
            var properties = TextEditPropertiesGetter.Invoke(detailEdit5);
            // Display and edit formats share the format string Str(6090), so the value reads the
            // same while editing as when shown.
            InstanceHolder28.Invoke(DisplayFormatGetter.Invoke(properties), (FormatType)Num(13364));
            FormatStringSetter.Invoke(DisplayFormatGetter.Invoke(properties), Str(6090));
            InstanceHolder28.Invoke(EditFormatGetter.Invoke(properties), (FormatType)Num(13368));
            FormatStringSetter.Invoke(EditFormatGetter.Invoke(properties), Str(6090));
            InstanceHolder1062.Invoke(properties, IsSet(13372));
            InstanceHolder147.Invoke(detailEdit5, layoutControl);
            FontSetter.Invoke(detailEdit5, MakeFont(13376));
            AddItem(detailsGroup, detailEdit5, 13392, 6950, 10564);
        }

        /// <summary>
        /// The preview group record runs from 13396 to 13440; 13444 sets whether its caption shows
        /// and 13448 its text alignment. The picture options follow from 13452 to 13524.
        /// </summary>
        private void BuildPreviewGroup()
        {
            LayoutControlGroup previewGroup = GroupCreator.Invoke(layoutControl);
            ConfigureGroup(previewGroup, 13396, 10639, 7904);
            TextVisibleSetter.Invoke(previewGroup, IsSet(13444));
            ServiceHolder144.Invoke(SingletonHolder11.Invoke(previewGroup), (TextAlignModeGroup)Num(13448));

            pictureEdit = PictureEditFactory.Call();
            var properties = PictureEditGetter.Invoke(pictureEdit);
            SingletonHolder03.Invoke(AppearanceGetter.Invoke(properties), EmptyColorGetter.Call());
            InstanceHolder25.Invoke(pictureEdit, (BorderStyles)Num(13452));
            AutoHeightSetter.Invoke(properties, IsSet(13456));
            ReadOnlySetter.Invoke(properties, IsSet(13460));
            InstanceHolder025.Invoke(properties, (DefaultBoolean)Num(13464));
            ShowZoomSubMenuSetter.Invoke(properties, (DefaultBoolean)Num(13468));
            PictureEditScrollSetter.Invoke(properties, IsSet(13472));
            PictureEditAnimationSetter.Invoke(properties, (DefaultBoolean)Num(13476));
            Holder029.Invoke(properties, IsSet(13480));
            ShowEditMenuItemSetter.Invoke(properties, IsSet(13484));
            ExportModeSetter.Invoke(properties, (ExportMode)Num(13488));
            InstanceHolder018.Invoke(properties, Str(3779));
            PictureAlignmentSetter.Invoke(properties, (ContentAlignment)Num(13492));
            ComponentHolder131.Invoke(properties, (InterpolationMode)Num(13496));
            InstanceHolder0352.Invoke(properties, (PictureStoreMode)Num(13500));
            CameraMenuVisibilitySetter.Invoke(properties, (CameraMenuItemVisibility)Num(13504));
            ShowMenuSetter.Invoke(properties, IsSet(13508));
            AllowScrollOnMouseWheelSetter.Invoke(properties, (DefaultBoolean)Num(13512));
            SizeModeSetter.Invoke(properties, (PictureSizeMode)Num(13516));
            ComponentHolder034.Invoke(properties, (ZoomingOperationMode)Num(13520));
            InstanceHolder1062.Invoke(properties, IsSet(13524));

            // Unlike AddItem, this sets only caption visibility, from 13528, with no caption or
            // hint text.
            LayoutControlItem pictureItem = ItemCreator.Invoke(previewGroup);
            InstanceHolder0292.Invoke(pictureItem, pictureEdit);
            TextVisibleSetter.Invoke(pictureItem, IsSet(13528));
        }

        private void HookDataEvents()
        {
            // The primary table Str(2596) reports changes to the shown row. A change reloads the
            // editors, and a delete of that row or a clear of the table drops it.
            var primaryTable = InstanceHolder1103.Invoke(Holder040.Invoke(DataContext.DataSet), Str(2596));
            StateHolder79.Invoke(primaryTable, new DataRowChangeEventHandler(Table_RowChanged));
            ComponentHolder046.Invoke(primaryTable, new DataRowChangeEventHandler(Table_RowDeleted));
            ComponentHolder058.Invoke(primaryTable, new DataTableClearEventHandler(Table_Cleared));

            // The token table Str(2770), which PopulateTokens reads, routes new-row, change,
            // delete and clear events to one handler, so any of them rebuilds the token list.
            var secondaryTable = InstanceHolder1103.Invoke(Holder040.Invoke(DataContext.DataSet), Str(2770));
            ComponentHolder005.Invoke(secondaryTable, new DataTableNewRowEventHandler(SecondaryTable_Changed));
            StateHolder79.Invoke(secondaryTable, new DataRowChangeEventHandler(SecondaryTable_Changed));
            ComponentHolder046.Invoke(secondaryTable, new DataRowChangeEventHandler(SecondaryTable_Changed));
            ComponentHolder058.Invoke(secondaryTable, new DataTableClearEventHandler(SecondaryTable_Changed));
        }
    }
}
