/*
 * Builds three printable HTML reports from tables in Program.DSetTALRANIA and opens each one in
 * the program the registry associates with HTML files. The reports are an order list and a trade
 * list covering every client, and a holdings portfolio for one client. Each public print method
 * calls its private generator, which deletes the previous file under Program.LayoutsPath, streams
 * the markup one line at a time through DoWrite, and returns false on any failure. Only when the
 * generator returns true does the print method launch the viewer through the shared
 * processToStart. The order and trade generators read rows sorted by buy/sell code and then stock
 * ID, detect group changes by comparing each row with the previous one, and print per-stock,
 * per-side and net totals. The portfolio header reads the Portfolio* properties, so callers must
 * set them before calling printPortfolio.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using TALRANIA.Net.Data;

namespace TALRANIA.Net
{
    /// <summary>
    /// Keeps no report data between calls except the launcher process and the portfolio contact and
    /// limit strings; every generator reads the dataset again each time it runs.
    /// </summary>
    class Print
    {
    #region "Variables/Properties"
        /// <summary>
        /// A single Process object is shared by all three print methods. Each call overwrites
        /// FileName and Arguments before calling Start, so only the settings from the latest call
        /// apply.
        /// </summary>
        System.Diagnostics.Process processToStart = new System.Diagnostics.Process();

        /// <summary>
        /// Backing fields for the Portfolio* properties. They start as null and only
        /// GeneratePortfoliotoHTML reads them. Concatenating a null string yields empty text, so a
        /// field that was never set leaves its header cell blank.
        /// </summary>
        private string portfolioCreditLimit;
        private string portfolioNetAC;
        private string portfolioTradeLimit;
        private string portfolioCurrentratio;
        private string portfolioPhone;
        private string portfolioHP;
        private string portfolioFax;
        private string portfolioEmail;
    #endregion

        /// <summary>
        /// Regenerates allorder.html and opens it in the HTML handler, but only if generation
        /// returned true. The URL is built from the same Program.LayoutsPath and file name that the
        /// generator writes to, so the two must be changed together. A failure to look up or start
        /// the handler, including a missing registry key, ends in a message box and is not passed
        /// on to the caller.
        /// </summary>
        public void printAllOrder(string Condition)
        {
            if (this.GenerateAllOrdertoHTML(Condition) == true)
            {
                try
                {
                    // GetDefaultBrowserPath is called inside the try, so a missing registry key or
                    // a command value without quotes ends in the message box below.
                    processToStart.StartInfo.FileName = GetDefaultBrowserPath();
                    processToStart.StartInfo.Arguments = "file:///" + Program.LayoutsPath + "allorder.html";
                    processToStart.Start();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Follows the same flow as printAllOrder, for alltrade.html. Condition is passed to
        /// GenerateAllTradetoHTML, where a non-empty value becomes a row filter on the trade table
        /// and applies to every client section.
        /// </summary>
        public void printAllTrade(string Condition)
        {
            if (this.GenerateAllTradetoHTML(Condition) == true)
            {
                try
                {
                    processToStart.StartInfo.FileName = GetDefaultBrowserPath();
                    processToStart.StartInfo.Arguments = "file:///" + Program.LayoutsPath + "alltrade.html";
                    processToStart.Start();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Follows the same flow for portfolio.html for the given ClientID. The Portfolio*
        /// properties must already hold the values to print, because the generator reads them
        /// during this call.
        /// </summary>
        public void printPortfolio(string ClientID)
        {
            if (this.GeneratePortfoliotoHTML(ClientID) == true)
            {
                try
                {
                    processToStart.StartInfo.FileName = GetDefaultBrowserPath();
                    processToStart.StartInfo.Arguments = "file:///" + Program.LayoutsPath + "portfolio.html";
                    processToStart.Start();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Looks up the command registered under HKEY_CLASSES_ROOT for opening HTML files and
        /// returns the executable path found inside it.
        /// </summary>
        private static string GetDefaultBrowserPath()
        {
            string urlAssociation = @"htmlfile\shell\open\command";
            // OpenSubKey returns null when the key does not exist. The next line then throws a
            // NullReferenceException, which the calling print method catches and shows.
            RegistryKey browserKey = Registry.ClassesRoot.OpenSubKey(urlAssociation);

            // GetValue(null, null) reads the key's default value. Splitting on the double quote
            // and taking index 1 returns the text between the first two quotes: a command of the
            // form "C:\Apps\viewer.exe" -arg "%1" splits into an empty first element, then
            // C:\Apps\viewer.exe. A value containing no quote splits into a one-element array, and
            // index 1 throws IndexOutOfRangeException.
            return ((string)browserKey.GetValue(null, null)).Split('"')[1];
        }

        /// <summary>
        /// Writes the Stock table of the shared dataset as XML to AllOrder.xml in the folder named
        /// by the TEMP environment variable. The empty catch swallows every exception, so the
        /// caller gets no sign of whether the write succeeded.
        /// </summary>
        private void generatePrintAllOrder()
        {
            try
            {
                Program.DSetTALRANIA.Stock.WriteXml(System.Environment.GetEnvironmentVariable("TEMP") + @"\" + "AllOrder.xml");
            }
            catch { }
        }

        /// <summary>
        /// Writes allorder.html with one section per Client row. Each section has a heading with
        /// the sales person and client, then that client's orders grouped by buy/sell code and then
        /// by stock, and each order is followed by its matched trades. Returns false if the old
        /// file cannot be deleted or if any exception occurs while writing, which is logged to the
        /// console; otherwise returns true. All counters and totals are declared inside the client
        /// loop, so each client's figures start from zero.
        /// </summary>
        private bool GenerateAllOrdertoHTML(string Condition)
        {
            string filepath = Program.LayoutsPath + "allorder.html";

            // The old file is deleted first because FileMode.OpenOrCreate does not truncate.
            // Without the delete, a new report shorter than the previous one would leave the tail
            // of the old file after the new closing tag.
            if (System.IO.File.Exists(filepath))
            {
                try
                {
                    System.IO.File.Delete(filepath);
                }
                catch
                {
                    // Delete throws when the file is locked, for example while another process has
                    // it open. The report is then abandoned and no viewer is launched.
                    return false;
                }
            }

            try
            {
                // The writer is closed only at the end of the try block. Because DoWrite flushes
                // after every line, everything written before an exception is already on disk.
                System.IO.TextWriter tw = new System.IO.StreamWriter(new System.IO.FileStream(filepath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write));

                DoWrite("<HTML><HEAD><TITLE>", tw);
                DoWrite("All Order Listing", tw);
                DoWrite("</TITLE></HEAD>", tw);
                DoWrite("<BODY style='font-size: 12pt'>", tw);

                DoWrite("<table border='0' width='100%'>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='70%'>&nbsp;<b><font size='4'>Sample Brokerage iTrade ID</font></b></td>", tw);
                DoWrite("<td width='30%' rowspan='2' align='right'><b><font size='7'>ORDER LIST</font></b></td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='70%'><b><font size='4'>&nbsp;Sample Brokerage Ltd</font></b></td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='70%'>&nbsp;Example Tower, 10th Floor</td>", tw);
                // The printed date is the value CommonClipBoard holds under CurrentDate, not the
                // system clock, so every report built in the same session shows the same date
                // until that entry changes.
                DoWrite("<td width='30%' align='right' style='font-size: 12px; font-weight: bold'>" + Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.CurrentDate) + "</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='70%'>&nbsp;Jln. Example No. 1</td>", tw);
                DoWrite("<td width='30%' align='right'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='70%'>&nbsp;Example City 00000</td>", tw);
                DoWrite("<td width='30%' align='right'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='70%'>&nbsp;Tel.&nbsp; : +00-00-0000000(hunting)</td>", tw);
                DoWrite("<td width='30%' align='right'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='70%'>&nbsp;Fax. : +00-00-0000001</td>", tw);
                DoWrite("<td width='30%'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);

                // Select() with no arguments returns every client row in the table's default
                // order, and each row becomes one section.
                S21DSet.ClientRow[] _clientrows = (S21DSet.ClientRow[])Program.DSetTALRANIA.Client.Select();

                for (int i = 0; i < _clientrows.Length; i++)
                {
                    // From the second client on, this closes the previous client's nested order
                    // table and its enclosing cell and row. The last client's are closed after the
                    // loop, so openings and closings stay paired across iterations.
                    if (i > 0)
                    {
                        DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr>", tw);
                        DoWrite("</table>", tw);
                        DoWrite("</td></tr>", tw);
                    }
                    DoWrite("<tr>", tw);
                    DoWrite("<td width='70%'>&nbsp;SalesPersonID : " + _clientrows[i].SalesPersonID + "</td>", tw);
                    DoWrite("<td width='30%' align='right' style='font-size: 10px; font-face:arial;font-weight:bold'>Draft Only</td>", tw);
                    DoWrite("</tr>", tw);
                    DoWrite("<tr><td width='100%' colspan='2'>Client : " + _clientrows[i].ClientID + " - " + _clientrows[i].ClientName + "</td></tr>", tw);
                    DoWrite("<tr>", tw);
                    DoWrite("<td width='100%' colspan='2'>", tw);
                    // Opens the nested 12-column table that holds this client's order and trade
                    // rows. The separator rows use colspan 12 so they span it.
                    DoWrite("<table border='0' width='100%'><tr>", tw);
                    DoWrite("<td style='font-size: 1px' colspan='12'><hr></td></tr><tr>", tw);
                    DoWrite("<td align='center' style='font-size: 12px; font-weight: bold'>No.</td>", tw);
                    DoWrite("<td align='left' style='font-size: 12px; font-weight: bold'>Stock</td>", tw);
                    DoWrite("<td align='center' style='font-size: 12px; font-weight: bold'>B/S</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Price</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Lot</td>", tw);
                    DoWrite("<td align='center' style='font-size: 12px; font-weight: bold'>Sts</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Done Lot</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Amount</td>", tw);
                    DoWrite("<td align='center' style='font-size: 12px; font-weight: bold'>Entry Time</td>", tw);
                    DoWrite("<td align='center' style='font-size: 12px; font-weight: bold'>Match Time</td>", tw);
                    DoWrite("<td align='center' style='font-size: 12px; font-weight: bold'>OrderID</td>", tw);
                    DoWrite("<td align='left' style='font-size: 12px; font-weight: bold'>Mrkt OrderID</td>", tw);

                    DoWrite("</tr>", tw);
                    DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr>", tw);

                    S21DSet.OrderRow[] orderrows;

                    // Single quotes in the client ID are doubled so the ID stays inside the quoted
                    // literal of the DataTable filter; an ID AB'C becomes 'AB''C'. Sorting by
                    // BuySell and then StockID is what lets the loop below find groups by
                    // comparing each row with the previous one. Unsorted rows would split a group
                    // into repeated headings with partial totals.
                    orderrows = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("ClientID='" + _clientrows[i].ClientID.Replace("'", "''") + "'", "BuySell, StockID");
                    // ctr numbers every printed row, order rows and trade rows alike. An order
                    // with two matched trades therefore takes three consecutive numbers.
                    int ctr = 0;

                    // prevtype and prevstock hold the buy/sell code and stock ID of the group
                    // currently open; an empty string means no group has started yet for this
                    // client.
                    string prevtype = "", prevstock = "";
                    // Totals cascade in steps: doneamount sums matched trade amounts for the
                    // current stock, subtotal2 for the current side, and buyamount1 and
                    // sellamount1 for the whole client. totalamount, subtotal, buyamount and
                    // sellamount follow the same steps for the unfilled value of open orders.
                    double totalamount = 0, doneamount = 0;
                    double subtotal = 0, subtotal2 = 0;
                    double buyamount = 0, sellamount = 0;
                    double buyamount1 = 0, sellamount1 = 0;

                    for (int ii = 0; ii < orderrows.Length; ii++)
                    {
                        // A change of buy/sell code closes both the current stock group and the
                        // current side before new ones are opened.
                        if (prevtype != orderrows[ii].BuySell.ToString())
                        {
                            if (prevtype != "")
                            {
                                // prevstock is always non-empty once a side has started, because
                                // opening a side sets it. This block prints the last stock's done
                                // total and folds the stock sums into the side sums.
                                if (prevstock != "")
                                {
                                    DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                                    DoWrite("<tr>", tw);
                                    DoWrite("<td align='right' colspan=7 style='font-size: 12px;font-weight:bold'>Total Done Amount " + prevstock + " : IDR </td>", tw);
                                    DoWrite("<td align='right' colspan=1 style='font-size: 12px;font-weight:bold'>" + doneamount.ToString("#,##0") + "</td>", tw);
                                    DoWrite("<td align='right' colspan=4 style='font-size: 12px;font-weight:bold'>&nbsp;</td>", tw);
                                    DoWrite("</tr>", tw);

                                    subtotal += totalamount;
                                    subtotal2 += doneamount;

                                    totalamount = 0; doneamount = 0;
                                }

                                // Any code other than B, compared without regard to case or
                                // surrounding spaces, is labelled SELL.
                                string strX = (prevtype.ToUpper().Trim() == "B" ? "BUY" : "SELL");

                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                                DoWrite("<tr>", tw);
                                DoWrite("<td align='right' colspan=7 style='font-size: 12px;font-weight:bold'>Total Done Amount " + strX + " : IDR </td>", tw);
                                DoWrite("<td align='right' colspan=1 style='font-size: 12px;font-weight:bold'>" + subtotal2.ToString("#,##0") + "</td>", tw);
                                DoWrite("<td align='right' colspan=4 style='font-size: 12px;font-weight:bold'>&nbsp;</td>", tw);
                                DoWrite("</tr>", tw);
                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);

                                // The side's sums are added to the client-wide buy or sell totals
                                // and then reset for the next side.
                                if (strX == "BUY") buyamount += subtotal; else sellamount += subtotal;
                                if (strX == "BUY") buyamount1 += subtotal2; else sellamount1 += subtotal2;

                                subtotal = 0; subtotal2 = 0;

                            }

                            prevtype = orderrows[ii].BuySell;
                            string strZ = (prevtype.ToUpper().Trim() == "B" ? "BUY" : "SELL");

                            DoWrite("<tr><td colspan=12 style='font-size: 12px;font-weight:bold'>" + strZ + "<br/><hr align='left' style='width:100'></td></tr>", tw);
                            // A new side always opens a new stock group, even when the stock ID is
                            // the same as the previous row's.
                            prevstock = orderrows[ii].StockID;
                            DoWrite("<tr><td colspan=12 style='font-size: 12px;font-weight:bold'>&nbsp;&nbsp;&nbsp;StockID : " + prevstock + "<br/><hr align='left' style='width:100'></td></tr>", tw);

                        }
                        else if (prevstock != orderrows[ii].StockID.ToString())
                        {
                            // Within a single side, a new stock ID closes the previous stock's
                            // group. The first group of each side never reaches this branch,
                            // because the branch above opens it.
                            if (prevstock != "")
                            {
                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                                DoWrite("<tr>", tw);
                                DoWrite("<td align='right' colspan=7 style='font-size: 12px;font-weight:bold'>Total Done Amount " + prevstock + " : IDR </td>", tw);
                                DoWrite("<td align='right' colspan=1 style='font-size: 12px;font-weight:bold'>" + doneamount.ToString("#,##0") + "</td>", tw);
                                DoWrite("<td align='right' colspan=4 style='font-size: 12px;font-weight:bold'>&nbsp;</td>", tw);
                                DoWrite("</tr>", tw);
                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);

                                subtotal += totalamount;
                                subtotal2 += doneamount;
                                totalamount = 0; doneamount = 0;
                            }

                            prevstock = orderrows[ii].StockID;
                            DoWrite("<tr><td colspan=12 style='font-size: 12px;font-weight:bold'>&nbsp;&nbsp;&nbsp;StockID : " + prevstock + "<br/><hr align='left' style='width:100'></td></tr>", tw);
                        }

                        // Orders with status O or P, in either case, add their unfilled value. For
                        // OrderVolume 1000, DoneVolume 400 and OrderPrice 500, this adds (1000 -
                        // 400) * 500 = 300,000 to totalamount.
                        if ((orderrows[ii].OrderStatus.ToString().ToUpper() == "O") || (orderrows[ii].OrderStatus.ToString().ToUpper() == "P"))
                        {
                            totalamount += (orderrows[ii].OrderVolume - orderrows[ii].DoneVolume) * System.Convert.ToDouble(orderrows[ii].OrderPrice);
                        }

                        // Orders with status M are not listed as order rows. Their trades still
                        // appear below when DoneLot is positive, so a fully matched order shows up
                        // only through its trades. The Amount cell of an order row is always 0;
                        // amounts appear only on trade rows.
                        if (orderrows[ii].OrderStatus.ToString().ToUpper() != "M")
                        {
                            ctr++;
                            DoWrite("<tr><td align='center' style='font-size: 12px;'>" + ctr.ToString() + "</td>", tw);
                            DoWrite("<td align='left' style='font-size: 12px;'>" + orderrows[ii].StockID + "</td>", tw);
                            DoWrite("<td align='center' style='font-size: 12px;'>" + orderrows[ii].BuySell + "</td>", tw);
                            // The #,##0 format rounds to whole units and adds group separators, so
                            // 1234567.6 prints as 1,234,568 under a culture that uses commas and a
                            // decimal point.
                            DoWrite("<td align='right' style='font-size: 12px;'>" + System.Convert.ToDouble(orderrows[ii].OrderPrice).ToString("#,##0") + "</td>", tw);
                            DoWrite("<td align='right' style='font-size: 12px;'>" + System.Convert.ToDouble(orderrows[ii].OrderLot).ToString("#,##0") + "</td>", tw);
                            DoWrite("<td align='center' style='font-size: 12px;'>" + orderrows[ii].OrderStatus + "</td>", tw);
                            DoWrite("<td align='right' style='font-size: 12px;'>" + System.Convert.ToDouble(orderrows[ii].DoneLot).ToString("#,##0") + "</td>", tw);
                            DoWrite("<td align='right' style='font-size: 12px;'>0</td>", tw);
                            DoWrite("<td align='center' style='font-size: 12px;'>" + orderrows[ii].EntryTime + "</td>", tw);
                            DoWrite("<td align='center' style='font-size: 12px;'>" + orderrows[ii].MatchTime + "</td>", tw);
                            DoWrite("<td align='center' style='font-size: 12px;'>" + orderrows[ii].OrderID.ToString() + "</td>", tw);
                            DoWrite("<td align='left' style='font-size: 12px;'>" + orderrows[ii].MarketOrderID + "</td>", tw);
                            DoWrite("</tr>", tw);
                        }

                        // Trades are looked up only when some lot is done. Each matched trade adds
                        // its Amount to doneamount, which then feeds the per-stock, per-side and
                        // net totals.
                        if (System.Convert.ToDouble(orderrows[ii].DoneLot) > 0)
                        {
                            S21DSet.RT_TradeRow[] tradeRow;
                            // Trades are matched to the order by MarketOrderID, whereas the trade
                            // report matches them to orders by OrderID.
                            tradeRow = (S21DSet.RT_TradeRow[])Program.DSetTALRANIA.RT_Trade.Select("MarketOrderID = " + orderrows[ii].MarketOrderID);

                            if (tradeRow != null && tradeRow.Length > 0)
                            {
                                for (int j = 0; j < tradeRow.Length; j++)
                                {
                                    ctr++;
                                    doneamount += tradeRow[j].Amount;

                                    // Trade rows always show status M and repeat TradeLot as the
                                    // done lot. The entry time and order ID come from the parent
                                    // order, and the match time comes from the trade.
                                    DoWrite("<tr><td align='center' style='font-size: 12px;'>" + ctr.ToString() + "</td>", tw);
                                    DoWrite("<td align='left' style='font-size: 12px;'>" + tradeRow[j].StockID + "</td>", tw);
                                    DoWrite("<td align='center' style='font-size: 12px;'>" + tradeRow[j].BuySell + "</td>", tw);
                                    DoWrite("<td align='right' style='font-size: 12px;'>" + System.Convert.ToDouble(tradeRow[j].TradePrice).ToString("#,##0") + "</td>", tw);
                                    DoWrite("<td align='right' style='font-size: 12px;'>" + System.Convert.ToDouble(tradeRow[j].TradeLot).ToString("#,##0") + "</td>", tw);
                                    DoWrite("<td align='center' style='font-size: 12px;'>" + "M", tw);
                                    DoWrite("<td align='right' style='font-size: 12px;'>" + System.Convert.ToDouble(tradeRow[j].TradeLot).ToString("#,##0") + "</td>", tw);
                                    DoWrite("<td align='right' style='font-size: 12px;'>" + System.Convert.ToDouble(tradeRow[j].Amount).ToString("#,##0") + "</td>", tw);
                                    DoWrite("<td align='center' style='font-size: 12px;'>" + orderrows[ii].EntryTime + "</td>", tw);
                                    DoWrite("<td align='center' style='font-size: 12px;'>" + tradeRow[j].TradeTime + "</td>", tw);

                                    DoWrite("<td align='center' style='font-size: 12px;'>" + orderrows[ii].OrderID.ToString() + "</td>", tw);
                                    DoWrite("<td align='left' style='font-size: 12px;'>" + tradeRow[j].MarketOrderID + "</td>", tw);

                                    DoWrite("</tr>", tw);
                                }
                            }
                        }
                    }

                    // A client with no orders gets one placeholder row. Because prevtype stays
                    // empty in that case, none of the totals below are printed for that client.
                    if ((orderrows == null) || (orderrows.Length <= 0))
                    {
                        DoWrite("<tr><td style='font-size: 12px' colspan='12'>No Transaction Data</td></tr>", tw);
                    }

                    // Closes the last stock group of the client, which no following row was there
                    // to close.
                    if (prevstock != "")
                    {
                        DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                        DoWrite("<tr>", tw);
                        DoWrite("<td align='right' colspan=7 style='font-size: 12px;font-weight:bold'>Total Done Amount " + prevstock + " : IDR </td>", tw);
                        DoWrite("<td align='right' colspan=1 style='font-size: 12px;font-weight:bold'>" + doneamount.ToString("#,##0") + "</td>", tw);
                        DoWrite("<td align='right' colspan=4 style='font-size: 12px;font-weight:bold'>&nbsp;</td>", tw);
                        DoWrite("</tr>", tw);
                        subtotal += totalamount;
                        subtotal2 += doneamount;
                        totalamount = 0; doneamount = 0;
                    }

                    // Closes the client's last side, then prints the client's net done amount.
                    if (prevtype != "")
                    {
                        string strX = (prevtype.ToUpper().Trim() == "B" ? "BUY" : "SELL");

                        DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                        DoWrite("<tr>", tw);
                        DoWrite("<td align='right' colspan=7 style='font-size: 12px;font-weight:bold'>Total Done Amount " + strX + " : IDR </td>", tw);
                        DoWrite("<td align='right' colspan=1 style='font-size: 12px;font-weight:bold'>" + subtotal2.ToString("#,##0") + "</td>", tw);
                        DoWrite("<td align='right' colspan=4 style='font-size: 12px;font-weight:bold'>&nbsp;</td>", tw);
                        DoWrite("</tr>", tw);
                        DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);

                        if (strX == "BUY") buyamount += subtotal;
                        else sellamount += subtotal;

                        if (strX == "BUY") buyamount1 += subtotal2;
                        else sellamount1 += subtotal2;

                        subtotal = 0; subtotal2 = 0;


                        DoWrite("<tr>", tw);
                        // The net is printed as a positive number labelled with the larger side.
                        // Buy 5,000,000 and sell 7,000,000 give GrandTotal Done Amount SELL
                        // 2,000,000; equal sides print BUY 0.
                        if ((buyamount1 - sellamount1) >= 0)
                        {
                            DoWrite("<td align='right' colspan=7 style='font-size: 12px;font-weight:bold'>GrandTotal Done Amount BUY : IDR </td>", tw);
                            DoWrite("<td align='right' colspan=1 style='font-size: 12px;font-weight:bold'>" + (buyamount1 - sellamount1).ToString("#,##0") + "</td>", tw);
                            DoWrite("<td align='right' colspan=4 style='font-size: 12px;font-weight:bold'>&nbsp;</td>", tw);
                        }
                        else
                        {
                            DoWrite("<td align='right' colspan=7 style='font-size: 12px;font-weight:bold'>GrandTotal Done Amount SELL : IDR </td>", tw);
                            DoWrite("<td align='right' colspan=1 style='font-size: 12px;font-weight:bold'>" + (sellamount1 - buyamount1).ToString("#,##0") + "</td>", tw);
                            DoWrite("<td align='right' colspan=4 style='font-size: 12px;font-weight:bold'>&nbsp;</td>", tw);
                        }
                        DoWrite("</tr>", tw);
                    }
                }//for i

                // Closes the nested table of the final client, pairing with the opening written in
                // the last iteration of the loop.
                DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr>", tw);
                DoWrite("</table>", tw);
                DoWrite("</td></tr>", tw);

                DoWrite("</table>", tw);

                DoWrite("</BODY>", tw);
                DoWrite("</HTML>", tw);
                tw.Close();
            }
            catch (Exception ex)
            {
                // Any exception, such as a failed row cast or a bad filter, is written to the
                // console and reported as false, so the print method does not launch the viewer.
                Console.WriteLine("Exception GenerateCode = " + ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes alltrade.html with one section per client listing the trades that belong to that
        /// client's orders. Trades are grouped by buy/sell code and then by stock, with per-stock,
        /// per-side and net totals. A non-null, non-empty Condition is used as a DataTable filter
        /// expression on RT_Trade for every client. Returns false if the old file cannot be deleted
        /// or if any exception occurs while writing.
        /// </summary>
        private bool GenerateAllTradetoHTML(string Condition)
        {
            string filepath = Program.LayoutsPath + "alltrade.html";

            // Deleted first for the same reason as in the order report: OpenOrCreate keeps old
            // bytes beyond the end of the new content.
            if (System.IO.File.Exists(filepath))
            {
                try
                {
                    System.IO.File.Delete(filepath);
                }
                catch
                {
                    return false;
                }
            }

            try
            {
                System.IO.TextWriter tw = new System.IO.StreamWriter(new System.IO.FileStream(filepath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write));

                DoWrite("<HTML><HEAD><TITLE>", tw);
                DoWrite("Trade Listing", tw);
                DoWrite("</TITLE></HEAD>", tw);
                DoWrite("<BODY style='font-size: 12pt'>", tw);
                DoWrite("<table border='0' width='100%'>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;<b><font size='4'>Sample Brokerage iTrade ID</font></b></td>", tw);
                DoWrite("<td width='50%' rowspan='2' align='right'><b><font size='7'>TRADE LIST</font></b></td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'><b><font size='4'>&nbsp;Sample Brokerage Ltd</font></b></td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;Example Tower, 10th Floor</td>", tw);
                DoWrite("<td width='50%' align='right' style='font-size: 12px; font-weight: bold'>" + Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.CurrentDate) + "</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;Jln. Example No. 1</td>", tw);
                DoWrite("<td width='50%'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;Example City 00000</td>", tw);
                DoWrite("<td width='50%'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;Tel.&nbsp; : +00-00-0000000(hunting)</td>", tw);
                DoWrite("<td width='50%'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;Fax. : +00-00-0000001</td>", tw);
                DoWrite("<td width='50%'>&nbsp;</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                // Unlike the order report, this report shows the Draft Only marker once in the
                // letterhead instead of once per client.
                DoWrite("<td width='100%' colspan='2' align='right' style='font-size: 10px; font-face:arial;font-weight:bold'>Draft Only</td>", tw);
                DoWrite("</tr>", tw);

                S21DSet.ClientRow[] _clientrows = (S21DSet.ClientRow[])Program.DSetTALRANIA.Client.Select();


                // Each client section lists the trades of that client's orders.
                for (int i = 0; i < _clientrows.Length; i++)
                {
                    // From the second client on, this closes the previous client's nested trade
                    // table, cell and row; the final client's are closed after the loop.
                    if (i > 0)
                    {
                        DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr>", tw);
                        DoWrite("</table>", tw);
                        DoWrite("</td></tr>", tw);
                    }
                    DoWrite("<td width='100%' colspan='2'>Client : " + _clientrows[i].ClientID + " - " + _clientrows[i].ClientName + "</td>", tw);
                    DoWrite("<tr>", tw);
                    DoWrite("<td width='100%' colspan='2'>", tw);
                    DoWrite("<table border='0' width='100%'><tr>", tw);
                    DoWrite("<td style='font-size: 1px' colspan='12'><hr></td></tr><tr>", tw);

                    DoWrite("<td style='font-size: 12px; font-weight: bold'>No.</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>B/S</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>StockID</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>Price</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>Volume</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>Amount</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>Market Ref.</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>OrderID</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>MarketOrderID</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>MarketTradeID</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>OrderTime</td>", tw);
                    DoWrite("<td style='font-size: 12px; font-weight: bold'>TradeTime</td>", tw);
                    DoWrite("</tr><tr><td style='font-size: 1px' colspan='12'><hr></td>", tw);

                    DoWrite("</tr>", tw);

                    S21DSet.RT_TradeRow[] tradeRow;
                    // An empty filter string selects all rows, so the two branches differ only in
                    // the filter text. The sort by BuySell and then StockID drives the grouping
                    // below.
                    if (string.IsNullOrEmpty(Condition))
                    {
                        tradeRow = (S21DSet.RT_TradeRow[])Program.DSetTALRANIA.RT_Trade.Select("", "BuySell, StockID");
                    }
                    else
                    {
                        tradeRow = (S21DSet.RT_TradeRow[])Program.DSetTALRANIA.RT_Trade.Select(Condition, "BuySell, StockID");
                    }
                    // The client ID is quoted and its single quotes are doubled, as in the order
                    // report, to select this client's orders.
                    S21DSet.OrderRow[] clientOrders = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("ClientID='" + _clientrows[i].ClientID.Replace("'", "''") + "'");
                    // A trade is kept only if its OrderID equals the OrderID of one of this
                    // client's orders. The check scans the client's orders once per trade, so the
                    // cost grows with trades times orders, and every client repeats the full trade
                    // selection.
                    tradeRow = tradeRow.Where(t => clientOrders.Any(o => o.OrderID == t.OrderID)).ToArray();

                    int ctr = 0;
                    // In this method the names are the reverse of the order report's: prevstock
                    // holds the buy/sell code and prevtype holds the stock ID of the current
                    // group.
                    string prevstock = "", prevtype = "";
                    // subtotal sums the current stock, grandtotal the current side, and buyamount
                    // and sellamount the whole client. All of them reset for each client because
                    // they are declared inside the loop.
                    double subtotal = 0, grandtotal = 0, buyamount = 0, sellamount = 0;

                    for (int ii = 0; ii < tradeRow.Length; ii++)
                    {
                        // ctr counts trade rows only; group headings and total rows are not
                        // numbered.
                        ctr++;

                        // A new buy/sell code closes both the current stock group and the current
                        // side before the new side heading is written.
                        if (prevstock != tradeRow[ii].BuySell.ToString())
                        {
                            if (prevstock != "")
                            {
                                if (prevtype != "")
                                {
                                    DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                                    DoWrite("<tr>", tw);
                                    // The stock total label shows the stock ID held in prevtype.
                                    DoWrite("<td align='right' colspan=10 style='font-size: 12px;font-weight:bold'>Total Done " + prevtype + " : IDR </td>", tw);
                                    DoWrite("<td align='right' colspan=2 style='font-size: 12px;font-weight:bold'>" + subtotal.ToString("#,##0") + "</td>", tw);
                                    DoWrite("</tr>", tw);

                                    grandtotal += subtotal;
                                    subtotal = 0;
                                }

                                // Any code other than B, compared without regard to case or
                                // surrounding spaces, is labelled SELL.
                                string strX = (prevstock.ToUpper().Trim() == "B" ? "BUY" : "SELL");

                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                                DoWrite("<tr>", tw);
                                DoWrite("<td align='right' colspan=10 style='font-size: 12px;font-weight:bold'>Total Done " + strX + " : IDR </td>", tw);
                                DoWrite("<td align='right' colspan=2 style='font-size: 12px;font-weight:bold'>" + grandtotal.ToString("#,##0") + "</td>", tw);
                                DoWrite("</tr>", tw);
                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);

                                // The side total is added to the client's buy or sell amount and
                                // then cleared for the next side.
                                if (strX == "BUY") buyamount += grandtotal; else sellamount += grandtotal;

                                grandtotal = 0;
                            }

                            prevstock = tradeRow[ii].BuySell;

                            string strZ = (prevstock.ToUpper().Trim() == "B" ? "BUY" : "SELL");

                            DoWrite("<tr><td colspan=12 style='font-size: 12px;font-weight:bold'>" + strZ + "<br/><hr align='left' style='width:100'></td></tr>", tw);
                            // A new side always opens a new stock group, even when the stock ID is
                            // the same as the previous row's.
                            prevtype = tradeRow[ii].StockID;
                            DoWrite("<tr><td colspan=12 style='font-size: 12px;font-weight:bold'>&nbsp;&nbsp;&nbsp;StockID : " + prevtype + "<br/><hr align='left' style='width:100'></td></tr>", tw);

                        }
                        else if (prevtype != tradeRow[ii].StockID.ToString())
                        {
                            // Within a single side, a new stock ID prints the previous stock's
                            // total and adds it to the side total.
                            if (prevtype != "")
                            {
                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                                DoWrite("<tr>", tw);
                                DoWrite("<td align='right' colspan=10 style='font-size: 12px;font-weight:bold'>Total Done " + prevtype + " : IDR </td>", tw);
                                DoWrite("<td align='right' colspan=2 style='font-size: 12px;font-weight:bold'>" + subtotal.ToString("#,##0") + "</td>", tw);
                                DoWrite("</tr>", tw);
                                DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);

                                grandtotal += subtotal;
                                subtotal = 0;
                            }

                            prevtype = tradeRow[ii].StockID;
                            DoWrite("<tr><td colspan=12 style='font-size: 12px;font-weight:bold'>&nbsp;&nbsp;&nbsp;StockID : " + prevtype + "<br/><hr align='left' style='width:100'></td></tr>", tw);

                        }

                        // The stored Amount is summed as it is, without being recomputed from
                        // price and volume, so the totals always match the Amount column.
                        subtotal += tradeRow[ii].Amount;

                        DoWrite("<tr><td style='font-size: 12px;'>" + ctr.ToString() + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].BuySell + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].StockID + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + System.Convert.ToDouble(tradeRow[ii].TradePrice).ToString("#,##0") + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + System.Convert.ToDouble(tradeRow[ii].TradeVolume).ToString("#,##0") + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].Amount.ToString("#,##0") + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].MarketReference + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].OrderID.ToString() + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].MarketOrderID + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].MarketTradeID + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].OrderTime + "</td>", tw);
                        DoWrite("<td style='font-size: 12px;'>" + tradeRow[ii].TradeTime + "</td>", tw);
                        DoWrite("</tr>", tw);

                    }//for ii

                    // This test runs after the OrderID filter, so a client whose orders have no
                    // trades also gets the placeholder row.
                    if ((tradeRow == null) || (tradeRow.Length <= 0))
                    {
                        DoWrite("<tr><td style='font-size: 12px' colspan='12'>No Transaction Data</td></tr>", tw);
                    }

                    // Closes the last stock group, which no following row was there to close.
                    if (prevtype != "")
                    {
                        DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                        DoWrite("<tr>", tw);
                        DoWrite("<td align='right' colspan=10 style='font-size: 12px;font-weight:bold'>Total Done " + prevtype + " : IDR </td>", tw);
                        DoWrite("<td align='right' colspan=2 style='font-size: 12px;font-weight:bold'>" + subtotal.ToString("#,##0") + "</td>", tw);
                        DoWrite("</tr>", tw);

                        grandtotal += subtotal;
                        subtotal = 0;
                    }

                    // prevstock is set as soon as any trade is printed, so the side total and net
                    // line appear only for clients with at least one trade.
                    if (prevstock != "")
                    {
                        string strX = (prevstock.ToUpper().Trim() == "B" ? "BUY" : "SELL");

                        DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);
                        DoWrite("<tr>", tw);
                        DoWrite("<td align='right' colspan=10 style='font-size: 12px;font-weight:bold'>Total Done " + strX + " : IDR </td>", tw);
                        DoWrite("<td align='right' colspan=2 style='font-size: 12px;font-weight:bold'>" + grandtotal.ToString("#,##0") + "</td>", tw);
                        DoWrite("</tr>", tw);
                        DoWrite("<tr><td colspan=12 style='font-size: 12px;'><hr/></td></tr>", tw);

                        if (strX == "BUY") buyamount += grandtotal;
                        else sellamount += grandtotal;

                        grandtotal = 0;

                        DoWrite("<tr>", tw);
                        // Buy 3,000,000 and sell 1,000,000 print GrandTotal Done Amount Buy
                        // 2,000,000; when sell is larger, the difference is printed under the Sell
                        // label.
                        if ((buyamount - sellamount) >= 0)
                        {
                            DoWrite("<td align='right' colspan=10 style='font-size: 12px;font-weight:bold'>GrandTotal Done Amount Buy : IDR </td>", tw);
                            DoWrite("<td align='right' colspan=2 style='font-size: 12px;font-weight:bold'>" + (buyamount - sellamount).ToString("#,##0") + "</td>", tw);
                        }
                        else
                        {
                            DoWrite("<td align='right' colspan=10 style='font-size: 12px;font-weight:bold'>GrandTotal Done Amount Sell : IDR </td>", tw);
                            DoWrite("<td align='right' colspan=2 style='font-size: 12px;font-weight:bold'>" + (sellamount - buyamount).ToString("#,##0") + "</td>", tw);
                        }
                        DoWrite("</tr>", tw);
                    }
                }//for i


                // Closes the nested table of the final client, pairing with the opening written in
                // its iteration.
                DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr>", tw);
                DoWrite("</table>", tw);
                DoWrite("</td></tr>", tw);

                DoWrite("</table>", tw);

                DoWrite("</BODY>", tw);
                DoWrite("</HTML>", tw);
                tw.Close();
            }
            catch (Exception ex)
            {
                // Any exception is written to the console and reported as false, so the viewer is
                // not launched.
                Console.WriteLine("Exception GenerateCode = " + ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The Portfolio* properties are plain string holders for the portfolio header. The caller
        /// formats the values, and GeneratePortfoliotoHTML copies them into cells as they are, so a
        /// value that is never set prints as blank.
        /// </summary>
        public string PortfolioCreditLimit
        {
            get { return portfolioCreditLimit; }
            set { portfolioCreditLimit = value; }
        }

        /// <summary>
        /// Shown in the Balance row of the portfolio header.
        /// </summary>
        public string PortfolioNetAC
        {
            get { return portfolioNetAC; }
            set { portfolioNetAC = value; }
        }

        /// <summary>
        /// Shown in the Trade Limit row of the right-hand header block.
        /// </summary>
        public string PortfolioTradeLimit
        {
            get { return portfolioTradeLimit; }
            set { portfolioTradeLimit = value; }
        }

        /// <summary>
        /// Shown in the Current Ratio row exactly as given, without any numeric formatting.
        /// </summary>
        public string PortfolioCurrentratio
        {
            get { return portfolioCurrentratio; }
            set { portfolioCurrentratio = value; }
        }

        /// <summary>
        /// Phone, Fax, HP and Email appear in the left-hand block under the client name.
        /// </summary>
        public string PortfolioPhone
        {
            get { return portfolioPhone; }
            set { portfolioPhone = value; }
        }

        public string PortfolioHP
        {
            get { return portfolioHP; }
            set { portfolioHP = value; }
        }

        public string PortfolioFax
        {
            get { return portfolioFax; }
            set { portfolioFax = value; }
        }

        public string PortfolioEmail
        {
            get { return portfolioEmail; }
            set { portfolioEmail = value; }
        }

        /// <summary>
        /// Writes portfolio.html for one client. The header shows the client's ID, name and sales
        /// person from the Client table and the contact and limit values from the Portfolio*
        /// properties. Below it is a table of the client's Client_Stock holdings with column
        /// totals. Returns false if the old file cannot be deleted or if any exception occurs, and
        /// true otherwise.
        /// </summary>
        private bool GeneratePortfoliotoHTML(string portfolioClientID)
        {
            string filepath = Program.LayoutsPath + "portfolio.html";

            // Deleted first because OpenOrCreate does not truncate the existing file.
            if (System.IO.File.Exists(filepath))
            {
                try
                {
                    System.IO.File.Delete(filepath);
                }
                catch
                {
                    return false;
                }
            }

            try
            {
                System.IO.TextWriter tw = new System.IO.StreamWriter(new
                System.IO.FileStream(filepath, System.IO.FileMode.OpenOrCreate,
                System.IO.FileAccess.Write));
                string strClientName = "";
                string strSalesPersonID = "";
                // Single quotes are doubled as in the other reports, and a null ID stays null.
                // Concatenating null into the filter yields the literal ClientID = '', so a null
                // ID matches only rows whose ClientID is empty.
                string escapedClientID = (portfolioClientID == null ? null : portfolioClientID.Replace("'", "''"));
                S21DSet.ClientRow[] clientrows = (S21DSet.ClientRow[])Program.DSetTALRANIA.Client.Select("ClientID = '" + escapedClientID + "'");

                // If no client matches, the name and sales person cells stay blank and the report
                // is still written. Only the first matching row is used.
                if (clientrows != null && clientrows.Length > 0)
                {
                    strClientName = clientrows[0].ClientID + " - " + clientrows[0].ClientName;
                    // IsNullOrEmpty maps a null SalesPersonID to an empty string.
                    strSalesPersonID = (string.IsNullOrEmpty(clientrows[0].SalesPersonID) ? "" : clientrows[0].SalesPersonID);
                }


                DoWrite("<HTML><HEAD><TITLE>", tw);
                DoWrite("Portfolio Listing", tw);
                DoWrite("</TITLE></HEAD>", tw);
                DoWrite("<BODY style='font-size: 12pt'>", tw);
                DoWrite("<table border='0' width='100%'>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;<b><font size='4'>Sample Brokerage iTrade ID</font></b></td>", tw);
                DoWrite("<td width='50%' rowspan='2' align='right'><b><font size='7'>Client Portfolio</font></b></td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'><b><font size='4'>&nbsp;</font></b></td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='50%'>&nbsp;</td>", tw);
                DoWrite("<td width='50%' align='right' style='font-size: 12px; font-weight: bold'>" + Program.DSetTALRANIA.CommonClipBoard.Get(EnumClipboardName.CurrentDate) + "</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);

                // This header row holds two nested tables side by side: contact details on the
                // left, and sales person and limits on the right.
                DoWrite("<td width='50%'><table border='0' width='100%'>", tw);
                DoWrite("<tr><td width='25%'>To</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='70%'>" + strClientName + "</td></tr>", tw);
                DoWrite("<tr><td width='25%'>Phone</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='70%'>" + this.portfolioPhone + "</td></tr>", tw);
                DoWrite("<tr><td width='25%'>Fax</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='70%'>" + this.portfolioFax + "</td></tr>", tw);
                DoWrite("<tr><td width='25%'>HP</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='70%'>" + this.portfolioHP + "</td></tr>", tw);
                DoWrite("<tr><td width='25%'>Email</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='70%'>" + this.portfolioEmail + "</td></tr></table></td>", tw);

                DoWrite("<td width='50%'><table border='0' width='100%'>", tw);
                DoWrite("<tr><td width='25%'>Sales Person</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='20%' align='right'>" + strSalesPersonID + "</td><td width='50%'>&nbsp;&nbsp;</td></tr>", tw);
                DoWrite("<tr><td width='25%'>Credit Limit</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                // Credit Limit is read through its property while the neighbouring rows read the
                // fields directly; both return the same stored string.
                DoWrite("<td width='20%' align='right'>" + this.PortfolioCreditLimit + "</td><td width='50%'>&nbsp;&nbsp;</td></tr>", tw);
                DoWrite("<tr><td width='25%'>Balance</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='20%' align='right'>" + this.portfolioNetAC + "</td><td width='50%'>&nbsp;&nbsp;</td></tr>", tw);
                DoWrite("<tr><td width='25%'>Trade Limit</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='20%' align='right'>" + this.portfolioTradeLimit + "</td><td width='50%'>&nbsp;&nbsp;</td></tr>", tw);
                DoWrite("<tr><td width='25%'>Current Ratio</td>", tw);
                DoWrite("<td width='10'>&nbsp;:&nbsp;</td>", tw);
                DoWrite("<td width='20%' align='right'>" + this.portfolioCurrentratio + "</td><td width='50%'>&nbsp;&nbsp;</td></tr></table></td>", tw);

                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='100%' colspan='2' align='right' style='font-size: 10px; font-face:arial;font-weight:bold'>Draft Only</td>", tw);
                DoWrite("</tr>", tw);
                DoWrite("<tr>", tw);
                DoWrite("<td width='100%' colspan='2'>", tw);
                DoWrite("<table border='0' width='100%'>", tw);
                // Opens the holdings table. Its eight columns sit under separator rows that span
                // 12 columns.
                DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr><tr>", tw);
                DoWrite("<td align='center' style='font-size: 12px; font-weight: bold'>No.</td>", tw);
                DoWrite("<td align='left' style='font-size: 12px; font-weight: bold'>StockID</td>", tw);
                DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Avg Price</td>", tw);
                DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Close Price</td>", tw);
                DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Volume</td>", tw);
                DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Stock Value</td>", tw);
                DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Market Value</td>", tw);
                DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>Unrealized</td>", tw);
                DoWrite("</tr><tr><td style='font-size: 1px' colspan='12'><hr></td>", tw);
                DoWrite("</tr>", tw);

                S21DSet.Client_StockRow[] stockrows;

                // Holdings are selected with the same escaped ID but no sort order, so rows appear
                // in the table's own order and ctr simply numbers them from 1.
                stockrows = (S21DSet.Client_StockRow[])Program.DSetTALRANIA.Client_Stock.Select("ClientID='" + escapedClientID + "'");
                int ctr = 0;

                double subtStockVal = 0, subtMarketVal = 0, subtUnrealized = 0;

                for (int ii = 0; ii < stockrows.Length; ii++)
                {
                    ctr++;
                    DoWrite("<tr><td align='center' style='font-size: 12px;'>" + ctr.ToString() + "</td>", tw);
                    DoWrite("<td align='left' style='font-size: 12px;'>" + stockrows[ii].StockID + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px;'>" + stockrows[ii].AvgPrice.ToString("#,##0.#0") + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px;'>" + stockrows[ii].ClosePrice.ToString("#,##0") + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px;'>" + stockrows[ii].NetBalance.ToString("#,##0") + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px;'>" + stockrows[ii].StockVal.ToString("#,##0") + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px;'>" + stockrows[ii].MarketVal.ToString("#,##0") + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px;'>" + stockrows[ii].Unrealized.ToString("#,##0") + "</td>", tw);
                    DoWrite("</tr>", tw);

                    // The column totals are plain sums of the stored per-row values. Holdings with
                    // StockVal 1,000,000 and 2,500,000 give a Stock Value total of 3,500,000, and
                    // negative Unrealized values reduce that total.
                    subtStockVal += stockrows[ii].StockVal;
                    subtMarketVal += stockrows[ii].MarketVal;
                    subtUnrealized += stockrows[ii].Unrealized;

                }

                // Exactly one of two rows is written: the placeholder when there are no holdings,
                // or the totals row otherwise.
                if ((stockrows == null) || (stockrows.Length <= 0))
                {
                    DoWrite("<tr><td style='font-size: 12px' colspan='12'>No Transaction Data</td></tr>", tw);
                }
                else
                {
                    DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr><tr>", tw);
                    DoWrite("<td align='right' colspan=5 style='font-size: 12px; font-weight: bold'>Total :&nbsp;IDR&nbsp;</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>" + subtStockVal.ToString("#,##0") + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>" + subtMarketVal.ToString("#,##0") + "</td>", tw);
                    DoWrite("<td align='right' style='font-size: 12px; font-weight: bold'>" + subtUnrealized.ToString("#,##0") + "</td>", tw);
                    DoWrite("</tr>", tw);
                }

                DoWrite("<tr><td style='font-size: 1px' colspan='12'><hr></td></tr>", tw);
                DoWrite("</table>", tw);
                DoWrite("</td></tr>", tw);

                DoWrite("</table>", tw);

                DoWrite("</BODY>", tw);
                DoWrite("</HTML>", tw);
                // Closing the writer releases the file so that the browser launched afterwards can
                // read it.
                tw.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception GenerateCode = " + ex);
                // Any exception is written to the console and reported as false, so printPortfolio
                // does not launch the viewer.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the line followed by the writer's newline, then flushes, so each call produces
        /// one line of markup on disk at once. Nothing stays buffered when an exception cuts a
        /// report short.
        /// </summary>
        private void DoWrite(string line, System.IO.TextWriter writer)
        {
            writer.WriteLine(line);
            writer.Flush();
        }
    }
}
