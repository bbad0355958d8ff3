/*
 * Builds and sends quote and index subscriptions, turns incoming quote and server events into
 * ticker, menu and status-bar text, and keeps the connection state of the main window. Each
 * subscription fills a SubscribtionFrameData with stocks and field codes, then the IQPlus framing
 * turns it into a string that is sent as UTF-8 bytes. A timer tick works out server time, sends RT
 * and MI heartbeats every fifth connected tick and counts down a heartbeat monitor. Incoming
 * heartbeats and RT commands reset that monitor to 15. client_connection and ShowStatus share the
 * socketStatus and logonStatus flags that drive the status colours, and the closing flag stops the
 * event handlers once shutdown starts.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using TALRANIA.Net.Data;
using TALRANIA.Net.FormChild;
using TALRANIA.Net.Properties;
using TALRANIA.ProtocolFraming.IqpFraming;
using TALRANIA.ProtocolFraming.MIFrame;
using TALRANIA.ProtocolFraming.RemoteTrading;
namespace TALRANIA.Net
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Subscribes one stock to the widest field set in this class. It sends through
		/// Program.AllComm, while the two methods below send through the IQP client socket.
		/// </summary>
		public void Subscribe_Quote(string StockID)
		{
			IqpProtocolFraming iqpFraming = Program.IqpInfoComm.IQPlusFraming;
			SubscribtionFrameData PData = new SubscribtionFrameData();
			// Clear runs before any stock or field is added, so the frame holds only what this
			// call adds.
			PData.Clear();
			PData.SubscribeStock(StockID);
			PData.SubscribeField(EnumQuoteFieldIdCode.LastIndex);
			PData.SubscribeField(EnumQuoteFieldIdCode.LastTradedPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.PriceChange);
			PData.SubscribeField(EnumQuoteFieldIdCode.HighTradedPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.LowTradePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.DayCloseIndication);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.AveragePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.TimeLowTradePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.TimeHighTradePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.OpenPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.HighTradedPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.LowTradePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.ClosePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.PreviousPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.ArrivalSequence);
			PData.SubscribeField(EnumQuoteFieldIdCode.TotalFrequency);
			PData.SubscribeField(EnumQuoteFieldIdCode.ListedShares);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableShares);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableShares);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.Average5DaysVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.BoardCode);
			PData.SubscribeField(EnumQuoteFieldIdCode.ListedShares);
			PData.SubscribeField(EnumQuoteFieldIdCode.ParValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.Capitalization);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignBuyVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignBuyerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignSellVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignSellerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignNetValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignSellerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignBuyerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.LocalSettlementDate);
			PData.SubscribeField(EnumQuoteFieldIdCode.NBQFOBeforeWashsale);
			PData.SubscribeField(EnumQuoteFieldIdCode.NSQFOBeforeWashsale);
			PData.SubscribeField(EnumQuoteFieldIdCode.ListingDate);
			PData.SubscribeField(EnumQuoteFieldIdCode.NewStockCode);
			PData.SubscribeField(EnumQuoteFieldIdCode.LastCompanyCode);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignSettlementDate);
			// CreateFrame returns a string, and the socket send takes bytes, so the frame is
			// encoded as UTF-8 first.
			byte[] frame = System.Text.Encoding.UTF8.GetBytes(iqpFraming.CreateFrame(PData));
			Program.AllComm.SendDataIqp(frame);
		}
		/// <summary>
		/// Subscribes one code to a smaller price and foreign-flow field set that also includes
		/// PercentageChange.
		/// </summary>
		public void send_Quote_Subscribtion(string code)
		{
			IqpProtocolFraming iqpFraming = Program.IqpInfoComm.IQPlusFraming;
			SubscribtionFrameData PData = new SubscribtionFrameData();            
			PData.Clear();
			PData.SubscribeStock(code);
			PData.SubscribeField(EnumQuoteFieldIdCode.LastIndex);
			PData.SubscribeField(EnumQuoteFieldIdCode.LastTradedPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.ArrivalSequence);
			PData.SubscribeField(EnumQuoteFieldIdCode.OpenPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.HighTradedPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.LowTradePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.ClosePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.PreviousPrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.BoardCode);
            PData.SubscribeField(EnumQuoteFieldIdCode.PriceChange);            
            PData.SubscribeField(EnumQuoteFieldIdCode.TradableValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.Average5DaysVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.PercentageChange);
			PData.SubscribeField(EnumQuoteFieldIdCode.TimeHighTradePrice);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignBuyVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignBuyerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignNetValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignSellVolume);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignSellerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignBuyerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignSellerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignNetValue);        
			byte[] frame = System.Text.Encoding.UTF8.GetBytes(iqpFraming.CreateFrame(PData));
			Program.IqpInfoComm.ClientSocket.SendDataIqp(frame);
		}
		/// <summary>
		/// Puts every entry of StockList into one frame, so all of them share the same index-level
		/// field list. An empty array still sends a frame with fields but no stocks, and a null
		/// array throws at Length.
		/// </summary>
		public void send_Index_Subscribtion(string[] StockList)
		{
			IqpProtocolFraming iqpFraming = Program.IqpInfoComm.IQPlusFraming;
			SubscribtionFrameData PData = new SubscribtionFrameData();
			PData.Clear();
			for (int i=0;i<StockList.Length;i++)
			    PData.SubscribeStock(StockList[i]);
			PData.SubscribeField(EnumQuoteFieldIdCode.LastIndex);
			PData.SubscribeField(EnumQuoteFieldIdCode.AS5DTime);
			PData.SubscribeField(EnumQuoteFieldIdCode.SilentTimeAction);
			PData.SubscribeField(EnumQuoteFieldIdCode.TotalFrequency);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.TradableValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.TotalFrequency);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignBuyerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.BrokerForeignSellerValue);
			PData.SubscribeField(EnumQuoteFieldIdCode.ForeignNetValue);

            byte[] frame = System.Text.Encoding.UTF8.GetBytes(iqpFraming.CreateFrame(PData));
			Program.IqpInfoComm.ClientSocket.SendDataIqp(frame);
		}
		/// <summary>
		/// An empty Last returns early, so the three USD-IDR labels keep their previous text.
		/// </summary>
		private void DSetTALRANIA_OnQuoteIDRData(object sender, QuoteIDRDataEventArgs e)
		{
			if (string.IsNullOrEmpty(e.Last))
			{
				return;
			}
			string lastIDR = "";
			// "#,##0" rounds to whole units with group separators in the current culture, so
			// 15234.6 is shown as "15,235".
			lastIDR = doubletryparse(e.Last).ToString("#,##0");
			compositeTicker1.setTickerValue("USD-IDR : ", lastIDR, "0");
			tsUSD.Text = "USD-IDR : " + lastIDR;
			txtUsdIdr_Menu.Text = "USD/IDR " + lastIDR;
		}
		/// <summary>
		/// Each field is 0 when empty, otherwise it is parsed with the invariant culture, so a '.'
		/// decimal point is expected. A non-empty value that cannot be parsed throws a
		/// FormatException.
		/// </summary>
		private void DSetTALRANIA_OnQuoteCompositeData(object sender, QuoteCompositeDataEventArgs e)
		{
			double chg = (string.IsNullOrEmpty(e.Change)) ? (0) : (Convert.ToDouble(e.Change,CultureInfo.InvariantCulture));
			double close = (string.IsNullOrEmpty(e.Close)) ? (0) : (Convert.ToDouble(e.Close,CultureInfo.InvariantCulture));
			double last = (string.IsNullOrEmpty(e.Last)) ? (0) : (Convert.ToDouble(e.Last,CultureInfo.InvariantCulture));
			double open = (string.IsNullOrEmpty(e.Open)) ? (0) : (Convert.ToDouble(e.Open,CultureInfo.InvariantCulture));
			double high = (string.IsNullOrEmpty(e.High)) ? (0) : (Convert.ToDouble(e.High,CultureInfo.InvariantCulture));
			double low = (string.IsNullOrEmpty(e.Low)) ? (0) : (Convert.ToDouble(e.Low,CultureInfo.InvariantCulture));
			double tFreq = (string.IsNullOrEmpty(e.Totalfreqbroker)) ? (0) : (Convert.ToDouble(e.Totalfreqbroker,CultureInfo.InvariantCulture));
			// Volume is shown in billions and value in trillions. A raw volume of 12500000000
			// becomes 12.50 and is shown as "12.50 B".
			double tVol = (string.IsNullOrEmpty(e.Totalvolbroker)) ? (0) : (Convert.ToDouble(e.Totalvolbroker,CultureInfo.InvariantCulture) / 1000000000);
			double tVal = (string.IsNullOrEmpty(e.Totalvalbroker)) ? (0) : (Convert.ToDouble(e.Totalvalbroker,CultureInfo.InvariantCulture) / 1000000000000);
			string chgComp = chg.ToString("#,##0.00");
			// The percent change is measured against the previous close, or zero when the close is
			// zero. For example, chg 35 on close 7000 gives 0.50.
			string chgPer = (close != 0 ? (chg / close) * 100 : 0).ToString("#,##0.00");
			compositeTicker1.setTickerValue("IDX : ", last.ToString("#,##0.00#"), chgComp);
			compositeTicker1.setTickerValue("Chg : ", chg.ToString("#,##0.00#") + " (" + chgPer + " %)", "");
			// The Open, Hi and Lo deltas are measured against close. With high 7100 and close
			// 7000, the Hi entry carries 100.00.
			compositeTicker1.setTickerValue("Open : ", open.ToString("#,##0.00#"), (open - close).ToString("#,##0.00"));
			compositeTicker1.setTickerValue("Hi : ", high.ToString("#,##0.00#"), (high - close).ToString("#,##0.00"));
			compositeTicker1.setTickerValue("Lo : ", low.ToString("#,##0.00#"), (low - close).ToString("#,##0.00"));
			compositeTicker1.setTickerValue("Close : ", close.ToString("#,##0.00#"), "0");
			compositeTicker1.setTickerValue("TFreq : ", tFreq.ToString("#,##0"), "0");
			compositeTicker1.setTickerValue("TVol : ", tVol.ToString("#,##0.00") + " B", "0");
			compositeTicker1.setTickerValue("TVal : ", tVal.ToString("#,##0.00") + " T", "0");
			txtIDX_Menu.Text = "IHSG " + last.ToString("#,##0.00#") + " " + chgComp + " " + chgPer + "%";
			// The menu colour follows the sign of chg: green when positive, red when negative,
			// yellow when zero, and zero includes a missing Change.
			if (chg > 0)
			{
				txtIDX_Menu.ForeColor = Color.LimeGreen;
				return;
			}
			if (chg < 0)
			{
				txtIDX_Menu.ForeColor = Color.Red;
				return;
			}
			txtIDX_Menu.ForeColor = Color.Yellow;
		}
		/// <summary>
		/// Last, Change and Percent go into the label exactly as received. TryParse uses the
		/// current culture, and when it fails chg stays 0, so the label turns yellow.
		/// </summary>
		private void DSetTALRANIA_OnQuoteLQ45Data(object sender, QuoteLQ45DataEventArgs e)
		{
			txtLQ45_Menu.Text = "LQ45 " + e.Last + " " + e.Change + " " + e.Percent;
			double chg = 0;
			double.TryParse(e.Change, out chg);
			if (chg > 0)
			{
				txtLQ45_Menu.ForeColor = Color.LimeGreen;
				return;
			}
			if (chg < 0)
			{
				txtLQ45_Menu.ForeColor = Color.Red;
				return;
			}
			txtLQ45_Menu.ForeColor = Color.Yellow;
		}
		private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The confirmation is skipped when a restart is requested or forceClose is set. If the
			// user picks Cancel, ResendAllInterestingInfo is called and the close is cancelled.
			if (!Program.RestartRequest && !forceClose && MessageBox.Show("Are you sure to exit?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign) == DialogResult.Cancel)
			{
				Program.IqpInfoComm.ResendAllInterestingInfo();
				e.Cancel = true;
				return;
			}
			Program.IqpInfoComm.ClearInterestingOnQuote();
			// The old Broker.XML is deleted, then the Broker table is written again. Any write
			// error is swallowed so closing still goes on.
			if (File.Exists(Program.TempsPath + "Broker.XML"))
			{
				File.Delete(Program.TempsPath + "Broker.XML");
			}
			try
			{
				Program.DSetTALRANIA.Broker.WriteXml(new FileStream(Program.TempsPath + "Broker.XML", FileMode.Create));
			}
			catch
			{
			}
			// Setting closing makes the heartbeat, disconnect and connect handlers return early
			// from here on.
			closing = true;
			Program.ProgramState = Program.eProgramState.eStStop;
			tsButton_Connection.Image = null;
			tsButton_Connection.Dispose();
			// Workspace6 is made current before SaveWorkspace runs, so that slot receives the
			// saved workspace.
			currentWorkspace = WorkspaceState.Workspace6;
			SaveWorkspace();                      
			// In the Normal state both size and location are saved. In the Maximized state a 0x0
			// size is stored and location is left unchanged. In the Minimized state neither is
			// written.
			if (WindowState == FormWindowState.Normal)
			{
				Settings.Default.WinSize = Size;
				Settings.Default.WinLocation = Location;
			}
			else if (WindowState == FormWindowState.Maximized)
			{
				Settings.Default.WinSize = new Size(0, 0);
			}

			Settings.Default.Save();
		}
		private void on_checkconnectdata(object sender, RTCheckConnectStatusEventArgs e)
		{
			// Each heartbeat reply turns the status green and sets the monitor back to 15. tmrTick
			// takes one off per tick, so 15 ticks with no reply turn the status red.
			Trace.WriteLine("<-- HEARTBEAT RT & MI");
			if (closing)
			{
				return;
			}
			client_connection(Color.LimeGreen);
			this._RTHeartbeatMonitor = 15;
		}
		private void DSetTALRANIA_OnProcessCommandRT(object sender, EventArgs e)
		{
			// Any processed RT command counts as proof the link is alive, in the same way as a
			// heartbeat reply.
			client_connection(Color.LimeGreen);
			this._RTHeartbeatMonitor = 15;
		}
		private void GetPermission()
		{
			// Single quotes are doubled because the ID is placed inside a quoted DataTable.Select
			// filter. A null user ID becomes an empty filter value.
			string userIdFilter = (Program.DSetTALRANIA.LoginData.UserId ?? "").Replace("'", "''");
			S21DSet.RTUserRow[] rtUsers = (S21DSet.RTUserRow[])Program.DSetTALRANIA.RTUser.Select("UserID = '" + userIdFilter + "'");
			if (rtUsers.Length == 0)
			{
				// When no RTUser row matches, the role, ARMS flags and menu states are all left
				// unchanged.
				return;
			}

			// The first role flag equal to "1" wins, in the order controller 1, dealer 2, sales 3,
			// client 4. If none is set, StatusUser keeps its previous value.
			if (rtUsers[0].AsController == "1")
			{
				Program.StatusUser = 1;
			}
			else if (rtUsers[0].AsDealer == "1")
			{
				Program.StatusUser = 2;
			}
			else if (rtUsers[0].AsSales == "1")
			{
				Program.StatusUser = 3;
			}
			else if (rtUsers[0].AsClient == "1")
			{
				Program.StatusUser = 4;
			}

			// An empty flag counts as 0, and a non-numeric flag makes Convert.ToInt16 throw. ARMS
			// enabled but not yet approved brings up the disclaimer.
			Int16 armsEnabled = (Int16)(string.IsNullOrEmpty(rtUsers[0].ArmEnabled) ? (0) : Convert.ToInt16(rtUsers[0].ArmEnabled));
			Program.StatusUserArms = armsEnabled;

			Int16 armsApprove = (Int16)(string.IsNullOrEmpty(rtUsers[0].ArmApprove) ? (0) : Convert.ToInt16(rtUsers[0].ArmApprove));
			Program.StatusArmApprove = armsApprove;

			if ((Program.StatusUserArms == 1) && (Program.StatusArmApprove == 0))
            {
				StateShowDisclaimer = true;
				ShowDisclaimerSmart();
			}

			// ctr counts how many of the four order rights are "0". Any other value leaves the
			// matching items as they are, without enabling them.
			int ctr = 0;
			if (rtUsers[0].OrderEntryBuy == "0")
			{
				mnuitem_BuyReg.Enabled = false;
				tsButton_Buy.Enabled = false;
				mnuItem_SmartBuy.Enabled = false;
				ctr++;
			}
			if (rtUsers[0].OrderEntrySell == "0")
			{
				mnuitem_SelReg.Enabled = false;
				mnuItem_SmartSell.Enabled = false;
				tsButton_Sell.Enabled = false;
				ctr++;
			}
			if (rtUsers[0].AmmendOrderBuy == "0")
			{
				mnuitem_AmmendB.Enabled = false;
				mnuitem_AmendHit.Enabled = false;
				tsButton_Amend.Enabled = false;
                tsButton_AmendHit.Enabled = false;
                ctr++;
			}
			if (rtUsers[0].WithdrawOrder == "0")
			{
				mnuitem_Withdraw.Enabled = false;
				tsButton_Withdraw.Enabled = false;
				ctr++;
			}
			// One or more denied rights disable quick order and the order menu. When all four are
			// denied, resend is disabled as well.
			if (ctr > 0)
			{
				tsButton_QOrder.Enabled = false;
				mnuItem_Order.Enabled = false;
				if (ctr >= 4)
				{
					mnuitem_Resend.Enabled = false;
				}
			}
		}
		private void DSetTALRANIA_OnMessage(object sender, RTMessageEventArgs e)
		{
			invokeMessage(e.Message);
		}
		private void DSetTALRANIA_OnAllOrderLastData(object sender, EventArgs e)
		{
			// The view-order-first flag is set only when the all-order load produced at least one
			// row.
			if (Program.DSetTALRANIA.Order.Rows.Count > 0)
			{
				Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.ssViewOrderFirst, "1");
			}
		}
		private void invokeMessage(string theMessage)
		{
			// A null or blank message, including one that is only whitespace, is dropped.
			if (string.IsNullOrEmpty(theMessage))
			{
				return;
			}
			theMessage = theMessage.Trim();
			if (theMessage.Length <= 0)
			{
				return;
			}
			// Socket events arrive off the UI thread. Invoke runs this method again on the UI
			// thread and blocks until it finishes.
			if (InvokeRequired)
			{
				FormMain.callBackMessage d = new FormMain.callBackMessage(invokeMessage);
				Invoke(d, new object[]
				{
					theMessage
				});
				return;
			}
			if (theMessage.Contains("You are not logged on to this server."))
			{
				Relogin();
				return;
			}
			// The message is split on '\r'. Parts 1 and 2 are read as the login user and terminal
			// only when there are at least three parts. When the same user is on a different
			// terminal, both comm channels are disconnected and disposed and the program state is
			// set to stop. Any other [999] message does nothing.
			if (theMessage.Contains("[999]"))
			{
				string loginFrom = "";
				string terminalTo = "";
				string[] splittedMsg = theMessage.Split(new char[]
				{
					'\r'
				});
				if (splittedMsg.Length > 2)
				{
					loginFrom = splittedMsg[1];
					terminalTo = splittedMsg[2];
				}
				if (loginFrom == Program.DSetTALRANIA.LoginData.UserId && terminalTo != Program.DSetTALRANIA.LoginData.TerminalId)
				{
					Program.AllComm.Disconnect();
					Program.AllComm.Dispose();
					Program.AllCommTrd.Disconnect();
					Program.AllCommTrd.Dispose();
					MessageBox.Show(theMessage);
					Program.ProgramState = Program.eProgramState.eStStop;
				
				}
			}
			else if (theMessage.ToUpper().Contains("PASSWORD"))
			{
				if (Program.isChangePass)
				{
					Program.isChangePass = false;
					Form999 mFormMessage = (FormCollectionManager.DisplayForm(999) as Form999);
					if (mFormMessage != null)
					{
						mFormMessage.lblMessage.Text = theMessage;
						return;
					}
				}
			}
			else if (theMessage.ToUpper().Contains("PIN"))
			{
				if (Program.isChangePIN)
				{
					Program.isChangePIN = false;
					Form999 mFormMessage = (FormCollectionManager.DisplayForm(999) as Form999);
					if (mFormMessage != null)
					{
						mFormMessage.lblMessage.Text = theMessage;
						return;
					}
				}
			}
			else
			{
				// Any message that reaches this branch and contains NEGO is dropped. MessageJATS
				// "0" drops the rest, and all others go to the Form999 label.
				if (theMessage.ToUpper().Contains("NEGO"))
				{
					return;
				}
				if (this.MessageJATS == "0")
				{
					return;
				}                
				Form999 mFormMessage = (FormCollectionManager.DisplayForm(999) as Form999);
				if (mFormMessage != null)
				{
					mFormMessage.lblMessage.Text = theMessage;
				}
			}
		}
		private DateTime getServerDatetime()
		{
			// If there is no ServerTime row yet, one is seeded with a zero difference, so server
			// time starts out equal to local time.
			if (Program.DSetTALRANIA.ServerTime.Rows.Count == 0)
			{
				Program.DSetTALRANIA.ServerTime.AddServerTimeRow("", DateTime.Now, DateTime.Now, new TimeSpan(0L));
			}
			S21DSet.ServerTimeRow serverNow = Program.DSetTALRANIA.ServerTime.Rows[0] as S21DSet.ServerTimeRow;
			// nNow is the local time at the previous call. If the gap is over 10 s, the whole gap
			// is added to Difference. Example: previous call at 10:00:00, clock set to 10:01:01,
			// so Difference grows by 61 s and server time stays at 10:00:00.
			if (Math.Abs((DateTime.Now - this.nNow).TotalSeconds) > 10.0)
			{
				serverNow.Difference += DateTime.Now - this.nNow;
				Program.DSetTALRANIA.ServerTime.AcceptChanges();
			}
			this.nNow = DateTime.Now;
			DateTime now = DateTime.Now - serverNow.Difference;
			// The clipboard value uses the 12-hour "hh" in the current culture, while both labels
			// use 24-hour invariant time.
			Program.DSetTALRANIA.CommonClipBoard.Set(EnumClipboardName.ssLastServerTime, now.ToString("dd-MMM-yyyy hh:mm:ss"));
			this.tsStatusServerTime.Text = "Server : " + now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
			this.lblTime.Text = now.ToString("HH:mm", CultureInfo.InvariantCulture);
			return now;
		}
		private void ShowStatus()
		{
			// socketStatus colours only the server-time label. logonStatus sets the RT text, the
			// connection icon and Program._boolConnectionLost.
			if (socketStatus)
			{
				this.tsStatusServerTime.ForeColor = Color.LimeGreen;
			}
			else
			{
				this.tsStatusServerTime.ForeColor = Color.Red;
			}
			if (logonStatus)
			{
				this.tsRTStatus.Text = "RT[*] ";
				this.tsRTStatus.ForeColor = Color.LimeGreen;
				this.tsButton_Connection.Image = global::TALRANIA.Net.Properties.Resources.conn_green;
				Program._boolConnectionLost = false;

            }
			else
			{
				this.tsRTStatus.Text = "RT[X] ";
				this.tsRTStatus.ForeColor = Color.Red;
				this.tsButton_Connection.Image = global::TALRANIA.Net.Properties.Resources.conn_red;
				Program._boolConnectionLost = true;
           }
		}
		private void tmrTick_Tick(object sender, EventArgs e)
		{
			// Server time is computed before the connection check, so the clock labels keep
			// updating while disconnected.
			DateTime serverNow = getServerDatetime();
			if (Program.AllComm.Connected)
			{
				// The status is repainted only on the first connected tick after socketStatus was
				// false.
				if (!socketStatus)
				{
					socketStatus = true;
					ShowStatus();
				}
				DateTime previlage = new DateTime(serverNow.Year, serverNow.Month, serverNow.Day, 23, 0, 0);
				// previlage is 23:00 of the same day, so the shutdown window runs from 23:00:00 to
				// midnight server time. The timer is stopped before the message box so no further
				// tick fires while it is open.
				if (serverNow.TimeOfDay >= previlage.TimeOfDay)
				{
					tmrTick.Enabled = false;
					MessageBox.Show("Maintenance Time, Application Closing...");
					Program.IqpInfoComm.ClearInterestingOnQuote();
					closing = true;
					Program.ProgramState = Program.eProgramState.eStStop;
					return;
				}

				this.heartBeatCounter++;
				// The MI and RT check-connect requests go out every fifth connected tick.
				if (this.heartBeatCounter >= 5)
				{
					this.heartBeatCounter = 0;
					Program.DSetTALRANIA.SendMICheckConnect();
					Program.DSetTALRANIA.SendRTCheckConnectData();
					Trace.WriteLine("--> HEARTBEAT RT & MI");
				}
				// At zero the monitor is idle, so nothing changes until a heartbeat sets it back
				// to 15. The tick that brings it from 1 to 0 clears both flags and turns the
				// status red.
				if (this._RTHeartbeatMonitor > 0)
				{
					this._RTHeartbeatMonitor--;
					if (this._RTHeartbeatMonitor == 0)
					{
						this.socketStatus = false;
						this.logonStatus = false;
						client_connection(Color.Red);
					}
					else
					{
						client_connection(Color.LimeGreen);
					}
				}
				// While logged off, ReconnectTick counts 1 to 5 and then wraps to 0 on the sixth
				// tick.
				if (!logonStatus)
				{
					this.ReconnectTick++;
					if (ReconnectTick > 5)
					{
						ReconnectTick = 0;
					}
				}
			}
			else
			{
				this.socketStatus = false;
				this.logonStatus = false;
				client_connection(Color.Red);
			}
			// While the portfolio lacks data, its components are queried again on every second
			// tick.
			if (!this.portfolio.IsHasAllData)
			{
				this.lastPortfolioProgress++;
				if (this.lastPortfolioProgress >= 2)
				{
					this.portfolio.QueryPortfolioComponents();
					this.lastPortfolioProgress = 0;
				}
			}
		}
		private void Reconnect()
		{
			Program.Reconnect();

		}
		/// <summary>
		/// A relogin in the same hour, minute and second as the last one is skipped, which limits
		/// relogins to one per second.
		/// </summary>
		private void Relogin()
		{
			if (this.LastRelogin.Hour == DateTime.Now.Hour && this.LastRelogin.Minute == DateTime.Now.Minute && this.LastRelogin.Second == DateTime.Now.Second)
			{
				return;
			}
			this.LastRelogin = DateTime.Now;
			// The RT logon reuses the stored user, password and terminal, with trading channel "1"
			// and the application product version.
			RTLogOnData msgData = new RTLogOnData();
			msgData.UserId = Program.DSetTALRANIA.LoginData.UserId;
			msgData.Password = Program.DSetTALRANIA.LoginData.Password;
			msgData.TerminalId = Program.DSetTALRANIA.LoginData.TerminalId;
			msgData.TradingChannel = "1";
			msgData.Version = Application.ProductVersion;
			RemoteTradingFraming framing = new RemoteTradingFraming();
			byte[] message = framing.CreateFrame(msgData, 0);
			Program.RTradeComm.ClientSocket.SendDataRT(message);

			// The 100 ms pause runs on the calling thread, which is the UI thread when the call
			// comes from invokeMessage. The MI logon follows and carries only the user and
			// terminal.
			Thread.Sleep(100);
			MIDataLogOn msgDataMI = new MIDataLogOn();
			msgDataMI.UserId = Program.DSetTALRANIA.LoginData.UserId;
			msgDataMI.TerminalId = Program.DSetTALRANIA.LoginData.TerminalId;
			MIFraming framingMI = new MIFraming();
			byte[] miCommand = framingMI.CreateFrame(msgDataMI, 0);
			Program.MInfoComm.ClientSocket.SendDataMI(miCommand);
		}
		private void DSetTALRANIA_OnLoginData(object sender, RTLogOnEventArgs e)
		{
			// All orders are requested with the role that GetPermission put in StatusUser, then
			// the link is marked as logged on.
			Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
			logonStatus = true;
			client_connection(Color.LimeGreen);

		}
		private void client_connection(Color thecolor)
		{
			// The label colour in effect before the change is the state being compared.
			// logonStatus and ReconnectTick change only when the colour really changes, and
			// ShowStatus always runs so the status bar is repainted.
			Color statusColor = tsRTStatus.ForeColor;
			tsRTStatus.ForeColor = thecolor;

			if (statusColor != thecolor)
			{
				if (thecolor == Color.Red)
				{
					logonStatus = false;
					ReconnectTick = 0;
				}
				else
					if (thecolor == Color.LimeGreen)
					{
						logonStatus = true;
					}
			}
			ShowStatus();
		}
		private void ClientSocket_OnDisconnected(object sender, TALRANIA.SecureMultiSocket.DisconnectedEventArgs e)
		{
			// The call is marshalled to the UI thread, ignored once closing, and otherwise turns
			// the status red.
			if (InvokeRequired)
			{
				FormMain.OnDisconnectedCallback d = new FormMain.OnDisconnectedCallback(ClientSocket_OnDisconnected);
				Invoke(d, new object[]
				{
					sender,
					e
				});
				return;
			}
			if (closing)
			{
				return;
			}
			client_connection(Color.Red);
		}
		private void ClientSocket_OnConnected(object sender, TALRANIA.SecureMultiSocket.ConnectedEventArgs e)
		{
			if (InvokeRequired)
			{
				FormMain.OnConnectedCallback d = new FormMain.OnConnectedCallback(ClientSocket_OnConnected);
				Invoke(d, new object[]
				{
					sender,
					e
				});
				return;
			}
			if (closing)
			{
				return;
			}
			// After a reconnect the stored interests are sent again, and RT and MI checks go out
			// so that the reply turns the status green.
			Program.IqpInfoComm.ResendAllInterestingInfo();
			Program.DSetTALRANIA.SendRTCheckConnectData();
			Program.DSetTALRANIA.SendMICheckConnect();
		}
		private void Program_TradeCommDisconnected(object sender, TALRANIA.SecureMultiSocket.DisconnectedEventArgs e)
		{
		}
		private void Program_TradeCommConnected(object sender, TALRANIA.SecureMultiSocket.ConnectedEventArgs e)
		{
			// When the trade channel connects, a check-connect is sent first and then the stored
			// credentials are used to log on again.
			if (InvokeRequired)
			{
				OnConnectedCallback d = new OnConnectedCallback(Program_TradeCommConnected);
				Invoke(d, new object[]
				{
					sender,
					e
				});
				return;
			}
			Program.DSetTALRANIA.SendRTCheckConnectData();
			Relogin();
		}
		public void MenuItemClick(object sender, EventArgs e)
		{

			// An active form that implements IFormHandleShortcut gets the click first, and a true
			// result means it handled it.
			if ((Program.LastActiveForm is IFormHandleShortcut) && ((IFormHandleShortcut)Program.LastActiveForm).MenuItemClick(sender, e))
			{
				return;
			}
			// Tag is read by reflection and must be a numeric string. A sender with no Tag
			// property, or a Tag of another type, throws.
			int formNumber = Convert.ToInt32((string)sender.GetType().GetProperty("Tag").GetValue(sender, null), CultureInfo.InvariantCulture);
			mFormCollection.DisplayForm(formNumber);
		}
		public void PubDisplayForm(int tag)
		{
			mFormCollection.DisplayForm(tag);
		}
		/// <summary>
		/// Static, so other code can open a form by tag through sFormCollection without a FormMain
		/// instance.
		/// </summary>
		public static void GeneralDisplayForm(int tag)
		{
			sFormCollection.DisplayForm(tag);
		}
		/// <summary>
		/// Takes the form number as an int directly instead of reading it from a sender's Tag.
		/// </summary>
		private void btn_Click(int tag, EventArgs e)
		{
			mFormCollection.DisplayForm(tag);
		}
	}
}
