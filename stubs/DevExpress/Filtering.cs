// Stand-in for DevExpress: filter criteria (built, printed and evaluated against a row), filter columns, the filter control and the search control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.Data.Filtering
{
    /// <summary>
    /// Only the comparison kinds and Like are present, unlike DevExpress, whose enum also has
    /// arithmetic and bitwise kinds.
    /// </summary>
    public enum BinaryOperatorType { Equal, NotEqual, Greater, Less, LessOrEqual, GreaterOrEqual, Like }

    public abstract partial class CriteriaOperator
    {
        internal abstract object Evaluate(Func<string, object> valueOf);

        internal bool Fit(Func<string, object> valueOf) { return Evaluate(valueOf) is bool result && result; }

        internal static bool IsNull(object value) { return value == null || value is DBNull; }

        internal static int CompareValues(object first, object second)
        {
            if (IsNull(first) || IsNull(second))
                return IsNull(first) ? (IsNull(second) ? 0 : -1) : 1;
            if (first is string || second is string)
                return string.Compare(Convert.ToString(first, CultureInfo.InvariantCulture), Convert.ToString(second, CultureInfo.InvariantCulture), StringComparison.CurrentCultureIgnoreCase);
            if (first.GetType() != second.GetType() && first is IConvertible && second is IConvertible)
            {
                if (first is DateTime || second is DateTime)
                    return Convert.ToDateTime(first, CultureInfo.InvariantCulture).CompareTo(Convert.ToDateTime(second, CultureInfo.InvariantCulture));
                return Convert.ToDecimal(first, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(second, CultureInfo.InvariantCulture));
            }
            return Comparer.Default.Compare(first, second);
        }

        internal static string FormatValue(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return "Null";
                case string text:
                    return "'" + text.Replace("'", "''") + "'";
                case DateTime date:
                    return "#" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "#";
                case bool flag:
                    return flag ? "True" : "False";
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }

    public partial class OperandProperty : CriteriaOperator
    {
        public OperandProperty(string propertyName) { PropertyName = propertyName; }
        public string PropertyName { get; }
        internal override object Evaluate(Func<string, object> valueOf) { return valueOf(PropertyName); }
        public override string ToString() { return "[" + PropertyName + "]"; }
    }

    public partial class OperandValue : CriteriaOperator
    {
        public OperandValue(object value) { Value = value; }
        public object Value { get; }
        internal override object Evaluate(Func<string, object> valueOf) { return Value; }
        public override string ToString() { return FormatValue(Value); }
    }

    public partial class BinaryOperator : CriteriaOperator
    {
        public BinaryOperator(CriteriaOperator leftOperand, CriteriaOperator rightOperand, BinaryOperatorType operatorType)
        {
            LeftOperand = leftOperand;
            RightOperand = rightOperand;
            OperatorType = operatorType;
        }

        public BinaryOperator(string propertyName, object value, BinaryOperatorType operatorType) : this(new OperandProperty(propertyName), new OperandValue(value), operatorType) { }

        public CriteriaOperator LeftOperand { get; }
        public CriteriaOperator RightOperand { get; }
        public BinaryOperatorType OperatorType { get; }

        internal override object Evaluate(Func<string, object> valueOf)
        {
            object left = LeftOperand.Evaluate(valueOf);
            object right = RightOperand.Evaluate(valueOf);
            if (OperatorType == BinaryOperatorType.Like)
            {
                if (IsNull(left) || IsNull(right))
                    return false;
                string pattern = "^" + Regex.Escape(Convert.ToString(right, CultureInfo.InvariantCulture)).Replace("%", ".*").Replace("_", ".") + "$";
                return Regex.IsMatch(Convert.ToString(left, CultureInfo.InvariantCulture), pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            }
            int comparison = CompareValues(left, right);
            switch (OperatorType)
            {
                case BinaryOperatorType.Equal: return comparison == 0;
                case BinaryOperatorType.NotEqual: return comparison != 0;
                case BinaryOperatorType.Greater: return comparison > 0;
                case BinaryOperatorType.GreaterOrEqual: return comparison >= 0;
                case BinaryOperatorType.Less: return comparison < 0;
                default: return comparison <= 0;
            }
        }

        public override string ToString()
        {
            return LeftOperand + " " + OperatorNames.OperatorText(OperatorType) + " " + RightOperand;
        }
    }

    internal static class OperatorNames
    {
        private static readonly Dictionary<BinaryOperatorType, string> Texts = new Dictionary<BinaryOperatorType, string>
        {
            [BinaryOperatorType.Equal] = "=",
            [BinaryOperatorType.NotEqual] = "<>",
            [BinaryOperatorType.Greater] = ">",
            [BinaryOperatorType.GreaterOrEqual] = ">=",
            [BinaryOperatorType.Less] = "<",
            [BinaryOperatorType.LessOrEqual] = "<=",
            [BinaryOperatorType.Like] = "Like",
        };

        public static string OperatorText(BinaryOperatorType operatorType)
        {
            return Texts[operatorType];
        }
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    public enum FilterColumnClauseClass { Generic, String, DateTime, Lookup, Blob }
}

namespace DevExpress.XtraEditors.Filtering
{
    using DevExpress.Data;
    using DevExpress.Data.Filtering.Helpers;
    using DevExpress.XtraEditors.Repository;

    public abstract partial class FilterColumn
    {
        public string FieldName { get; protected set; }
        public string ColumnCaption { get; protected set; }
        public Type ColumnType { get; protected set; }
        public RepositoryItem ColumnEditor { get; protected set; }
        public FilterColumnClauseClass ClauseClass { get; protected set; }

        public override string ToString() { return ColumnCaption ?? FieldName; }
    }

    public partial class UnboundFilterColumn : FilterColumn
    {
        public UnboundFilterColumn(string columnCaption, string fieldName, Type columnType, RepositoryItem columnEditor, FilterColumnClauseClass clauseClass)
        {
            ColumnCaption = columnCaption;
            FieldName = fieldName;
            ColumnType = columnType;
            ColumnEditor = columnEditor;
            ClauseClass = clauseClass;
        }
    }

    public partial class DataColumnInfoFilterColumn : FilterColumn
    {
        public DataColumnInfoFilterColumn(DataColumnInfo column)
        {
            Column = column;
            FieldName = column.Name;
            ColumnCaption = column.Caption;
            ColumnType = column.Type;
            ClauseClass = column.Type == typeof(string) ? FilterColumnClauseClass.String : column.Type == typeof(DateTime) ? FilterColumnClauseClass.DateTime : FilterColumnClauseClass.Generic;
        }

        public DataColumnInfo Column { get; }
    }

    public partial class FilterColumnCollection : Collection<FilterColumn> { }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Data.Filtering;
    using DevExpress.XtraEditors.Filtering;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    public enum FilterControlAllowAggregateEditing { No, Aggregate, AggregateWithCondition }
    public enum FindMode { Default, Always, FindClick }

    public delegate void FilterChangedEventHandler(object sender, FilterChangedEventArgs e);
    public delegate void QueryIsSearchColumnEventHandler(object sender, QueryIsSearchColumnEventArgs e);

    public partial class FilterChangedEventArgs : EventArgs
    {
        public FilterChangedEventArgs(CriteriaOperator criteria) { Criteria = criteria; }
        public CriteriaOperator Criteria { get; }
    }

    public partial class FilterControl : UserControl
    {
        private static readonly BinaryOperatorType[] OperatorChoices = { BinaryOperatorType.Like, BinaryOperatorType.Equal, BinaryOperatorType.NotEqual, BinaryOperatorType.Greater, BinaryOperatorType.GreaterOrEqual, BinaryOperatorType.Less, BinaryOperatorType.LessOrEqual };

        private readonly ComboBox columnBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox operatorBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private readonly ComboBox valueBox = new ComboBox { Dock = DockStyle.Top };
        private readonly Label criteriaLabel = new Label { Dock = DockStyle.Top, AutoSize = true };
        private FilterColumnCollection filterColumns = new FilterColumnCollection();
        private CriteriaOperator filterCriteria;

        public FilterControl()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            Button applyButton = new Button { Text = "Apply", AutoSize = true };
            Button clearButton = new Button { Text = "Clear", AutoSize = true };
            applyButton.Click += (sender, e) => ApplyEnteredCriteria();
            clearButton.Click += (sender, e) => FilterCriteria = null;
            buttons.Controls.Add(applyButton);
            buttons.Controls.Add(clearButton);
            foreach (BinaryOperatorType operatorType in OperatorChoices)
                operatorBox.Items.Add(operatorType);
            operatorBox.SelectedIndex = 0;
            columnBox.SelectedIndexChanged += (sender, e) => FillValueChoices();
            Controls.Add(criteriaLabel);
            Controls.Add(buttons);
            Controls.Add(valueBox);
            Controls.Add(operatorBox);
            Controls.Add(columnBox);
        }

        /// <summary>
        /// Appearance and the two colors are only stored, and the criteria label keeps its default
        /// colors, unlike DevExpress, which paints field names and operators in these colors.
        /// </summary>
        public Utils.AppearanceObject Appearance { get; } = new Utils.AppearanceObject();
        public System.Drawing.Color AppearanceFieldNameColor { get; set; }
        public System.Drawing.Color AppearanceOperatorColor { get; set; }

        public event FilterChangedEventHandler FilterChanged;

        public FilterColumnCollection FilterColumns
        {
            get { return filterColumns; }
            set
            {
                filterColumns = value ?? new FilterColumnCollection();
                columnBox.Items.Clear();
                foreach (FilterColumn column in filterColumns)
                    columnBox.Items.Add(column);
                if (columnBox.Items.Count > 0)
                    columnBox.SelectedIndex = 0;
            }
        }

        public CriteriaOperator FilterCriteria
        {
            get { return filterCriteria; }
            set
            {
                filterCriteria = value;
                criteriaLabel.Text = ReferenceEquals(value, null) ? string.Empty : value.ToString();
                FilterChanged?.Invoke(this, new FilterChangedEventArgs(value));
            }
        }

        private sealed class ValueChoice
        {
            public ValueChoice(object value, string text) { Value = value; Text = text; }
            public object Value { get; }
            public string Text { get; }
            public override string ToString() { return Text; }
        }

        private void FillValueChoices()
        {
            valueBox.Items.Clear();
            valueBox.Text = string.Empty;
            if (!(columnBox.SelectedItem is FilterColumn column) || !(column.ColumnEditor is RepositoryItemLookUpEditBase lookUp) || lookUp.DataSource == null)
                return;
            IList rows = ListBindingHelper.GetList(lookUp.DataSource) as IList;
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(lookUp.DataSource);
            PropertyDescriptor valueProperty = properties.Find(lookUp.ValueMember ?? string.Empty, false);
            PropertyDescriptor displayProperty = properties.Find(lookUp.DisplayMember ?? string.Empty, false) ?? valueProperty;
            if (rows == null || valueProperty == null)
                return;
            foreach (object row in rows)
                valueBox.Items.Add(new ValueChoice(valueProperty.GetValue(row), Convert.ToString(displayProperty.GetValue(row))));
        }

        private void ApplyEnteredCriteria()
        {
            if (!(columnBox.SelectedItem is FilterColumn column))
                return;
            BinaryOperatorType operatorType = (BinaryOperatorType)operatorBox.SelectedItem;
            object value;
            if (valueBox.SelectedItem is ValueChoice choice)
                value = choice.Value;
            else if (operatorType == BinaryOperatorType.Like)
                value = "%" + valueBox.Text + "%";
            else
            {
                Type type = column.ColumnType ?? typeof(string);
                TypeConverter converter = TypeDescriptor.GetConverter(Nullable.GetUnderlyingType(type) ?? type);
                if (!converter.IsValid(valueBox.Text))
                    return;
                value = converter.ConvertFromString(valueBox.Text);
            }
            FilterCriteria = new BinaryOperator(column.FieldName, value, operatorType);
        }
    }

    public partial class QueryIsSearchColumnEventArgs : EventArgs
    {
        public QueryIsSearchColumnEventArgs(string fieldName, string caption, Type dataType) { FieldName = fieldName; Caption = caption; DataType = dataType; }
        public string FieldName { get; }
        public string Caption { get; }
        public Type DataType { get; }
        public bool IsSearchColumn { get; set; } = true;
    }

    public partial class SearchControl : TextEdit
    {
        public object Client { get; set; }

        public event QueryIsSearchColumnEventHandler QueryIsSearchColumn;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ColumnView view = (Client as GridControl)?.MainView as ColumnView;
            view?.ApplyFindFilter(Text, IsSearchColumn);
        }

        private bool IsSearchColumn(GridColumn column)
        {
            QueryIsSearchColumnEventArgs args = new QueryIsSearchColumnEventArgs(column.FieldName, column.Caption, column.View.GetColumnType(column));
            QueryIsSearchColumn?.Invoke(this, args);
            return args.IsSearchColumn;
        }
    }
}
