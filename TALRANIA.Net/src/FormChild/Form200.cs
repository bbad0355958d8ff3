/*
 * Shows the order table in a Janus GridEX grid, with filter controls, an amend/withdraw gate and a
 * net buy/sell summary. The constructor loads the saved grid layout. Load then binds the grid to
 * the live Order and Stock tables of Program.DSetTALRANIA, wires the grid events, applies the
 * first filter and subscribes to OnAllOrderLastData. FormClosed undoes that subscription and saves
 * the layout. Every filter control goes through filter_AllOrder, which rebuilds one GridEX
 * condition group and then calls recalSummaryGrid. Row selection is shared with other forms
 * through Program.BuySell, Program.OrderId and CommonClipBoard, and MenuItemClick and the key
 * handlers read the same row cells.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using Janus.Windows.GridEX;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace TALRANIA.Net.FormChild
{
    public partial class Form200 : FormChild,IFormHandleShortcut
    {
        /// <summary>
        /// Tag values compared with Program.GetTag(sender) in MenuItemClick and passed to the
        /// display calls: 11 and 12 for the buy-side and sell-side amend paths, 21 for withdraw,
        /// and 204 with "Form204" on double-click.
        /// </summary>
        private const int MenuTagAmendBuy = 11;
        private const int MenuTagAmendSell = 12;
        private const int MenuTagWithdraw = 21;
        private const int MenuTagForm204 = 204;

        /// <summary>
        /// Set by every TextChanged on either ID box and cleared after a filter run.
        /// txtOrderID_Leave refilters only while it is true. Assigning placeholder text in Load or
        /// clearing it in the Enter handlers also raises TextChanged and sets it.
        /// </summary>
        bool stsExecute = false;
        public Form200()
        {
            InitializeComponent();

            // FileMode.Open needs the layout file to exist, otherwise the constructor throws.
            // FormClosed writes the layout back to the same folder under the fixed name
            // AllOrder.gxl.
            using (System.IO.FileStream fs = new System.IO.FileStream(Program.LayoutsPath + TALRANIA.Net.Properties.Settings.Default.AllOrder_FileSetting, System.IO.FileMode.Open))
            {
                this.grdxOrder.GridEXObject.LoadLayoutFile(fs);
                // Format conditions stored in the layout file are dropped here.
                // initGridXFormatCondition adds them again on Load, on every Activated and on
                // every grid back-color change.
                this.grdxOrder.GridEXObject.RootTable.FormatConditions.Clear();
            }
        }

        /// <summary>
        /// Handles clicks on the grid. It copies the first selected data row into CommonClipBoard,
        /// then reuses the SelectionChanged handler to update Program.BuySell and Program.OrderId.
        /// </summary>
        private void GridEX1_Click(object sender, EventArgs e)
        {
            if (this.grdxOrder.GridEXObject == null) return;
            if (this.grdxOrder.GridEXObject.RowCount <= 0)
                return;
            if (this.grdxOrder.GridEXObject.SelectedItems.Count <= 0)
                return;
            // Only data rows pass this check; group headers and other row types return without
            // touching shared state.
            if (this.grdxOrder.GridEXObject.SelectedItems[0].RowType != RowType.Record && this.grdxOrder.GridEXObject.SelectedItems[0].RowType != RowType.RecordSelected)
                return;           

            GridEXRow row = this.grdxOrder.GridEXObject.SelectedItems[0].GetRow();            
            string stockId = (string.IsNullOrEmpty((row.Cells["StockID"].Value).ToString()) ? "" : (row.Cells["StockID"].Value).ToString());
            string buysell = (string.IsNullOrEmpty((row.Cells["BuySell"].Value).ToString().ToUpper()) ? "" : (row.Cells["BuySell"].Value).ToString().ToUpper());
            string orderId = (string.IsNullOrEmpty((row.Cells["OrderID"].Value).ToString()) ? "" : (row.Cells["OrderID"].Value).ToString());
            string orderStatus = (string.IsNullOrEmpty((row.Cells["OrderStatus"].Value).ToString().ToUpper()) ? "" : (row.Cells["OrderStatus"].Value).ToString().ToUpper());
            // BuySell and OrderStatus are stored upper-cased. The order ID goes under the
            // OrderAmendSell key whichever side the row is on.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clp_lblOrder, buysell);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderAmendSell, orderId);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.eOrderMode, orderStatus);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clp_StockCode, stockId);
            GridEXObject_SelectionChanged(sender, e);
        }

        /// <summary>
        /// Moves the select-all checkbox so it stays lined up with the grid header, because the
        /// header shifts down as grouping levels are added. With grid top T: 0 groups gives T+34; 1
        /// group gives T+(19+13)-3 = T+29; 2 groups give T+(36+13)-6 = T+43; 3 groups give
        /// T+(51+13)-9 = T+55.
        /// </summary>
        private void GridEXObject_GroupsChanged(object sender, GroupsChangedEventArgs e)
        {
            int GroupCount = this.grdxOrder.GridEXObject.RootTable.Groups.Count;
            int MaxHeight = this.grdxOrder.GridEXObject.Top;
            if (GroupCount == 0)
                this.chkAll.Top = MaxHeight + 34;
            else
                this.chkAll.Top = MaxHeight + ((GroupCount * (20 - GroupCount)) + 13) - (GroupCount * 3);
        }

        /// <summary>
        /// Commits an edited cell and tries to keep the same row position afterwards.
        /// </summary>
        private void GridEXObject_CellValueChanged(object sender, ColumnActionEventArgs e)
        {
            // The row position under the pointer is read before UpdateData, which may move the
            // current row. It is put back only if it still falls within RowCount.
            int RowIndex = this.grdxOrder.GridEXObject.RowPositionFromPoint();
            this.grdxOrder.GridEXObject.UpdateData();
            if (this.grdxOrder.GridEXObject.RowCount >= RowIndex)
                this.grdxOrder.GridEXObject.Row = RowIndex;
        }

        /// <summary>
        /// Publishes the first selected data row's BuySell and OrderID to the Program fields. If a
        /// cell read throws, the exception is swallowed and the fields keep whatever they held
        /// before.
        /// </summary>
        private void GridEXObject_SelectionChanged(object sender, EventArgs e)
        {
            if (this.grdxOrder.GridEXObject.SelectedItems.Count <= 0)
                return;
            if (this.grdxOrder.GridEXObject.SelectedItems[0].RowType != RowType.Record && this.grdxOrder.GridEXObject.SelectedItems[0].RowType != RowType.RecordSelected)
                return;
            if (this.grdxOrder.GridEXObject.RowCount <= 0)
                return;

            try
            {
                GridEXRow row = this.grdxOrder.GridEXObject.SelectedItems[0].GetRow();
                Program.BuySell = row.Cells["BuySell"].Value.ToString();
                Program.OrderId = row.Cells["OrderID"].Value.ToString();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Unlike SelectionChanged, this reads the cells' display Text rather than Value. It
        /// recalculates the summary on every current-cell change, even when the row read fails.
        /// </summary>
        private void GridEXObject_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.grdxOrder.GridEXObject.CurrentRow != null)
                {
                    Program.BuySell = this.grdxOrder.GridEXObject.CurrentRow.Cells["BuySell"].Text;
                    Program.OrderId = this.grdxOrder.GridEXObject.CurrentRow.Cells["OrderID"].Text;
                }
            }
            catch
            {
            }
            this.recalSummaryGrid();
        }

        /// <summary>
        /// TargetColumn is null, so a matching BuySell value styles the whole row rather than one
        /// cell.
        /// </summary>
        private void set_fmtcond_BuySell(string Condition, System.Drawing.Color Clr)
        {
            GridEXFormatCondition format = new GridEXFormatCondition(grdxOrder.GridEXObject.RootTable.Columns["BuySell"], ConditionOperator.Equal, Condition);
            format.FormatStyle.ForeColor = Clr;
            format.FormatStyle.FontBold = TriState.True;
            format.TargetColumn = null;
            grdxOrder.GridEXObject.RootTable.FormatConditions.Add(format);
        }

        /// <summary>
        /// TargetColumn is the OrderStatus column itself, so only that cell is coloured and bolded.
        /// </summary>
        private void set_fmtcond_OrderStatus(string Condition, System.Drawing.Color Clr)
        {
            GridEXColumn column1 = grdxOrder.GridEXObject.RootTable.Columns["OrderStatus"];
            GridEXFormatCondition format = new GridEXFormatCondition(column1, ConditionOperator.Equal, Condition);
            format.FormatStyle.ForeColor = Clr;
            format.FormatStyle.FontBold = TriState.True;
            format.TargetColumn = column1;
            grdxOrder.GridEXObject.RootTable.FormatConditions.Add(format);
        }

        /// <summary>
        /// Clears the shared selection so other forms no longer see this grid's order. It detaches
        /// from OnAllOrderLastData so the dataset stops calling back into the closed form. It then
        /// saves the layout with FileMode.Create, which overwrites any earlier file; save errors
        /// are swallowed.
        /// </summary>
        private void Form200_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.BuySell = "";
            Program.OrderId = "";
            Program.DSetTALRANIA.OnAllOrderLastData -= DSetTALRANIA_OnAllOrderLastData;

            string SettingName = "AllOrder.gxl";
            try
            {
                System.IO.FileStream fs = new System.IO.FileStream(Program.LayoutsPath + SettingName, System.IO.FileMode.Create);
                this.grdxOrder.GridEXObject.SaveLayoutFile(fs);
                fs.Close();
            }
            catch 
            {
            }
        }

        /// <summary>
        /// Clears the root table's conditions through GridEX1, then adds two BuySell conditions and
        /// five OrderStatus conditions through GridEXObject. The comparison is Equal on the raw
        /// value, so "o" and "O" are separate cases with different colours.
        /// </summary>
        private void initGridXFormatCondition()
        {
            this.grdxOrder.GridEX1.RootTable.FormatConditions.Clear();

                set_fmtcond_BuySell("B", System.Drawing.Color.Red);
                set_fmtcond_BuySell("S", System.Drawing.Color.LimeGreen);
                set_fmtcond_OrderStatus("o", System.Drawing.Color.Maroon);
                set_fmtcond_OrderStatus("O", System.Drawing.Color.BlueViolet);
                set_fmtcond_OrderStatus("A", System.Drawing.Color.Magenta);
                set_fmtcond_OrderStatus("R", System.Drawing.Color.Brown);
                set_fmtcond_OrderStatus("P", System.Drawing.Color.Blue);
        }

        /// <summary>
        /// The binding sources are repointed from the designer's empty S21DSet instance to the live
        /// Program.DSetTALRANIA tables. Format conditions can only be built after this step,
        /// because they look up grid columns by name.
        /// </summary>
        private void frm200_Load(object sender, EventArgs e)
        {
            this.bsOrder.DataSource = Program.DSetTALRANIA.Order;
            this.Stock.DataSource = Program.DSetTALRANIA.Stock;            
            this.grdxOrder.GridEXObject.DataSource = this.bsOrder;
            this.initGridXFormatCondition();            

            this.grdxOrder.GridEXObject.CellValueChanged += new ColumnActionEventHandler(this.GridEXObject_CellValueChanged);
            this.grdxOrder.GridEXObject.CurrentCellChanged += new EventHandler(this.GridEXObject_CurrentCellChanged);
            this.grdxOrder.GridEXObject.SelectionChanged += new EventHandler(this.GridEXObject_SelectionChanged);
            this.grdxOrder.GridEXObject.GroupsChanged += new GroupsChangedEventHandler(this.GridEXObject_GroupsChanged);
            this.grdxOrder.GridEX1.Click += new System.EventHandler(this.GridEX1_Click);
            this.grdxOrder.GridEX1.BackColorChanged += new System.EventHandler(this.GridEX1_BackColorChanged);
            this.grdxOrder.GridEXObject.RootTable.RemoveFilter();
            this.grdxOrder.GridEX1.ScrollBarWidth = 12;

            this.grdxOrder.GridEXObject.KeyDown += grdxOrder_KeyDown;

            this.grdxOrder.GridEX1.RowCountChanged += new System.EventHandler(this.GridEX1_RowCountChanged);
            this.grdxOrder.GridEX1.GroupByBoxVisible = false;

            // Walks backwards so each RemoveAt leaves the unvisited lower indices in place. The
            // loop stops at i > 0, so item 0 is kept; with 5 items it removes 4, 3, 2 and 1.
            for (int i = this.grdxOrder.GridEXObject.ContextMenuStrip.Items.Count - 1; i > 0; i--)
            {
                this.grdxOrder.GridEXObject.ContextMenuStrip.Items.RemoveAt(i);
            }
            // gridM is given the grid and all its menu flags before InsertGridMenu runs, so the
            // inserted menu reflects these settings.
            gridM.GridObject = this.grdxOrder;
            gridM.ShowBuyMenu = true;
            gridM.ShowSellMenu = true;
            gridM.ShowAmendMenu = true;
            gridM.ShowAmendHitMenu = true;
            gridM.ShowWithdrawMenu = true;
            gridM.strBidPrice = "0";
            gridM.strOfferPrice = "0";
            gridM.StrColumnName = "StockID";
            gridM.InsertGridMenu();            

            // These placeholder strings are matched case-insensitively in filter_AllOrder and in
            // the Enter/Leave handlers to mean "no filter", so any change here needs matching
            // changes there. SelectedIndex 0 selects the "Buy / Sell" and "Status" items.
            cboStockID.Text = "Stock-ID";
            cboBuySell.SelectedIndex = 0;
            cboOrderStatus.SelectedIndex = 0;
            txtOrderID.Text = "OrderID";
            txtMarketOrderID.Text = "IDX OrderID";

            String tips;
            // This text, with real line breaks, replaces the tooltip that InitializeComponent set
            // on lblVolume.
            tips = "Tips: All calculation will automatically re-calculate when use filter.\n";
            tips += "For Amended Partial Match, please see Net Buy/Net Sell position on Trade List form.\n";
            tips += "Net Sell will appear if Sell > Net Buy.\n";
            tips += "Net Buy will appear if Buy - Sell >= 0";
            lblVolTooltips.SetError(lblVolume,tips);

            // The first filter runs before subscribing, so the summary is already calculated once
            // when dataset events start to arrive.
            this.filter_AllOrder();
            Program.DSetTALRANIA.OnAllOrderLastData += DSetTALRANIA_OnAllOrderLastData;
        }

        /// <summary>
        /// Recalculates the net summary whenever the shared dataset raises OnAllOrderLastData.
        /// </summary>
        private void DSetTALRANIA_OnAllOrderLastData(object sender, EventArgs e)
        {
            this.recalSummaryGrid();
        }

        /// <summary>
        /// Rebuilds the colour conditions whenever the grid's back colour changes.
        /// </summary>
        private void GridEX1_BackColorChanged(object sender, EventArgs e)
        {
            this.initGridXFormatCondition();
        }

        /// <summary>
        /// Every change in row count resets sorting to OrderID alone, which replaces any sort the
        /// user picked, and then recalculates the summary.
        /// </summary>
        private void GridEX1_RowCountChanged(object sender, EventArgs e)
        {
            grdxOrder.GridEX1.RootTable.SortKeys.Clear();
            grdxOrder.GridEX1.RootTable.SortKeys.Add("OrderID");

            //do count summary here.
            recalSummaryGrid();
        }

        /// <summary>
        /// Copies the checkbox state into the Selected cell of every data row the grid reports.
        /// Group rows are skipped. Because filter_AllOrder sets Checked to false, a filter run that
        /// unchecks the box also clears Selected on those rows.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            GridEXRow wkGridRow = null;

            if (this.grdxOrder.GridEXObject.RowCount == 0)
                return;

            for (int k = 0; k < this.grdxOrder.GridEXObject.RowCount; k++)
            {
                wkGridRow = this.grdxOrder.GridEXObject.GetRow(k);
                if (wkGridRow.RowType == RowType.Record)
                {
                    wkGridRow.BeginEdit();
                    wkGridRow.Cells["Selected"].Value = this.chkAll.Checked;
                    wkGridRow.EndEdit();
                }
            }
        }

        /// <summary>
        /// Passes keys to the grid key handler, so shortcuts such as Ctrl+Space and F12 still work
        /// while the checkbox has focus.
        /// </summary>
        private void chkAll_KeyDown(object sender, KeyEventArgs e)
        {
            grdxOrder_KeyDown(sender, e);
        }

        /// <summary>
        /// Asks for all orders for the logged-in user and status. The current filter is reapplied
        /// as soon as the request call returns.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
            filter_AllOrder();
        }

        /// <summary>
        /// Records this form as the last active one and rebuilds the format conditions each time
        /// the form is activated.
        /// </summary>
        private void Form200_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;

            this.initGridXFormatCondition();
        }

        /// <summary>
        /// Shortcut hook from IFormHandleShortcut. Returning true means the click was handled here,
        /// refusals included; returning false lets the caller go on. A withdraw that passes the
        /// owner check skips the amend block and returns false. Every amend path returns true,
        /// whether or not a form was shown.
        /// </summary>
        public bool MenuItemClick(object sender, System.EventArgs e)
        {
            GridEXRow wkGridRow = null;
            int menuIndex = Program.GetTag(sender);
            if (menuIndex == MenuTagWithdraw)
            {
                wkGridRow = this.grdxOrder.GridEXObject.GetRow();
                if (wkGridRow == null) return true;
                // The EntryBy owner check compares against LoginData.UserId and the DEMOADM
                // substring; this is the same rule the amend branch applies below.
                string wkEntryBy = wkGridRow.Cells["EntryBy"].Value.ToString();
                // Owner check: the order's EntryBy must be the logged-in user id or contain DEMOADM.
                if (!(wkEntryBy == Program.DSetTALRANIA.LoginData.UserId || wkEntryBy.Contains("DEMOADM")))
                {
                    show_warning_message_box("Cannot withdraw this order");
                    return true;
                }
            }
            if (menuIndex == MenuTagAmendBuy || menuIndex == MenuTagAmendSell)
            {
                wkGridRow = this.grdxOrder.GridEXObject.GetRow();
                if (wkGridRow == null) return true;
                string entryBy = wkGridRow.Cells["EntryBy"].Value.ToString();
                if (!(entryBy == Program.DSetTALRANIA.LoginData.UserId || entryBy.Contains("DEMOADM")))
                {
                    show_warning_message_box("Cannot amend this order");
                    return true;
                }

                S21DSet.RTUserRow[] DrUser;
                // Single quotes in the user ID are doubled so the DataTable filter expression
                // stays one string literal. The first matching RTUser row decides amend rights,
                // and a value of "0" in the column for the row's side denies the amend.
                DrUser = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId.Replace("'", "''") + "'");

                if ((wkGridRow.Cells["BuySell"].Value.ToString() == "B"))
                {
                    if (DrUser[0].AmmendOrderBuy == "0")
                    {
                        show_warning_message_box("Access Denied!");
                        return true;
                    }
                }
                else
                {
                    if (DrUser[0].AmmendOrderSell == "0")
                    {
                        show_warning_message_box("Access Denied!");
                        return true;
                    }
                }

                try
                {
                    // Upper-casing the status means a lower-case "o" becomes "O" and is accepted.
                    // For example, status "o" on a buy row leads to PubDisplayForm(11), while
                    // status "a" becomes "A" and no form is shown.
                    string strStan = (
                        string.IsNullOrEmpty(wkGridRow.Cells["OrderStatus"].Value.ToString().ToUpper())
                        ? "" : wkGridRow.Cells["OrderStatus"].Value.ToString().ToUpper()
                    );

                    if (strStan == "O" || strStan == "P" || strStan == "E" || strStan == "B" || strStan == "S")
                    {
                        if (wkGridRow.Cells["BuySell"].Value.ToString() == "B")
                            Program.AppFrmMain.PubDisplayForm(MenuTagAmendBuy);
                        else
                            Program.AppFrmMain.PubDisplayForm(MenuTagAmendSell);
                    }
                }
                catch 
                {
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Alt+A and F3 accept only the exact statuses "o", "O" or "P" (case-sensitive) on B or S
        /// rows. A match copies the row to Program.BuySell and Program.OrderId; any other status
        /// resets them to "" and "0". Only F3 then opens the amend form. Rows that are neither B
        /// nor S leave the fields unchanged.
        /// </summary>
        private void grdxOrder_KeyDown(object sender, KeyEventArgs e)
        {
            GridEXRow wkGridRow = null;
            if (e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.A:
                        wkGridRow = this.grdxOrder.GridEXObject.SelectedItems[0].GetRow();
                        if (wkGridRow.Cells["BuySell"].Value.ToString() == "B")
                        {
                            if (wkGridRow.Cells["OrderStatus"].Value.ToString() == "o" || wkGridRow.Cells["OrderStatus"].Value.ToString() == "O"
                                || wkGridRow.Cells["OrderStatus"].Value.ToString() == "P")
                            {
                                Program.BuySell = wkGridRow.Cells["BuySell"].Value.ToString();
                                Program.OrderId = wkGridRow.Cells["OrderID"].Value.ToString();
                            }
                            else
                            {
                                Program.BuySell = "";
                                Program.OrderId = "0";
                            }
                        }
                        else if (wkGridRow.Cells["BuySell"].Value.ToString() == "S")
                        {
                            if (wkGridRow.Cells["OrderStatus"].Value.ToString() == "o" || wkGridRow.Cells["OrderStatus"].Value.ToString() == "O"
                                || wkGridRow.Cells["OrderStatus"].Value.ToString() == "P")
                            {
                                Program.BuySell = wkGridRow.Cells["BuySell"].Value.ToString();
                                Program.OrderId = wkGridRow.Cells["OrderID"].Value.ToString();
                            }
                            else
                            {
                                Program.BuySell = "";
                                Program.OrderId = "0";
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else if (e.Control)
            {
                // Toggling chkAll raises chkAll_CheckedChanged, which applies the new state to
                // every data row.
                if (e.KeyCode == Keys.Space)
                {
                    //select all
                    this.chkAll.Checked = !(this.chkAll.Checked);
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    // Flips the Selected cell of the first selected row and commits it with
                    // UpdateData. Any exception, such as an empty selection, is swallowed.
                    case Keys.Space:
                        try
                        {
                            wkGridRow = this.grdxOrder.GridEXObject.SelectedItems[0].GetRow();
                            if ((bool)wkGridRow.Cells["Selected"].Value)
                            {
                                wkGridRow.Cells["Selected"].Value = false;
                            }
                            else
                            {
                                wkGridRow.Cells["Selected"].Value = true;
                            }
                            this.grdxOrder.GridEXObject.UpdateData();
                        }
                        catch { }
                        break;
                    case Keys.F3:
                        if (grdxOrder.GridEXObject.SelectedItems.Count == 0)
                            return;
                        wkGridRow = this.grdxOrder.GridEXObject.SelectedItems[0].GetRow();
                        if (wkGridRow.Cells["BuySell"].Value.ToString() == "B")
                        {
                            if (wkGridRow.Cells["OrderStatus"].Value.ToString() == "o" || wkGridRow.Cells["OrderStatus"].Value.ToString() == "O"
                                || wkGridRow.Cells["OrderStatus"].Value.ToString() == "P")
                            {
                                Program.BuySell = wkGridRow.Cells["BuySell"].Value.ToString();
                                Program.OrderId = wkGridRow.Cells["OrderID"].Value.ToString();
                                Program.AppFrmMain.FormCollectionManager.DisplayForm(MenuTagAmendBuy);
                            }
                            else
                            {
                                Program.BuySell = "";
                                Program.OrderId = "0";
                            }
                        }
                        else if (wkGridRow.Cells["BuySell"].Value.ToString() == "S")
                        {
                            if (wkGridRow.Cells["OrderStatus"].Value.ToString() == "o" || wkGridRow.Cells["OrderStatus"].Value.ToString() == "O"
                                || wkGridRow.Cells["OrderStatus"].Value.ToString() == "P")
                            {
                                Program.BuySell = wkGridRow.Cells["BuySell"].Value.ToString();
                                Program.OrderId = wkGridRow.Cells["OrderID"].Value.ToString();
                                Program.AppFrmMain.FormCollectionManager.DisplayForm(MenuTagAmendSell);
                            }
                            else
                            {
                                Program.BuySell ="";
                                Program.OrderId = "0";
                            }
                        }
                        break;
                    // Opens the withdraw form only when the grid has at least one record.
                    case Keys.F12:
                        if (this.grdxOrder.GridEXObject.RecordCount == 0)
                            return;
                        Program.AppFrmMain.FormCollectionManager.DisplayForm(MenuTagWithdraw);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows a warning with a single OK button and right-aligned text.
        /// </summary>
        private static void show_warning_message_box(string message)
        {
            System.Windows.Forms.MessageBox.Show(message, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
        }

        /// <summary>
        /// When the clipboard flag IsUpdateToText reads TRUE (any case), the form works as a
        /// picker. It copies the double-clicked order into the Program fields and the clipboard,
        /// then closes itself. Otherwise the double-click goes to gridM.gridDblClick with "Form204"
        /// and tag 204.
        /// </summary>
        private void grdxOrder_DoubleClick(object sender, EventArgs e)
        {
            if (Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.IsUpdateToText).ToUpper() == "TRUE")
            {
                GridEXRow wkGridRow = null;

                try
                {
                    wkGridRow = this.grdxOrder.GridEXObject.SelectedItems[0].GetRow();
                    Program.BuySell = wkGridRow.Cells["BuySell"].Value.ToString();
                    Program.OrderId = wkGridRow.Cells["OrderID"].Value.ToString();
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockId, wkGridRow.Cells["StockID"].Value.ToString());
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderID, Program.OrderId);
                }
                catch
                {
                }
                Close();
                return;
            }
            gridM.gridDblClick("Form204", MenuTagForm204);
        }

        /// <summary>
        /// Turns a status combo item into the letter string that filter_AllOrder passes as the
        /// value of an In condition on OrderStatus. The text is trimmed and upper-cased first, so
        /// "Open Order" matches "OPEN ORDER" and gives "O". Any text not listed gives the same
        /// string as ALL.
        /// </summary>
        private string getOrderStatus(string _strStatus)
        {
            string wkStatus = "";
            switch (_strStatus.Trim().ToUpper())
            {
                case "ALL":
                    wkStatus = "OMPREaowrWABS";
                    break;
                case "WAIT TO SEND":
                    wkStatus = "aoB";
                    break;
                case "OPEN ORDER":
                    wkStatus = "O";
                    break;
                case "PARTIAL MATCH":
                    wkStatus = "P";
                    break;
                case "MATCH":
                    wkStatus = "MP";
                    break;
                case "WAIT TO WITHDRAW":
                    wkStatus = "w";
                    break;
                case "WITHDRAW ORDER":
                    wkStatus = "W";
                    break;
                case "WAIT TO AMEND":
                    wkStatus = "a";
                    break;
                case "AMENDED ORDER":
                    wkStatus = "A";
                    break;
                case "REJECTED ORDER":
                    wkStatus = "R";
                    break;
                default:
                    wkStatus = "OMPREaowrWABS";
                    break;
            }
            return wkStatus;
        }

        /// <summary>
        /// Reads every filter control, maps placeholder text to "" or "ALL", and builds one
        /// condition group. The first condition, BuySell not equal to "8", is always added. isEmpty
        /// is set to true right after it, so every later condition is joined with And and
        /// ApplyFilter always runs. For example, stock "abc", Buy and Open Order give
        /// BuySell&lt;&gt;"8" And StockID="ABC" And BuySell="B" And OrderStatus In "O".
        /// </summary>
        private void filter_AllOrder()
        {            
            chkAll.Checked = false;
            string wkValue = "";
            bool isEmpty = false;

            string _stkId = (cboStockID.Text.Trim().ToUpper() == "STOCK-ID" ? "" : cboStockID.Text.Trim());
            // The placeholder item and "ALL" both skip the side condition. For "Buy" or "Sell",
            // the first letter ("B" or "S") becomes the filter value.
            string _buySell = (cboBuySell.Text.Trim().ToUpper() == "BUY / SELL" ? "ALL" : cboBuySell.Text.Trim());
            string _ordStatus = (cboOrderStatus.Text.Trim().ToUpper() == "STATUS" ? "ALL" : cboOrderStatus.Text.Trim());
            string _ordId = (txtOrderID.Text.Trim().ToUpper() == "ORDERID" ? "" : txtOrderID.Text.Trim());
            string _mktOrdId = (txtMarketOrderID.Text.Trim().ToUpper() == "IDX ORDERID" ? "" : txtMarketOrderID.Text.Trim());

            GridEXFilterCondition condition;
            GridEXFilterCondition grpCondition = new GridEXFilterCondition();
            condition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["BuySell"], ConditionOperator.NotEqual, "8");
            grpCondition.AddCondition(condition);
            isEmpty = true;

            //if IDX Order ID
            if (_mktOrdId != "" && _mktOrdId.ToUpper() != "ALL")
            {
                wkValue = _mktOrdId;
                condition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["MarketOrderID"], ConditionOperator.Equal, wkValue);
                grpCondition.AddCondition(LogicalOperator.And, condition);
            }

            if (_ordId != "" && _ordId.ToUpper() != "ALL")
            {
                wkValue = _ordId;
                condition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["OrderID"], ConditionOperator.Equal, wkValue);
                if (isEmpty == false)
                {
                    grpCondition.AddCondition(condition);
                    isEmpty = true;
                }
                else
                {
                    grpCondition.AddCondition(LogicalOperator.And, condition);
                }
            }

            if (_stkId != "" && _stkId.ToUpper() != "ALL")
            {
                // Stock IDs are upper-cased before matching, while both order ID boxes are
                // compared exactly as typed.
                wkValue = _stkId.ToUpper();
                condition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["StockID"], ConditionOperator.Equal, wkValue);
                grpCondition.AddCondition(LogicalOperator.And, condition);
            }

            if (_buySell != "" && _buySell.ToUpper() != "ALL")
            {
                wkValue = _buySell.Substring(0, 1);
                condition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["BuySell"], ConditionOperator.Equal, wkValue);
                if (isEmpty == false)
                {
                    grpCondition.AddCondition(condition);
                    isEmpty = true;
                }
                else
                {
                    grpCondition.AddCondition(LogicalOperator.And, condition);
                }
            }

            if (_ordStatus != "" && _ordStatus.ToUpper() != "ALL")
            {
                wkValue = this.getOrderStatus(_ordStatus);

                //if it is CommonOrder
                if (Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.IsUpdateToText).Trim().ToUpper() == "TRUE")
                {
                    // In picker mode, any specific status choice is replaced by this fixed letter
                    // set; choosing ALL still adds no status condition.
                    wkValue = "OPEo";
                }

                condition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["OrderStatus"], ConditionOperator.In, wkValue);
                if (isEmpty == false)
                {
                    grpCondition.AddCondition(condition);
                    isEmpty = true;
                }
                else
                {
                    grpCondition.AddCondition(LogicalOperator.And, condition);
                }
            }

            // The previous filter is removed before the new group is applied, and the summary is
            // then recalculated over the rows left visible.
            grdxOrder.GridEXObject.RootTable.RemoveFilter();            
            if (isEmpty == true)
            {
                grdxOrder.GridEXObject.RootTable.ApplyFilter(grpCondition);
            }

            this.recalSummaryGrid();
        }

        /// <summary>
        /// Resets every filter control to empty or its first item and refilters. Changing an index
        /// can also raise SelectedIndexChanged, which runs filter_AllOrder as well. Empty text
        /// counts as "no filter", the same as the placeholders. The filter panel's visibility then
        /// follows the checkbox.
        /// </summary>
        private void chkFilter_CheckedChanged(object sender, EventArgs e)
        {
            this.cboStockID.SelectedIndex = -1;
            this.cboBuySell.SelectedIndex = 0;
            this.cboOrderStatus.SelectedIndex = 0;
            this.cboStockID.Text = "";
            this.txtOrderID.Text = "";
            this.txtMarketOrderID.Text = "";
            this.filter_AllOrder();

            if (this.chkFilter.Checked)
            {
                this.pnlFilter.Visible = true;
            }
            else
            {
                this.pnlFilter.Visible = false;
            }
        }

        /// <summary>
        /// Shared by all three combos. It clears the Selected flags in the Order table before
        /// refiltering, so rows hidden by the new filter are not left marked.
        /// </summary>
        private void cboStockID_SelectedIndexChanged(object sender, EventArgs e)
        {
            clearGridSelection();
            filter_AllOrder();
        }

        /// <summary>
        /// Shared key handler for the combos. Return refilters and then upper-cases the stock text,
        /// so the box shows what filter_AllOrder matched against.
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
        /// Shared by both ID boxes. stsExecute is reset so the Leave that follows does not run the
        /// same filter a second time.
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
                clearGridSelection();
                filter_AllOrder();
                stsExecute = false;
            }
        }

        /// <summary>
        /// Shared Leave handler for both ID boxes; it puts back the placeholder in whichever box is
        /// empty. Assigning the placeholder raises TextChanged, which sets stsExecute, so leaving
        /// an emptied box always refilters. filter_AllOrder reads the placeholder back as "".
        /// </summary>
        private void txtOrderID_Leave(object sender, EventArgs e)
        {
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
            if (stsExecute)
            {
                clearGridSelection();
                filter_AllOrder();
                stsExecute = false;
            }
        }

        /// <summary>
        /// Marks that an ID box changed, so the next Leave runs the filter.
        /// </summary>
        private void txtOrderID_TextChanged(object sender, EventArgs e)
        {
            stsExecute = true;
        }

        /// <summary>
        /// Shared Leave handler for the three combos. Only the stock combo can hold free text, so
        /// it is the only one given back placeholder text; the other two are only greyed when their
        /// placeholder item is selected.
        /// </summary>
        private void cboStockID_Leave(object sender, EventArgs e)
        {
            if (cboStockID.Text.Trim().ToUpper() == "")
            {
                cboStockID.Text = "Stock-ID";
                cboStockID.ForeColor = Color.Gray;
            }
            if (cboBuySell.Text.Trim().ToUpper() == "BUY / SELL")
            {
                cboBuySell.ForeColor = Color.Gray;
            }
            if (cboOrderStatus.Text.Trim().ToUpper() == "STATUS")
            {
                cboOrderStatus.ForeColor = Color.Gray;
            }
        }

        /// <summary>
        /// Clears the stock placeholder so typing starts from empty. The two DropDownList combos
        /// below cannot hold free text, so their Enter handlers only recolour.
        /// </summary>
        private void cboStockID_Enter(object sender, EventArgs e)
        {
            if (cboStockID.Text.Trim().ToUpper() == "STOCK-ID")
            {
                cboStockID.Text = "";
                cboStockID.ForeColor = Color.Black;
            }
        }

        private void cboBuySell_Enter(object sender, EventArgs e)
        {
            if (cboBuySell.Text.Trim().ToUpper() == "BUY / SELL")
            {
                cboBuySell.ForeColor = Color.Black;
            }
        }

        private void cboOrderStatus_Enter(object sender, EventArgs e)
        {
            if (cboOrderStatus.Text.Trim().ToUpper() == "STATUS")
            {
                cboOrderStatus.ForeColor = Color.Black;
            }
        }

        private void txtOrderID_Enter(object sender, EventArgs e)
        {
            if (txtOrderID.Text.Trim().ToUpper() == "ORDERID")
            {
                txtOrderID.Text = "";
                txtOrderID.ForeColor = Color.Black;
            }
        }

        private void txtMarketOrderID_Enter(object sender, EventArgs e)
        {
            if (txtMarketOrderID.Text.Trim().ToUpper() == "IDX ORDERID")
            {
                txtMarketOrderID.Text = "";
                txtMarketOrderID.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Sends the click to the MDI parent's amend menu handler. The parent must be a FormMain,
        /// otherwise the cast throws.
        /// </summary>
        private void btnAmend_Click(object sender, EventArgs e)
        {
            ((FormMain)MdiParent).mnuitemAmmendB_Click(sender, e);
        }

        private void btnWithdraw_Click(object sender, EventArgs e)
        {
            ((FormMain)MdiParent).mnuitemWithdraw_Click(sender, e);
        }

        /// <summary>
        /// Shared by three buttons; any of them sets the hand cursor on all three at once, and
        /// MouseLeave resets all three.
        /// </summary>
        private void button_MouseEnter(object sender, EventArgs e)
        {
            btnAmend.Cursor = Cursors.Hand;
            btnWithdraw.Cursor = Cursors.Hand;
            btnRefresh.Cursor = Cursors.Hand;
        }

        private void button_MouseLeave(object sender, EventArgs e)
        {
            btnAmend.Cursor = Cursors.Default;
            btnWithdraw.Cursor = Cursors.Default;
            btnRefresh.Cursor = Cursors.Default;
        }

        /// <summary>
        /// When the shared check returns true, Handled is set and the typed character is dropped;
        /// "-" is passed as an extra allowed character.
        /// </summary>
        private void cboStockID_KeyPress(object sender, KeyPressEventArgs e)
        {            
            e.Handled = Program.checkNotAlphanumericInput(e,"-");
        }

        private void txtOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Program.checkNotAlphanumericInput(e, "-");
        }

        private void txtMarketOrderID_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = Program.checkNotAlphanumericInput(e,"-");
        }
        
        /// <summary>
        /// Widens the status combo while its list is open so the longer item texts fit.
        /// DropDownClosed restores the designer width of 66.
        /// </summary>
        private void cboOrderStatus_DropDown(object sender, EventArgs e)
        {
            this.cboOrderStatus.Width = 224;
        }

        private void cboOrderStatus_DropDownClosed(object sender, EventArgs e)
        {
            this.cboOrderStatus.Width = 66;
        }

        /// <summary>
        /// Clears the Selected flag on every Order row that has it set, whether or not the grid
        /// shows the row. Per-row errors are swallowed. AcceptChanges then commits all pending
        /// changes in the whole Order table, not only these rows.
        /// </summary>
        private void clearGridSelection()
        {
            S21DSet.OrderRow[] DrOrder;
            
            DrOrder = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("selected=1");
            if (DrOrder == null)
                return;
            if (DrOrder.Length <= 0)
                return;
            
            for (int k = 0; k < DrOrder.Length; k++)
            {
                try
                {
                    DrOrder[k].Selected = false;
                }
                catch { }
            }
           Program.DSetTALRANIA.Order.AcceptChanges();
        }

        /// <summary>
        /// Goes through the data rows the grid currently shows. For rows whose status upper-cases
        /// to O or P, it adds the outstanding value (OrderVolume minus DoneVolume, times
        /// OrderPrice). For every row it also adds the Amount of each RT_Trade row with the same
        /// OrderID. Both are added to the buy or sell total by side. Empty cells count as 0. If a
        /// row throws, it keeps whatever it had added before the failing step.
        /// </summary>
        private void recalSummaryGrid()
        { 
            //totals cannot use grid calculation. because sorting and searching will count wrongly.
            //please use any method to count the grid summary.

            GridEXRow wkGridRow;
            double wkTBuy = 0, wkTSell = 0;
            S21DSet.RT_TradeRow[] DrTrade;

            for (int k = 0; k < grdxOrder.GridEXObject.RowCount; k++)
            {
                wkGridRow = grdxOrder.GridEXObject.GetRow(k);
                if (wkGridRow != null && wkGridRow.RowType == RowType.Record)
                {
                    try
                    {
                        if ((wkGridRow.Cells["OrderStatus"].Value.ToString().ToUpper() == "O")
                            || (wkGridRow.Cells["OrderStatus"].Value.ToString().ToUpper() == "P"))
                        {
                            double wkOrderVol = System.Convert.ToDouble((string.IsNullOrEmpty(wkGridRow.Cells["OrderVolume"].Value.ToString()) ? "0" : wkGridRow.Cells["OrderVolume"].Value.ToString()));
                            double wkDoneVol = System.Convert.ToDouble((string.IsNullOrEmpty(wkGridRow.Cells["DoneVolume"].Value.ToString()) ? "0" : wkGridRow.Cells["DoneVolume"].Value.ToString()));
                            if (wkGridRow.Cells["BuySell"].Value.ToString() == "B")
                            {
                                // Example: a buy order with volume 1000, done 400 and price 500
                                // adds 600 × 500 = 300,000. A trade Amount of 200,000 on it makes
                                // the buy total 500,000.
                                wkTBuy = wkTBuy + ((wkOrderVol - wkDoneVol) * System.Convert.ToDouble((string.IsNullOrEmpty(wkGridRow.Cells["OrderPrice"].Value.ToString()) ? "0" : wkGridRow.Cells["OrderPrice"].Value.ToString())));
                            }
                            else if (wkGridRow.Cells["BuySell"].Value.ToString() == "S")
                            {
                                wkTSell = wkTSell + ((wkOrderVol - wkDoneVol) * System.Convert.ToDouble((string.IsNullOrEmpty(wkGridRow.Cells["OrderPrice"].Value.ToString()) ? "0" : wkGridRow.Cells["OrderPrice"].Value.ToString())));
                            }
                        }
                        
                        //count the trade amt
                        DrTrade = (S21DSet.RT_TradeRow[])Program.DSetTALRANIA.RT_Trade.Select("OrderID=" + wkGridRow.Cells["OrderID"].Value.ToString());
                        if (DrTrade.Length > 0)
                        {
                            for (int j = 0; j < DrTrade.Length; j++)
                            { 
                                if (wkGridRow.Cells["BuySell"].Value.ToString() == "B")
                                {
                                    wkTBuy = wkTBuy + DrTrade[j].Amount;
                                }
                                else if (wkGridRow.Cells["BuySell"].Value.ToString() == "S")
                                {
                                    wkTSell = wkTSell + DrTrade[j].Amount;
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
            }

            // A tie counts as Net Buy and shows 0. The "#,##0" format with the invariant culture
            // rounds to a whole number with comma grouping; for example, buy 500,000 and sell
            // 200,000 show "300,000" under a red Net Buy label.
            if ((wkTBuy - wkTSell) >= 0)
            {
                txtVolume.Text = (wkTBuy - wkTSell).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                lblVolume.Text = "Net Buy";
                lblVolume.ForeColor = Color.Red;
            }
            else
            {
                txtVolume.Text = (wkTSell - wkTBuy).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                lblVolume.Text = "Net Sell";
                lblVolume.ForeColor = Color.Lime;
            }
        }

        /// <summary>
        /// Builds a filter expression from the data rows the grid shows, for example IDs 101 and
        /// 105 give "OrderID in (101,105)". Rows with an empty OrderID are skipped, and the
        /// EndsWith("(") check keeps a comma from coming before the first ID.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            GridEXRow wkGridRow = null;
            string wkOrderIdList = "OrderID in (";

            for (int k = 0; k < grdxOrder.GridEXObject.RowCount; k++)
            {
                wkGridRow = grdxOrder.GridEXObject.GetRow(k);
                if (wkGridRow != null && wkGridRow.RowType == RowType.Record)
                {
                    try
                    {
                        if (!string.IsNullOrEmpty(wkGridRow.Cells["OrderID"].Value.ToString()))
                        {
                            if (wkOrderIdList.EndsWith("("))
                            {
                                wkOrderIdList += wkGridRow.Cells["OrderID"].Value.ToString();
                            }
                            else
                            {
                                wkOrderIdList = wkOrderIdList + "," + wkGridRow.Cells["OrderID"].Value.ToString();
                            }
                        }
                    }
                    catch
                    { }
                }
            }

            wkOrderIdList += ")";

            // With no grid rows, the whole expression is replaced by "(0)" before it is passed to
            // printAllOrder.
            if (grdxOrder.GridEXObject.RowCount <= 0)
            {
                wkOrderIdList = "(0)";
            }
            
            Print _printCls = new Print();
            _printCls.printAllOrder(wkOrderIdList);            
        }
    }
}
