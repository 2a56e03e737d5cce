// Stand-in for DevExpress: repository items (look-up, spin, date, colour, rating, token, memo) and the editors built on them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Controls
{
    public enum FilterButtonShowMode { Default, SmartTag, Button }
    public enum SpinStyles { Vertical, Horizontal }
    public enum ColorText { Native, Integer }
    public enum ShowDropDown { Never, SingleClick, DoubleClick }
    public enum TextEditStyles { Standard, HideTextEditor, DisableTextEditor }
    public enum ShowArrows { Default, True, False }
    public enum ShowTabs { Default, True, False }
    public enum ExportMode { Default, Raw, Image }
    public enum ZoomingOperationMode { Default, MouseWheel, ControlMouseWheel }

    public delegate void AddNewValueEventHandler(object sender, AddNewValueEventArgs e);

    public partial class AddNewValueEventArgs : EventArgs
    {
        public AddNewValueEventArgs(string text) { Text = text; }
        public string Text { get; }
        public object NewValue { get; set; }
        public bool Cancel { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraGrid.Views.Grid;

    public enum GridLookUpViewType { Default, GridView, BandedView, AdvBandedView }

    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit { }
    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit { }
    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit { }
    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase { }
    public partial class RepositoryItemColorEdit : RepositoryItemPopupBase { }
    public partial class RepositoryItemColorPickEdit : RepositoryItemColorEdit { }
    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit { }
    public partial class RepositoryItemTokenEdit : RepositoryItem { }

    public partial class RepositoryItemRatingControl : RepositoryItem
    {
        public int ItemCount { get; set; } = 5;
    }

    public partial class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        public object DataSource { get; set; }
        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
    }

    public partial class RepositoryItemGridLookUpEditBase : RepositoryItemLookUpEditBase
    {
        public GridView PopupView { get; set; }
    }

    public partial class RepositoryItemGridLookUpEdit : RepositoryItemGridLookUpEditBase { }
    public partial class RepositoryItemSearchLookUpEdit : RepositoryItemGridLookUpEditBase { }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public enum WaitAnimationOptions { Default, Indicator, Panel }
    public enum RatingItemFillPrecision { Full, Half, Exact }
    public enum TokenEditMode { Default, Manual, TokenList }
    public enum TokenEditAutoHeightMode { Default, RestrictedExpand, Expand }
    public enum TokenEditTokenPopupateMode { Default, OnDemand, Always }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; }
        public new RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();
    }

    public partial class TokenEdit : TextBox
    {
        /// <summary>
        /// A plain text box stands in for the tokens, so text is typed freely and split on the
        /// separator, and EditValueChanged fires on every keystroke instead of only when the edit
        /// value changes as in DevExpress.
        /// </summary>
        public RepositoryItemTokenEdit Properties { get; } = new RepositoryItemTokenEdit();

        // Shows each token's description for its value in the edit value, and hands a typed description back as its value.
        public object EditValue
        {
            get
            {
                IEnumerable<string> parts = Text.Split(Properties.EditValueSeparatorChar).Select(part => part.Trim()).Where(part => part.Length > 0);
                return string.Join(Properties.EditValueSeparatorChar.ToString(), parts.Select(part => Convert.ToString(Properties.Tokens.FirstOrDefault(token => token.Description == part)?.Value ?? part)));
            }
            set
            {
                IEnumerable<string> parts = Convert.ToString(value).Split(Properties.EditValueSeparatorChar);
                Text = string.Join(Properties.EditValueSeparatorChar + " ", parts.Select(part => Properties.Tokens.FirstOrDefault(token => Convert.ToString(token.Value) == part)?.Description ?? part));
            }
        }

        public event EventHandler EditValueChanged { add { TextChanged += value; } remove { TextChanged -= value; } }
    }

    public partial class ColorPickEdit : Button
    {
        private Color color = Color.Empty;

        public RepositoryItemColorPickEdit Properties { get; } = new RepositoryItemColorPickEdit();

        public event EventHandler EditValueChanged;

        public Color Color
        {
            get { return color; }
            set
            {
                if (color == value)
                    return;
                color = value;
                BackColor = value.IsEmpty ? SystemColors.Control : value;
                Text = value.IsEmpty ? string.Empty : value.Name;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue { get { return Color; } set { Color = value is Color given ? given : Color.Empty; } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Properties.ReadOnly)
                return;
            // A standard Windows colour dialog opens where DevExpress shows its own colour popup.
            using (ColorDialog dialog = new ColorDialog { Color = Color })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Color = dialog.Color;
            }
        }
    }

    public partial class RatingControl : Control
    {
        private decimal rating;

        public RatingControl() { DoubleBuffered = true; Height = 24; }

        public RepositoryItemRatingControl Properties { get; } = new RepositoryItemRatingControl();

        public event EventHandler EditValueChanged;

        public decimal Rating
        {
            get { return rating; }
            set
            {
                if (rating == value)
                    return;
                rating = value;
                Invalidate();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue { get { return Rating; } set { Rating = value == null || value is DBNull ? 0 : Convert.ToDecimal(value); } }

        private int ItemWidth { get { return Math.Max(1, Height); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int index = 0; index < Properties.ItemCount; index++)
                TextRenderer.DrawText(e.Graphics, index < rating ? "\u2605" : "\u2606", Font, new Rectangle(index * ItemWidth, 0, ItemWidth, Height), ForeColor);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // A click always gives a whole rating: with Height 24, a click at X 30 gives 30 / 24 +
            // 1 = 2. Painting fills every star whose index is below the rating, so a rating of 2.5
            // shows three full stars and never a part star as DevExpress can.
            if (!Properties.ReadOnly)
                Rating = Math.Min(Properties.ItemCount, e.X / ItemWidth + 1);
        }
    }

    public partial class GridLookUpEdit : ComboBox
    {
        private sealed class Choice
        {
            public Choice(object value, string text) { Value = value; Text = text; }
            public object Value { get; }
            public string Text { get; }
            public override string ToString() { return Text; }
        }

        /// <summary>
        /// A drop-down combo box of display texts stands in for the grid popup;
        /// Properties.PopupView is never used.
        /// </summary>
        public GridLookUpEdit() { DropDownStyle = ComboBoxStyle.DropDown; }

        public RepositoryItemGridLookUpEdit Properties { get; } = new RepositoryItemGridLookUpEdit();

        public event EventHandler EditValueChanged;
        public event AddNewValueEventHandler AddNewValue;

        private object editValue;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                FillChoices();
                Choice selected = Items.Cast<Choice>().FirstOrDefault(choice => Equals(choice.Value, value));
                SelectedItem = selected;
                if (selected == null)
                    Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void FillChoices()
        {
            Items.Clear();
            if (Properties.DataSource == null || !(ListBindingHelper.GetList(Properties.DataSource) is IList rows))
                return;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(Properties.DataSource);
            PropertyDescriptor valueProperty = properties.Find(Properties.ValueMember ?? string.Empty, false);
            PropertyDescriptor displayProperty = properties.Find(Properties.DisplayMember ?? string.Empty, false) ?? valueProperty;
            if (valueProperty == null)
                return;
            foreach (object row in rows)
                Items.Add(new Choice(valueProperty.GetValue(row), Convert.ToString(displayProperty.GetValue(row))));
        }

        protected override void OnDropDown(EventArgs e)
        {
            object selected = (SelectedItem as Choice)?.Value;
            FillChoices();
            SelectedItem = Items.Cast<Choice>().FirstOrDefault(choice => Equals(choice.Value, selected));
            base.OnDropDown(e);
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            base.OnSelectionChangeCommitted(e);
            if (SelectedItem is Choice choice)
                EditValue = choice.Value;
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            if (Properties.ReadOnly || string.IsNullOrEmpty(Text) || SelectedItem is Choice chosen && chosen.Text == Text)
                return;
            FillChoices();
            Choice found = Items.Cast<Choice>().FirstOrDefault(choice => choice.Text == Text);
            if (found != null)
            {
                EditValue = found.Value;
                return;
            }
            // AddNewValue is raised here when validation finds typed text that matches no row,
            // while DevExpress raises it from the popup's Add New button.
            AddNewValueEventArgs args = new AddNewValueEventArgs(Text);
            AddNewValue?.Invoke(this, args);
            if (!args.Cancel && args.NewValue != null)
                EditValue = args.NewValue;
        }
    }
}
