// Stand-in for DevExpress: the editors (user control, label, text edit, button, progress bar) on Windows Forms controls.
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

    public partial class TileItemViewInfo { }
}

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItem
    {
        public bool ReadOnly { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowHtmlDraw { get; set; }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
        public bool AutoHeight { get; set; } = true;
        public bool UseReadOnlyAppearance { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean AllowNullInput { get; set; }
    }

    public partial class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar bar;
        public RepositoryItemProgressBar(ProgressBar bar) { this.bar = bar; }
        public int Maximum { get { return bar.Maximum; } set { bar.Maximum = value; } }
        public int Minimum { get { return bar.Minimum; } set { bar.Minimum = value; } }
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

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    public partial class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }
}
