/*
 * Builds a DevExpress layout group that shows one ProgressSnapshot. A root group holds a details
 * subgroup with label rows and, when needed, a second subgroup with up to five progress bars. The
 * caption rows are added only when e.Caption passes the EmptyHolder73 test. The status rows are
 * always added. Each of the five Show flags adds its own bar, whose range and value come from the
 * matching fields of the snapshot. The bar's display text is driven by a separate scope object
 * that holds a preformatted Format string. If anything throws, the snapshot and every object built
 * so far go to ErrorReporter.Report before the exception is rethrown.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using System.Data;
using Microsoft.VisualBasic.CompilerServices;

namespace App.Grids
{
    public abstract partial class DockingApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase, System.IDisposable
    {
        public static DevExpress.XtraLayout.LayoutControlGroup BuildProgressLayout(ProgressSnapshot e)
        {
            // All locals are declared null outside the try so the catch block can report whichever
            // objects were created before a failure; any step not reached leaves its slot null in
            // the report.
            DevExpress.XtraLayout.LayoutControlGroup rootGroup = null;
            DevExpress.XtraLayout.LayoutControlGroup detailsGroup = null;
            DevExpress.XtraEditors.LabelControl captionHeader = null;
            DevExpress.XtraLayout.LayoutControlItem captionHeaderItem = null;
            DevExpress.XtraEditors.LabelControl captionLabel = null;
            DevExpress.XtraEditors.LabelControl statusHeader = null;
            DevExpress.XtraLayout.LayoutControlItem statusHeaderItem = null;
            DevExpress.XtraEditors.LabelControl statusLabel = null;
            DevExpress.XtraLayout.LayoutControlGroup progressGroup = null;
            DockingApplication.DisplayTextScopeOne firstScope = null;
            DevExpress.XtraEditors.ProgressBarControl firstBar = null;
            DockingApplication.DisplayTextScopeTwo secondScope = null;
            DevExpress.XtraEditors.ProgressBarControl secondBar = null;
            DockingApplication.DisplayTextScopeThree thirdScope = null;
            DevExpress.XtraEditors.ProgressBarControl thirdBar = null;
            DockingApplication.DisplayTextScopeFour fourthScope = null;
            DevExpress.XtraEditors.ProgressBarControl fourthBar = null;
            DockingApplication.DisplayTextScopeFive fifthScope = null;
            DevExpress.XtraEditors.ProgressBarControl fifthBar = null;
            try
            {
                // A null snapshot returns Holder058.LayoutGroup at once, so no controls are
                // created and the catch block is never reached for this case.
                if (e == null)
                {
                    return Holder058.LayoutGroup;
                }
                // The root group is created first because both subgroups are created from it
                // through SubGroupFactory and cannot exist before it.
                rootGroup = LayoutGroupFactory.Call();
                // Each boolean setting in this method is the result of comparing a NumberCodes
                // value with zero, so any nonzero code means true.
                GroupBordersVisibleSetter.Invoke(rootGroup, NumberCodes.GetInt32(1956) != 0);
                // The calls here and below take a DefaultBoolean, a TextAlignModeGroup and two
                // Padding values. The single-argument Padding applies one value to every side of
                // the root group.
                StateHolder64.Invoke(rootGroup, (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(1960));
                ServiceHolder144.Invoke(SingletonHolder11.Invoke(rootGroup), (DevExpress.XtraLayout.TextAlignModeGroup) NumberCodes.GetInt32(1964));
                OverlayHolder.Invoke(rootGroup, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(1968)));
                SpacingSetter.Invoke(rootGroup, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(1972)));
                // The details group hangs off rootGroup, so it and everything added to it below
                // belong to the returned tree.
                detailsGroup = SubGroupFactory.Invoke(rootGroup);
                GroupBordersVisibleSetter.Invoke(detailsGroup, NumberCodes.GetInt32(1976) != 0);
                StateHolder64.Invoke(detailsGroup, (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(1980));
                ServiceHolder144.Invoke(SingletonHolder11.Invoke(detailsGroup), (DevExpress.XtraLayout.TextAlignModeGroup) NumberCodes.GetInt32(1984));
                OverlayHolder.Invoke(detailsGroup, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(1988)));
                // Unlike the root group, this padding is given four separate side values, so the
                // details group can be spaced unevenly.
                SpacingSetter.Invoke(detailsGroup, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(1992), NumberCodes.GetInt32(1996), NumberCodes.GetInt32(2000), NumberCodes.GetInt32(2004)));
                // The caption header and caption text are added only when EmptyHolder73 returns
                // false for e.Caption. Otherwise the details group starts directly with the status
                // rows below.
                if (!EmptyHolder73.Call(e.Caption))
                {
                    captionHeader = EmptyHolder77.Call();
                    // ComponentHolder107 receives a family name, a size, a FontStyle, a
                    // GraphicsUnit and a charset byte, the same order as a System.Drawing.Font
                    // constructor. The result is passed to ThemeHolder together with what
                    // StateHolder90 returns for the label.
                    ThemeHolder.Invoke(StateHolder90.Invoke(captionHeader), ComponentHolder107.Call(StringTable.GetString(4206), NumberCodes.GetSingle(2008), (System.Drawing.FontStyle) NumberCodes.GetInt32(2012), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2016), (byte) NumberCodes.GetInt32(2020)));
                    LabelAutoSizeSetter.Invoke(captionHeader, (DevExpress.XtraEditors.LabelAutoSizeMode) NumberCodes.GetInt32(2024));
                    // The header text is a resource lookup through ResourceManager, passed through
                    // Holder080 with string.Empty as its second argument. It is not taken from the
                    // snapshot.
                    InstanceHolder36.Invoke(captionHeader, Holder080.Call(TreeHolder.Invoke(ResourceManager, StringTable.GetString(4235)), string.Empty));
                    // ItemCreator adds a new item to detailsGroup, and the next call places the
                    // header label inside it. The item must exist before any later item can be
                    // positioned relative to it.
                    captionHeaderItem = ItemCreator.Invoke(detailsGroup);
                    InstanceHolder0292.Invoke(captionHeaderItem, captionHeader);
                    TextVisibleSetter.Invoke(captionHeaderItem, NumberCodes.GetInt32(2028) != 0);
                    // The caption label is built like the header but with a different font name.
                    // Its text is set from the snapshot instead of from resources.
                    captionLabel = EmptyHolder77.Call();
                    ThemeHolder.Invoke(StateHolder90.Invoke(captionLabel), ComponentHolder107.Call(StringTable.GetString(3863), NumberCodes.GetSingle(2032), (System.Drawing.FontStyle) NumberCodes.GetInt32(2036), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2040), (byte) NumberCodes.GetInt32(2044)));
                    LabelAutoSizeSetter.Invoke(captionLabel, (DevExpress.XtraEditors.LabelAutoSizeMode) NumberCodes.GetInt32(2048));
                    InstanceHolder36.Invoke(captionLabel, e.Caption);
                    // InstanceHolder060 adds a new item placed relative to captionHeaderItem using
                    // the given InsertType. That is why the header item has to be created and
                    // filled first.
                    DevExpress.XtraLayout.LayoutControlItem captionItem = InstanceHolder060.Invoke(detailsGroup, captionHeaderItem, (DevExpress.XtraLayout.Utils.InsertType) NumberCodes.GetInt32(2052));
                    InstanceHolder0292.Invoke(captionItem, captionLabel);
                    // The caption item gets its own four-sided padding after its control is
                    // assigned. The status item below sets its padding before assigning the
                    // control.
                    OverlayHolder.Invoke(captionItem, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(2056), NumberCodes.GetInt32(2060), NumberCodes.GetInt32(2064), NumberCodes.GetInt32(2068)));
                    TextVisibleSetter.Invoke(captionItem, NumberCodes.GetInt32(2072) != 0);
                }
                // The status header and status label are built the same way as the caption pair.
                // They run regardless of e.Caption, so every non-null snapshot produces at least
                // these two rows.
                statusHeader = EmptyHolder77.Call();
                ThemeHolder.Invoke(StateHolder90.Invoke(statusHeader), ComponentHolder107.Call(StringTable.GetString(4206), NumberCodes.GetSingle(2076), (System.Drawing.FontStyle) NumberCodes.GetInt32(2080), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2084), (byte) NumberCodes.GetInt32(2088)));
                LabelAutoSizeSetter.Invoke(statusHeader, (DevExpress.XtraEditors.LabelAutoSizeMode) NumberCodes.GetInt32(2092));
                InstanceHolder36.Invoke(statusHeader, Holder080.Call(TreeHolder.Invoke(ResourceManager, StringTable.GetString(4278)), string.Empty));
                statusHeaderItem = ItemCreator.Invoke(detailsGroup);
                InstanceHolder0292.Invoke(statusHeaderItem, statusHeader);
                TextVisibleSetter.Invoke(statusHeaderItem, NumberCodes.GetInt32(2096) != 0);
                statusLabel = EmptyHolder77.Call();
                ThemeHolder.Invoke(StateHolder90.Invoke(statusLabel), ComponentHolder107.Call(StringTable.GetString(3863), NumberCodes.GetSingle(2100), (System.Drawing.FontStyle) NumberCodes.GetInt32(2104), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2108), (byte) NumberCodes.GetInt32(2112)));
                LabelAutoSizeSetter.Invoke(statusLabel, (DevExpress.XtraEditors.LabelAutoSizeMode) NumberCodes.GetInt32(2116));
                // The status text goes in as given. No emptiness test like the one for e.Caption
                // is applied to it.
                InstanceHolder36.Invoke(statusLabel, e.StatusText);
                // The status item is positioned relative to statusHeaderItem, which is why the
                // header item is created and filled just above.
                DevExpress.XtraLayout.LayoutControlItem statusItem = InstanceHolder060.Invoke(detailsGroup, statusHeaderItem, (DevExpress.XtraLayout.Utils.InsertType) NumberCodes.GetInt32(2120));
                OverlayHolder.Invoke(statusItem, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(2124), NumberCodes.GetInt32(2128), NumberCodes.GetInt32(2132), NumberCodes.GetInt32(2136)));
                InstanceHolder0292.Invoke(statusItem, statusLabel);
                TextVisibleSetter.Invoke(statusItem, NumberCodes.GetInt32(2140) != 0);
                // The progress subgroup is created only if at least one of the five Show flags is
                // set. With all five false, progressGroup stays null and the root holds only the
                // details group.
                if (((e.ShowFirst || e.ShowSecond) || e.ShowThird) || (e.ShowFourth || e.ShowFifth))
                {
                    // The progress group is a sibling of the details group under rootGroup, not a
                    // child of it.
                    progressGroup = SubGroupFactory.Invoke(rootGroup);
                    GroupBordersVisibleSetter.Invoke(progressGroup, NumberCodes.GetInt32(2144) != 0);
                    StateHolder64.Invoke(progressGroup, (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(2148));
                    ServiceHolder144.Invoke(SingletonHolder11.Invoke(progressGroup), (DevExpress.XtraLayout.TextAlignModeGroup) NumberCodes.GetInt32(2152));
                    OverlayHolder.Invoke(progressGroup, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(2156)));
                    SpacingSetter.Invoke(progressGroup, new DevExpress.XtraLayout.Utils.Padding(NumberCodes.GetInt32(2160), NumberCodes.GetInt32(2164), NumberCodes.GetInt32(2168), NumberCodes.GetInt32(2172)));
                    // Each bar block below follows the same fixed sequence. It creates a scope,
                    // creates a bar and sets its properties. It then sets the range, the value and
                    // the Format, attaches the handler and finally adds the layout item.
                    if (e.ShowFirst)
                    {
                        // A separate scope object per bar lets each bar's display-text handler
                        // work with its own Format string instead of sharing one.
                        firstScope = new DockingApplication.DisplayTextScopeOne();
                        firstBar = ProgressBarControlFactory.Call();
                        // Every property call fetches the bar's properties object again through
                        // ProgressBarPropertiesGetter instead of keeping it in a local.
                        ReadOnlySetter.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), NumberCodes.GetInt32(2176) != 0);
                        InstanceHolder025.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(2180));
                        Holder085.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), NumberCodes.GetInt32(2184) != 0);
                        ProgressBarFlagSetter.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), NumberCodes.GetInt32(2188) != 0);
                        ComponentHolder064.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), (DevExpress.XtraEditors.Controls.ProgressKind) NumberCodes.GetInt32(2192));
                        ComponentHolder136.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), (DevExpress.XtraEditors.Controls.ProgressViewStyle) NumberCodes.GetInt32(2196));
                        ProgressBarEnabledSetter.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), NumberCodes.GetInt32(2200) != 0);
                        FontSetter.Invoke(firstBar, ComponentHolder107.Call(StringTable.GetString(3863), NumberCodes.GetSingle(2204), (System.Drawing.FontStyle) NumberCodes.GetInt32(2208), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2212), (byte) NumberCodes.GetInt32(2216)));
                        // The minimum size is a fixed NumberCodes pair and does not depend on the
                        // snapshot.
                        MinimumSizeSetter.Invoke(firstBar, new System.Drawing.Size(NumberCodes.GetInt32(2220), NumberCodes.GetInt32(2224)));
                        // The minimum comes from NumberCodes and the maximum from e.FirstMaximum.
                        // Both are set before the value, so the value is applied to the range this
                        // bar will use.
                        MinimumSetter.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), NumberCodes.GetInt32(2228));
                        Holder127.Invoke(ProgressBarPropertiesGetter.Invoke(firstBar), e.FirstMaximum);
                        InstanceHolder027.Invoke(firstBar, e.FirstValue);
                        // Format is built once here from a resource string and the snapshot's
                        // FirstValue. This method does not update it if the bar's value changes
                        // later. GetObjectValue hands over a boxed copy when the value is a boxed
                        // value type.
                        firstScope.Format = Holder080.Call(TreeHolder.Invoke(ResourceManager, StringTable.GetString(4323)), RuntimeHelpers.GetObjectValue(e.FirstValue));
                        // The handler is the scope's own OnDisplayText. It is attached only after
                        // Format has been assigned, so the scope is fully set up before the bar
                        // can raise the event.
                        InstanceHolder1322.Invoke(firstBar, (DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler) firstScope.OnDisplayText);
                        // Bar items are added to progressGroup in the order first to fifth, and
                        // only for flags that are set. Skipped bars leave no gap item.
                        DevExpress.XtraLayout.LayoutControlItem firstBarItem = ItemCreator.Invoke(progressGroup);
                        InstanceHolder0292.Invoke(firstBarItem, firstBar);
                        TextVisibleSetter.Invoke(firstBarItem, NumberCodes.GetInt32(2232) != 0);
                    }
                    if (e.ShowSecond)
                    {
                        // The second bar repeats the first bar's steps with its own NumberCodes
                        // values and the snapshot's SecondMaximum and SecondValue.
                        secondScope = new DockingApplication.DisplayTextScopeTwo();
                        secondBar = ProgressBarControlFactory.Call();
                        ReadOnlySetter.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), NumberCodes.GetInt32(2236) != 0);
                        InstanceHolder025.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(2240));
                        Holder085.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), NumberCodes.GetInt32(2244) != 0);
                        ProgressBarFlagSetter.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), NumberCodes.GetInt32(2248) != 0);
                        ComponentHolder064.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), (DevExpress.XtraEditors.Controls.ProgressKind) NumberCodes.GetInt32(2252));
                        ComponentHolder136.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), (DevExpress.XtraEditors.Controls.ProgressViewStyle) NumberCodes.GetInt32(2256));
                        ProgressBarEnabledSetter.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), NumberCodes.GetInt32(2260) != 0);
                        FontSetter.Invoke(secondBar, ComponentHolder107.Call(StringTable.GetString(3863), NumberCodes.GetSingle(2264), (System.Drawing.FontStyle) NumberCodes.GetInt32(2268), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2272), (byte) NumberCodes.GetInt32(2276)));
                        MinimumSizeSetter.Invoke(secondBar, new System.Drawing.Size(NumberCodes.GetInt32(2280), NumberCodes.GetInt32(2284)));
                        MinimumSetter.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), NumberCodes.GetInt32(2288));
                        Holder127.Invoke(ProgressBarPropertiesGetter.Invoke(secondBar), e.SecondMaximum);
                        InstanceHolder027.Invoke(secondBar, e.SecondValue);
                        // The second scope's Format uses its own resource key and SecondValue, so
                        // a change to one bar's text never affects another.
                        secondScope.Format = Holder080.Call(TreeHolder.Invoke(ResourceManager, StringTable.GetString(4396)), RuntimeHelpers.GetObjectValue(e.SecondValue));
                        InstanceHolder1322.Invoke(secondBar, (DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler) secondScope.OnDisplayText);
                        DevExpress.XtraLayout.LayoutControlItem secondBarItem = ItemCreator.Invoke(progressGroup);
                        InstanceHolder0292.Invoke(secondBarItem, secondBar);
                        TextVisibleSetter.Invoke(secondBarItem, NumberCodes.GetInt32(2292) != 0);
                    }
                    if (e.ShowThird)
                    {
                        // The third bar repeats the same sequence with ThirdMaximum and ThirdValue
                        // and a separate scope instance.
                        thirdScope = new DockingApplication.DisplayTextScopeThree();
                        thirdBar = ProgressBarControlFactory.Call();
                        ReadOnlySetter.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), NumberCodes.GetInt32(2296) != 0);
                        InstanceHolder025.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(2300));
                        Holder085.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), NumberCodes.GetInt32(2304) != 0);
                        ProgressBarFlagSetter.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), NumberCodes.GetInt32(2308) != 0);
                        ComponentHolder064.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), (DevExpress.XtraEditors.Controls.ProgressKind) NumberCodes.GetInt32(2312));
                        ComponentHolder136.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), (DevExpress.XtraEditors.Controls.ProgressViewStyle) NumberCodes.GetInt32(2316));
                        ProgressBarEnabledSetter.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), NumberCodes.GetInt32(2320) != 0);
                        FontSetter.Invoke(thirdBar, ComponentHolder107.Call(StringTable.GetString(3863), NumberCodes.GetSingle(2324), (System.Drawing.FontStyle) NumberCodes.GetInt32(2328), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2332), (byte) NumberCodes.GetInt32(2336)));
                        MinimumSizeSetter.Invoke(thirdBar, new System.Drawing.Size(NumberCodes.GetInt32(2340), NumberCodes.GetInt32(2344)));
                        MinimumSetter.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), NumberCodes.GetInt32(2348));
                        Holder127.Invoke(ProgressBarPropertiesGetter.Invoke(thirdBar), e.ThirdMaximum);
                        InstanceHolder027.Invoke(thirdBar, e.ThirdValue);
                        // The third scope's Format is fixed at build time from ThirdValue, just
                        // like the first two.
                        thirdScope.Format = Holder080.Call(TreeHolder.Invoke(ResourceManager, StringTable.GetString(4455)), RuntimeHelpers.GetObjectValue(e.ThirdValue));
                        InstanceHolder1322.Invoke(thirdBar, (DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler) thirdScope.OnDisplayText);
                        DevExpress.XtraLayout.LayoutControlItem thirdBarItem = ItemCreator.Invoke(progressGroup);
                        InstanceHolder0292.Invoke(thirdBarItem, thirdBar);
                        TextVisibleSetter.Invoke(thirdBarItem, NumberCodes.GetInt32(2352) != 0);
                    }
                    if (e.ShowFourth)
                    {
                        // The fourth bar repeats the same sequence with FourthMaximum and
                        // FourthValue.
                        fourthScope = new DockingApplication.DisplayTextScopeFour();
                        fourthBar = ProgressBarControlFactory.Call();
                        ReadOnlySetter.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), NumberCodes.GetInt32(2356) != 0);
                        InstanceHolder025.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(2360));
                        Holder085.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), NumberCodes.GetInt32(2364) != 0);
                        ProgressBarFlagSetter.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), NumberCodes.GetInt32(2368) != 0);
                        ComponentHolder064.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), (DevExpress.XtraEditors.Controls.ProgressKind) NumberCodes.GetInt32(2372));
                        ComponentHolder136.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), (DevExpress.XtraEditors.Controls.ProgressViewStyle) NumberCodes.GetInt32(2376));
                        ProgressBarEnabledSetter.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), NumberCodes.GetInt32(2380) != 0);
                        FontSetter.Invoke(fourthBar, ComponentHolder107.Call(StringTable.GetString(3863), NumberCodes.GetSingle(2384), (System.Drawing.FontStyle) NumberCodes.GetInt32(2388), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2392), (byte) NumberCodes.GetInt32(2396)));
                        MinimumSizeSetter.Invoke(fourthBar, new System.Drawing.Size(NumberCodes.GetInt32(2400), NumberCodes.GetInt32(2404)));
                        MinimumSetter.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), NumberCodes.GetInt32(2408));
                        Holder127.Invoke(ProgressBarPropertiesGetter.Invoke(fourthBar), e.FourthMaximum);
                        InstanceHolder027.Invoke(fourthBar, e.FourthValue);
                        // The fourth Format is built from its own resource key and FourthValue
                        // before the handler is attached on the next line.
                        fourthScope.Format = Holder080.Call(TreeHolder.Invoke(ResourceManager, StringTable.GetString(4508)), RuntimeHelpers.GetObjectValue(e.FourthValue));
                        InstanceHolder1322.Invoke(fourthBar, (DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler) fourthScope.OnDisplayText);
                        DevExpress.XtraLayout.LayoutControlItem fourthBarItem = ItemCreator.Invoke(progressGroup);
                        InstanceHolder0292.Invoke(fourthBarItem, fourthBar);
                        TextVisibleSetter.Invoke(fourthBarItem, NumberCodes.GetInt32(2412) != 0);
                    }
                    if (e.ShowFifth)
                    {
                        // The fifth bar is the last block. It uses FifthMaximum and FifthValue and
                        // its own scope.
                        fifthScope = new DockingApplication.DisplayTextScopeFive();
                        fifthBar = ProgressBarControlFactory.Call();
                        ReadOnlySetter.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), NumberCodes.GetInt32(2416) != 0);
                        InstanceHolder025.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), (DevExpress.Utils.DefaultBoolean) NumberCodes.GetInt32(2420));
                        Holder085.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), NumberCodes.GetInt32(2424) != 0);
                        ProgressBarFlagSetter.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), NumberCodes.GetInt32(2428) != 0);
                        ComponentHolder064.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), (DevExpress.XtraEditors.Controls.ProgressKind) NumberCodes.GetInt32(2432));
                        ComponentHolder136.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), (DevExpress.XtraEditors.Controls.ProgressViewStyle) NumberCodes.GetInt32(2436));
                        ProgressBarEnabledSetter.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), NumberCodes.GetInt32(2440) != 0);
                        FontSetter.Invoke(fifthBar, ComponentHolder107.Call(StringTable.GetString(3863), NumberCodes.GetSingle(2444), (System.Drawing.FontStyle) NumberCodes.GetInt32(2448), (System.Drawing.GraphicsUnit) NumberCodes.GetInt32(2452), (byte) NumberCodes.GetInt32(2456)));
                        MinimumSizeSetter.Invoke(fifthBar, new System.Drawing.Size(NumberCodes.GetInt32(2460), NumberCodes.GetInt32(2464)));
                        MinimumSetter.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), NumberCodes.GetInt32(2468));
                        Holder127.Invoke(ProgressBarPropertiesGetter.Invoke(fifthBar), e.FifthMaximum);
                        InstanceHolder027.Invoke(fifthBar, e.FifthValue);
                        // The fifth scope's Format is built before its handler is attached,
                        // keeping the same order as the other four bars.
                        fifthScope.Format = Holder080.Call(TreeHolder.Invoke(ResourceManager, StringTable.GetString(4577)), RuntimeHelpers.GetObjectValue(e.FifthValue));
                        InstanceHolder1322.Invoke(fifthBar, (DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler) fifthScope.OnDisplayText);
                        DevExpress.XtraLayout.LayoutControlItem fifthBarItem = ItemCreator.Invoke(progressGroup);
                        InstanceHolder0292.Invoke(fifthBarItem, fifthBar);
                        TextVisibleSetter.Invoke(fifthBarItem, NumberCodes.GetInt32(2472) != 0);
                    }
                }
                // The returned root contains the details group and, only when any Show flag was
                // set, the progress group.
                return rootGroup;
            }
            catch (System.Exception ex)
            {
                // The array size and every slot index come from NumberCodes, so adding or removing
                // a reported object means changing those codes together with the assignments
                // below.
                object[] errorData = ErrorDataFactory.CreateArray(NumberCodes.GetInt32(2476));
                // The snapshot itself is stored first, followed by each group, label, item, scope
                // and bar in the order they were declared. For example, a failure while building
                // the second bar leaves the first scope and bar filled and the remaining bar slots
                // null.
                errorData[NumberCodes.GetInt32(2480)] = e;
                errorData[NumberCodes.GetInt32(2484)] = rootGroup;
                errorData[NumberCodes.GetInt32(2488)] = detailsGroup;
                errorData[NumberCodes.GetInt32(2492)] = captionHeader;
                errorData[NumberCodes.GetInt32(2496)] = captionHeaderItem;
                errorData[NumberCodes.GetInt32(2500)] = captionLabel;
                errorData[NumberCodes.GetInt32(2504)] = statusHeader;
                errorData[NumberCodes.GetInt32(2508)] = statusHeaderItem;
                errorData[NumberCodes.GetInt32(2512)] = statusLabel;
                errorData[NumberCodes.GetInt32(2516)] = progressGroup;
                errorData[NumberCodes.GetInt32(2520)] = firstScope;
                errorData[NumberCodes.GetInt32(2524)] = firstBar;
                errorData[NumberCodes.GetInt32(2528)] = secondScope;
                errorData[NumberCodes.GetInt32(2532)] = secondBar;
                errorData[NumberCodes.GetInt32(2536)] = thirdScope;
                errorData[NumberCodes.GetInt32(2540)] = thirdBar;
                errorData[NumberCodes.GetInt32(2544)] = fourthScope;
                errorData[NumberCodes.GetInt32(2548)] = fourthBar;
                errorData[NumberCodes.GetInt32(2552)] = fifthScope;
                errorData[NumberCodes.GetInt32(2556)] = fifthBar;
                // The report gets the original exception plus the partial objects. The bare throw
                // then rethrows the same exception with its original stack trace, so callers still
                // see the failure and nothing is returned.
                ErrorReporter.Report(ex, errorData);
                throw;
            }
        }
    }
}
