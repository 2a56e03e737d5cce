// Stand-in for DevExpress: the appearance, drawing, text, tool tip, skin and look-and-feel pieces the grid controls use, the navigation pane's transition kinds, a document's disposing state and the wait form's parent type.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum ToolTipType { Default, Standard, SuperTip, Flyout }

    public partial class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public Trimming Trimming { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public partial class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public TextOptions TextOptions { get; private set; } = new TextOptions();

        public void FillRectangle(Drawing.GraphicsCache cache, Rectangle bounds)
        {
            cache.FillRectangle(BackColor.IsEmpty ? SystemColors.Window : BackColor, bounds);
        }

        internal AppearanceObject Clone()
        {
            AppearanceObject copy = new AppearanceObject { BackColor = BackColor, BackColor2 = BackColor2, ForeColor = ForeColor, Font = Font };
            copy.TextOptions = new TextOptions { HAlignment = TextOptions.HAlignment, VAlignment = TextOptions.VAlignment, Trimming = TextOptions.Trimming, WordWrap = TextOptions.WordWrap };
            return copy;
        }

        internal void Merge(AppearanceObject other)
        {
            if (!other.BackColor.IsEmpty) BackColor = other.BackColor;
            if (!other.BackColor2.IsEmpty) BackColor2 = other.BackColor2;
            if (!other.ForeColor.IsEmpty) ForeColor = other.ForeColor;
            if (other.Font != null) Font = other.Font;
        }
    }

    public partial class AppearanceDefault
    {
        public AppearanceDefault() { }
        public AppearanceDefault(Color foreColor, Color backColor) { ForeColor = foreColor; BackColor = backColor; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
    }

    public partial class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition) { SelectedControl = selectedControl; ControlMousePosition = controlMousePosition; }
        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
    }

    public partial class SuperToolTipSetupArgs { }
}

namespace DevExpress.Utils.Animation
{
    public enum Transitions { Dissolve, Fade, Shape, SlideFade, Push, Cover, Comb, Clock }
}

namespace DevExpress.Utils.Drawing
{
    [Flags] public enum ObjectState { Normal = 0, Hot = 1, Pressed = 2, Disabled = 4, Selected = 8 }

    public partial class GraphicsCache
    {
        public GraphicsCache(Graphics graphics) { Graphics = graphics; }
        public Graphics Graphics { get; }

        public void FillRectangle(Brush brush, Rectangle bounds) { Graphics.FillRectangle(brush, bounds); }

        public void FillRectangle(Color color, Rectangle bounds)
        {
            using (SolidBrush brush = new SolidBrush(color))
                Graphics.FillRectangle(brush, bounds);
        }
    }
}

namespace DevExpress.Utils.Text
{
    using DevExpress.Utils.Drawing;

    public partial class StringInfo
    {
        public StringInfo(Rectangle bounds) { Bounds = bounds; }
        public Rectangle Bounds { get; }
    }

    public partial class StringPainter
    {
        public static StringPainter Default { get; } = new StringPainter();

        public StringInfo Calculate(Graphics graphics, AppearanceObject appearance, string text, int maxWidth)
        {
            Size size = Size.Ceiling(graphics.MeasureString(text, appearance.Font ?? Control.DefaultFont, Math.Max(1, maxWidth)));
            return new StringInfo(new Rectangle(Point.Empty, size));
        }

        /// <summary>
        /// Trimming in the options is ignored here and only alignment and NoWrap are applied,
        /// unlike DevExpress, which trims text as the options ask.
        /// </summary>
        public void DrawString(GraphicsCache cache, AppearanceObject appearance, string text, Rectangle bounds, TextOptions options)
        {
            using (StringFormat format = new StringFormat())
            using (SolidBrush brush = new SolidBrush(appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor))
            {
                format.Alignment = ToStringAlignment(options.HAlignment == HorzAlignment.Center, options.HAlignment == HorzAlignment.Far);
                format.LineAlignment = ToStringAlignment(options.VAlignment == VertAlignment.Center, options.VAlignment == VertAlignment.Bottom);
                if (options.WordWrap == WordWrap.NoWrap)
                    format.FormatFlags |= StringFormatFlags.NoWrap;
                cache.Graphics.DrawString(text, appearance.Font ?? Control.DefaultFont, brush, bounds, format);
            }
        }

        private static StringAlignment ToStringAlignment(bool center, bool far)
        {
            return center ? StringAlignment.Center : far ? StringAlignment.Far : StringAlignment.Near;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    using DevExpress.Utils;

    public enum ActiveLookAndFeelStyle { Flat, UltraFlat, Style3D, Office2003, WindowsXP, Skin }

    public partial class UserLookAndFeel
    {
        /// <summary>
        /// This stub always reports Skin, unlike DevExpress, where the active style follows the
        /// look-and-feel settings.
        /// </summary>
        public ActiveLookAndFeelStyle ActiveStyle { get { return ActiveLookAndFeelStyle.Skin; } }
        public UserLookAndFeel ActiveLookAndFeel { get { return this; } }
    }

    public static partial class LookAndFeelHelper
    {
        public static void CheckTransparentBackColor(UserLookAndFeel lookAndFeel, AppearanceDefault appearance, Control parent)
        {
            if (appearance.BackColor.A == 0)
                appearance.BackColor = parent != null ? parent.BackColor : SystemColors.Control;
        }
    }
}

namespace DevExpress.Skins
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;

    public partial class SkinColors
    {
        /// <summary>
        /// This stub always gives an empty color, whatever the name, unlike DevExpress, which looks
        /// the name up in the skin's color table.
        /// </summary>
        public Color GetColor(string name) { return Color.Empty; }
        public Color GetColor(string name, Color defaultColor) { return defaultColor; }
    }

    public partial class Skin
    {
        public SkinColors Colors { get; } = new SkinColors();

        /// <summary>
        /// This stub returns the color unchanged, unlike DevExpress, which maps system colors to
        /// the skin's own colors.
        /// </summary>
        public Color GetSystemColor(Color color) { return color; }
    }

    public partial class SkinColor
    {
        public Color BackColor { get { return GetBackColor(); } }
        public Color ForeColor { get { return Color.Empty; } }
    }

    public partial class SkinElement
    {
        public Color GetForeColor(ObjectState state) { return Color.ForeColor; }

        public void Apply(AppearanceDefault appearance, UserLookAndFeel lookAndFeel)
        {
            if (!Color.BackColor.IsEmpty)
                appearance.BackColor = Color.BackColor;
            if (!Color.ForeColor.IsEmpty)
                appearance.ForeColor = Color.ForeColor;
        }
    }

    public static partial class CommonSkins
    {
        public const string SkinGroupPanelNoBorder = "GroupPanelNoBorder";
    }

    public static partial class RibbonSkins
    {
        public const string SkinApplicationButtonContainerControl = "ApplicationButtonContainerControl";
        public const string SkinRecentContentCaptionForeColor = "RecentContentCaptionForeColor";
        public const string SkinTabHeaderPage = "TabHeaderPage";
        public const string SkinRecentItem = "RecentItem";
        public const string SkinPopupGalleryItemCaption = "PopupGalleryItemCaption";

        public static Skin GetSkin(UserLookAndFeel lookAndFeel)
        {
            return SkinManager.Default.GetSkin(SkinProductId.Ribbon, lookAndFeel);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public partial class BaseDocument
    {
        public bool IsDisposing { get { return Control != null && (Control.Disposing || Control.IsDisposed); } }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public enum ParentType { Form, UserControl }
}
