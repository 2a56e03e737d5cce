// Stand-in for DevExpress: the editors (user control, label, text edit, button, progress bar, picture, hyperlink) on Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public partial class XtraUserControl : UserControl
    {
        private bool loaded;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (loaded)
                return;
            loaded = true;
            OnFirstLoad();
        }

        protected virtual void OnFirstLoad() { }
    }

    public partial class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; Appearance = new LabelControlAppearance(this); }
        /// <summary>
        /// AutoSizeMode is only stored, and the label always sizes itself through Label.AutoSize,
        /// unlike DevExpress, where this mode chooses how the label grows.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode { get; set; }
        public LabelControlAppearance Appearance { get; }
    }

    public partial class LabelControlAppearance
    {
        private readonly Control owner;
        public LabelControlAppearance(Control owner) { this.owner = owner; }
        public Font Font { get { return owner.Font; } set { owner.Font = value; } }
        public Color ForeColor { get { return owner.ForeColor; } set { owner.ForeColor = value; } }
        public Color BackColor { get { return owner.BackColor; } set { owner.BackColor = value; } }
    }

    public partial class SimpleButton : Button { }

    public partial class TextEdit : TextBox
    {
        public Repository.RepositoryItemTextEdit Properties { get; } = new Repository.RepositoryItemTextEdit();
        public event EventHandler EditValueChanged { add { TextChanged += value; } remove { TextChanged -= value; } }
    }

    public partial class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl() { Properties = new Repository.RepositoryItemProgressBar(this); }
        public Repository.RepositoryItemProgressBar Properties { get; }

        public event Controls.CustomDisplayTextEventHandler CustomDisplayText;

        private object editValue;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                Value = Math.Max(Minimum, Math.Min(Maximum, Convert.ToInt32(value)));
            }
        }

        public string DisplayText
        {
            get
            {
                Controls.CustomDisplayTextEventArgs args = new Controls.CustomDisplayTextEventArgs(Value, Value.ToString());
                CustomDisplayText?.Invoke(this, args);
                return args.DisplayText;
            }
        }
    }

    public partial class PictureEdit : PictureBox
    {
        public Repository.RepositoryItemPictureEdit Properties { get; } = new Repository.RepositoryItemPictureEdit();

        public Size CalcBestSize() { return Image == null ? Size : Image.Size; }
    }

    public partial class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit() { AutoSize = true; LinkClicked += (sender, e) => System.Diagnostics.Process.Start(Text); }
        public Repository.RepositoryItemHyperLinkEdit Properties { get; } = new Repository.RepositoryItemHyperLinkEdit();

        public Size CalcBestSize() { return PreferredSize; }
    }

    public partial class TileItemViewInfo { }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        /// <summary>
        /// ReadOnly and the other settings here are only stored and never reach an editor, unlike
        /// DevExpress, where ReadOnly stops the user from editing the value.
        /// </summary>
        public bool ReadOnly { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowHtmlDraw { get; set; }
        public bool AllowFocused { get; set; } = true;
        public Controls.BorderStyles BorderStyle { get; set; }
        public bool AutoHeight { get; set; } = true;
    }

    public partial class RepositoryItemPictureEdit : RepositoryItem
    {
        public DevExpress.Utils.DefaultBoolean ShowZoomSubMenu { get; set; }
        public bool ShowScrollBars { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowAnimationOnValueChanged { get; set; }
        public ContentAlignment PictureAlignment { get; set; }
        public System.Drawing.Drawing2D.InterpolationMode PictureInterpolationMode { get; set; }
        public Controls.PictureStoreMode PictureStoreMode { get; set; }
        public Controls.CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public bool ShowMenu { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowScrollOnMouseWheel { get; set; }
        /// <summary>
        /// SizeMode is only stored and never passed to the picture box, unlike DevExpress, where it
        /// sets how the image is stretched or zoomed.
        /// </summary>
        public Controls.PictureSizeMode SizeMode { get; set; }
    }

    public partial class RepositoryItemAppearance
    {
        public Color BackColor { get; set; }
    }

    public partial class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        public bool SingleClick { get; set; }
        public bool HideSelection { get; set; } = true;
        public RepositoryItemAppearance Appearance { get; } = new RepositoryItemAppearance();
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public bool UseReadOnlyAppearance { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar bar;
        public RepositoryItemProgressBar(ProgressBar bar) { this.bar = bar; }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
        /// <summary>
        /// ShowTitle and PercentView are only stored and no text is drawn on the bar, unlike
        /// DevExpress, which shows the value or percentage on the bar when ShowTitle is set.
        /// </summary>
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; }
        public bool AnimationEnabled { get; set; }
        public Controls.ProgressKind ProgressKind { get; set; }
        public Controls.ProgressViewStyle ProgressViewStyle { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ProgressKind { Horizontal, Vertical }
    public enum ProgressViewStyle { Solid, Broken }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum PictureStoreMode { Default, Image, ByteArray }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
}
