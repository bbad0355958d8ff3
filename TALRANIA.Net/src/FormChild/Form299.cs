/*
 * Lists the automatic orders held in Program.Bot in a grid, and lets the user refresh or delete
 * them over the Program.AllCommTrd connection. On load it restores the saved grid layout, switches
 * the grid to unbound mode, subscribes to incoming messages, draws the cached list and then
 * requests a fresh one. The Refresh button stays disabled until an "EndBotList" message arrives
 * and the list is redrawn. Successful CreateBot or DeleteBot replies request the list again. On
 * close the handler is detached and the layout is written back to the same file.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using TALRANIA.Net.Data;
using TALRANIA.Net.Common;
using Janus.Windows.GridEX;
using TALRANIA.SecureMultiSocket;
using TALRANIA.LayoutTools;
using System.Text;

namespace TALRANIA.Net.FormChild
{
    public partial class Form299 : Form
    {
        public Form299()
        {
            InitializeComponent();
        }

        private void Form299_Load(object sender, EventArgs e)
        {
            // FileMode.Open throws if BotList.gxl is missing from Program.LayoutsPath.
            using (System.IO.FileStream fs = new System.IO.FileStream(Program.LayoutsPath + "BotList.gxl", System.IO.FileMode.Open))
            {
                this.grdxBotList.GridEXObject.LoadLayoutFile(fs);
            }
            // Rows are filled by hand in drawBots, so the grid and every column are made unbound;
            // cells are then addressed by column key, and those keys must exist in the loaded
            // layout.
            this.grdxBotList.GridEXObject.BoundMode = BoundMode.Unbound;
            for (int i = 0; i < grdxBotList.GridEX1.RootTable.Columns.Count; i++)
            {
                this.grdxBotList.GridEX1.RootTable.Columns[i].BoundMode = ColumnBoundMode.Unbound;
            }
            // Removed again in Form299_FormClosed, so a closed form stops receiving messages.
            Program.AllCommTrd.OnReceiveDataArm += new EventHandler<TALRANIA.SecureMultiSocket.ReceiveEventArgs>(AllComm_OnReceiveDataArm);
            // Shows the cached list at once, before the reply to the request below arrives.
            drawBots();
            btnRefresh_Click(sender, e);
        }

        private void Form299_FormClosed(object sender, FormClosedEventArgs e)
        {
            Program.AllCommTrd.OnReceiveDataArm -= AllComm_OnReceiveDataArm;
       
            String str = "BotList.gxl";
            try
            {
                // FileMode.Create overwrites any existing layout; any exception while saving is
                // swallowed so closing still completes.
                System.IO.FileStream s = new System.IO.FileStream(Program.LayoutsPath + str, System.IO.FileMode.Create);
                this.grdxBotList.GridEXObject.SaveLayoutFile(s);
                s.Close();
            }
            catch { }
        }

        private void AllComm_OnReceiveDataArm(object sender, TALRANIA.SecureMultiSocket.ReceiveEventArgs e)
        {
            // Messages can arrive off the UI thread, so the call is re-issued on it through Invoke
            // with the same arguments; any exception from Invoke is ignored.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new OnReceiveDataArm(AllComm_OnReceiveDataArm), new object[] { sender, e });
                }
                catch { }
            }
            else
            {
                byte[] msgBuffer = new byte[e.ReceivedData.Count];
                for (int i = 0; i < e.ReceivedData.Count; i++) msgBuffer[i] = e.ReceivedData[i];
                // The received bytes are copied into an array and decoded as UTF-8.
                string msg = System.Text.Encoding.UTF8.GetString(msgBuffer);
                // Messages end with \x03 and fields are split by \x02; for example
                // "DeleteBot\x02True\x03EndBotList" yields ["DeleteBot","True"] and
                // ["EndBotList"].
                foreach (string mtxt in msg.Split('\x03'))
                {
                    string[] tArray = mtxt.Split('\x02');
                    // Only messages with one or two fields are handled here; longer ones are
                    // skipped.
                    if (tArray.Length <= 2)
                    {
                        if (tArray[0] == "EndBotList")
                        {
                            btnRefresh.Enabled = true;
                            drawBots();
                        }
                        else if (tArray[0] == "CreateBot" || tArray[0] == "DeleteBot")
                        {
                            // A successful create or delete fetches the list again, which disables
                            // Refresh until the next EndBotList.
                            if (tArray[1] == "True")
                            {
                                btnRefresh_Click(sender, e);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sends a DeleteBot request with client, bot, client order and user IDs, each followed by
        /// \x02; the server's reply comes back through AllComm_OnReceiveDataArm.
        /// </summary>
        private void delete(String ClientID, String BotID, String ClientOrderID)
        {
            StringBuilder tmpTxtSend = new StringBuilder();
            tmpTxtSend.Append("DeleteBot\x02");
            tmpTxtSend.Append(ClientID + "\x02");
            tmpTxtSend.Append(BotID + "\x02");
            tmpTxtSend.Append(ClientOrderID + "\x02");
            tmpTxtSend.Append(Program.DSetTALRANIA.LoginData.UserId + "\x02");
            Program.AllCommTrd.SendDataArm(Encoding.UTF8.GetBytes(tmpTxtSend.ToString()));
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure to delete these order ?", "Delete Order", MessageBoxButtons.YesNo) == DialogResult.No) return;
            // One delete request is sent for each row whose Selected cell is true; rows whose
            // Selected cell is null are skipped.
            for (int i = 0; i < this.grdxBotList.GridEXObject.RowCount; i++)
            {
                GridEXRow tRow = this.grdxBotList.GridEXObject.GetRow(i);
                if (tRow != null && tRow.Cells["Selected"].Value != null)
                {
                    if ((bool)tRow.Cells["Selected"].Value == true)
                    {
                        delete(tRow.Cells["ClientID"].Value.ToString(), tRow.Cells["BotID"].Value.ToString(), tRow.Cells["ClientOrderID"].Value.ToString());
                    }
                    // Runs for every row with a non-null Selected value, whether or not that row
                    // was deleted.
                    Program.AppFrmMain.ShowBotMessage = false;
                }
            }
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Stays disabled until AllComm_OnReceiveDataArm sees EndBotList.
            btnRefresh.Enabled = false;
            Program.AppFrmMain.requestBotList();
        }

        private void drawBots()
        {
            // When Program.Bot is empty, the method returns before clearing, so the grid keeps its
            // previous rows.
            if (Program.Bot.Count <= 0) return;
            this.grdxBotList.GridEXObject.ClearItems();
            foreach (Bots data in Program.Bot)
            {
                // Each bot becomes one added row; its values are written between BeginEdit and
                // EndEdit.
                GridEXRow tRow = this.grdxBotList.GridEXObject.AddItem();
                tRow.BeginEdit();
                tRow.Cells["BotID"].Value = data.BotId;
                tRow.Cells["BotName"].Value = data.BotName;
                tRow.Cells["Group"].Value = data.Group;
                tRow.Cells["ClientID"].Value = data.ClientId;
                tRow.Cells["ClientOrderID"].Value = data.ClientOrderID;
                tRow.Cells["State"].Value = data.State;
                tRow.Cells["StockID"].Value = data.StockID;
                tRow.Cells["BuySell"].Value = data.BuySell;
                tRow.Cells["Rule"].Value = data.Rule;
                tRow.Cells["Price"].Value = data.Price;
                tRow.Cells["Volume"].Value = data.Volume;
                tRow.Cells["FireAt"].Value = data.FireAt;
                tRow.Cells["VolFire"].Value = data.VolumeFire;
                tRow.Cells["PriceFire"].Value = data.PriceFire;
                tRow.Cells["Expire"].Value = data.BotExpire;
                tRow.Cells["EntryBy"].Value = data.EntryBy;
                tRow.Cells["DeleteAt"].Value = data.DeleteAt;
                tRow.Cells["DeleteBy"].Value = data.DeleteBy;
                tRow.Cells["CreateAt"].Value = data.CreateAt;
                tRow.Cells["RTOrderStatus"].Value = data.RTOrderStatus;
                tRow.Cells["RTOrderID"].Value = data.RTOrderID;
                tRow.Cells["Remarks"].Value = data.Remarks;
                tRow.EndEdit();
            }
        }

        /// <summary>
        /// Matches the handler's signature so it can be passed to Invoke.
        /// </summary>
        private delegate void OnReceiveDataArm(object sender, TALRANIA.SecureMultiSocket.ReceiveEventArgs e);

        private void Form299_Activated(object sender, EventArgs e)
        {
            // Records this form in Program.LastActiveForm each time it is activated.
            Program.LastActiveForm = this;
        }
    }
}
