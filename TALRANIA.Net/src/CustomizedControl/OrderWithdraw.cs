/*
 * A WinForms control that lists orders ticked as Selected and sends a withdraw request for each
 * ticked order that is still open. Loading the control restores the grid layout from a file, binds
 * the grid to the program's shared Order table, adds colour rules and subscribes to the PIN answer
 * events. Leaving the control saves the layout back. A withdraw first checks the connection and
 * portfolio state and may ask for a login PIN, resuming from the acceptance event. It then sends
 * one frame per order, marks each sent order "w" in the table and raises OnSendOrder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.Net.CustomizedControl;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;

namespace TALRANIA.Net.CustomizedControl
{
	public class OrderWithdraw : UserControl
	{
		/// <summary>
		/// True only while a PIN request sent by this control awaits an answer. Each PIN event
		/// handler acts only when it is set and clears it, so one answer resumes or reports once.
		/// </summary>
		private bool LoginPin;

		private IContainer components;

		private Panel panel1;

		private BindingSource bsOrderA;

		private GridEX grdxOrderListWithdraw;

		private CheckBox chkAll;

		private Label lblPin;

		private TextBox txtPIN;

		private Button btnWithdraw;

		private CheckBox optSavePIN;

		/// <summary>
		/// Turns each collected withdraw record into the frame written to the trading socket.
		/// </summary>
		private RemoteTradingFraming _RTframing = new RemoteTradingFraming();

		/// <summary>
		/// Raised at the end of every withdraw that got past the checks and the PIN step, even when
		/// no order qualified and nothing was sent.
		/// </summary>
		public event EventHandler<EventArgs> OnSendOrder;

		public OrderWithdraw()
		{
			InitializeComponent();
		}

		private void OrderWithdraw_Load(object sender, EventArgs e)
		{
			if (!base.DesignMode)
			{
				OrderWithdrawLoad();
				// Orders whose status is outside this list lose their tick, so the Selected filter
				// set below keeps them out of the grid. AcceptChanges commits the edits so they
				// are not left as pending changes.
				S21DSet.OrderRow[] orderRows = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("OrderStatus not in ('o','O','P', 'E', 'B','S')");
				if (orderRows != null && orderRows.Length != 0)
				{
					for (int i = 0; i < orderRows.Length; i++)
					{
						orderRows[i].Selected = false;
					}
					Program.DSetTALRANIA.Order.AcceptChanges();
				}
				// For this user status, orders ticked by another user are unticked, unless the
				// entry name contains "YUARM". Apostrophes in the user id are doubled so the
				// filter expression stays valid.
				if (Program.StatusUser == 4)
				{
					orderRows = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("Selected = 1 and EntryBy <> '" + Program.DSetTALRANIA.LoginData.UserId.Replace("'", "''") + "'");
					if (orderRows != null && orderRows.Length != 0)
					{
						for (int j = 0; j < orderRows.Length; j++)
						{
							if (!orderRows[j].EntryBy.Contains("YUARM"))
							{
								orderRows[j].Selected = false;
							}
						}
						Program.DSetTALRANIA.Order.AcceptChanges();
					}
				}
				grdxOrderListWithdraw.RootTable.FilterCondition = new GridEXFilterCondition(grdxOrderListWithdraw.RootTable.Columns["Selected"], ConditionOperator.Equal, true);
				grdxOrderListWithdraw.GroupByBoxVisible = false;
				if (Program.PINState == Program.ePINState.eStLogin)
				{
					optSavePIN.Checked = true;
				}
			}
		}

		/// <summary>
		/// FileMode.Open throws when the layout file is absent, and the rest of the setup then does
		/// not run.
		/// </summary>
		private void OrderWithdrawLoad()
		{
			using (System.IO.FileStream input = new System.IO.FileStream(Program.LayoutsPath + "OrderListWithdraw.gxl", System.IO.FileMode.Open))
			{
				grdxOrderListWithdraw.LoadLayoutFile(input);
				// Format rules stored in the layout file are cleared, so the rules added below are
				// the only ones and are not doubled.
				grdxOrderListWithdraw.RootTable.FormatConditions.Clear();
			}
			try
			{
				bsOrderA.DataSource = Program.DSetTALRANIA.Order;
				grdxOrderListWithdraw.DataSource = bsOrderA;
			}
			catch (Exception)
			{
			}
			// Buy/sell rules have no target column, so they colour the whole row. Status rules
			// colour only the status cell.
			set_fmtcond_BuySell("B", Color.Red);
			set_fmtcond_BuySell("S", Color.Green);
			set_fmtcond_OrderStatus("o", Color.Maroon);
			set_fmtcond_OrderStatus("O", Color.BlueViolet);
			set_fmtcond_OrderStatus("A", Color.Magenta);
			set_fmtcond_OrderStatus("R", Color.Brown);
			set_fmtcond_OrderStatus("P", Color.Blue);
			set_fmtcond_OrderStatus("M", Color.Black);
			// These subscriptions are removed in Dispose. Both sides must stay paired.
			Program.DSetTALRANIA.OnLogPinAccepted += DSetTALRANIA_OnLogPinAccepted;
			Program.DSetTALRANIA.OnLogPinDenied += DSetTALRANIA_OnLogPinDenied;
		}

		/// <summary>
		/// Acts only when the answer is for the logged-in user (compared ignoring case) and this
		/// control asked for it. It shows the reason and returns focus to the PIN box.
		/// </summary>
		private void DSetTALRANIA_OnLogPinDenied(object sender, RTLogOnPinDeniedEventArgs e)
		{
			if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper() && LoginPin)
			{
				LoginPin = false;
				MessageBox.Show(e.Data.Reason);
				txtPIN.Focus();
			}
		}

		/// <summary>
		/// Runs the withdraw again. It gets past the PIN step only if Program.PINState is 0 by
		/// then.
		/// </summary>
		private void DSetTALRANIA_OnLogPinAccepted(object sender, RTLogOnPinEventArgs e)
		{
			if (Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper() && LoginPin)
			{
				LoginPin = false;
				BtnWithdrawClick(sender, new EventArgs());
			}
		}

		private void set_fmtcond_BuySell(string Condition, Color Clr)
		{
			GridEXFormatCondition gridEXFormatCondition = new GridEXFormatCondition(grdxOrderListWithdraw.RootTable.Columns["BuySell"], ConditionOperator.Equal, Condition);
			gridEXFormatCondition.FormatStyle.ForeColor = Clr;
			gridEXFormatCondition.FormatStyle.FontBold = TriState.True;
			gridEXFormatCondition.TargetColumn = null;
			grdxOrderListWithdraw.RootTable.FormatConditions.Add(gridEXFormatCondition);
		}

		private void set_fmtcond_OrderStatus(string Condition, Color Clr)
		{
			GridEXColumn gridEXColumn = grdxOrderListWithdraw.RootTable.Columns["OrderStatus"];
			GridEXFormatCondition gridEXFormatCondition = new GridEXFormatCondition(gridEXColumn, ConditionOperator.Equal, Condition);
			gridEXFormatCondition.FormatStyle.ForeColor = Clr;
			gridEXFormatCondition.FormatStyle.FontBold = TriState.True;
			gridEXFormatCondition.TargetColumn = gridEXColumn;
			grdxOrderListWithdraw.RootTable.FormatConditions.Add(gridEXFormatCondition);
		}

		public void BtnWithdrawClick(object sender, EventArgs e)
		{
			if (Program._boolConnectionLost)
			{
				MessageBox.Show("Connection Lost, Please wait after Connection established to send order");
				return;
			}
			if (!Program._CPorfolioLoaded)
			{
				MessageBox.Show("Porfolio data not loaded, Please wait...");
				return;
			}
			// When a PIN is required, this click only sends the PIN request and returns. The
			// withdrawal runs again from DSetTALRANIA_OnLogPinAccepted, and LoginPin is set only
			// if the request was sent.
			if (Program.PINState != 0)
			{
				if (Program.AppFrmMain.RequestLoginPIN(txtPIN.Text))
				{
					LoginPin = true;
				}
				return;
			}
			// With no rows at all, the parent form is closed instead of sending.
			if (grdxOrderListWithdraw.RowCount <= 0)
			{
				MessageBox.Show("No Order Data, Withdraw failed");
				base.ParentForm.Close();
				return;
			}
			bool dataIncomplete = false;
			List<RTData> list = new List<RTData>();
			GridEXRow gridEXRow = null;
			// From the last row up: AcceptChanges below makes the grid fetch its rows again, which
			// drops an unticked row and moves only the rows after it.
			for (int i = grdxOrderListWithdraw.RowCount - 1; i >= 0; i--)
			{
				gridEXRow = grdxOrderListWithdraw.GetRow(i);
				if (gridEXRow.RowType != RowType.Record || !(bool)gridEXRow.Cells["Selected"].Value)
				{
					continue;
				}
				// The status is upper-cased, so "o" and "O" both qualify. Ticked rows with any
				// other status are skipped and stay ticked.
				string status = gridEXRow.Cells["OrderStatus"].Text.ToUpper();
				if (!(status == "O") && !(status == "P") && !(status == "E") && !(status == "B") && !(status == "S"))
				{
					continue;
				}
				// An OrderID of "0" is never sent. It sets dataIncomplete, which later warns the user and
				// requests the full order list again.
				if (gridEXRow.Cells["OrderID"].Value.ToString() == "0")
				{
					dataIncomplete = true;
					continue;
				}
				// Each record carries the order id and status as shown in the grid, plus the
				// logged-in user and terminal.
				RTOrderWithdrawData rTOrderWithdrawData = new RTOrderWithdrawData();
				rTOrderWithdrawData.OrderId = gridEXRow.Cells["OrderID"].Text;
				rTOrderWithdrawData.Status = gridEXRow.Cells["OrderStatus"].Text;
				rTOrderWithdrawData.UserId = Program.DSetTALRANIA.LoginData.UserId;
				rTOrderWithdrawData.TerminalId = Program.DSetTALRANIA.LoginData.TerminalId;
				list.Add(rTOrderWithdrawData);
				// Only the first table row with this id is updated. Setting status "w" and
				// clearing the tick lets the Selected filter drop it from the grid.
				S21DSet.OrderRow[] array = (S21DSet.OrderRow[])Program.DSetTALRANIA.Order.Select("OrderID = '" + gridEXRow.Cells["OrderID"].Text.Replace("'", "''") + "'");
				if (array != null && array.Length != 0)
				{
					array[0]["OrderStatus"] = "w";
					array[0]["Selected"] = false;
					Program.DSetTALRANIA.Order.AcceptChanges();
				}
			}
			// Frames are sent only after the scan, in collection order, so grid rows 0, 1 and 2 go
			// out as 2, 1, 0.
			for (int j = 0; j < list.Count; j++)
			{
				Program.RTradeComm.ClientSocket.SendDataRT(_RTframing.CreateFrame(list[j], 0));
			}
			// The PIN text is cleared after every send, so the next withdraw starts with an empty
			// box.
			txtPIN.Text = "";
			if (dataIncomplete)
			{
				MessageBox.Show("Data not Complete, please check your Order List ");
				Program.RTradeComm.RequestAllOrder(Program.DSetTALRANIA.LoginData.UserId, Program.StatusUser);
			}
			// Handlers get the sender and args of the call that ran the withdraw, which may be the
			// PIN event's sender.
			if (this.OnSendOrder != null)
			{
				this.OnSendOrder(sender, e);
			}
		}

		/// <summary>
		/// Reapplies the filter that shows only ticked rows.
		/// </summary>
		public void SetFilterCondition()
		{
			grdxOrderListWithdraw.RootTable.FilterCondition = new GridEXFilterCondition(grdxOrderListWithdraw.RootTable.Columns["selected"], ConditionOperator.Equal, true);
		}

		/// <summary>
		/// Overwrites the layout file each time focus leaves the control. Any error is ignored.
		/// </summary>
		private void OrderWithdraw_Leave(object sender, EventArgs e)
		{
			string layoutFile = "OrderListWithdraw.gxl";
			try
			{
				System.IO.FileStream fileStream = new System.IO.FileStream(Program.LayoutsPath + layoutFile, System.IO.FileMode.Create);
				grdxOrderListWithdraw.SaveLayoutFile(fileStream);
				fileStream.Close();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Sets every record row's tick to the box's state and skips group rows. The box starts
		/// checked.
		/// </summary>
		private void chkAll_CheckedChanged(object sender, EventArgs e)
		{
			GridEXRow gridEXRow = null;
			if (grdxOrderListWithdraw.RowCount == 0)
			{
				return;
			}
			for (int i = 0; i < grdxOrderListWithdraw.RowCount; i++)
			{
				gridEXRow = grdxOrderListWithdraw.GetRow(i);
				if (gridEXRow.RowType == RowType.Record)
				{
					gridEXRow.BeginEdit();
					gridEXRow.Cells["Selected"].Value = chkAll.Checked;
					gridEXRow.EndEdit();
				}
			}
		}

		/// <summary>
		/// Ctrl+Space flips the select-all box, which in turn ticks or unticks every row. Plain
		/// Space flips the tick of the first selected row. Errors such as having no selection are
		/// swallowed.
		/// </summary>
		private void grdxOrderListWithdraw_KeyDown(object sender, KeyEventArgs e)
		{
			GridEXRow gridEXRow = null;
			if (e.Control)
			{
				if (e.KeyCode == Keys.Space)
				{
					chkAll.Checked = !chkAll.Checked;
				}
			}
			else
			{
				if (e.KeyCode != Keys.Space)
				{
					return;
				}
				try
				{
					gridEXRow = grdxOrderListWithdraw.SelectedItems[0].GetRow();
					if ((bool)gridEXRow.Cells["Selected"].Value)
					{
						gridEXRow.Cells["Selected"].Value = false;
					}
					else
					{
						gridEXRow.Cells["Selected"].Value = true;
					}
				}
				catch
				{
				}
			}
		}

		private void grdxOrderListWithdraw_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Writes the edited cell into the bound Order table at once, so ticks made in the grid
		/// reach the data rows read elsewhere.
		/// </summary>
		private void grdxOrderListWithdraw_CellValueChanged(object sender, ColumnActionEventArgs e)
		{
			grdxOrderListWithdraw.UpdateData();
		}

		/// <summary>
		/// Enter moves focus to the next control and then runs the withdraw. Down and Up move focus
		/// forward and back.
		/// </summary>
		private void txtPIN_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
			case Keys.Return:
				SendKeys.Send("{TAB}");
				BtnWithdrawClick(sender, new EventArgs());
				break;
			case Keys.Down:
				SendKeys.Send("{TAB}");
				break;
			case Keys.Up:
				SendKeys.Send("+{TAB}");
				break;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The PIN answer is awaited until the control goes, not only while it has the focus.
			Program.DSetTALRANIA.OnLogPinAccepted -= DSetTALRANIA_OnLogPinAccepted;
			Program.DSetTALRANIA.OnLogPinDenied -= DSetTALRANIA_OnLogPinDenied;
			// Designer components are disposed only on an explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The S21DSet created here only serves as the designer's data source. OrderWithdrawLoad
		/// rebinds bsOrderA to the program's Order table at run time.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			TALRANIA.Net.Data.S21DSet s21DSet = new TALRANIA.Net.Data.S21DSet();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(TALRANIA.Net.CustomizedControl.OrderWithdraw));
			this.bsOrderA = new System.Windows.Forms.BindingSource(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.optSavePIN = new System.Windows.Forms.CheckBox();
			this.btnWithdraw = new System.Windows.Forms.Button();
			this.lblPin = new System.Windows.Forms.Label();
			this.txtPIN = new System.Windows.Forms.TextBox();
			this.grdxOrderListWithdraw = new Janus.Windows.GridEX.GridEX();
			this.chkAll = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)s21DSet).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bsOrderA).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.grdxOrderListWithdraw).BeginInit();
			base.SuspendLayout();
			s21DSet.DataSetName = "S21DSet";
			s21DSet.MISequenceNumberCheck = -1;
			s21DSet.ProgressSendStock = 490;
			s21DSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			s21DSet.TotalSendStock = 490;
			this.bsOrderA.DataMember = "Order";
			this.bsOrderA.DataSource = s21DSet;
			this.panel1.BackgroundImage = TALRANIA.Net.Properties.Resources.toolstripback;
			this.panel1.Controls.Add(this.optSavePIN);
			this.panel1.Controls.Add(this.btnWithdraw);
			this.panel1.Controls.Add(this.lblPin);
			this.panel1.Controls.Add(this.txtPIN);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(790, 43);
			this.panel1.TabIndex = 3;
			this.optSavePIN.AutoSize = true;
			this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
			this.optSavePIN.ForeColor = System.Drawing.Color.White;
			this.optSavePIN.Location = new System.Drawing.Point(147, 14);
			this.optSavePIN.Name = "optSavePIN";
			this.optSavePIN.Size = new System.Drawing.Size(72, 17);
			this.optSavePIN.TabIndex = 148;
			this.optSavePIN.Text = "Save PIN";
			this.optSavePIN.UseVisualStyleBackColor = false;
			this.btnWithdraw.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.btnWithdraw.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnWithdraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnWithdraw.Location = new System.Drawing.Point(225, 3);
			this.btnWithdraw.Name = "btnWithdraw";
			this.btnWithdraw.Size = new System.Drawing.Size(68, 31);
			this.btnWithdraw.TabIndex = 147;
			this.btnWithdraw.Text = "&Withdraw";
			this.btnWithdraw.UseVisualStyleBackColor = false;
			this.btnWithdraw.Click += new System.EventHandler(BtnWithdrawClick);
			this.lblPin.AutoSize = true;
			this.lblPin.BackColor = System.Drawing.Color.Transparent;
			this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lblPin.ForeColor = System.Drawing.Color.White;
			this.lblPin.Location = new System.Drawing.Point(9, 12);
			this.lblPin.Name = "lblPin";
			this.lblPin.Size = new System.Drawing.Size(33, 16);
			this.lblPin.TabIndex = 146;
			this.lblPin.Text = "PIN";
			this.txtPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.txtPIN.Location = new System.Drawing.Point(48, 9);
			this.txtPIN.Name = "txtPIN";
			this.txtPIN.PasswordChar = '*';
			this.txtPIN.Size = new System.Drawing.Size(93, 22);
			this.txtPIN.TabIndex = 145;
			this.txtPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(txtPIN_KeyDown);
			this.grdxOrderListWithdraw.AlternatingColors = true;
			this.grdxOrderListWithdraw.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.grdxOrderListWithdraw.CardCaptionFormatStyle.BackColorGradient = System.Drawing.Color.White;
			this.grdxOrderListWithdraw.DataSource = this.bsOrderA;
			this.grdxOrderListWithdraw.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdxOrderListWithdraw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold);
			this.grdxOrderListWithdraw.FrozenColumns = 1;
			this.grdxOrderListWithdraw.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			gridEXLayout.DataSource = this.bsOrderA;
			gridEXLayout.IsCurrentLayout = true;
			gridEXLayout.Key = "OrderListWithdraw";
			gridEXLayout.LayoutString = componentResourceManager.GetString("gridEXLayout1.LayoutString");
			this.grdxOrderListWithdraw.Layouts.AddRange(new Janus.Windows.GridEX.GridEXLayout[1] { gridEXLayout });
			this.grdxOrderListWithdraw.Location = new System.Drawing.Point(0, 43);
			this.grdxOrderListWithdraw.Name = "grdxOrderListWithdraw";
			this.grdxOrderListWithdraw.RowFormatStyle.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.grdxOrderListWithdraw.SaveSettings = false;
			this.grdxOrderListWithdraw.Size = new System.Drawing.Size(790, 337);
			this.grdxOrderListWithdraw.TabIndex = 9;
			this.grdxOrderListWithdraw.Click += new System.EventHandler(grdxOrderListWithdraw_Click);
			this.grdxOrderListWithdraw.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(grdxOrderListWithdraw_CellValueChanged);
			this.grdxOrderListWithdraw.KeyDown += new System.Windows.Forms.KeyEventHandler(grdxOrderListWithdraw_KeyDown);
			this.chkAll.AutoSize = true;
			this.chkAll.Checked = true;
			this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAll.Location = new System.Drawing.Point(9, 47);
			this.chkAll.Name = "chkAll";
			this.chkAll.Size = new System.Drawing.Size(15, 14);
			this.chkAll.TabIndex = 10;
			this.chkAll.UseVisualStyleBackColor = true;
			this.chkAll.CheckedChanged += new System.EventHandler(chkAll_CheckedChanged);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ButtonFace;
			base.Controls.Add(this.chkAll);
			base.Controls.Add(this.grdxOrderListWithdraw);
			base.Controls.Add(this.panel1);
			base.Name = "OrderWithdraw";
			base.Size = new System.Drawing.Size(790, 380);
			base.Load += new System.EventHandler(OrderWithdraw_Load);
			base.Leave += new System.EventHandler(OrderWithdraw_Leave);
			((System.ComponentModel.ISupportInitialize)s21DSet).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bsOrderA).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.grdxOrderListWithdraw).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
