// Stand-in for DevExpress: the layout control, which lays its groups' items out one under another.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum Locations { Default, Top, Bottom, Left, Right }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum InsertType { Top, Bottom, Left, Right }

    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }

    public partial class OptionsItemText
    {
        public TextAlignModeGroup TextAlignMode { get; set; }
    }

    public partial class LayoutTextOptions
    {
        public DevExpress.Utils.HorzAlignment HAlignment { get; set; }
        public DevExpress.Utils.VertAlignment VAlignment { get; set; }
    }

    public partial class LayoutAppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public partial class LayoutItemAppearance
    {
        public Font Font { get; set; }
        public LayoutTextOptions TextOptions { get; } = new LayoutTextOptions();
        public LayoutAppearanceOptions Options { get; } = new LayoutAppearanceOptions();
    }

    public abstract partial class BaseLayoutItem
    {
        public bool AllowHotTrack { get; set; } = true;
        public LayoutItemAppearance AppearanceItemCaption { get; } = new LayoutItemAppearance();
        public string Text { get; set; }
        public bool TextVisible { get; set; } = true;
        public Utils.Padding Padding { get; set; }
        public Utils.Padding Spacing { get; set; }
        public LayoutControlGroup Parent { get; internal set; }
        public Size Size { get; internal set; }

        internal abstract int Arrange(LayoutControl owner, int left, int top, int width);
    }

    public partial class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        public DevExpress.Utils.Locations TextLocation { get; set; }

        /// <summary>
        /// The item's Text caption is never drawn in this stub, and TextVisible and TextLocation
        /// are ignored, unlike DevExpress, which shows the caption beside the control.
        /// </summary>
        internal override int Arrange(LayoutControl owner, int left, int top, int width)
        {
            if (Control == null)
                return 0;
            if (Control.Parent != owner)
                owner.Controls.Add(Control);
            left += Padding.Left;
            top += Padding.Top;
            Size preferred = Control.PreferredSize;
            int controlWidth = Math.Max(0, width - Padding.Left - Padding.Right);
            if (Control is Label || Control is Button)
                controlWidth = Math.Min(controlWidth, Math.Max(preferred.Width, MinSize.Width));
            Control.SetBounds(left, top, controlWidth, Math.Max(Control.Height, MinSize.Height));
            Size = new Size(controlWidth + Padding.Left + Padding.Right, Control.Height + Padding.Top + Padding.Bottom);
            return Size.Height;
        }
    }

    public partial class SimpleSeparator : LayoutControlItem
    {
        internal override int Arrange(LayoutControl owner, int left, int top, int width)
        {
            Size = new Size(width, 2 + Padding.Top + Padding.Bottom);
            return Size.Height;
        }
    }

    public partial class SimpleLabelItem : LayoutControlItem
    {
        public SimpleLabelItem() { Control = new Label { AutoSize = true }; }
        public bool AllowHtmlStringInCaption { get; set; }

        internal override int Arrange(LayoutControl owner, int left, int top, int width)
        {
            Control.Text = Text;
            Control.Font = AppearanceItemCaption.Font ?? Control.Font;
            return base.Arrange(owner, left, top, width);
        }
    }

    public partial class LayoutControlGroup : BaseLayoutItem
    {
        public List<BaseLayoutItem> Items { get; } = new List<BaseLayoutItem>();
        public bool GroupBordersVisible { get; set; } = true;
        public DevExpress.Utils.DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public Size MinSize { get { return Size; } }
        public DevExpress.Utils.DefaultBoolean AllowDrawBackground { get; set; }
        public OptionsItemText OptionsItemText { get; } = new OptionsItemText();

        public LayoutControlItem AddItem()
        {
            return (LayoutControlItem)AddItem(new LayoutControlItem());
        }

        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            item.Parent = this;
            Items.Add(item);
            return item;
        }

        public LayoutControlItem AddItem(BaseLayoutItem baseItem, InsertType insertType)
        {
            return (LayoutControlItem)AddItem(new LayoutControlItem(), baseItem, insertType);
        }

        public BaseLayoutItem AddItem(BaseLayoutItem item, BaseLayoutItem baseItem, InsertType insertType)
        {
            item.Parent = this;
            int index = Items.IndexOf(baseItem);
            if (index < 0)
                Items.Add(item);
            else
                Items.Insert(insertType == InsertType.Top || insertType == InsertType.Left ? index : index + 1, item);
            return item;
        }

        public LayoutControlGroup AddGroup()
        {
            return (LayoutControlGroup)AddItem(new LayoutControlGroup());
        }

        /// <summary>
        /// Every item is stacked one under another at the group's full inner width in this stub,
        /// unlike DevExpress, which lays items out in rows and columns by their size constraints.
        /// </summary>
        internal override int Arrange(LayoutControl owner, int left, int top, int width)
        {
            int inner = Math.Max(0, width - Padding.Left - Padding.Right);
            int y = top + Padding.Top;
            int widest = 0;
            foreach (BaseLayoutItem item in Items)
            {
                y += item.Arrange(owner, left + Padding.Left, y, inner);
                widest = Math.Max(widest, item.Size.Width);
            }
            Size = new Size(widest + Padding.Left + Padding.Right, y - top + Padding.Bottom);
            return Size.Height;
        }
    }

    public partial class LayoutControl : Panel
    {
        private bool arranging;

        public LayoutControl()
        {
            Root = new LayoutControlGroup();
        }

        public LayoutControlGroup Root { get; set; }
        public bool AllowCustomizationMenu { get; set; } = true;

        public void BeginUpdate() { SuspendLayout(); }

        public void EndUpdate() { ResumeLayout(false); PerformLayout(); }

        public event EventHandler Changed;

        public LayoutControlItem AddItem() { return Root.AddItem(); }

        public BaseLayoutItem AddItem(BaseLayoutItem item) { return Root.AddItem(item); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (arranging || Root == null)
                return;
            arranging = true;
            try
            {
                Root.Arrange(this, 0, 0, ClientSize.Width);
            }
            finally
            {
                arranging = false;
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
