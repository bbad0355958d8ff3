// Stands in for the commercial Janus GridEX control: its layouts, kept in a plain XML format of
// this replacement's own (it cannot read layouts written by the original control).
//
// Layout format (LayoutString, and the whole content of a .gxl file, UTF-8, no XML declaration):
//
//   <GridEXLayoutData Key="RT_Trade">                 Key: the layout's name in GridEX.Layouts
//     <View>TableView</View>                          stored only
//     <ExpandableCards>False</ExpandableCards>        stored only
//     <HideSelection>Highlight</HideSelection>        stored only
//     <RowHeight>-1</RowHeight>                       -1 = default height
//     <FrozenColumns>0</FrozenColumns>
//     <Column Key="StockID" Caption="Stock" Width="60" Visible="True" Unbound="False" Edit="False"
//             CheckBox="False" />
//     ...                                             one per column, in display order
//     <FormatCondition Key="" Column="BuySell" Operator="Equal" Value="B" Target=""
//                      ForeColor="Blue" BackColor="" Bold="True" Strikeout="" />
//     ...
//   </GridEXLayoutData>
//
// Column: Key names the data member (bound grids) or the cell key (unbound grids); Caption
// defaults to Key; Width 0 or absent keeps the default; Visible defaults to True; Unbound="True"
// makes the column even when a data source is bound; Edit="True" lets the user edit its cells;
// CheckBox="True" shows a column the layout makes (not one a data source brings) as tick boxes.
// FormatCondition: Operator is a ConditionOperator name; Target empty = the whole row; colours
// are HTML colour names or #RRGGBB, empty = unchanged; Bold/Strikeout are True, False or empty.
// Every element and attribute is optional except Column Key. Columns of the data source that the
// layout does not name are hidden.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;

namespace Janus.Windows.GridEX
{
    public class GridEXLayout
    {
        public string Key { get; set; }
        public string LayoutString { get; set; }
        public bool IsCurrentLayout { get; set; }
        public object DataSource { get; set; }
    }

    public class GridEXLayoutCollection
    {
        private readonly GridEX grid;
        private readonly List<GridEXLayout> items = new List<GridEXLayout>();

        internal GridEXLayoutCollection(GridEX grid)
        {
            this.grid = grid;
        }

        public GridEXLayout this[int index] { get { return items[index]; } }

        public GridEXLayout this[string key] { get { return items.Find(l => l.Key == key); } }

        /// <summary>
        /// A layout marked current is loaded into the grid.
        /// </summary>
        public void AddRange(GridEXLayout[] layouts)
        {
            foreach (GridEXLayout l in layouts)
            {
                Put(l);
                if (l.IsCurrentLayout && !string.IsNullOrEmpty(l.LayoutString))
                    grid.LoadLayout(l);
            }
        }

        internal void Put(GridEXLayout layout)
        {
            items.RemoveAll(l => l.Key == layout.Key);
            items.Add(layout);
        }
    }

    internal class LayoutColumn
    {
        internal static readonly object Marker = new object();
        public string Key;
        public string Caption;
        public int Width;
        public bool Visible = true;
        public bool Unbound;
        public bool Edit;
        public bool CheckBox;
    }

    internal static class LayoutFormat
    {
        internal static string ReadKey(string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            return Attr(doc.DocumentElement, "Key");
        }

        internal static void Read(GridEX grid, string text)
        {
            var doc = new XmlDocument();
            doc.LoadXml(text);
            XmlElement root = doc.DocumentElement;
            foreach (XmlNode n in root.ChildNodes)
            {
                var e = n as XmlElement;
                if (e == null)
                    continue;
                switch (e.Name)
                {
                    case "View":
                        grid.View = (View)Enum.Parse(typeof(View), e.InnerText);
                        break;
                    case "ExpandableCards":
                        grid.ExpandableCards = bool.Parse(e.InnerText);
                        break;
                    case "HideSelection":
                        grid.HideSelection = (HideSelection)Enum.Parse(typeof(HideSelection), e.InnerText);
                        break;
                    case "RowHeight":
                        grid.RootTable.RowHeight = int.Parse(e.InnerText, CultureInfo.InvariantCulture);
                        break;
                    case "FrozenColumns":
                        grid.FrozenColumns = int.Parse(e.InnerText, CultureInfo.InvariantCulture);
                        break;
                }
            }
            grid.LayoutColumns.Clear();
            foreach (XmlElement e in root.SelectNodes("Column"))
            {
                grid.LayoutColumns.Add(new LayoutColumn
                {
                    Key = Attr(e, "Key"),
                    Caption = Attr(e, "Caption"),
                    Width = Attr(e, "Width") == null ? 0 : int.Parse(Attr(e, "Width"), CultureInfo.InvariantCulture),
                    Visible = Attr(e, "Visible") != "False",
                    Unbound = Attr(e, "Unbound") == "True",
                    Edit = Attr(e, "Edit") == "True",
                    CheckBox = Attr(e, "CheckBox") == "True"
                });
            }
            grid.ApplyLayoutColumns();
            grid.RootTable.FormatConditions.Clear();
            foreach (XmlElement e in root.SelectNodes("FormatCondition"))
            {
                var fc = new GridEXFormatCondition(grid.RootTable.Columns[Attr(e, "Column")], (ConditionOperator)Enum.Parse(typeof(ConditionOperator), Attr(e, "Operator")), Attr(e, "Value"));
                fc.Key = Attr(e, "Key");
                fc.TargetColumn = grid.RootTable.Columns[Attr(e, "Target")];
                fc.FormatStyle.ForeColor = ReadColor(Attr(e, "ForeColor"));
                fc.FormatStyle.BackColor = ReadColor(Attr(e, "BackColor"));
                fc.FormatStyle.FontBold = ReadTriState(Attr(e, "Bold"));
                fc.FormatStyle.FontStrikeout = ReadTriState(Attr(e, "Strikeout"));
                grid.RootTable.FormatConditions.Add(fc);
            }
        }

        internal static string Write(GridEX grid)
        {
            var sb = new StringBuilder();
            using (XmlWriter w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true, Indent = true }))
            {
                w.WriteStartElement("GridEXLayoutData");
                if (grid.CurrentLayout != null && grid.CurrentLayout.Key != null)
                    w.WriteAttributeString("Key", grid.CurrentLayout.Key);
                w.WriteElementString("View", grid.View.ToString());
                w.WriteElementString("ExpandableCards", grid.ExpandableCards.ToString());
                w.WriteElementString("HideSelection", grid.HideSelection.ToString());
                w.WriteElementString("RowHeight", grid.RootTable.RowHeight.ToString(CultureInfo.InvariantCulture));
                w.WriteElementString("FrozenColumns", grid.FrozenColumns.ToString(CultureInfo.InvariantCulture));
                var named = new Dictionary<string, LayoutColumn>();
                foreach (LayoutColumn lc in grid.LayoutColumns)
                    named[lc.Key] = lc;
                foreach (System.Windows.Forms.DataGridViewColumn c in grid.RootTable.Columns.Ordered)
                {
                    LayoutColumn lc;
                    // A column hidden only because the layout left it out stays left out.
                    if (named.Count > 0 && !named.TryGetValue(c.Name, out lc))
                        continue;
                    named.TryGetValue(c.Name, out lc);
                    w.WriteStartElement("Column");
                    w.WriteAttributeString("Key", c.Name);
                    w.WriteAttributeString("Caption", c.HeaderText);
                    w.WriteAttributeString("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("Visible", c.Visible.ToString());
                    w.WriteAttributeString("Unbound", (lc != null ? lc.Unbound : c.DataPropertyName.Length == 0 && grid.DataSource != null).ToString());
                    w.WriteAttributeString("Edit", (!c.ReadOnly).ToString());
                    w.WriteAttributeString("CheckBox", (c is System.Windows.Forms.DataGridViewCheckBoxColumn).ToString());
                    w.WriteEndElement();
                }
                foreach (GridEXFormatCondition fc in grid.RootTable.FormatConditions)
                {
                    w.WriteStartElement("FormatCondition");
                    w.WriteAttributeString("Key", fc.Key ?? "");
                    w.WriteAttributeString("Column", fc.Column == null ? "" : fc.Column.Key);
                    w.WriteAttributeString("Operator", fc.ConditionOperator.ToString());
                    w.WriteAttributeString("Value", Convert.ToString(fc.Value1, CultureInfo.InvariantCulture) ?? "");
                    w.WriteAttributeString("Target", fc.TargetColumn == null ? "" : fc.TargetColumn.Key);
                    w.WriteAttributeString("ForeColor", fc.FormatStyle.ForeColor.IsEmpty ? "" : ColorTranslator.ToHtml(fc.FormatStyle.ForeColor));
                    w.WriteAttributeString("BackColor", fc.FormatStyle.BackColor.IsEmpty ? "" : ColorTranslator.ToHtml(fc.FormatStyle.BackColor));
                    w.WriteAttributeString("Bold", fc.FormatStyle.FontBold == TriState.Empty ? "" : fc.FormatStyle.FontBold.ToString());
                    w.WriteAttributeString("Strikeout", fc.FormatStyle.FontStrikeout == TriState.Empty ? "" : fc.FormatStyle.FontStrikeout.ToString());
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static string Attr(XmlElement e, string name)
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : null;
        }

        private static Color ReadColor(string text)
        {
            return string.IsNullOrEmpty(text) ? Color.Empty : ColorTranslator.FromHtml(text);
        }

        private static TriState ReadTriState(string text)
        {
            return string.IsNullOrEmpty(text) ? TriState.Empty : (TriState)Enum.Parse(typeof(TriState), text);
        }
    }
}
