// Stand-in for DevExpress: the navigation pane and its pages, the tile bar and tile items, and the button panels with their button events.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking2010
{
    public enum ButtonStyle { PushButton, CheckButton }

    public delegate void ButtonEventHandler(object sender, BaseButtonEventArgs e);

    public interface IBaseButton { }

    public partial class BaseButtonEventArgs : EventArgs
    {
        public BaseButtonEventArgs(IBaseButton button) { Button = button; }
        public IBaseButton Button { get; }
    }

    public partial class BaseButtonCollection : Collection<IBaseButton>
    {
        internal event EventHandler Changed;

        protected override void InsertItem(int index, IBaseButton item) { base.InsertItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }

        protected override void SetItem(int index, IBaseButton item) { base.SetItem(index, item); Changed?.Invoke(this, EventArgs.Empty); }

        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(this, EventArgs.Empty); }

        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public partial class BaseButton : IBaseButton
    {
        public string Caption { get; set; }
        public string ToolTip { get; set; }
        public ButtonStyle Style { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
    }

    public partial class WindowsUIButton : BaseButton { }

    public partial class WindowsUISeparator : BaseButton { }

    public partial class ButtonsPanel
    {
        public BaseButtonCollection Buttons { get; } = new BaseButtonCollection();

        public event ButtonEventHandler ButtonClick;

        internal void PerformClick(object sender, IBaseButton button)
        {
            ButtonClick?.Invoke(sender, new BaseButtonEventArgs(button));
        }
    }

    public partial class WindowsUIButtonPanel : FlowLayoutPanel
    {
        public WindowsUIButtonPanel()
        {
            AutoSize = true;
            Buttons.Changed += (sender, e) => ShowButtons();
        }

        public BaseButtonCollection Buttons { get; } = new BaseButtonCollection();

        public event ButtonEventHandler ButtonClick;

        private void ShowButtons()
        {
            Controls.Clear();
            // Each change to Buttons rebuilds plain WinForms buttons, and Enabled and Visible are
            // read only at that moment, so setting them on a button later changes nothing until
            // the collection changes again. Style and ToolTip are never read, so a CheckButton
            // here does not toggle, unlike DevExpress, which toggles check buttons.
            foreach (BaseButton button in Buttons.OfType<BaseButton>().Where(button => button.Visible))
            {
                if (button is WindowsUISeparator)
                {
                    Controls.Add(new Label { AutoSize = false, Width = 2, Height = 23, BorderStyle = BorderStyle.Fixed3D });
                    continue;
                }
                Button shown = new Button { Text = button.Caption, AutoSize = true, Enabled = button.Enabled };
                shown.Click += (sender, e) => ButtonClick?.Invoke(this, new BaseButtonEventArgs(button));
                Controls.Add(shown);
            }
        }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class TileItem
    {
        public bool Checked { get; set; }
        public object Tag { get; set; }
    }
}

namespace DevExpress.XtraBars.Navigation
{
    using DevExpress.Utils;
    using DevExpress.XtraBars.Docking2010;

    public enum NavigationPaneState { Default, Collapsed, Expanded }
    public enum ItemShowMode { Default, Image, Text, ImageAndText }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs e);

    public partial class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(NavigationPaneState state) { State = state; }
        public NavigationPaneState State { get; }
    }

    public partial class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public partial class TileBar : FlowLayoutPanel
    {
        /// <summary>
        /// Both appearances are held but never applied, and the bar stays an empty panel, while
        /// DevExpress paints its tiles with them.
        /// </summary>
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public AppearanceObject AppearanceText { get; } = new AppearanceObject();
    }

    public abstract partial class NavigationPageBase : Panel
    {
        private string caption;

        protected NavigationPageBase() { Dock = DockStyle.Fill; }

        internal event EventHandler CaptionChanged;

        public string Caption
        {
            get { return caption; }
            set { caption = value; CaptionChanged?.Invoke(this, EventArgs.Empty); }
        }
    }

    public partial class NavigationPage : NavigationPageBase
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (!Appearance.BackColor.IsEmpty && BackColor != Appearance.BackColor)
                BackColor = Appearance.BackColor;
            base.OnPaintBackground(e);
        }
    }

    public partial class NavigationPageCollection : Collection<NavigationPageBase>
    {
        private readonly NavigationPane owner;

        public NavigationPageCollection(NavigationPane owner) { this.owner = owner; }

        protected override void InsertItem(int index, NavigationPageBase item)
        {
            if (Contains(item))
                return;
            base.InsertItem(index, item);
            owner.OnPageAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            NavigationPageBase page = this[index];
            base.RemoveItem(index);
            owner.OnPageRemoved(page);
        }
    }

    public partial class NavigationPageProperties
    {
        public ItemShowMode ShowMode { get; set; }
    }

    public partial class NavigationPane : Panel
    {
        private readonly FlowLayoutPanel pageButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        private readonly Button paneButton = new Button { Text = "\u2261", Width = 28 };
        private readonly BaseButton collapseButton = new BaseButton();
        private NavigationPaneState state;
        private NavigationPageBase selectedPage;
        private int expandedWidth;

        public NavigationPane()
        {
            Pages = new NavigationPageCollection(this);
            ButtonsPanel.Buttons.Add(collapseButton);
            // The menu button only raises ButtonsPanel.ButtonClick and leaves State alone, so
            // collapsing happens only when a handler sets State, whereas DevExpress's pane
            // collapses and expands itself.
            paneButton.Click += (sender, e) => ButtonsPanel.PerformClick(ButtonsPanel, collapseButton);
            pageButtons.Controls.Add(paneButton);
            Controls.Add(pageButtons);
        }

        public NavigationPageCollection Pages { get; }
        public NavigationPageProperties PageProperties { get; } = new NavigationPageProperties();
        public ButtonsPanel ButtonsPanel { get; } = new ButtonsPanel();

        public event StateChangedEventHandler StateChanged;

        public NavigationPaneState State
        {
            get { return state; }
            set
            {
                if (state == value)
                    return;
                if (state != NavigationPaneState.Collapsed)
                    expandedWidth = Width;
                state = value;
                if (value == NavigationPaneState.Collapsed)
                    Width = pageButtons.PreferredSize.Width;
                else if (expandedWidth > 0)
                    Width = expandedWidth;
                if (selectedPage != null)
                    selectedPage.Visible = value != NavigationPaneState.Collapsed;
                StateChanged?.Invoke(this, new StateChangedEventArgs(value));
            }
        }

        public NavigationPageBase SelectedPage
        {
            get { return selectedPage; }
            set
            {
                selectedPage = value;
                foreach (NavigationPageBase page in Pages)
                    page.Visible = page == value && state != NavigationPaneState.Collapsed;
                value?.BringToFront();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPageBase page)
                Pages.Add(page);
        }

        internal void OnPageAdded(NavigationPageBase page)
        {
            if (page.Parent != this)
                Controls.Add(page);
            // The page button always shows caption text: PageProperties.ShowMode is never read,
            // while DevExpress uses it to choose images, text or both.
            Button pageButton = new Button { Text = page.Caption, AutoSize = true, Tag = page };
            pageButton.Click += (sender, e) => SelectedPage = page;
            page.CaptionChanged += (sender, e) => pageButton.Text = page.Caption;
            pageButtons.Controls.Add(pageButton);
            SelectedPage = selectedPage ?? page;
        }

        internal void OnPageRemoved(NavigationPageBase page)
        {
            Button pageButton = pageButtons.Controls.OfType<Button>().FirstOrDefault(button => button.Tag == page);
            if (pageButton != null)
                pageButtons.Controls.Remove(pageButton);
            Controls.Remove(page);
            if (selectedPage == page)
                SelectedPage = Pages.FirstOrDefault();
        }
    }
}
