using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using Xunit;

namespace TALRANIA.Tests
{
    /// <summary>
    /// The grid as the forms use it: a GridEXAdv on a form, reached through GridEXObject.
    /// </summary>
    public class GridTests
    {
        private const string Layout =
            "<GridEXLayoutData Key=\"AllOrder\"><Column Key=\"StockID\" Caption=\"Stock\" /><Column Key=\"BuySell\" />" +
            "<Column Key=\"OrderID\" Visible=\"False\" /><FormatCondition Column=\"BuySell\" Operator=\"Equal\" Value=\"S\" Target=\"\" ForeColor=\"Green\" Bold=\"True\" /></GridEXLayoutData>";

        // Each test runs on a thread of its own, bounded so that a stuck message loop fails it.
        private static void OnUiThread(Action body)
        {
            Exception error = null;
            var t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            Assert.True(t.Join(TimeSpan.FromSeconds(20)), "grid test timed out");
            if (error != null)
                throw new Exception("grid test failed", error);
        }

        private static GridEXAdv ShowGrid(string formName)
        {
            var form = new Form { Name = formName, Width = 400, Height = 300 };
            var grid = new GridEXAdv { Name = "grdxOrder", Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            form.Show();
            Application.DoEvents();
            return grid;
        }

        private static DataTable Orders()
        {
            var t = new DataTable("Order");
            t.Columns.Add("OrderID", typeof(int));
            t.Columns.Add("BuySell");
            t.Columns.Add("StockID");
            t.Rows.Add(1, "B", "AAA");
            t.Rows.Add(2, "S", "BBB");
            t.Rows.Add(3, "B", "CCC");
            return t;
        }

        private static void Load(GridEX grid, string layout)
        {
            grid.LoadLayoutFile(new MemoryStream(Encoding.UTF8.GetBytes(layout)));
        }

        private static List<string> ShownColumns(GridEX grid)
        {
            var keys = new List<string>();
            for (int i = 0; i < grid.RootTable.Columns.Count; i++)
            {
                if (grid.Columns[grid.RootTable.Columns[i].Key].Visible)
                    keys.Add(grid.RootTable.Columns[i].Key);
            }
            return keys;
        }

        [Fact]
        public void BoundGridShowsTheTableRowsAndFollowsThem()
        {
            OnUiThread(() =>
            {
                DataTable t = Orders();
                GridEXAdv adv = ShowGrid("Form200");
                adv.GridEXObject.DataSource = new BindingSource { DataSource = t };
                Assert.Equal(3, adv.GridEXObject.RowCount);
                Assert.Equal("BBB", adv.GridEXObject.GetRow(1).Cells["StockID"].Value);
                t.Rows.Add(4, "S", "DDD");
                Application.DoEvents();
                Assert.Equal(4, adv.GridEXObject.RowCount);
            });
        }

        [Fact]
        public void FormatConditionColoursOnlyTheTargetCellsOfMatchingRows()
        {
            OnUiThread(() =>
            {
                GridEXAdv adv = ShowGrid("Form200");
                GridEX grid = adv.GridEXObject;
                grid.DataSource = Orders();
                var fc = new GridEXFormatCondition(grid.RootTable.Columns["BuySell"], ConditionOperator.Equal, "B");
                fc.FormatStyle.ForeColor = Color.Red;
                fc.FormatStyle.FontBold = TriState.True;
                fc.TargetColumn = grid.RootTable.Columns["StockID"];
                grid.RootTable.FormatConditions.Add(fc);
                var painted = new Dictionary<string, DataGridViewCellStyle>();
                grid.CellFormatting += (s, e) => painted[e.RowIndex + grid.Columns[e.ColumnIndex].Name] = e.CellStyle;
                foreach (DataGridViewRow r in grid.Rows)
                {
                    foreach (DataGridViewCell c in r.Cells)
                        Assert.NotNull(c.FormattedValue);
                }
                Assert.Equal(Color.Red, painted["0StockID"].ForeColor);
                Assert.True(painted["0StockID"].Font.Bold);
                Assert.Equal(Color.Red, painted["2StockID"].ForeColor);
                Assert.NotEqual(Color.Red, painted["1StockID"].ForeColor);
                Assert.NotEqual(Color.Red, painted["0BuySell"].ForeColor);
            });
        }

        [Fact]
        public void FilterHidesBoundRowsThatDoNotMatchAndFollowsEdits()
        {
            OnUiThread(() =>
            {
                DataTable t = Orders();
                GridEXAdv adv = ShowGrid("Form200");
                GridEX grid = adv.GridEXObject;
                grid.DataSource = new BindingSource { DataSource = t };
                var filter = new GridEXFilterCondition();
                filter.AddCondition(new GridEXFilterCondition(grid.RootTable.Columns["BuySell"], ConditionOperator.Equal, "B"));
                filter.AddCondition(LogicalOperator.And, new GridEXFilterCondition(grid.RootTable.Columns["StockID"], ConditionOperator.In, new[] { "AAA", "BBB", "DDD" }));
                grid.RootTable.ApplyFilter(filter);
                Assert.Equal(1, grid.RowCount);
                Assert.Equal(1, grid.GetRow(0).Cells["OrderID"].Value);
                t.Rows[2]["StockID"] = "DDD";
                Application.DoEvents();
                Assert.Equal(2, grid.RowCount);
                grid.RootTable.RemoveFilter();
                Assert.Equal(3, grid.RowCount);
            });
        }

        [Fact]
        public void UnboundGridTakesColumnsFromTheLayoutAndHidesFilteredRows()
        {
            OnUiThread(() =>
            {
                GridEX grid = ShowGrid("Form700").GridEXObject;
                Load(grid, "<GridEXLayoutData><Column Key=\"Code\" /><Column Key=\"Price\" /></GridEXLayoutData>");
                grid.BoundMode = BoundMode.Unbound;
                foreach (var price in new[] { "50", "1,500", "200" })
                {
                    GridEXRow row = grid.AddItem();
                    row.BeginEdit();
                    row.Cells["Code"].Value = "C" + price;
                    row.Cells["Price"].Value = price;
                    row.EndEdit();
                }
                grid.RootTable.FilterCondition = new GridEXFilterCondition(grid.RootTable.Columns["Price"], ConditionOperator.GreaterThan, 100);
                Assert.Equal(2, grid.RowCount);
                Assert.Equal("C1,500", grid.GetRow(0).Cells["Code"].Value);
                Assert.Equal("C200", grid.GetRow(1).Cells["Code"].Value);
            });
        }

        [Fact]
        public void SavedLayoutLoadsBackWithColumnOrderVisibilityAndConditions()
        {
            OnUiThread(() =>
            {
                GridEX first = ShowGrid("Form200").GridEXObject;
                first.DataSource = Orders();
                Load(first, Layout);
                var saved = new MemoryStream();
                first.SaveLayoutFile(saved);

                GridEX second = ShowGrid("Form200").GridEXObject;
                second.LoadLayoutFile(new MemoryStream(saved.ToArray()));
                second.DataSource = Orders();
                Assert.Equal(new[] { "StockID", "BuySell" }, ShownColumns(second));
                Assert.False(second.Columns["OrderID"].Visible);
                Assert.Equal("Stock", second.RootTable.Columns["StockID"].Caption);
                Assert.NotNull(second.Layouts["AllOrder"]);
                GridEXFormatCondition fc = second.RootTable.FormatConditions[0];
                Assert.Equal(1, second.RootTable.FormatConditions.Count);
                Assert.Equal("BuySell", fc.Column.Key);
                Assert.Equal("S", fc.Value1);
                Assert.Null(fc.TargetColumn);
                Assert.Equal(Color.Green.ToArgb(), fc.FormatStyle.ForeColor.ToArgb());
                Assert.Equal(TriState.True, fc.FormatStyle.FontBold);
            });
        }

        // Clicks a cell as the mouse does.
        private class ClickGrid : GridEX
        {
            public void Click(int row, string key)
            {
                Rectangle r = GetCellDisplayRectangle(Columns[key].Index, row, false);
                var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
                OnMouseDown(e);
                OnMouseClick(e);
                OnMouseUp(e);
            }
        }

        [Fact]
        public void TickingTwoBoundRowsAsForm200DoesKeepsEachRowsData()
        {
            OnUiThread(() =>
            {
                DataTable t = Orders();
                t.Columns.Add("Selected", typeof(bool));
                var grid = new ClickGrid { Dock = DockStyle.Fill };
                var form = new Form { Width = 400, Height = 300 };
                form.Controls.Add(grid);
                form.Show();
                Load(grid, "<GridEXLayoutData><Column Key=\"Selected\" Edit=\"True\" CheckBox=\"True\" /><Column Key=\"OrderID\" /><Column Key=\"StockID\" /></GridEXLayoutData>");
                grid.DataSource = new BindingSource { DataSource = t };
                int clicked = 0;
                // Form200's CellValueChanged: commit, then back to the row under the mouse.
                grid.CellValueChanged += (s, e) =>
                {
                    grid.UpdateData();
                    grid.Row = clicked;
                };
                foreach (int k in new[] { 0, 1 })
                    grid.Click(clicked = k, "Selected");
                Assert.Equal(new object[] { 1, "B", "AAA", true }, t.Rows[0].ItemArray);
                Assert.Equal(new object[] { 2, "S", "BBB", true }, t.Rows[1].ItemArray);
            });
        }

        [Fact]
        public void UnboundRowsSetLowerThanTheTextStillShowIt()
        {
            OnUiThread(() =>
            {
                GridEX grid = ShowGrid("Form700").GridEXObject;
                Load(grid, "<GridEXLayoutData><Column Key=\"Code\" /></GridEXLayoutData>");
                grid.RootTable.RowHeight = 16;
                grid.AddItem().Cells["Code"].Value = "WWWWWWWW";
                grid.ClearSelection();
                Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["Code"].Index, 0, false);
                var shot = new Bitmap(grid.Width, grid.Height);
                grid.DrawToBitmap(shot, new Rectangle(0, 0, grid.Width, grid.Height));
                int dark = 0;
                for (int x = cell.Left + 2; x < cell.Right - 2; x++)
                {
                    for (int y = cell.Top + 2; y < cell.Bottom - 2; y++)
                        dark += shot.GetPixel(x, y).GetBrightness() < 0.5f ? 1 : 0;
                }
                Assert.True(dark > 0, "the row shows no text");
            });
        }

        [Fact]
        public void FileRepositoryManagerChecksAGridEXAdvInAndOut()
        {
            OnUiThread(() =>
            {
                string file = Path.Combine(Path.GetTempPath(), "grid-repo-" + Guid.NewGuid().ToString("N") + ".xml");
                try
                {
                    GridEXAdv first = ShowGrid("Form200");
                    first.DataSource = Orders();
                    Load(first.GridEXObject, Layout);
                    new FileRepositoryManager(file).CheckInLayout(first);
                    Assert.Contains("<Column Key=\"StockID\"", File.ReadAllText(file));

                    GridEXAdv second = ShowGrid("Form200");
                    second.DataSource = Orders();
                    new FileRepositoryManager(file).CheckoutLayout(second);
                    Assert.Equal(new[] { "StockID", "BuySell" }, ShownColumns(second.GridEXObject));
                    Assert.Equal(1, second.GridEXObject.RootTable.FormatConditions.Count);
                }
                finally
                {
                    File.Delete(file);
                }
            });
        }
    }
}
