/*
 * Adds order-action items to a GridEXAdv grid's context menu, and handles clicks on those items
 * and double-clicks on rows. On each action it looks up the logged-in user's rights in the RTUser
 * table, reads the stock code and order fields from the chosen row, writes them to the shared
 * CommonClipBoard and opens a form through FormMain.GeneralDisplayForm. The caller must set the
 * write-only properties, including GridObject, before calling InsertGridMenu or gridDblClick,
 * because the handlers read ctlGrid and the flag fields when they run. Each menu item's Tag holds
 * the number that is later passed to GeneralDisplayForm. A closing state or page string on the
 * clipboard records which action was taken.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Janus.Windows.GridEX;
using System.Data.Sql;
using System.Data.SqlClient;


using TALRANIA.LayoutTools;
using TALRANIA.StringTicker;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Common;
using TALRANIA.Net.Data;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Holds the menu settings for one grid. It is configured through setters and then driven by
    /// InsertGridMenu, its click handlers and gridDblClick.
    /// </summary>
    public class GridMenu
    {
        #region Declaraion ---------------------------------------
        /// <summary>
        /// Only InsertGridMenu reads these five menu flags, so changing them after it has run adds
        /// or removes no items.
        /// </summary>
        private bool _showBuyMenu = false;
        private bool _showSellMenu = false;
        private bool _showAmendMenu = false;
        private bool _showAmendHitMenu = false;
        private bool _showWithdrawMenu = false;
        /// <summary>
        /// When true, gridDblClick takes the row under the mouse pointer instead of the first
        /// selected row.
        /// </summary>
        private bool _boolRowFocusIndex = false;
        /// <summary>
        /// When true, Buy and Sell take the code from _strCodeName instead of the grid, and
        /// gridDblClick picks BUY or SELL from the current column.
        /// </summary>
        private bool _boolFromOrderBook = false;
        /// <summary>
        /// Key of the grid cell that holds the stock code; when it is empty, the grid-based
        /// handlers return without doing anything.
        /// </summary>
        private string _strColumnName = "";
        /// <summary>
        /// Code supplied by the caller; in gridDblClick a non-empty value overrides the row's cell.
        /// </summary>
        private string _strCodeName = "";
        private string _strBidPrice = "0";
        private string _strOfferPrice = "0";

        /// <summary>
        /// Handlers use this without a null check, so it has to be assigned through GridObject
        /// first.
        /// </summary>
        private GridEXAdv ctlGrid;
        #endregion ---------------------------------------

        #region Properties ---------------------------------------

        #region  JanusFlagIntermediate - public ----------------------------------------
        /// <summary>
        /// These properties are write-only; the class reads its settings only through the backing
        /// fields.
        /// </summary>
        public bool ShowBuyMenu
        {
            set { _showBuyMenu = value; }
        }
        public bool ShowSellMenu
        {
            set { _showSellMenu = value; }
        }
        public bool ShowAmendMenu
        {
            set { _showAmendMenu = value; }
        }
        public bool ShowAmendHitMenu
        {
            set { _showAmendHitMenu = value; }
        }
        public bool ShowWithdrawMenu
        {
            set { _showWithdrawMenu = value; }
        }
        public bool BoolRowFocusIndex
        {
            set { _boolRowFocusIndex = value; }
        }
        public bool BoolFromOrderBook
        {
            set { _boolFromOrderBook = value; }
        }
        public string StrColumnName
        {
            set { _strColumnName = value; }
        }
        public string StrCodeName
        {
            set { _strCodeName = value; }
        }
        public string strBidPrice
        {
            set { _strBidPrice = value; }
        }
        public string strOfferPrice
        {
            set { _strOfferPrice = value; }
        }

        public GridEXAdv GridObject { set { ctlGrid = value; } }
        #endregion -----------------------------------------

        #endregion ---------------------------------------

        /// <summary>
        /// Removes earlier Buy and Sell items, then appends a separator and the enabled action
        /// items. Each item's Tag is a numeric string that its click handler converts back and
        /// passes to FormMain.GeneralDisplayForm, so changing a tag changes which form opens.
        /// </summary>
        public virtual void InsertGridMenu()
        {
            // Walks backward so RemoveAt doesn't shift the items still to be visited; index 0 is
            // never examined because the loop stops when c reaches 0.
            for (int c = ctlGrid.GridEXObject.ContextMenuStrip.Items.Count - 1; c > 0; c--)
            {
                // Only the texts BUY and SELL are matched; items added for Amend, Amend Hit or
                // Withdraw are left in place.
                switch (ctlGrid.GridEXObject.ContextMenuStrip.Items[c].Text.ToUpper().Trim())
                {
                    // Removing Buy also removes the item just before it and ends the loop.
                    // Example: for [X, Sep, Buy, Sell], c=3 removes Sell, c=2 removes Buy, then
                    // Sep is removed at index 1; c is set to 0, the continue makes it -1 and the
                    // loop exits, leaving [X].
                    case "BUY":
                        ctlGrid.GridEXObject.ContextMenuStrip.Items.RemoveAt(c);
                        try
                        {
                            ctlGrid.GridEXObject.ContextMenuStrip.Items.RemoveAt(c - 1);
                            c = 0;
                        }
                        catch { }
                        continue;
                    case "SELL":
                        ctlGrid.GridEXObject.ContextMenuStrip.Items.RemoveAt(c);
                        break;
                }
            }
            // One separator precedes the new group; the Amend Hit flag alone does not add one.
            if (_showBuyMenu || _showSellMenu || _showAmendMenu || _showWithdrawMenu)
            {
                ctlGrid.GridEX1.ContextMenuStrip.Items.Add(new ToolStripSeparator());
            }
            if (_showBuyMenu)
            {
                ToolStripItem ts = ctlGrid.GridEX1.ContextMenuStrip.Items.Add("Buy");
                // Clicking Buy passes this "9" to GeneralDisplayForm.
                ts.Tag = "9";
                ts.Click += new EventHandler(tsItemBuy_Click);
            }
            if (_showSellMenu)
            {
                ToolStripItem ts = ctlGrid.GridEX1.ContextMenuStrip.Items.Add("Sell");
                ts.Tag = "10";
                ts.Click += new EventHandler(tsItemSell_Click);
            }
            if (_showAmendMenu)
            {
                ToolStripItem ts = ctlGrid.GridEX1.ContextMenuStrip.Items.Add("Amend");
                // tsItemAmend_Click later rewrites the Tag of the AMEND item it finds to "11" or
                // "12", depending on the order side.
                ts.Tag = "11";
                ts.Click += new EventHandler(tsItemAmend_Click);
            }
            if (_showAmendHitMenu)
            {
                ToolStripItem ts = ctlGrid.GridEX1.ContextMenuStrip.Items.Add("Amend Hit");
                ts.Tag = "7";
                ts.Click += new EventHandler(tsItemAmendHit_Click);
            }
            if (_showWithdrawMenu)
            {
                ToolStripItem ts = ctlGrid.GridEX1.ContextMenuStrip.Items.Add("Withdraw");
                ts.Tag = "21";
                ts.Click += new EventHandler(tsItemWithdraw_Click);
            }
        }

        /// <summary>
        /// Checks the buy right and takes the code from _strCodeName or from the selected row. It
        /// then puts the code and prices on the clipboard, opens the form numbered by the item's
        /// Tag and sets the state to BUYREG.
        /// </summary>
        private void tsItemBuy_Click(object sender, EventArgs e)
        {
            // Finds the logged-in user's rights row with a filter expression on UserID; only the
            // first match is used.
            S21DSet.RTUserRow[] rtUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId + "'");
            if (rtUserRow == null || rtUserRow.Length == 0)
            {
                MessageBox.Show("Invalid User, Access Denied!");
                return;
            }
            // A flag value of "0" means denied; any other value, including an empty one, passes.
            if (rtUserRow[0].OrderEntryBuy == "0")
            {
                MessageBox.Show("Access Denied!");
                return;
            }

            string strCodeName = "";
            // Order-book callers supply the code directly, so no grid row is needed.
            if (_boolFromOrderBook)
            {
                strCodeName = _strCodeName;
            }
            else
            {
                #region validate and populate Parameter Variable
                if (ctlGrid.GridEXObject.RowCount <= 0)
                {
                    return;
                }
                if (_strColumnName == "")
                {
                    return;
                }
                if (ctlGrid.GridEXObject.SelectedItems.Count <= 0)
                {
                    return;
                }
                // Only data records and group headers are accepted; any other row type ends the
                // handler silently.
                if (!(ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.Record || ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.GroupHeader))
                {
                    return;
                }
                // Only the first selected item is used, even when several rows are selected.
                Janus.Windows.GridEX.GridEXRow dr = ctlGrid.GridEXObject.SelectedItems[0].GetRow();
                strCodeName = (string.IsNullOrEmpty(dr.Cells[_strColumnName].Value.ToString()) ? "" : dr.Cells[_strColumnName].Value.ToString());
                #endregion ---------
            }

            if (strCodeName == "")
            {
                return;
            }
            if (string.IsNullOrEmpty(_strBidPrice))
            {
                _strBidPrice = "0";
            }
            if (string.IsNullOrEmpty(_strOfferPrice))
            {
                _strOfferPrice = "0";
            }
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Code, strCodeName);
            // Both prices must be nonzero to be used. For example, bid "1250" with offer "0" falls
            // through to getBidOfferFromQuote for the code.
            if (Convert.ToDouble(_strBidPrice) != 0 && Convert.ToDouble(_strOfferPrice) != 0)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Bid, _strBidPrice);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Offer, _strOfferPrice);
            }
            else
            {
                Program.getBidOfferFromQuote(strCodeName, true);
            }
            // The Tag is read from sender by reflection and parsed with the invariant culture, so
            // "9" becomes 9.
            FormMain.GeneralDisplayForm(Convert.ToInt32(sender.GetType().GetProperty("Tag").GetValue(sender, null), System.Globalization.CultureInfo.InvariantCulture));
            // The state is written after GeneralDisplayForm returns, whereas the code and prices
            // are written before it.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "BUYREG");
        }
        /// <summary>
        /// Follows the same steps as Buy, but checks OrderEntrySell and sets SELLREG.
        /// </summary>
        private void tsItemSell_Click(object sender, EventArgs e)
        {
            S21DSet.RTUserRow[] rtUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId + "'");
            if (rtUserRow == null || rtUserRow.Length == 0)
            {
                MessageBox.Show("Invalid User, Access Denied!");
                return;
            }
            if (rtUserRow[0].OrderEntrySell == "0")
            {
                MessageBox.Show("Access Denied!");
                return;
            }

            string strCodeName = "";
            if (_boolFromOrderBook)
            {
                strCodeName = _strCodeName;
            }
            else
            {
                #region validate and populate Parameter Variable
                if (ctlGrid.GridEXObject.RowCount <= 0)
                {
                    return;
                }
                if (_strColumnName == "")
                {
                    return;
                }
                if (ctlGrid.GridEXObject.SelectedItems.Count <= 0)
                {
                    return;
                }
                if (!(ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.Record || ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.GroupHeader))
                {
                    return;
                }
                Janus.Windows.GridEX.GridEXRow dr = ctlGrid.GridEXObject.SelectedItems[0].GetRow();
                strCodeName = (string.IsNullOrEmpty(dr.Cells[_strColumnName].Value.ToString()) ? "" : dr.Cells[_strColumnName].Value.ToString());
                #endregion ---------
            }

            if (strCodeName == "")
            {
                return;
            }
            if (string.IsNullOrEmpty(_strBidPrice))
            {
                _strBidPrice = "0";
            }
            if (string.IsNullOrEmpty(_strOfferPrice))
            {
                _strOfferPrice = "0";
            }
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Code, strCodeName);
            if (Convert.ToDouble(_strBidPrice) != 0 && Convert.ToDouble(_strOfferPrice) != 0)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Bid, _strBidPrice);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Offer, _strOfferPrice);
            }
            else
            {
                Program.getBidOfferFromQuote(strCodeName, true);
            }
            FormMain.GeneralDisplayForm(Convert.ToInt32(sender.GetType().GetProperty("Tag").GetValue(sender, null), System.Globalization.CultureInfo.InvariantCulture));
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "SELLREG");
        }
        /// <summary>
        /// Amends the selected order. The order's side decides which right is checked and which
        /// form number the AMEND item's Tag carries; the row is also read through the OrderStatus
        /// and BuySell column keys.
        /// </summary>
        private void tsItemAmend_Click(object sender, EventArgs e)
        {
            // Only the user's existence is checked here; the amend right depends on the side,
            // which is read later.
            S21DSet.RTUserRow[] rtUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId + "'");
            if (rtUserRow == null || rtUserRow.Length == 0)
            {
                MessageBox.Show("Invalid User, Access Denied!");
                return;
            }

            string strCodeName = "";
            // Unlike Buy and Sell, Amend always reads from the grid and ignores
            // _boolFromOrderBook.
            if (ctlGrid.GridEXObject.RowCount <= 0)
            {
                return;
            }
            if (_strColumnName == "")
            {
                return;
            }
            if (ctlGrid.GridEXObject.SelectedItems.Count <= 0)
            {
                return;
            }
            if (!(ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.Record || ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.GroupHeader))
            {
                return;
            }
            Janus.Windows.GridEX.GridEXRow dr = ctlGrid.GridEXObject.SelectedItems[0].GetRow();
            strCodeName = (string.IsNullOrEmpty(dr.Cells[_strColumnName].Value.ToString()) ? "" : dr.Cells[_strColumnName].Value.ToString());

            string strOrderStatus = (string.IsNullOrEmpty(dr.Cells["OrderStatus"].Value.ToString().ToUpper()) ? "" : dr.Cells["OrderStatus"].Value.ToString().ToUpper());
            // Only statuses O, E, P, B and S can be amended; any other status, including an empty
            // one, is shown in the message and stops the handler.
            if (strOrderStatus != "O" && strOrderStatus != "E" && strOrderStatus != "P" && strOrderStatus != "B" && strOrderStatus != "S")
            {
                MessageBox.Show("Order Status : *(" + strOrderStatus + ")* can't be amend");
                return;
            }
            int intTag = -1;
            // Finds the highest-index item whose upper-cased text is exactly AMEND, so "Amend Hit"
            // doesn't match. Setting i to 0 stops the loop at the first hit, and index 0 is not
            // checked.
            for (int i = ctlGrid.GridEXObject.ContextMenuStrip.Items.Count - 1; i > 0; i--)
            {
                if (ctlGrid.GridEXObject.ContextMenuStrip.Items[i].Text.ToUpper() == "AMEND")
                {
                    intTag = i;
                    i = 0;
                }
            }
            // Without an AMEND item, the handler returns with no message.
            if (intTag == -1)
            {
                return;
            }
            string strOrderSide = (string.IsNullOrEmpty(dr.Cells["BuySell"].Value.ToString().ToUpper()) ? "" : dr.Cells["BuySell"].Value.ToString().ToUpper());
            if (strOrderSide == "")
            {
                return;
            }
            // Side "B" checks the buy right; any other non-empty side is treated as sell.
            if (strOrderSide == "B")
            {
                if (rtUserRow[0].AmmendOrderBuy == "0")
                {
                    MessageBox.Show("Access Denied!");
                    return;
                }
                // The new Tag stays on the menu item for later clicks. The GeneralDisplayForm call
                // below reads the Tag from sender, not from the item at this index.
                ctlGrid.GridEX1.ContextMenuStrip.Items[intTag].Tag = "11";
            }
            else
            {
                if (rtUserRow[0].AmmendOrderSell == "0")
                {
                    MessageBox.Show("Access Denied!");
                    return;
                }
                ctlGrid.GridEX1.ContextMenuStrip.Items[intTag].Tag = "12";
            }

            // The code check comes after the Tag change, so an empty code still leaves the
            // rewritten Tag in place.
            if (strCodeName == "")
            {
                return;
            }
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Code, strCodeName);
            // As in Buy and Sell, empty prices are reset to "0" here.
            if (string.IsNullOrEmpty(_strBidPrice))
            {
                _strBidPrice = "0";
            }
            if (string.IsNullOrEmpty(_strOfferPrice))
            {
                _strOfferPrice = "0";
            }
            // The same rule as in Buy applies: both prices must be nonzero, or the quote is used.
            if (Convert.ToDouble(_strBidPrice) != 0 && Convert.ToDouble(_strOfferPrice) != 0)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Bid, _strBidPrice);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Offer, _strOfferPrice);
            }
            else
            {
                Program.getBidOfferFromQuote(strCodeName, true);
            }
            FormMain.GeneralDisplayForm(Convert.ToInt32(sender.GetType().GetProperty("Tag").GetValue(sender, null), System.Globalization.CultureInfo.InvariantCulture));
            // AMDREG is set after the form opens, as in Buy and Sell.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "AMDREG");
        }

        /// <summary>
        /// Amend Hit passes the full order (side, id, status and code) under the clipboard names
        /// Form007 reads. Prices always come from the quote, never from the host.
        /// </summary>
        private void tsItemAmendHit_Click(object sender, EventArgs e)
        {
            #region validate and populate Parameter Variable
            // The grid and column checks come before the user lookup, so an empty grid returns
            // without the Invalid User message.
            if (ctlGrid.GridEXObject.RowCount <= 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(_strColumnName))
            {
                return;
            }
            S21DSet.RTUserRow[] rtUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId + "'");
            if (rtUserRow == null || rtUserRow.Length == 0)
            {
                MessageBox.Show("Invalid User, Access Denied!");
                return;
            }
            if (ctlGrid.GridEXObject.SelectedItems.Count <= 0)
            {
                return;
            }
            if (!(ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.Record || ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.GroupHeader))
            {
                return;
            }
            Janus.Windows.GridEX.GridEXRow dr = ctlGrid.GridEXObject.SelectedItems[0].GetRow();
            string strCodeName = (string.IsNullOrEmpty(dr.Cells[_strColumnName].Value.ToString()) ? "" : dr.Cells[_strColumnName].Value.ToString());

            // Side, order ID and status are read from the fixed column keys BuySell, OrderID and
            // OrderStatus.
            string strOrderSide = (string.IsNullOrEmpty(dr.Cells["BuySell"].Value.ToString().ToUpper()) ? "" : dr.Cells["BuySell"].Value.ToString().ToUpper());
            string strOrderID = (string.IsNullOrEmpty(dr.Cells["OrderID"].Value.ToString()) ? "" : dr.Cells["OrderID"].Value.ToString());
            string strOrderStatus = (string.IsNullOrEmpty(dr.Cells["OrderStatus"].Value.ToString().ToUpper()) ? "" : dr.Cells["OrderStatus"].Value.ToString().ToUpper());

            if (strOrderSide == "")
            {
                return;
            }
            if (strCodeName == "")
            {
                return;
            }
            // As in Amend, "B" checks the buy right and any other side checks the sell right.
            if (strOrderSide == "B")
            {
                if (rtUserRow[0].AmmendOrderBuy == "0")
                {
                    MessageBox.Show("Access Denied!");
                    return;
                }
            }
            else
            {
                if (rtUserRow[0].AmmendOrderSell == "0")
                {
                    MessageBox.Show("Access Denied!");
                    return;
                }
            }
            // Here the status check follows the rights check, the reverse of the order in Amend.
            if (strOrderStatus != "O" && strOrderStatus != "E" && strOrderStatus != "P" && strOrderStatus != "B" && strOrderStatus != "S")
            {
                MessageBox.Show("Order Status : *(" + strOrderStatus + ")* can't be amend");
                return;
            }
            #endregion ---------
            // This handler does not read the price fields.
            Program.getBidOfferFromQuote(strCodeName, true);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clp_lblOrder, strOrderSide);
            // The order ID is stored under OrderAmendSell for either side; the side itself goes
            // under clp_lblOrder.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.OrderAmendSell, strOrderID);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.eOrderMode, strOrderStatus);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clp_StockCode, strCodeName);
            // The Tag is read before clp_PageName is set, and the page name is set before the form
            // opens, unlike the REG states in the other handlers.
            int tag = Convert.ToInt32(sender.GetType().GetProperty("Tag").GetValue(sender, null), System.Globalization.CultureInfo.InvariantCulture);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clp_PageName, "AMDHIT");
            FormMain.GeneralDisplayForm(tag);
        }

        /// <summary>
        /// Withdraws the selected order after checking the WithdrawOrder right and that its status
        /// is O, E, P, B or S; prices always come from the quote.
        /// </summary>
        private void tsItemWithdraw_Click(object sender, EventArgs e)
        {
            #region validate and populate Parameter Variable
            if (ctlGrid.GridEXObject.RowCount <= 0)
            {
                return;
            }
            if (string.IsNullOrEmpty(_strColumnName))
            {
                return;
            }
            // The user lookup runs after the grid and column checks, as in Amend Hit.
            S21DSet.RTUserRow[] rtUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId + "'");
            if (rtUserRow == null || rtUserRow.Length == 0)
            {
                MessageBox.Show("Invalid User, Access Denied!");
                return;
            }
            if (rtUserRow[0].WithdrawOrder == "0")
            {
                MessageBox.Show("Access Denied!");
                return;
            }
            if (ctlGrid.GridEXObject.SelectedItems.Count <= 0)
            {
                return;
            }
            if (!(ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.Record || ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.GroupHeader))
            {
                return;
            }
            Janus.Windows.GridEX.GridEXRow dr = ctlGrid.GridEXObject.SelectedItems[0].GetRow();
            string strCodeName = (string.IsNullOrEmpty(dr.Cells[_strColumnName].Value.ToString()) ? "" : dr.Cells[_strColumnName].Value.ToString());
            string strOrderSide = (string.IsNullOrEmpty(dr.Cells["BuySell"].Value.ToString().ToUpper()) ? "" : dr.Cells["BuySell"].Value.ToString().ToUpper());

            string strOrderID = (string.IsNullOrEmpty(dr.Cells["OrderID"].Value.ToString()) ? "" : dr.Cells["OrderID"].Value.ToString());
            string strOrderStatus = (string.IsNullOrEmpty(dr.Cells["OrderStatus"].Value.ToString().ToUpper()) ? "" : dr.Cells["OrderStatus"].Value.ToString().ToUpper());

            // A non-empty side is required here even though the side is not passed on.
            if (strOrderSide == "")
            {
                return;
            }
            if (strCodeName == "")
            {
                return;
            }
            if (strOrderStatus != "O" && strOrderStatus != "E" && strOrderStatus != "P" && strOrderStatus != "B" && strOrderStatus != "S")
            {
                MessageBox.Show("Order Status : *(" + strOrderStatus + ")* can't be withdraw");
                return;
            }
            #endregion ---------
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Code, strCodeName);
            Program.getBidOfferFromQuote(strCodeName, true);
            FormMain.GeneralDisplayForm(Convert.ToInt32(sender.GetType().GetProperty("Tag").GetValue(sender, null), System.Globalization.CultureInfo.InvariantCulture));
            // WDRREG is written after the form opens.
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "WDRREG");
        }
        /// <summary>
        /// Handles a double-click on a row. _ParseTargetForm names the form checked with
        /// FormsCollectionManager.isFormActivate, and _parseTag is the number passed to
        /// GeneralDisplayForm. Code and prices go to the clipboard, rights are checked for tags 8,
        /// 9 and 10, and then a state is set: TRADELIST for tag 204, otherwise BUY or SELL.
        /// </summary>
        public void gridDblClick(string _ParseTargetForm, int _parseTag)
        {
            string strSelName = "";

            if (ctlGrid.GridEXObject.RowCount <= 0)
            {
                return;
            }
            if (ctlGrid.GridEXObject.SelectedItems.Count <= 0)
            {
                return;
            }
            if (!(ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.Record || ctlGrid.GridEXObject.SelectedItems[0].RowType == RowType.GroupHeader))
            {
                return;
            }
            if (_strColumnName == "")
            {
                return;
            }
            S21DSet.RTUserRow[] rtUserRow = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + Program.DSetTALRANIA.LoginData.UserId + "'");
            if (rtUserRow == null || rtUserRow.Length == 0)
            {
                MessageBox.Show("Invalid User, Access Denied!");
                return;
            }
            Janus.Windows.GridEX.GridEXRow gRow = null;
            // Any exception while picking the row makes the method return silently.
            if (_boolRowFocusIndex)
            {
                try
                {
                    // Uses the row under the mouse pointer, which may differ from the selected
                    // row.
                    int index = ctlGrid.GridEXObject.RowPositionFromPoint();
                    gRow = ctlGrid.GridEXObject.GetRow(index);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                try
                {
                    gRow = ctlGrid.GridEXObject.SelectedItems[0].GetRow();
                }
                catch
                {
                    return;
                }
            }

            if (gRow == null)
            {
                return;
            }
            // A preset _strCodeName wins over the row. If both are empty, strSelName stays "" and
            // the method still continues to the clipboard and quote lookup.
            if (_strCodeName != "")
            {
                strSelName = _strCodeName;
            }
            else
            {
                // The test uses the cell's Text, while the stored name comes from its Value.
                if (gRow.Cells[_strColumnName].Text != "")
                {
                    strSelName = gRow.Cells[_strColumnName].Value.ToString();
                }
            }

            if (string.IsNullOrEmpty(_strBidPrice))
            {
                _strBidPrice = "0";
            }
            if (_strBidPrice.Trim() == "")
            {
                _strOfferPrice = "0";
            }
            // An empty or whitespace-only offer becomes "0".
            if (string.IsNullOrEmpty(_strOfferPrice))
            {
                _strOfferPrice = "0";
            }
            if (_strOfferPrice.Trim() == "")
            {
                _strOfferPrice = "0";
            }

            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Code, strSelName);
            // Only the bid is tested here. For example, bid "1250" with offer "0" puts both values
            // on the clipboard and skips the quote, whereas the menu handlers need both prices
            // nonzero.
            if (Convert.ToDouble(_strBidPrice) != 0)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Bid, _strBidPrice);
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Offer, _strOfferPrice);
            }
            else
            {
                Program.getBidOfferFromQuote(strSelName, true);
            }

            // Rights are checked after the clipboard writes, so a denied double-click still leaves
            // the code and prices set. Tag 8 needs all five rights; tags other than 8, 9 and 10
            // need none.
            switch (_parseTag)
            {
                case 8:
                    if (rtUserRow[0].OrderEntrySell == "0" || rtUserRow[0].OrderEntryBuy == "0" || rtUserRow[0].AmmendOrderBuy == "0" || rtUserRow[0].AmmendOrderSell == "0" || rtUserRow[0].WithdrawOrder == "0")
                    {
                        MessageBox.Show("Access Denied!");
                        return;
                    }
                    break;
                case 9:
                    if (rtUserRow[0].OrderEntryBuy == "0")
                    {
                        MessageBox.Show("Access Denied!");
                        return;
                    }
                    break;
                case 10:
                    if (rtUserRow[0].OrderEntrySell == "0")
                    {
                        MessageBox.Show("Access Denied!");
                        return;
                    }
                    break;
            }
            // An already active target form is not opened again, but the clipboard values above
            // are still written.
            if (!FormsCollectionManager.isFormActivate(_ParseTargetForm))
            {
                FormMain.GeneralDisplayForm(_parseTag);
            }
            // For tag 204, the order ID and the TRADELIST state are set only if the OrderID cell
            // is non-null, and the method returns before any BUY or SELL state is set.
            if (_parseTag == 204)//if trade list view
            {
                if (gRow.Cells["OrderID"] != null)
                {
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipMarketDepth_From_TradeList_OrderId, gRow.Cells["OrderID"].Value.ToString());
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "TRADELIST");
                }
                return;
            }
            if (_boolFromOrderBook)
            {
                if (gRow == null)
                {
                    return;
                }
                // These early returns leave the previous state untouched.
                if (gRow.RowIndex < 0)
                {
                    return;
                }
                if (ctlGrid.GridEXObject.CurrentColumn == null)
                {
                    return;
                }
                try
                {
                    // The bid price or lot column gives BUY, and the offer price or lot column
                    // gives SELL; any other column leaves the state as it was. An exception while
                    // reading these columns sets BUY instead.
                    if (ctlGrid.GridEXObject.CurrentColumn.Index == gRow.Cells["BidPrice"].Column.Index || ctlGrid.GridEXObject.CurrentColumn.Index == gRow.Cells["BidLot"].Column.Index)
                    {
                        Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "BUY");
                    }
                    else if (ctlGrid.GridEXObject.CurrentColumn.Index == gRow.Cells["OfferPrice"].Column.Index || ctlGrid.GridEXObject.CurrentColumn.Index == gRow.Cells["OfferLot"].Column.Index)
                    {
                        Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "SELL");
                    }
                }
                catch
                {
                    Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "BUY");
                }
            }
            else
            {

                // Outside the order book, a double-click always sets the state to BUY.
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "BUY");
            }
        }

    }
}
