/*
 * Shows the live trade list in a grid bound to the shared RT_Trade table, with a filter bar and a
 * net buy/sell summary. On load it sends a logon frame, loads the saved grid layout, binds the
 * data, wires the grid menu and requests all trades. The filter boxes hold grey placeholder text,
 * which counts as "no filter". Enter and Leave swap the placeholders in and out, and Return,
 * Clear, a combo selection or leaving an edited ID box rebuilds an AND filter. Each filter run and
 * each row-count change recomputes the summary from the record rows the grid reports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TALRANIA.Net.Properties;
using System.Xml.Serialization;
using System.IO;
using TALRANIA.ProtocolFraming.MIFrame;

using System.Globalization;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace TALRANIA.Net.FormChild
{
    public partial class Form204 : FormChild
    {
        /// <summary>
        /// Set by edits in either ID box and cleared once a filter has run; txtOrderID_Leave
        /// filters only while it is true, so tabbing through untouched boxes does not rebuild the
        /// filter.
        /// </summary>
        bool stsExecute = false;

        public Form204()
        {
            InitializeComponent();
        }

        private void Form204_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void Form204_Load(object sender, EventArgs e)
        {
            // A logon frame carrying the user and terminal IDs goes out through the shared comm
            // channel before the grid is set up.
            MIDataLogOn dataLogON = new MIDataLogOn();
            dataLogON.UserId = Program.DSetTALRANIA.LoginData.UserId;
            dataLogON.TerminalId = Program.DSetTALRANIA.LoginData.TerminalId;
            MIFraming miFraming = new MIFraming();
            Program.AllComm.SendDataMI(miFraming.CreateFrame(dataLogON, 0));

            // The layout file comes from the layouts folder, and the layout named RT_Trade is made
            // current before the data source is bound.
            using (System.IO.FileStream fs = new System.IO.FileStream(Program.LayoutsPath + Settings.Default.RT_Trade_FileSetting, System.IO.FileMode.Open))
            {
                grdxRTTrade.GridEXObject.LoadLayoutFile(fs);
                grdxRTTrade.GridEXObject.CurrentLayout = grdxRTTrade.GridEXObject.Layouts["RT_Trade"];
            }
            // Removes any filter saved with the layout, so every trade shows until the user
            // filters.
            grdxRTTrade.GridEXObject.RootTable.RemoveFilter();
            grdxRTTrade.DataSource = Program.DSetTALRANIA.RT_Trade;

            grdxRTTrade.GridEX1.ScrollBarWidth = 12;
            this.grdxRTTrade.GridEX1.GroupByBoxVisible = false;
            // Keeps the Net Buy/Net Sell summary in step as rows arrive or a filter changes the
            // row count.
            this.grdxRTTrade.GridEXObject.RowCountChanged += new System.EventHandler(this.GridEXObject_RowCountChanged);

            cboStockID.Items.AddRange(Program.AppFrmMain.ListStockID);
            // Sets up the shared grid context menu with Buy and Sell entries, zero prices, and
            // StockID as the column it reads.
            this.gridM.GridObject = grdxRTTrade;
            this.gridM.ShowBuyMenu = true;
            this.gridM.ShowSellMenu = true;
            this.gridM.strBidPrice = "0";
            this.gridM.strOfferPrice = "0";
            this.gridM.StrColumnName = "StockID";
            this.gridM.InsertGridMenu();

            // These placeholder strings must match the ones filter_AllOrder and the Enter handlers
            // compare against, ignoring case; any other text would be read as a real filter value.
            cboStockID.Text = "Stock-ID";
            cboBuySell.SelectedIndex = 0;
            txtOrderID.Text = "OrderID";
            txtMarketOrderID.Text = "IDX OrderID";
            // Replaces the tooltip set in the designer with the same text broken into lines.
            lblVolumeTips.SetError(this.lblVolume, "Tips: All calculation will automatically re-calculate when use filter.\n Net Sell will appear if Sell > Net Buy.\n Net Buy will appear if Buy - Sell >= 0");
            // Runs last, after the grid is bound and RowCountChanged is wired, so incoming rows
            // update the summary.
            Program.AppFrmMain.RequestAllRTTradeData();
        }
        /// <summary>
        /// Adds a format condition that shows a whole row (TargetColumn null) in bold Clr when its
        /// BuySell cell equals Condition.
        /// </summary>
        private void set_fmtcond_BuySell(string Condition, Color Clr)
        {
            GridEXFormatCondition fmtCond = new GridEXFormatCondition(grdxRTTrade.GridEXObject.RootTable.Columns["BuySell"],
                Janus.Windows.GridEX.ConditionOperator.Equal, Condition);
            fmtCond.FormatStyle.ForeColor = Clr;
            fmtCond.FormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            fmtCond.TargetColumn = null;
            grdxRTTrade.GridEXObject.RootTable.FormatConditions.Add(fmtCond);
        }
        /// <summary>
        /// Colours the StockID cells and both total-row styles with Clr.
        /// </summary>
        private void set_fmtcond_StockID(Color Clr)
        {
            grdxRTTrade.GridEX1.RootTable.Columns["StockID"].CellStyle.ForeColor = Clr;
            grdxRTTrade.GridEX1.TotalRowFormatStyle.ForeColor = Clr;
            grdxRTTrade.GridEX1.RootTable.TotalRowFormatStyle.ForeColor = Clr;
        }
        private void GridEXObject_RowCountChanged(object sender, EventArgs e)
        {
            recalSummaryGrid();
        }

        /// <summary>
        /// Each input becomes "" while it holds its placeholder, and "" or "ALL" adds no condition
        /// for that column. The first active condition is added plain and later ones with AND,
        /// while isNext records whether any was added. Example: stock "ABCD", Buy/Sell "Sell" and
        /// both IDs left as placeholders give StockID = "ABCD" AND BuySell = "S".
        /// </summary>
        private void filter_AllOrder()
        {
            string tmpValue = "";
            bool isNext = false;
            // The placeholder test ignores case, but the value kept is the trimmed text in the
            // case it was typed.
            string strStockID = cboStockID.Text.Trim().ToUpper() == "STOCK-ID" ? "" : cboStockID.Text.Trim();
            string strBuySell = cboBuySell.Text.Trim().ToUpper() == "BUY / SELL" ? "" : cboBuySell.Text.Trim();
            string strOrderID = txtOrderID.Text.Trim().ToUpper() == "ORDERID" ? "" : txtOrderID.Text.Trim();
            string strMarketOrderID = txtMarketOrderID.Text.Trim().ToUpper() == "IDX ORDERID" ? "" : txtMarketOrderID.Text.Trim();

            GridEXFilterCondition myFilter;
            GridEXFilterCondition CompositeFilter = new GridEXFilterCondition();
            if (strStockID != "" && strStockID.ToUpper() != "ALL")
            {
                tmpValue = strStockID;
                myFilter = new GridEXFilterCondition(grdxRTTrade.GridEXObject.RootTable.Columns["StockID"], Janus.Windows.GridEX.ConditionOperator.Equal, tmpValue);
                CompositeFilter.AddCondition(myFilter);
                isNext = true;
            }

            if (strBuySell != "" && strBuySell.ToUpper() != "ALL")
            {
                // Only the first letter of "Buy" or "Sell" is compared, giving the same "B"/"S"
                // codes that recalSummaryGrid tests.
                tmpValue = strBuySell.Substring(0, 1);
                myFilter = new GridEXFilterCondition(grdxRTTrade.GridEXObject.RootTable.Columns["BuySell"], Janus.Windows.GridEX.ConditionOperator.Equal, tmpValue);
                if (isNext == false)
                {
                    CompositeFilter.AddCondition(myFilter);
                    isNext = true;
                }
                else
                {
                    CompositeFilter.AddCondition(LogicalOperator.And, myFilter);
                }
            }

            if (strOrderID != "" && strOrderID.ToUpper() != "ALL")
            {
                tmpValue = strOrderID;
                myFilter = new GridEXFilterCondition(grdxRTTrade.GridEXObject.RootTable.Columns["OrderID"], Janus.Windows.GridEX.ConditionOperator.Equal, tmpValue);
                if (isNext == false)
                {
                    CompositeFilter.AddCondition(myFilter);
                    isNext = true;
                }
                else
                {
                    CompositeFilter.AddCondition(LogicalOperator.And, myFilter);
                }
            }

            if (strMarketOrderID != "" && strMarketOrderID.ToUpper() != "ALL")
            {
                tmpValue = strMarketOrderID;
                myFilter = new GridEXFilterCondition(grdxRTTrade.GridEXObject.RootTable.Columns["MarketOrderID"], Janus.Windows.GridEX.ConditionOperator.Equal, tmpValue);
                if (isNext == false)
                {
                    CompositeFilter.AddCondition(myFilter);
                    isNext = true;
                }
                else
                {
                    CompositeFilter.AddCondition(LogicalOperator.And, myFilter);
                }
            }
            // The old filter is always removed first. With no active condition the grid stays
            // unfiltered rather than getting an empty composite.
            grdxRTTrade.GridEXObject.RootTable.RemoveFilter();
            if (isNext == true)
            {
                grdxRTTrade.GridEXObject.RootTable.ApplyFilter(CompositeFilter);
            }
            recalSummaryGrid();
        }

        /// <summary>
        /// Resets the stock, Buy/Sell and market order ID inputs (txtOrderID is left alone),
        /// filters, then shows or hides the filter panel. Changing the combo selections also fires
        /// cboStockID_SelectedIndexChanged, so the filter can run more than once here.
        /// </summary>
        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            cboStockID.SelectedIndex = -1;
            cboBuySell.SelectedIndex = 0;
            cboStockID.Text = "";
            txtMarketOrderID.Text = "";
            filter_AllOrder();
            if (chkFilter.Checked)
                pnlFilter.Visible = true;
            else
                pnlFilter.Visible = false;
        }

        /// <summary>
        /// Shared by both combos, so any selection change refilters at once.
        /// </summary>
        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            filter_AllOrder();
        }

        /// <summary>
        /// Also handles cboBuySell keys. On Return it filters, upper-cases the stock text and gives
        /// focus back to the stock box, even when Buy/Sell had focus.
        /// </summary>
        private void cboStockID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                filter_AllOrder();
                cboStockID.Text = cboStockID.Text.ToUpper();
                cboStockID.Select();
            }
            else if (e.KeyCode == Keys.Clear)
            {
                filter_AllOrder();
            }
        }

        /// <summary>
        /// Return or Clear filters at once and clears stsExecute, so the Leave that follows does
        /// not filter again.
        /// </summary>
        private void txtMarketOrderID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                filter_AllOrder();
                stsExecute = false;
            }
            else if (e.KeyCode == Keys.Clear)
            {
                filter_AllOrder();
                stsExecute = false;
            }
        }

        private void txtMarketOrderID_TextChanged(object sender, EventArgs e)
        {
            stsExecute = true;
        }

        private void grdxRTTrade_DoubleClick(object sender, EventArgs e)
        {
            gridM.gridDblClick("Form008", 8);
        }

        /// <summary>
        /// Same as txtMarketOrderID_KeyDown: filtering here clears stsExecute, so the next Leave
        /// does not repeat it.
        /// </summary>
        private void txtOrderID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                filter_AllOrder();
                stsExecute = false;
            }
            else if (e.KeyCode == Keys.Clear)
            {
                filter_AllOrder();
                stsExecute = false;
            }
        }

        /// <summary>
        /// Shared by both ID boxes. Empty boxes get their grey placeholders back before filtering,
        /// so filter_AllOrder reads them as no condition.
        /// </summary>
        private void txtOrderID_Leave(object sender, EventArgs e)
        {
            // Restoring a placeholder fires TextChanged, which sets stsExecute, so emptying a box
            // always leads to one refilter below.
            if (txtOrderID.Text.Trim() == "")
            {
                txtOrderID.Text = "OrderID";
                txtOrderID.ForeColor = Color.Gray;
            }
            if (txtMarketOrderID.Text.Trim() == "")
            {
                txtMarketOrderID.Text = "IDX OrderID";
                txtMarketOrderID.ForeColor = Color.Gray;
            }
            if (stsExecute == true)
            {
                filter_AllOrder();
                stsExecute = false;
            }
        }

        private void txtOrderID_TextChanged(object sender, EventArgs e)
        {
            stsExecute = true;
        }

        /// <summary>
        /// Also handles cboBuySell Enter. Buy/Sell is only recoloured, since its placeholder is its
        /// first list item and a DropDownList takes no typed text.
        /// </summary>
        private void cboStockID_Enter(object sender, EventArgs e)
        {
            if (cboStockID.Text.Trim().ToUpper() == "STOCK-ID")
            {
                cboStockID.Text = "";
                cboStockID.ForeColor = Color.Black;
            }
            if (cboBuySell.Text.Trim().ToUpper() == "BUY / SELL")
            {
                cboBuySell.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Puts the grey placeholder back in an empty stock box; filter_AllOrder then reads it as
        /// no stock filter.
        /// </summary>
        private void cboStockID_Leave(object sender, EventArgs e)
        {
            if (cboStockID.Text.Trim() == "")
            {
                cboStockID.Text = "Stock-ID";
                cboStockID.ForeColor = Color.Gray;
            }
        }
        /// <summary>
        /// Greys the Buy/Sell box whenever it is left on its placeholder item.
        /// </summary>
        private void cboBuySell_Leave(object sender, EventArgs e)
        {
            if (cboBuySell.Text.Trim().ToUpper() == "" || cboBuySell.Text.Trim().ToUpper() == "BUY / SELL")
            {
                cboBuySell.ForeColor = Color.Gray;
            }
        }

        private void txtOrderID_Enter(object sender, EventArgs e)
        {
            if (txtOrderID.Text.Trim().ToUpper() == "ORDERID")
            {
                // Clearing the placeholder fires TextChanged and sets stsExecute, so leaving the
                // box afterwards filters once even if nothing was typed.
                txtOrderID.Text = "";
                txtOrderID.ForeColor = Color.Black;
            }
        }

        private void txtMarketOrderID_Enter(object sender, EventArgs e)
        {
            if (txtMarketOrderID.Text.Trim().ToUpper() == "IDX ORDERID")
            {
                // Same as txtOrderID_Enter: clearing the placeholder sets stsExecute, so the next
                // Leave filters once.
                txtMarketOrderID.Text = "";
                txtMarketOrderID.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Sums the Amount cells of record rows into buy and sell totals by the BuySell code. A
        /// blank amount counts as 0, and any exception for a row is swallowed, so that row adds
        /// nothing. Example: buys 1,500 and 700 against a sell of 3,000 give -800, shown as "Net
        /// Sell" 800 in lime. Equal totals show "Net Buy" 0 in red.
        /// </summary>
        private void recalSummaryGrid()
        {
            GridEXRow row = null;

            double firstBuy = 0;
            double firstSell = 0;

            for (int i = 0; i < grdxRTTrade.GridEXObject.RowCount; ++i)
            {
                row = grdxRTTrade.GridEXObject.GetRow(i);
                if (row != null && row.RowType == RowType.Record)
                {
                    try
                    {
                        if (row.Cells["BuySell"].Value.ToString() == "B")
                        {
                            firstBuy = firstBuy + Convert.ToDouble(String.IsNullOrEmpty(row.Cells["Amount"].Value.ToString()) ? "0" : row.Cells["Amount"].Value.ToString());
                        }
                        else if (row.Cells["BuySell"].Value.ToString() == "S")
                        {
                            firstSell = firstSell + Convert.ToDouble(String.IsNullOrEmpty(row.Cells["Amount"].Value.ToString()) ? "0" : row.Cells["Amount"].Value.ToString());
                        }
                    }
                    catch
                    { }
                }
            }


            if (firstBuy - firstSell >= 0)
            {
                // "#,##0" with the invariant culture rounds to a whole number and groups with
                // commas, so 1234567.6 shows as "1,234,568".
                txtVolume.Text = ((firstBuy) - firstSell).ToString("#,##0", CultureInfo.InvariantCulture);
                lblVolume.Text = "Net Buy";
                lblVolume.ForeColor = Color.Red;
            }
            else if ((firstBuy - firstSell) < 0)
            {
                txtVolume.Text = (firstSell - (firstBuy)).ToString("#,##0", CultureInfo.InvariantCulture);
                lblVolume.Text = "Net Sell";
                lblVolume.ForeColor = Color.Lime;
            }
        }

        /// <summary>
        /// Builds "OrderID in (a,b,...)" from the non-empty OrderID cells of record rows, in grid
        /// order and keeping duplicates. EndsWith("(") decides whether a comma is needed. Example:
        /// IDs 101 and 102 give "OrderID in (101,102)".
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            GridEXRow row = null;
            string OrdID = "OrderID in (";

            for (int i = 0; i < grdxRTTrade.GridEXObject.RowCount; ++i)
            {
                row = grdxRTTrade.GridEXObject.GetRow(i);
                if (row != null && row.RowType == RowType.Record)
                {
                    try
                    {
                        if (!String.IsNullOrEmpty(row.Cells["OrderID"].Value.ToString()))
                        {
                            if (OrdID.EndsWith("("))
                            {
                                OrdID = OrdID + row.Cells["OrderID"].Value.ToString();
                            }
                            else
                            {
                                OrdID = OrdID + "," + row.Cells["OrderID"].Value.ToString();
                            }

                        }
                    }
                    catch
                    { }
                }
            }

            OrdID = OrdID + ")";

            // When no OrderID was collected, "(0)" is sent instead of an empty "in ()" list.
            if (OrdID.EndsWith("()"))
            {
                // The replacement also drops the "OrderID in " prefix, so only "(0)" reaches
                // printAllTrade.
                OrdID = "(0)";
            }

            Print printPreview = new Print();
            printPreview.printAllTrade(OrdID);
        }

        private void btnRefreh_Click(object sender, EventArgs e)
        {

            // Requests all trades for the logged-in user through MInfoComm, while the load path
            // asks the main form instead.
            Program.MInfoComm.RequestAllRTTradeData(Program.DSetTALRANIA.LoginData.UserId);
        }
    }
}
