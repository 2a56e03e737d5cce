namespace App.Grids
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using System.ComponentModel;
    using DevExpressResources = global::Properties.Resources;

    #endregion

    /// <summary>
    ///     The <see cref="ContactCardView" />
    ///     Extends <see cref="XtraUserControl" />.
    /// </summary>
    public sealed class ContactCardView : XtraUserControl
    {
        #region Private Fields

        /// <summary>
        /// Holds the application description passed to the constructor. It is set once and never
        /// reassigned.
        /// </summary>
        private readonly DockingApplication m_Args;

        /// <summary>
        /// Docked to fill the card and created in the constructor. Its root group's minimum size
        /// drives the card's final size in LayoutControl_SizeChanged.
        /// </summary>
        private readonly LayoutControl m_LayoutControl;

        #endregion

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the
        ///     <see cref="ContactCardView" /> control.
        /// </summary>
        /// <param name="args">
        ///     A <see cref="DockingApplication" />.
        /// </param>
        public ContactCardView(DockingApplication args)
        {
            // Every section reads from args, so a null argument is rejected before any control is
            // created.
            if (args == null)
            {
                throw new ArgumentNullException("args");
            }

            this.m_Args = args;

            // Layout is suspended while the children are built. ResumeLayout(false) in the outer
            // finally resumes it without forcing an immediate layout pass.
            this.SuspendLayout();
            try
            {
                // Customization is disabled so users cannot rearrange the card, and Fill docking
                // makes the layout control's size follow the card.
                this.m_LayoutControl = new LayoutControl
                {
                    AllowCustomizationMenu = false,
                    Padding = new Padding(4),
                    Dock = DockStyle.Fill
                };

                // With zero root padding, the root's minimum size is the content alone, which the
                // size handler adds to this control's padding.
                this.m_LayoutControl.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);

                this.Controls.Add(this.m_LayoutControl);

                // The handler is attached before the items are added, so size changes caused by
                // filling the layout are handled.
                this.m_LayoutControl.SizeChanged += this.LayoutControl_SizeChanged;

                // BeginUpdate batches all the item insertions into one recalculation. EndUpdate
                // sits in a finally so the control is not left locked if a step throws.
                this.m_LayoutControl.BeginUpdate();
                try
                {
                    LayoutControlGroup layoutControlGroup2 = new LayoutControlGroup
                    {
                        GroupBordersVisible = false,
                        EnableIndentsWithoutBorders = DefaultBoolean.True,
                        OptionsItemText = { TextAlignMode = TextAlignModeGroup.AutoSize },
                        Padding = new DevExpress.XtraLayout.Utils.Padding(0),
                        Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0)
                    };

                    this.m_LayoutControl.AddItem(layoutControlGroup2);

                    // This is the left column of the header, holding the optional picture above
                    // the product name label.
                    LayoutControlGroup layoutControlGroup3 = new LayoutControlGroup
                    {
                        GroupBordersVisible = false,
                        EnableIndentsWithoutBorders = DefaultBoolean.True,
                        OptionsItemText = { TextAlignMode = TextAlignModeGroup.AutoSize },
                        Padding = new DevExpress.XtraLayout.Utils.Padding(0),
                        Spacing = new DevExpress.XtraLayout.Utils.Padding(0)
                    };

                    layoutControlGroup2.AddItem(layoutControlGroup3);

                    // The picture item is created only when an image is supplied. Without one, the
                    // left column holds just the product name.
                    if (null != args.Image)
                    {
                        PictureEdit pictureEdit1 = new PictureEdit
                        {
                            Properties =
                                {
                                    AllowFocused = false,
                                    AllowHtmlDraw = DefaultBoolean.False,
                                    ShowZoomSubMenu = DefaultBoolean.False,
                                    ShowScrollBars = false,
                                    AllowAnimationOnValueChanged = DefaultBoolean.False,
                                    BorderStyle = BorderStyles.NoBorder,
                                    PictureAlignment = ContentAlignment.MiddleCenter,
                                    PictureInterpolationMode =
                                        System.Drawing.Drawing2D
                                            .InterpolationMode.
                                            NearestNeighbor,
                                    PictureStoreMode = PictureStoreMode.Image,
                                    AutoHeight = false,
                                    ShowCameraMenuItem =
                                        CameraMenuItemVisibility.Never,
                                    ShowMenu =
                                        false,
                                    ReadOnly =
                                        false,
                                    AllowScrollOnMouseWheel = DefaultBoolean.False,
                                    SizeMode =
                                        PictureSizeMode
                                            .
                                            Squeeze
                                },
                            BackColor = Color.Transparent
                        };

                        using Icon icon =
                            new Icon(
                                args
                                    .Image,
                                100,
                                100);
                        // The icon version closest to 100 by 100 is chosen and converted to a
                        // bitmap. The bitmap stays with the picture editor after the using
                        // declaration disposes the icon.
                        pictureEdit1.Image =
                            (Image)
                            icon
                                .ToBitmap();

                        // The editor is sized to its best size, so the layout item starts from the
                        // picture's natural dimensions rather than a default size.
                        pictureEdit1.Size = pictureEdit1.CalcBestSize();

                        LayoutControlItem layoutControlItem1 = new LayoutControlItem
                        {
                            Control = pictureEdit1,
                            TextVisible = false,
                            AllowHotTrack = false,
                            ControlAlignment =
                                System.Drawing.
                                    ContentAlignment.
                                    MiddleCenter
                        };

                        // The picture item is added first, so it sits above the product name label
                        // added to the same group.
                        layoutControlGroup3.AddItem(layoutControlItem1);
                    }

                    // The product name is formatted into the AboutProductName resource string, and
                    // the label grows vertically to fit wrapped text.
                    LabelControl labelControl1 = new LabelControl
                    {
                        Appearance = { Font = new Font("Tahoma", 12, FontStyle.Bold, GraphicsUnit.Pixel, 204) },
                        AutoSizeMode =
                            DevExpress.XtraEditors.LabelAutoSizeMode
                                .Vertical,
                        Text =
                            String.Format(
                                DevExpressResources
                                    .AboutProductName,
                                args.ProductName)
                    };

                    LayoutControlItem layoutControlItem2 = new LayoutControlItem
                    {
                        Control = labelControl1,
                        TextVisible = false,
                        AllowHotTrack = false,
                        ControlAlignment =
                            System.Drawing.ContentAlignment.MiddleCenter
                    };

                    layoutControlGroup3.AddItem(layoutControlItem2);

                    LayoutControlGroup layoutControlGroup4 = new LayoutControlGroup
                    {
                        GroupBordersVisible = false,
                        EnableIndentsWithoutBorders = DefaultBoolean.True,
                        OptionsItemText = { TextAlignMode = TextAlignModeGroup.AutoSize },
                        Padding = new DevExpress.XtraLayout.Utils.Padding(0),
                        Spacing = new DevExpress.XtraLayout.Utils.Padding(0)
                    };
                    // InsertType.Right places this column beside the picture-and-name column
                    // instead of below it.
                    layoutControlGroup2.AddItem(layoutControlGroup4, layoutControlGroup3,
                        DevExpress.XtraLayout.Utils.InsertType.Right);

                    LabelControl labelControl2 = new LabelControl
                    {
                        Appearance = { Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204) },
                        AutoSizeMode =
                            DevExpress.XtraEditors.LabelAutoSizeMode
                                .Vertical,
                        Text = args.Copyright
                    };

                    // Caption text is hidden, so the item shows only the label's own text.
                    LayoutControlItem layoutControlItem3 = new LayoutControlItem
                    {
                        Control = labelControl2,
                        TextVisible = false
                    };

                    layoutControlGroup4.AddItem(layoutControlItem3);

                    LabelControl labelControl3 = new LabelControl
                    {
                        Appearance = { Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 204) },
                        AutoSizeMode =
                            DevExpress.XtraEditors.LabelAutoSizeMode
                                .Vertical,
                        Text = args.Comments
                    };

                    LayoutControlItem layoutControlItem4 = new LayoutControlItem
                    {
                        Control = labelControl3,
                        TextVisible = false
                    };

                    layoutControlGroup4.AddItem(layoutControlItem4);

                    // The links group is created only when at least one of the two URLs is
                    // non-empty, so no empty row appears.
                    if (!string.IsNullOrEmpty(args.SupportURL) ||
                        !string.IsNullOrEmpty(args.WebsiteURL))
                    {
                        LayoutControlGroup layoutControlGroup5 =
                            new LayoutControlGroup
                            {
                                GroupBordersVisible = false,
                                EnableIndentsWithoutBorders = DefaultBoolean.True,
                                OptionsItemText = { TextAlignMode = TextAlignModeGroup.AutoSize },
                                Padding = new DevExpress.XtraLayout.Utils.Padding(0),
                                Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0)
                            };

                        // This group is added to the layout control itself rather than to the
                        // header group, so it forms its own section.
                        this.m_LayoutControl.AddItem(layoutControlGroup5);

                        if (!string.IsNullOrEmpty(args.SupportURL))
                        {
                            // The support link is read-only and single-click, so clicking it
                            // activates the link instead of entering edit mode. A transparent
                            // background lets it blend with the card.
                            HyperLinkEdit hyperLinkEditSite = new HyperLinkEdit
                            {
                                Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204),
                                Properties =
                                {
                                    AllowFocused = false,
                                    AllowHtmlDraw = DefaultBoolean.False,
                                    BorderStyle =
                                        DevExpress.XtraEditors.Controls
                                            .BorderStyles
                                            .NoBorder,
                                    SingleClick = true,
                                    AutoHeight = false,
                                    ReadOnly
                                        =
                                        true,
                                    UseReadOnlyAppearance = false,
                                    HideSelection = true,
                                    Appearance = { BackColor = Color.Transparent }
                                },
                                Text = args.SupportURL
                            };

                            // The editor is sized to fit its URL text before it is placed in the
                            // layout item.
                            hyperLinkEditSite.Size = hyperLinkEditSite.CalcBestSize();

                            // AddItem with no arguments creates an empty item in the group. Its
                            // caption and control are filled in by the next statements.
                            LayoutControlItem siteLCI =
                                layoutControlGroup5
                                    .AddItem();
                            siteLCI
                                .AppearanceItemCaption
                                .Font
                                =
                                new Font("Tahoma",
                                    8.25F,
                                    FontStyle.Bold,
                                    GraphicsUnit.
                                        Point,
                                    204);
                            // The caption text is looked up by key from the application's
                            // resources and placed to the left of the link.
                            siteLCI.Text =
                                DockingApplication.Resources.GetString("AboutSupport");
                            siteLCI
                                .TextLocation
                                =
                                DevExpress
                                    .Utils
                                    .Locations
                                    .
                                    Left;
                            // Assigning the control last places it in an item whose caption is
                            // already configured.
                            siteLCI.Control = hyperLinkEditSite;
                        }

                        if (!string.IsNullOrEmpty(args.WebsiteURL))
                        {
                            // The website link mirrors the support link, holding WebsiteURL
                            // instead. When both URLs exist, it is added after the support item in
                            // the same group.
                            HyperLinkEdit hyperLinkEditHelpdesk = new HyperLinkEdit
                            {
                                Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204),
                                Properties =
                                {
                                    AllowFocused = false,
                                    AllowHtmlDraw = DefaultBoolean.False,
                                    BorderStyle =
                                        DevExpress.XtraEditors.Controls
                                            .BorderStyles
                                            .NoBorder,
                                    SingleClick = true,
                                    AutoHeight = false,
                                    ReadOnly
                                        =
                                        true,
                                    UseReadOnlyAppearance = false,
                                    HideSelection = true,
                                    Appearance = { BackColor = Color.Transparent }
                                },
                                Text = args.WebsiteURL
                            };

                            // This sizes the website editor to its URL text, as is done for the
                            // support link.
                            hyperLinkEditHelpdesk.Size = hyperLinkEditHelpdesk.CalcBestSize();

                            LayoutControlItem helpdeskLCI =
                                layoutControlGroup5
                                    .AddItem();

                            helpdeskLCI
                                .AppearanceItemCaption
                                .Font
                                =
                                new Font("Tahoma",
                                    8.25F,
                                    FontStyle.Bold,
                                    GraphicsUnit.
                                        Point,
                                    204);
                            helpdeskLCI.Text =
                                DockingApplication.Resources.GetString("AboutWebsite");
                            helpdeskLCI
                                .TextLocation
                                =
                                DevExpress
                                    .Utils
                                    .Locations
                                    .
                                    Left;
                            helpdeskLCI.Control = hyperLinkEditHelpdesk;
                        }
                    }

                    // The details section is built by DockingApplication.BuildProgressLayout. A
                    // null result skips the section entirely.
                    if (args.Details != null)
                    {
                        LayoutControlGroup layoutControlGroup6 =
                            DockingApplication.BuildProgressLayout(args.Details);

                        if (layoutControlGroup6 != null)
                        {
                            // The returned group's borders, padding and spacing are reset to match
                            // the other borderless, zero-spaced sections.
                            layoutControlGroup6.GroupBordersVisible = false;
                            layoutControlGroup6.EnableIndentsWithoutBorders = DefaultBoolean.True;
                            layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
                            layoutControlGroup6.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);

                            this.m_LayoutControl.AddItem(layoutControlGroup6);
                        }
                    }

                    // The contact text comes from ContactInfo, falling back to SupportURL when
                    // ContactInfo is null or empty.
                    string str = args.ContactInfo;

                    if (string.IsNullOrEmpty(str))
                    {
                        if (!string.IsNullOrEmpty(args.SupportURL))
                        {
                            str = args.SupportURL;
                        }
                    }

                    // The contact-and-warning line is built only when there is either contact text
                    // or a warning description.
                    if (!string.IsNullOrEmpty(str) ||
                        !string.IsNullOrEmpty(
                            args.WarningDescription))
                    {
                        // Captions may contain HTML tags, because AllowHtmlStringInCaption is
                        // true, so the resource formats can carry markup.
                        SimpleLabelItem labelControlWarning =
                            new SimpleLabelItem
                            {
                                Spacing =
                                    new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0),
                                AllowHtmlStringInCaption = true
                            };

                        labelControlWarning.AppearanceItemCaption.TextOptions.HAlignment =
                            DevExpress.Utils.HorzAlignment.Center;

                        labelControlWarning.AppearanceItemCaption.TextOptions.VAlignment =
                            DevExpress.Utils.VertAlignment.Center;

                        // Without UseTextOptions set, the horizontal and vertical centering
                        // assigned above would not be applied to the caption.
                        labelControlWarning.AppearanceItemCaption.Options.UseTextOptions = true;

                        labelControlWarning.AllowHotTrack = false;

                        // For example, if ContactInfo is empty and SupportURL is "s", this
                        // produces AboutContact formatted with "s".
                        string contactText = !string.IsNullOrEmpty(str)
                            ? string.Format(DevExpressResources.AboutContact, str)
                            : string.Empty;

                        // The separator is added only when both parts exist. Contact text alone
                        // gives just the contact part, and a warning alone gives just the
                        // AboutWarning part with no leading separator.
                        string separator = !string.IsNullOrEmpty(str) &&
                                           !string.IsNullOrEmpty(args.WarningDescription)
                            ? DevExpressResources.AboutSeparator
                            : string.Empty;

                        // The final text is contact text, then the separator, then the formatted
                        // warning, and any missing part contributes an empty string.
                        labelControlWarning.Text =
                            string.Concat(
                                contactText,
                                separator,
                                !string.IsNullOrEmpty(args.WarningDescription)
                                    ? string.Format(DevExpressResources.AboutWarning, args.WarningDescription)
                                    : string.Empty);

                        labelControlWarning.AppearanceItemCaption.Font =
                            new System.Drawing.Font("Tahoma", 8.25F,
                                System.Drawing.FontStyle.Bold,
                                System.Drawing.GraphicsUnit.Point, ((byte)(204)));

                        // Added last at the root level, this line comes after the header, links
                        // and details sections.
                        this.m_LayoutControl.AddItem(labelControlWarning);
                    }
                }
                finally
                {
                    // Ending the update lets the layout control compute all item sizes at once.
                    this.m_LayoutControl.EndUpdate();
                }
            }
            finally
            {
                // The outer finally pairs with SuspendLayout, so layout is resumed even if
                // construction fails partway.
                this.ResumeLayout(false);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Locks the card to exactly the size the layout root needs, plus this control's padding,
        /// with scroll bounds set to the same size.
        /// </summary>
        private void LayoutControl_SizeChanged(object sender, EventArgs e)
        {
            // The cast holds because the handler is attached only to m_LayoutControl.
            LayoutControl l = (LayoutControl)sender;
            // The size is cleared before the limits are reassigned. The MinimumSize of 270 by 300
            // then acts as a floor while the real size is computed.
            this.Size = Size.Empty;
            this.MinimumSize =
                new Size(270, 300);

            ContactCardView p = this;

            // Padding.Size.Width is left plus right padding. For example, a root minimum of 320 by
            // 400 with 4 pixels of padding on each side gives 328 by 408.
            int width =
                l.Root.MinSize.Width + this.Padding.Size.Width;

            int height =
                l.Root.MinSize.Height + this.Padding.Size.Height;

            // The maximum is set to the computed size, so the card cannot grow beyond what its
            // content needs.
            p.MaximumSize =
                new Size(
                    width,
                    height);

            // Size and AutoScrollMinSize both take the maximum. With the example numbers, both
            // become 328 by 408.
            this.Size = this.AutoScrollMinSize = this.MaximumSize;

            // Raising the minimum to the current size makes minimum, maximum and size equal, so
            // the card's size is fixed until the next SizeChanged.
            this.MinimumSize = this.Size;
        }

        #endregion
    }
}
