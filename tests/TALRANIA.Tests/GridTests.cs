/*
 * Checks that a grid layout checked in by FileRepositoryManager from one GridEXAdv is restored
 * when checked out onto another grid. OnUiThread runs each test on its own STA thread and rethrows
 * anything the test throws. ShowGrid puts a docked GridEXAdv on a shown form, and Orders supplies
 * three rows of data. Load applies a layout from an XML string, and ShownColumns reads back the
 * keys of the visible root-table columns in order.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
        /// <summary>
        /// The layout has three columns with OrderID hidden, plus one format condition on BuySell;
        /// after checkout the test expects only StockID and BuySell shown and exactly one
        /// condition.
        /// </summary>
        private const string Layout =
            "<GridEXLayoutData Key=\"AllOrder\"><Column Key=\"StockID\" Caption=\"Stock\" /><Column Key=\"BuySell\" />" +
            "<Column Key=\"OrderID\" Visible=\"False\" /><FormatCondition Column=\"BuySell\" Operator=\"Equal\" Value=\"S\" Target=\"\" ForeColor=\"Green\" Bold=\"True\" /></GridEXLayoutData>";

        // Each test runs on a thread of its own, bounded so that a stuck message loop fails it.
        private static void OnUiThread(Action body)
        {
            Exception error = null;
            // The exception is caught on the worker thread and kept, so the test thread can
            // rethrow it wrapped; otherwise it would not surface as this test's failure.
            var t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            // Windows Forms controls need a single-threaded apartment.
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            // If the thread is still running after 20 seconds the test fails, and the thread is
            // left behind.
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
            // DoEvents lets the new form handle its pending messages before the grid is used.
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
                // The visible flag is looked up by key in grid.Columns while iterating the root
                // table by index, so the result follows the root table's column order.
                if (grid.Columns[grid.RootTable.Columns[i].Key].Visible)
                    keys.Add(grid.RootTable.Columns[i].Key);
            }
            return keys;
        }

        [Fact]
        public void FileRepositoryManagerChecksAGridEXAdvInAndOut()
        {
            OnUiThread(() =>
            {
                // A fresh GUID in the name keeps runs from sharing a file, and the finally block
                // deletes the file even when an assertion fails.
                string file = Path.Combine(Path.GetTempPath(), "grid-repo-" + Guid.NewGuid().ToString("N") + ".xml");
                try
                {
                    GridEXAdv first = ShowGrid("Form200");
                    first.DataSource = Orders();
                    Load(first.GridEXObject, Layout);
                    new FileRepositoryManager(file).CheckInLayout(first);
                    // The checked-in file must contain the StockID column element from the applied
                    // layout.
                    Assert.Contains("<Column Key=\"StockID\"", File.ReadAllText(file));

                    // The second grid sits on a form with the same name and the same grid name as
                    // the first, and its layout comes only from the file.
                    GridEXAdv second = ShowGrid("Form200");
                    second.DataSource = Orders();
                    new FileRepositoryManager(file).CheckoutLayout(second);
                    // OrderID must stay hidden after checkout, leaving StockID then BuySell.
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
