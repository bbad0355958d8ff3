/*
 * Shows a favorite-stocks grid backed by five watchlists kept on a web server. On load a worker
 * thread fetches the user's lists over HTTP and raises a private event whose handler,
 * FavStockData, switches to the UI thread, stores the lists in MyFavoriteCode and subscribes the
 * first list's accepted codes in the quote control. The text box, the Delete key and the combo box
 * change AddMyFavoriteCode, the codes now shown, along with the quote subscriptions. Add and
 * delete then call TriggerFavoriteStockListChanged, which rebuilds all five lists and posts them
 * back. Codes are stored with '.' but passed to the quote control with '-'; the context menu and
 * double-click copy the selected row to the shared clipboard and open order forms.
 */
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Windows.Forms;


namespace TALRANIA.Net.FormChild
{
    public partial class Form000 : FormChild
    {
        /// <summary>
        /// Carries the watchlist strings fetched on the worker thread to FavStockData.
        /// </summary>
        private class FavStockEventArgs : EventArgs
        {
            private List<string> _codeList;

            public FavStockEventArgs(List<string> codeList)
            {
                _codeList = codeList;
            }

            public List<string> CodeList
            {
                get { return _codeList; }
                set { _codeList = value; }
            }
        }

        /// <summary>
        /// Matches FavStockData's signature so the handler can re-invoke itself on the UI thread.
        /// </summary>
        private delegate void onFavStockDataInvoke(object sender, FavStockEventArgs e);

        /// <summary>
        /// One '-'-joined string per watchlist, indexed like cboWatchList. Being static, it is
        /// shared by every Form000 instance and outlives a closed form.
        /// </summary>
        private static List<string> MyFavoriteCode = new List<string>();
        /// <summary>
        /// Codes of the watchlist now shown, in '.' form. It is also static, so it too is shared
        /// across instances.
        /// </summary>
        private static List<string> AddMyFavoriteCode = new List<string>();
        private ContextMenuStrip ctxmnSubstitute;
        /// <summary>
        /// Attempt budget for fetching the watchlists. It drops by one on each try and is set to
        /// zero once a fetch succeeds.
        /// </summary>
        private int _countReq = 3;
        /// <summary>
        /// Set once the server's watchlists have arrived; until then nothing is saved to the server.
        /// </summary>
        private bool _watchListLoaded;
        /// <summary>
        /// Base address to which "getWatchlist" and "setwatchlist" requests are appended.
        /// </summary>
        string ipTarget = Properties.Settings.Default.WebServerWatchlist;
        List<string> ListStock = new List<string>();
        string _listData = "";

        public Form000()
        {
            InitializeComponent();
        }

        private void frm000_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;

            // Five entries, matching the five lists that TriggerFavoriteStockListChanged reads and
            // writes.
            for (int i = 0; i < 5; i++)
            {
                cboWatchList.Items.Add("Watchlist" + (i + 1));
            }          

            string layout = Program.LayoutsPath + "StockView.gxl";
            if (System.IO.File.Exists(layout))
            {
                quote1.QuoteLayout = layout;
            }
            onFavStockData += FavStockData;
            // The fetch runs asynchronously, so selecting index 0 below usually happens before any
            // list has arrived. In that case the combo handler does nothing because MyFavoriteCode
            // is still empty, unless an earlier instance filled the static list.
            PreLoadDataStockList();
            if (cboWatchList.Items.Count > 0)
            {
                cboWatchList.SelectedIndex = 0;
            }          

            quote1.GridEXQuote.GridEX1.KeyDown += GridEX1_KeyDown;
            quote1.GridEXQuote.DoubleClick += GridEXQuote_DoubleClick;
            quote1.GridEXQuote.MouseDown += GridEX1_MouseDown;

            ToolStripMenuItem tsmnsubDisplayStyle = new ToolStripMenuItem("Display Style");
            try
            {
                // Takes the grid's first four context-menu items, from index 3 down to 0, into a
                // "Display Style" submenu. Any exception, such as the menu having fewer items, is
                // swallowed and leaves the submenu partly filled.
                for (int i = 3; i > -1; i--)
                {
                    tsmnsubDisplayStyle.DropDownItems.Add(quote1.GridEXQuote.GridEX1.ContextMenuStrip.Items[i]);
                }
            }
            catch { }
            ctxmnSubstitute = new ContextMenuStrip();
            ToolStripItem tsmnBuy = ctxmnSubstitute.Items.Add("Buy");
            ToolStripItem tsmnSell = ctxmnSubstitute.Items.Add("Sell");
            tsmnBuy.Click += tsmnbuy_Click;
            tsmnSell.Click += tsmnSell_Click;
            ctxmnSubstitute.Items.Add(new ToolStripSeparator());
            ctxmnSubstitute.Items.Add(tsmnsubDisplayStyle);
            // Replaces the grid's own menu with Buy, Sell, a separator and the display-style
            // submenu.
            quote1.GridEXQuote.GridEX1.ContextMenuStrip = ctxmnSubstitute;

            string remark = Remarks2.GetNotasiKhususRemark("BMEADLSCQYFGVX");
            ToolTip toolTip = new ToolTip();
            toolTip.ShowAlways = true;
            toolTip.SetToolTip(lblSpecialNotation, remark);

            quote1.FavStockStrikeNonSyariahStock();
            
        }

        private void GridEX1_MouseDown(object sender, MouseEventArgs e)
        {
            Select();
        }

        private void GridEX1_KeyDown(object sender, KeyEventArgs e)
        {
            // A letter key, or a key code in the range from NumPad1 to F11, moves focus to the
            // code box. The key's name becomes the text and the caret is placed after the first
            // character, so typing continues the code.
            if ((e.KeyCode >= Keys.A & e.KeyCode <= Keys.Z) || (e.KeyCode >= Keys.NumPad1 & e.KeyCode <= Keys.F11))
            {
                txtStockID.Select();
                txtStockID.Text = e.KeyCode.ToString();
                txtStockID.SelectionStart = 1;


            }
            else if (e.KeyCode == Keys.Delete)
            {
                if (quote1.GridEXQuote.GridEX1.RowCount <= 0)
                {
                    return;
                }

                if (quote1.GridEXQuote.GridEX1.SelectedItems == null)
                {
                    return;
                }
                if (quote1.GridEXQuote.GridEX1.SelectedItems.Count <= 0)
                {
                    return;
                }
                Janus.Windows.GridEX.GridEXRow _grdExRow = null;
                _grdExRow = quote1.GridEXQuote.GridEX1.GetRow();
                if (_grdExRow == null)
                {
                    return;
                }
                // The grid shows codes in '-' form. The quote control is told with that form,
                // while AddMyFavoriteCode is searched in '.' form.
                string sStockId = string.IsNullOrEmpty(_grdExRow.Cells["Code"].Text) ? "" : _grdExRow.Cells["Code"].Text;

                if (sStockId == "")
                {
                    return;
                }
                quote1.Deinteresting(sStockId);
                AddMyFavoriteCode.Remove(sStockId.Replace('-', '.'));
                txtStockID.Select();
                // Saves the shortened list to the server.
                TriggerFavoriteStockListChanged();
            }

        }

        #region "Event Handler - Desktop"
        private void tsmnbuy_Click(object sender, EventArgs e)
        {
            // Puts the row's code and prices on the shared clipboard before the order form is
            // opened.
            GetStock();
            Program.AppFrmMain.PubDisplayForm((int)DisplayForm.OrderBuy);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "BUYREG");
        }

        private void tsmnSell_Click(object sender, EventArgs e)
        {
            GetStock();
            Program.AppFrmMain.PubDisplayForm((int)DisplayForm.OrderSell);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEnty_state, "SELLREG");
        }

        private void GetStock()
        {
            // Does nothing when no row is selected or its Code is null. Otherwise the code goes to
            // three clipboard slots and the offer and bid prices to two more.
            Janus.Windows.GridEX.GridEXRow dr = quote1.GridEXQuote.GridEXObject.GetRow();

            if (dr != null && dr.Cells["Code"].Value != null)
            {
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Code, dr.Cells["Code"].Value.ToString());
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockCode, dr.Cells["Code"].Value.ToString());
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.StockText, dr.Cells["Code"].Value.ToString());
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Offer, dr.Cells["OfferPrice"].Value.ToString());
                Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.clipOrderEntry_Bid, dr.Cells["BidPrice"].Value.ToString());
            }

        }
        #endregion

        /// <summary>
        /// Each call spends one attempt and starts a thread that fetches the lists. A failed or
        /// unhandled fetch waits 10 ms and calls this method again on that thread. With a budget of
        /// 3, the fourth call finds it spent and appends five empty lists instead, so later
        /// indexing by watchlist position has entries to read.
        /// </summary>
        private void PreLoadDataStockList()
        {
            if (_countReq < 1)
            {
                string[] arr = new string[] { "", "", "", "", "" };
                MyFavoriteCode.AddRange(arr);

                return;
            }
            _countReq--;

            AddMyFavoriteCode.Clear();

            new System.Threading.Thread(delegate ()
            {

                List<string> codes = loadWatchList(Program.DSetTALRANIA.LoginData.UserId);
                // Failure means either no subscriber or a null result, which loadWatchList returns
                // on any exception.
                if (onFavStockData != null && codes != null)
                {
                    _countReq = 0;
                    onFavStockData(this, new FavStockEventArgs(codes));
                }
                else
                {
                    System.Threading.Thread.Sleep(10);
                    PreLoadDataStockList();
                }

            }).Start();


        }

        /// <summary>
        /// Returns the lists split on '1'; an empty list for an empty body or one exactly equal to
        /// "{  }\r\n"; or null when any exception occurs.
        /// </summary>
        private List<string> loadWatchList(string userID)
        {
            List<string> myFavCode = new List<string>();

            myFavCode.Clear();
            try
            {

                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls;
                ServicePointManager.Expect100Continue = true;
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                ServicePointManager.DefaultConnectionLimit = 9999;
                System.Net.WebRequest req = System.Net.WebRequest.Create(ipTarget + "getWatchlist?userid=" + userID);
                req.Method = "GET";

                using (System.Net.WebResponse resp = req.GetResponse())
                {


                    using (Stream stream = resp.GetResponseStream())
                    {
                        StreamReader sr = new System.IO.StreamReader(stream);
                        string ress = sr.ReadToEnd();

                        if (!string.IsNullOrEmpty(ress) && ress != "{  }\r\n")
                        {
                            // Drops the first eight and last two characters. For example, a
                            // 30-character body leaves the 20 characters starting at index 8.
                            ress = ress.Substring(8, ress.Length - 10);

                            if (ress.Length > 0)
                            {
                                // '1' separates the watchlists. For that reason btnAdd refuses
                                // codes containing it.
                                string[] arrTemp = ress.Split('1');
                                myFavCode.AddRange(arrTemp);
                            }
                        }



                        sr.Close();
                        stream.Close();
                        resp.Close();

                    }
                }


            }
            catch
            {
                return null;
            }

            return myFavCode;
        }

        private event EventHandler<FavStockEventArgs> onFavStockData;
        private void FavStockData(object sender, FavStockEventArgs e)
        {

            try
            {

                if (InvokeRequired)
                {
                    // Event raised from the worker thread is re-dispatched onto the UI thread
                    // before touching controls.
                    Invoke(new onFavStockDataInvoke(FavStockData), new object[] { sender, e });
                }
                else
                {
                    if (e.CodeList == null)
                    {
                        return;
                    }
                    // Set for any non-null list, even an empty one. This allows later saves to
                    // reach the server.
                    _watchListLoaded = true;


                    if (e.CodeList.Count > 0)
                    {
                        MyFavoriteCode.Clear();

                        if (e.CodeList == null || e.CodeList.Count < 1)
                        {
                            string[] arr = new string[] { "", "", "", "", "" };
                            MyFavoriteCode.AddRange(arr);

                            return;
                        }
                        MyFavoriteCode.AddRange(e.CodeList);

                        if (String.IsNullOrEmpty(MyFavoriteCode[0]))
                        {
                            return;
                        }

                        // Only the first watchlist is shown at load. Its codes are sorted and
                        // filtered, and each accepted code is recorded and subscribed in '-' form.
                        string[] _stockcodes = MyFavoriteCode[0].Split('-');

                        Array.Sort(_stockcodes);
                        foreach (string StockCode in _stockcodes)
                        {
                            if (CheckIsValidStock(StockCode))
                            {

                                AddMyFavoriteCode.Add(StockCode);
                                quote1.Interesting(StockCode.Replace('.', '-'));
                                
                            }
                        }
                    }
                    else
                    {

                        // An empty server result appends five blank lists without clearing earlier
                        // contents.
                        string[] arr = new string[] { "", "", "", "", "" };
                        MyFavoriteCode.AddRange(arr);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Rejects codes shorter than four characters, which includes empty ones, and codes already
        /// shown. It accepts only codes present in the main form's ListCodeFav.
        /// </summary>
        private bool CheckIsValidStock(string Code)
        {

            if (Code.Length < 4)
            {
                return false;
            }
            if (string.IsNullOrEmpty(Code))
            {
                return false;
            }
            if (AddMyFavoriteCode.Contains(Code))
            {
                return false;
            }
            return Program.AppFrmMain.ListCodeFav.Contains(Code);

        }

        /// <summary>
        /// Sorts the list in place, which changes the caller's list, joins it with '-' and adds a
        /// trailing '-' when non-empty. For example, ["TLKM","BBCA"] gives "BBCA-TLKM-". Empty
        /// entries sort first and are absorbed while tmp is still "". So the stored "BBCA-TLKM-",
        /// split into "BBCA","TLKM","", rebuilds to the same string.
        /// </summary>
        private string StockListDataUpdate(List<string> _dataList)
        {
            string tmp = "";

            _dataList.Sort();

            for (int i = 0; i < _dataList.Count; i++)
            {
                if (tmp == "")
                {
                    tmp = _dataList[i];
                }
                else
                {
                    tmp += "-" + _dataList[i];
                }
            }


            if (!String.IsNullOrEmpty(tmp))
            {
                tmp += "-";
            }


            return tmp;
        }

        private void TriggerFavoriteStockListChanged()
        {

            _listData = "";
            // Before the load has filled MyFavoriteCode there is no list to compare with.
            if (MyFavoriteCode.Count == 0)
            {
                return;
            }

            // Compares the shown codes with the stored string of the selected list, both
            // normalized by StockListDataUpdate. Nothing is written when they match.
            string _savedData = StockListDataUpdate(AddMyFavoriteCode);
            List<string> _myStockList = new List<string>();
            _myStockList.AddRange(MyFavoriteCode[cboWatchList.SelectedIndex].Split('-'));
            string _currentData = StockListDataUpdate(_myStockList);
            if (_savedData != _currentData)
            {
                // Needs MyFavoriteCode to hold at least five entries and SelectedIndex to be 0–4,
                // or the indexing throws. For example, with index 1 selected the result is list0 +
                // "1" + newList + "1" + list2 + "1" + list3 + "1" + list4 + "1".
                for (int i = 0; i < 5; i++)
                {
                    if (i == cboWatchList.SelectedIndex)
                    {
                        _listData += _savedData;
                    }
                    else
                    {
                        _listData += MyFavoriteCode[i];
                    }
                    _listData += "1";
                }
                MyFavoriteCode.Clear();
                // The trailing '1' makes Split produce a sixth, empty entry after the five lists.
                MyFavoriteCode.AddRange(_listData.Split('1'));
                // The empty lists put in place after a failed load would wipe the stored ones.
                if (!_watchListLoaded)
                {
                    return;
                }

                //send to server
                string url = ipTarget + "setwatchlist?userid=" + Program.DSetTALRANIA.LoginData.UserId + "&stock=" + _listData + "&channel=Desktop";
                try
                {

                    // The request is sent on a background thread. WebExceptions are only written
                    // to the console, and the local list has already been updated regardless.
                    new System.Threading.Thread(delegate ()
                    {
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls;
                        ServicePointManager.Expect100Continue = true;
                        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                        ServicePointManager.DefaultConnectionLimit = 9999;
                        try
                        {
                            System.Net.WebRequest.Create(url).GetResponse().Close();
                        }
                        catch (System.Net.WebException ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }).Start();

                }
                catch { }

            }
        }



        private void frm000_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Unsubscribes every shown code from the quote control before detaching the load event
            // and the quote control's events.
            foreach (string _stockCode in AddMyFavoriteCode)
            {
                quote1.Deinteresting(_stockCode.Replace('.', '-'));
            }

            onFavStockData -= FavStockData;
            quote1.DestroyEvents();
        }



        private void txtStockID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The helper's result decides whether the key press is suppressed. Enter (13) then
            // adds the typed code as the Add button would.
            e.Handled = Program.checkNotAlphanumericInput(e, "-");
            if (e.KeyChar == 13)
            {
                btnAdd_Click(sender, new EventArgs());
            }
        }

        private void frm000_Activated(object sender, EventArgs e)
        {

            // Records this form as the most recently activated one.
            Program.LastActiveForm = this;
        }

        private void GridEXQuote_DoubleClick(object sender, EventArgs e)
        {
            GetStock();
            Program.AppFrmMain.PubDisplayForm((int)DisplayForm.OrderBuySell);
            Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.WindowNames, "BUY");
        }

        /// <summary>
        /// Unsubscribes every shown code, then loads the selected list's non-empty, distinct codes.
        /// Unlike the initial load, it does not check them against ListCodeFav, and it does not
        /// save anything.
        /// </summary>
        private void cboWatchList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MyFavoriteCode == null)
            {
                return;
            }
            if (MyFavoriteCode.Count > 0)
            {

                //remove all
                foreach (string _stockCode in AddMyFavoriteCode)
                {
                    quote1.Deinteresting(_stockCode.Replace('.', '-'));
                }

                AddMyFavoriteCode.Clear();

                // Requires an entry at the selected index, which means the lists or the five
                // placeholders must already be loaded.
                string _symbol = MyFavoriteCode[cboWatchList.SelectedIndex];

                if (!String.IsNullOrEmpty(_symbol) && _symbol.Length > 0)
                {
                    string[] _stockcodes = MyFavoriteCode[cboWatchList.SelectedIndex].Split('-');

                    foreach (string StockCode in _stockcodes)
                    {
                        if (!String.IsNullOrEmpty(StockCode))
                        {
                            if (!AddMyFavoriteCode.Contains(StockCode))
                            {
                                AddMyFavoriteCode.Add(StockCode);
                                quote1.Interesting(StockCode.Replace('.', '-'));
                            }
                        }
                    }

                }
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Input is upper-cased and trimmed, then stored in '.' form. Duplicates, empty input
            // and codes holding '1', the separator of the stored lists, are ignored.
            txtStockID.Text = txtStockID.Text.ToUpper().Trim();
            string _stockCode = txtStockID.Text.Replace('-', '.');
            if(AddMyFavoriteCode.Contains(_stockCode) || string.IsNullOrEmpty(_stockCode) || _stockCode.Contains("1"))
            {
                return;

            }

            AddMyFavoriteCode.Add(_stockCode);
            quote1.Interesting(_stockCode.Replace('.', '-'));

            // Selects the whole text so the next code typed replaces it.
            txtStockID.SelectionStart = 0;
            txtStockID.SelectionLength = txtStockID.Text.Length;
            
            
            TriggerFavoriteStockListChanged();
        }
    }
}
