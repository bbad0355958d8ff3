// Stands in for the commercial Janus GridEX control: its table, columns, rows, cells, styles,
// format and filter conditions, enums and event types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    /// <summary>
    /// Maps the GridEX table model onto the grid's own DataGridView columns, rows and cells. The
    /// table owns the column, format condition and sort key collections and passes row height, grid
    /// line colour and filter changes on to the grid, which applies the filter again each time
    /// FilterCondition is set. Column objects are made on first lookup and cached by key without
    /// regard to case, and each use finds the DataGridView column by that key again; rows, cells
    /// and selected items are new wrappers around a DataGridViewRow and a key. Format and filter
    /// conditions test a row through Compare, which reads the cell as invariant text and compares
    /// as numbers only when both sides parse as doubles, so 10 is greater than 9 even though "10"
    /// sorts before "9" as text. Over a DataTable, a filter can also be turned into a DataView row
    /// filter string by ToExpression, where a column the table lacks becomes 1 = 0. Sub-conditions
    /// are combined strictly from left to right, so A Or B And C means (A Or B) And C.
    /// </summary>
    public class GridEXTable
    {
        private readonly GridEX grid;
        private GridEXFilterCondition filterCondition;

        internal GridEXTable(GridEX grid)
        {
            this.grid = grid;
            Columns = new GridEXColumnCollection(grid);
            FormatConditions = new GridEXFormatConditionCollection(grid);
            SortKeys = new GridEXSortKeyCollection(grid);
            Groups = new GridEXGroupCollection();
            RowFormatStyle = new GridEXFormatStyle();
            AlternatingRowFormatStyle = new GridEXFormatStyle();
            HeaderFormatStyle = new GridEXFormatStyle();
            TotalRowFormatStyle = new GridEXFormatStyle();
        }

        public GridEXColumnCollection Columns { get; private set; }
        public GridEXFormatConditionCollection FormatConditions { get; private set; }
        public GridEXSortKeyCollection SortKeys { get; private set; }
        public GridEXGroupCollection Groups { get; private set; }
        public GridEXFormatStyle RowFormatStyle { get; set; }
        public GridEXFormatStyle AlternatingRowFormatStyle { get; set; }
        public GridEXFormatStyle HeaderFormatStyle { get; set; }
        // Stored only: there is no total row.
        public GridEXFormatStyle TotalRowFormatStyle { get; set; }

        public GridEXFilterCondition FilterCondition
        {
            get { return filterCondition; }
            set
            {
                filterCondition = value;
                grid.ApplyFilter();
            }
        }

        public void ApplyFilter(GridEXFilterCondition condition)
        {
            FilterCondition = condition;
        }

        public void RemoveFilter()
        {
            FilterCondition = null;
        }

        /// <summary>
        /// Height of every row; -1 means the default height.
        /// </summary>
        public int RowHeight
        {
            get { return rowHeight; }
            set
            {
                rowHeight = value;
                if (value <= 0)
                    return;
                // Mono's cells draw no text in a row less than 4 pixels higher than the text.
                value = Math.Max(value, TextRenderer.MeasureText("X", grid.Font).Height + 4);
                grid.RowTemplate.Height = value;
                foreach (DataGridViewRow r in grid.Rows)
                    r.Height = value;
            }
        }
        private int rowHeight = -1;

        public Color GridLineColor
        {
            get { return grid.GridColor; }
            set { grid.GridColor = value; }
        }
    }

    /// <summary>
    /// The grid's columns in display order. A column object stands for its key and stays valid
    /// when the grid's columns are rebuilt.
    /// </summary>
    public class GridEXColumnCollection
    {
        private readonly GridEX grid;
        private readonly Dictionary<string, GridEXColumn> made = new Dictionary<string, GridEXColumn>(StringComparer.OrdinalIgnoreCase);

        internal GridEXColumnCollection(GridEX grid)
        {
            this.grid = grid;
        }

        internal List<DataGridViewColumn> Ordered
        {
            get
            {
                var list = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn c in grid.Columns)
                    list.Add(c);
                list.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
                return list;
            }
        }

        public int Count { get { return grid.Columns.Count; } }

        public GridEXColumn this[int index]
        {
            get { return this[Ordered[index].Name]; }
        }

        /// <summary>
        /// Null when neither the grid nor its layout has a column with this key.
        /// </summary>
        public GridEXColumn this[string key]
        {
            get
            {
                if (key == null || (grid.Columns[key] == null && !grid.LayoutColumns.Exists(c => c.Key == key)))
                    return null;
                GridEXColumn column;
                if (!made.TryGetValue(key, out column))
                {
                    column = new GridEXColumn(grid, grid.Columns[key] != null ? grid.Columns[key].Name : key);
                    made[key] = column;
                }
                return column;
            }
        }
    }

    public class GridEXColumn
    {
        private readonly GridEX grid;
        private string caption;

        internal GridEXColumn(GridEX grid, string key)
        {
            this.grid = grid;
            Key = key;
            CellStyle = new GridEXFormatStyle();
        }

        public string Key { get; private set; }
        public GridEXFormatStyle CellStyle { get; set; }
        public ColumnBoundMode BoundMode { get; set; }

        /// <summary>
        /// Position in the column collection, -1 when the grid has no such column now.
        /// </summary>
        public int Index
        {
            get { return grid.RootTable.Columns.Ordered.FindIndex(c => c.Name == Key); }
        }

        public string Caption
        {
            get { return grid.Columns[Key] != null ? grid.Columns[Key].HeaderText : caption; }
            set
            {
                caption = value;
                if (grid.Columns[Key] != null)
                    grid.Columns[Key].HeaderText = value;
            }
        }
    }

    public class GridEXRow
    {
        private readonly GridEX grid;
        internal readonly DataGridViewRow Row;

        internal GridEXRow(GridEX grid, DataGridViewRow row)
        {
            this.grid = grid;
            Row = row;
            Cells = new GridEXCellCollection(this);
        }

        public GridEXCellCollection Cells { get; private set; }
        public RowType RowType { get { return RowType.Record; } }
        internal GridEX Grid { get { return grid; } }

        /// <summary>
        /// Position among the rows the filter lets through.
        /// </summary>
        public int RowIndex { get { return grid.PositionOf(Row); } }

        public bool BeginEdit()
        {
            return Row.Index >= 0;
        }

        /// <summary>
        /// Commits the row to the data source and shows it again with its format conditions; the
        /// filter is not applied again (see GridEX.ApplyFilter).
        /// </summary>
        public bool EndEdit()
        {
            var view = Row.DataBoundItem as System.Data.DataRowView;
            if (view != null)
                view.EndEdit();
            grid.InvalidateRow(Row.Index);
            return true;
        }

        public void Delete()
        {
            grid.Rows.Remove(Row);
        }
    }

    public class GridEXCellCollection
    {
        private readonly GridEXRow row;

        internal GridEXCellCollection(GridEXRow row)
        {
            this.row = row;
        }

        /// <summary>
        /// Null when the grid has no column with this key.
        /// </summary>
        public GridEXCell this[string key]
        {
            get { return row.Grid.Columns[key] == null ? null : new GridEXCell(row, key); }
        }

        public GridEXCell this[int index]
        {
            get { return this[row.Grid.RootTable.Columns[index].Key]; }
        }
    }

    public class GridEXCell
    {
        private readonly GridEXRow row;
        private readonly string key;

        internal GridEXCell(GridEXRow row, string key)
        {
            this.row = row;
            this.key = key;
        }

        private DataGridViewCell Cell { get { return row.Row.Cells[key]; } }

        public object Value
        {
            get { return Cell.Value; }
            set { Cell.Value = value; }
        }

        public string Text
        {
            get
            {
                object v = Cell.Value;
                string format = Cell.InheritedStyle.Format;
                if (!string.IsNullOrEmpty(format) && v is IFormattable)
                    return ((IFormattable)v).ToString(format, CultureInfo.CurrentCulture);
                return Convert.ToString(v, CultureInfo.CurrentCulture);
            }
            set { Value = value; }
        }

        public GridEXColumn Column
        {
            get { return row.Grid.RootTable.Columns[key]; }
        }
    }

    public class GridEXSelectedItemCollection
    {
        private readonly GridEX grid;
        private readonly List<DataGridViewRow> rows;

        internal GridEXSelectedItemCollection(GridEX grid, List<DataGridViewRow> rows)
        {
            this.grid = grid;
            this.rows = rows;
        }

        public int Count { get { return rows.Count; } }

        public GridEXSelectedItem this[int index]
        {
            get { return new GridEXSelectedItem(grid.Wrap(rows[index])); }
        }
    }

    public class GridEXSelectedItem
    {
        private readonly GridEXRow row;

        internal GridEXSelectedItem(GridEXRow row)
        {
            this.row = row;
        }

        public RowType RowType { get { return RowType.Record; } }

        public GridEXRow GetRow()
        {
            return row;
        }
    }

    public class GridEXFormatConditionCollection : IEnumerable
    {
        private readonly GridEX grid;
        private readonly List<GridEXFormatCondition> items = new List<GridEXFormatCondition>();

        internal GridEXFormatConditionCollection(GridEX grid)
        {
            this.grid = grid;
        }

        public int Count { get { return items.Count; } }

        public GridEXFormatCondition this[int index] { get { return items[index]; } }

        public void Add(GridEXFormatCondition condition)
        {
            items.Add(condition);
            grid.Invalidate();
        }

        public void AddRange(GridEXFormatCondition[] conditions)
        {
            items.AddRange(conditions);
            grid.Invalidate();
        }

        public void Clear()
        {
            items.Clear();
            grid.Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return items.ToArray().GetEnumerator();
        }
    }

    /// <summary>
    /// Sorting keys: adding one sorts the grid ascending on that column.
    /// </summary>
    public class GridEXSortKeyCollection
    {
        private readonly GridEX grid;
        private readonly List<string> keys = new List<string>();

        internal GridEXSortKeyCollection(GridEX grid)
        {
            this.grid = grid;
        }

        public void Clear()
        {
            keys.Clear();
        }

        public void Add(string key)
        {
            keys.Add(key);
            DataGridViewColumn c = grid.Columns[key];
            if (c == null || (grid.SortedColumn == c && grid.SortOrder == SortOrder.Ascending))
                return;
            try
            {
                grid.Sort(c, System.ComponentModel.ListSortDirection.Ascending);
            }
            catch (InvalidOperationException)
            {
                // The bound list cannot be sorted.
            }
        }
    }

    /// <summary>
    /// Grouping is not offered, so there are never any groups.
    /// </summary>
    public class GridEXGroupCollection
    {
        public int Count { get { return 0; } }
    }

    public class GridEXFormatStyle
    {
        public GridEXFormatStyle()
        {
        }

        public GridEXFormatStyle(GridEXFormatStyle source)
        {
            ForeColor = source.ForeColor;
            BackColor = source.BackColor;
            BackColorGradient = source.BackColorGradient;
            Font = source.Font;
            FontBold = source.FontBold;
            FontStrikeout = source.FontStrikeout;
        }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        // Stored only: cells are painted flat.
        public Color BackColorGradient { get; set; }
        public Font Font { get; set; }
        public TriState FontBold { get; set; }
        public TriState FontStrikeout { get; set; }
    }

    public class GridEXControlStyle
    {
        // Stored only.
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    /// <summary>
    /// Gives its FormatStyle to the cells of TargetColumn (all cells when null) in rows where
    /// Column compares to Value1 (or where FilterCondition holds, when set).
    /// </summary>
    public class GridEXFormatCondition
    {
        public GridEXFormatCondition()
        {
            FormatStyle = new GridEXFormatStyle();
        }

        public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1) : this()
        {
            Column = column;
            ConditionOperator = conditionOperator;
            Value1 = value1;
        }

        public string Key { get; set; }
        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public GridEXColumn TargetColumn { get; set; }
        public GridEXFormatStyle FormatStyle { get; set; }
        public GridEXFilterCondition FilterCondition { get; set; }

        internal bool Matches(DataGridViewRow row)
        {
            if (FilterCondition != null)
                return FilterCondition.Matches(row);
            return Column != null && GridEXFilterCondition.Compare(row, Column.Key, ConditionOperator, Value1);
        }

        public GridEXFormatCondition Clone()
        {
            var copy = (GridEXFormatCondition)MemberwiseClone();
            copy.FormatStyle = new GridEXFormatStyle(FormatStyle);
            return copy;
        }
    }

    /// <summary>
    /// A comparison of a column with a value, followed by conditions joined with And or Or and
    /// taken from left to right. A condition without a column of its own is just the group.
    /// </summary>
    public class GridEXFilterCondition
    {
        private readonly List<KeyValuePair<LogicalOperator, GridEXFilterCondition>> parts = new List<KeyValuePair<LogicalOperator, GridEXFilterCondition>>();

        public GridEXFilterCondition()
        {
        }

        public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
        {
            Column = column;
            ConditionOperator = conditionOperator;
            Value1 = value1;
        }

        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }

        public void AddCondition(GridEXFilterCondition condition)
        {
            AddCondition(LogicalOperator.And, condition);
        }

        public void AddCondition(LogicalOperator logicalOperator, GridEXFilterCondition condition)
        {
            parts.Add(new KeyValuePair<LogicalOperator, GridEXFilterCondition>(logicalOperator, condition));
        }

        internal bool Matches(DataGridViewRow row)
        {
            bool? result = null;
            if (Column != null)
                result = Compare(row, Column.Key, ConditionOperator, Value1);
            foreach (var part in parts)
            {
                bool m = part.Value.Matches(row);
                result = result == null ? m : part.Key == LogicalOperator.And ? result.Value && m : result.Value || m;
            }
            return result ?? true;
        }

        /// <summary>
        /// The same condition as a DataView row filter over the table.
        /// </summary>
        internal string ToExpression(System.Data.DataTable table)
        {
            string result = Column == null ? null : Term(table, Column.Key, ConditionOperator, Value1);
            foreach (var part in parts)
            {
                string e = "(" + part.Value.ToExpression(table) + ")";
                result = result == null ? e : "(" + result + (part.Key == LogicalOperator.And ? " AND " : " OR ") + e + ")";
            }
            return result ?? "1 = 1";
        }

        private static string Term(System.Data.DataTable table, string key, ConditionOperator op, object value)
        {
            System.Data.DataColumn c = table.Columns[key];
            if (c == null)
                return "1 = 0";
            string col = "[" + c.ColumnName.Replace("]", "\\]") + "]";
            switch (op)
            {
                case ConditionOperator.Equal:
                    return Literal(c, value) == null ? "1 = 0" : col + " = " + Literal(c, value);
                case ConditionOperator.NotEqual:
                    return Literal(c, value) == null ? "1 = 1" : "(" + col + " IS NULL OR " + col + " <> " + Literal(c, value) + ")";
                case ConditionOperator.GreaterThan:
                    return Literal(c, value) == null ? "1 = 0" : col + " > " + Literal(c, value);
                case ConditionOperator.BeginsWith:
                    return "CONVERT(" + col + ", 'System.String') LIKE '" + Like(value) + "*'";
                case ConditionOperator.Contains:
                    return "CONVERT(" + col + ", 'System.String') LIKE '*" + Like(value) + "*'";
                case ConditionOperator.In:
                    var items = new List<string>();
                    if (value is IEnumerable)
                    {
                        foreach (object item in (IEnumerable)value)
                        {
                            if (Literal(c, item) != null)
                                items.Add(Literal(c, item));
                        }
                    }
                    return items.Count == 0 ? "1 = 0" : col + " IN (" + string.Join(", ", items.ToArray()) + ")";
            }
            return "1 = 0";
        }

        /// <summary>
        /// The value written for the column's type; null when it cannot be one.
        /// </summary>
        private static string Literal(System.Data.DataColumn c, object value)
        {
            string s = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            Type t = c.DataType;
            if (t == typeof(bool))
            {
                bool b;
                return bool.TryParse(s, out b) ? (b ? "true" : "false") : null;
            }
            if (t.IsPrimitive || t == typeof(decimal))
            {
                double d;
                return double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d) ? d.ToString("R", CultureInfo.InvariantCulture) : null;
            }
            return "'" + s.Replace("'", "''") + "'";
        }

        private static string Like(object value)
        {
            var sb = new StringBuilder();
            foreach (char ch in Convert.ToString(value, CultureInfo.InvariantCulture) ?? "")
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            if (Column != null)
                sb.Append(Column.Key).Append(' ').Append(ConditionOperator).Append(' ').Append(Value1);
            foreach (var part in parts)
            {
                if (sb.Length > 0)
                    sb.Append(' ').Append(part.Key).Append(' ');
                sb.Append('(').Append(part.Value).Append(')');
            }
            return sb.ToString();
        }

        /// <summary>
        /// Numbers compare as numbers, everything else as case-sensitive text. In takes a list
        /// (a string is its list of characters).
        /// </summary>
        internal static bool Compare(DataGridViewRow row, string key, ConditionOperator op, object value)
        {
            if (row.DataGridView.Columns[key] == null)
                return false;
            object cell = row.Cells[key].Value;
            string a = cell == null || cell == DBNull.Value ? "" : Convert.ToString(cell, CultureInfo.InvariantCulture);
            string b = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
            switch (op)
            {
                case ConditionOperator.Equal:
                    return Order(a, b) == 0;
                case ConditionOperator.NotEqual:
                    return Order(a, b) != 0;
                case ConditionOperator.GreaterThan:
                    return Order(a, b) > 0;
                case ConditionOperator.BeginsWith:
                    return a.StartsWith(b, StringComparison.Ordinal);
                case ConditionOperator.Contains:
                    return a.IndexOf(b, StringComparison.Ordinal) >= 0;
                case ConditionOperator.In:
                    if (value is IEnumerable)
                    {
                        foreach (object item in (IEnumerable)value)
                        {
                            if (Order(a, Convert.ToString(item, CultureInfo.InvariantCulture)) == 0)
                                return true;
                        }
                    }
                    return false;
            }
            return false;
        }

        private static int Order(string a, string b)
        {
            double x, y;
            if (double.TryParse(a, NumberStyles.Any, CultureInfo.InvariantCulture, out x) && double.TryParse(b, NumberStyles.Any, CultureInfo.InvariantCulture, out y))
                return x.CompareTo(y);
            return string.CompareOrdinal(a, b);
        }
    }

    public class ColumnActionEventArgs : EventArgs
    {
        public ColumnActionEventArgs(GridEXColumn column)
        {
            Column = column;
        }

        public GridEXColumn Column { get; private set; }
    }

    public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);

    public class GroupsChangedEventArgs : EventArgs
    {
    }

    public delegate void GroupsChangedEventHandler(object sender, GroupsChangedEventArgs e);

    public class DrawGridAreaEventArgs : EventArgs
    {
        public GridEXRow Row { get; set; }
        public bool Handled { get; set; }
    }

    public enum ConditionOperator { Equal, NotEqual, GreaterThan, BeginsWith, Contains, In }
    public enum LogicalOperator { And, Or }
    public enum TriState { Empty, True, False }
    public enum InheritableBoolean { Default, True, False }
    public enum View { TableView }
    public enum HideSelection { Highlight, Always }
    public enum BoundMode { Bound, Unbound }
    public enum ColumnBoundMode { Bound, Unbound }
    public enum TotalRowPosition { Bottom, BottomFixed }
    public enum GroupTotals { Default, ExpandedGroup }
    public enum RowType { Record, RecordSelected, GroupHeader }
    public enum ButtonAppearance { Regular }
    public enum NumericEditMode { Value, Percent }
}
