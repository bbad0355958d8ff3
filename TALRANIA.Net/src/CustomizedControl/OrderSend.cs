/*
 * A user control that lists orders from the shared order table and sends the ticked ones to the
 * remote trading server. On load it binds the grid and restores a saved layout, shows only
 * selected rows, and subscribes to the PIN answer events. Sending first checks the connection and
 * portfolio flags and then the PIN state. If no PIN login is in place, it requests one and sets
 * LoginPin. The accepted handler then runs the send again, while the denied handler shows the
 * reason. The grid layout is written back to its file when focus leaves the control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.IO;
using TALRANIA.Net.Data;
using TALRANIA.ProtocolFraming.RemoteTrading;
using TALRANIA.Net.CustomizedControl;
namespace TALRANIA.Net.CustomizedControl
{
	public class OrderSend : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Frame builder reused for every order sent through the client socket.
		/// </summary>
		private RemoteTradingFraming _rt = new RemoteTradingFraming();
		/// <summary>
		/// Set only after BtnSendClick has asked for a PIN check; both PIN handlers act only while
		/// it is true and clear it, so answers with no pending request from this control are
		/// ignored.
		/// </summary>
		private bool LoginPin = false;
		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private Button btnSend;
		private S21DSet s21DSet;
		private BindingSource orderBindingSource;
		private CheckBox chkAll;
		private LayoutTools.GridEXAdv grdxOrder;
		private Label lblPin;
		private TextBox txtPIN;
		private CheckBox optSavePIN;
		public OrderSend()
		{
			InitializeComponent();
		}
		private void OrderSend_Load(object sender, System.EventArgs e)
		{
			if (DesignMode) return;

			try
			{
				// Any exception while binding to the shared order table is swallowed.
				orderBindingSource.DataSource = Program.DSetTALRANIA.Order;
			}
			catch
			{}

			using (System.IO.FileStream LayIsi = new System.IO.FileStream(Program.LayoutsPath + "OrderSend.gxl", System.IO.FileMode.Open))
			{ 
				grdxOrder.GridEXObject.LoadLayoutFile(LayIsi); 
				// Format conditions restored from the layout file are removed because the ones
				// added below would otherwise pile up, since OrderSend_Leave saves them into the
				// same file.
				grdxOrder.GridEXObject.RootTable.FormatConditions.Clear();
				
			}
			grdxOrder.DataSource = orderBindingSource;
			// Only rows whose Selected cell is true are shown, so unticking a row hides it.
			grdxOrder.GridEXObject.RootTable.FilterCondition = new GridEXFilterCondition(grdxOrder.GridEXObject.RootTable.Columns["Selected"],ConditionOperator.Equal,true);
			// BuySell conditions colour the whole row (TargetColumn is null), while OrderStatus
			// conditions colour only the status cell.
			set_fmtcond_BuySell("B",Color.Red);
			set_fmtcond_BuySell("S",Color.Green);
			
			set_fmtcond_OrderStatus("o",Color.Maroon);
			set_fmtcond_OrderStatus("O",Color.BlueViolet);
			set_fmtcond_OrderStatus("A",Color.Magenta);
			set_fmtcond_OrderStatus("R",Color.Brown);
			set_fmtcond_OrderStatus("P",Color.Blue);
			set_fmtcond_OrderStatus("M",Color.Black);

			grdxOrder.GridEXObject.GroupByBoxVisible = false;
			
			if (Program.PINState == Program.ePINState.eStLogin) optSavePIN.Checked = true;
			
			Program.DSetTALRANIA.OnLogPinAccepted += new EventHandler<RTLogOnPinEventArgs>(DSetTALRANIA_OnLogPinAccepted);
			Program.DSetTALRANIA.OnLogPinDenied+=new EventHandler<RTLogOnPinDeniedEventArgs>(DSetTALRANIA_OnLogPinDenied);
		}

		void DSetTALRANIA_OnLogPinDenied(object sender,RTLogOnPinDeniedEventArgs e)
		{
			// User ids are compared ignoring case, so "abc" matches "ABC".
			if( Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper() && LoginPin)
			{
				LoginPin = false;
				MessageBox.Show(e.Data.Reason);
				txtPIN.Focus();
			}
		
		}

		void DSetTALRANIA_OnLogPinAccepted(object sender,RTLogOnPinEventArgs e)
		{
			if( Program.DSetTALRANIA.LoginData.UserId.ToUpper() == e.Data.UserId.ToUpper()	 && LoginPin)
			{
				LoginPin = false;
				// Re-enters BtnSendClick, which passes the PIN gate only if Program.PINState has
				// become eStLogin by then; otherwise it requests the PIN again.
				BtnSendClick(sender,new EventArgs());
			}
		}



		/// <summary>
		/// Raised at the end of every send pass, even when no row qualified.
		/// </summary>
		public event EventHandler<EventArgs> OnSendOrder;
		public void BtnSendClick(object sender, System.EventArgs e)
		{
			if (Program._boolConnectionLost)
			{
				System.Windows.Forms.MessageBox.Show("Connection Lost, Please wait after Connection established to send order");
				return ;
			}

			if (!Program._CPorfolioLoaded)
			{
				System.Windows.Forms.MessageBox.Show("Porfolio data not loaded, Please wait...");
				return ;
			}
			
			// The send itself is not done here; when the PIN request is accepted, the accepted
			// handler triggers it later.
			if (Program.PINState != Program.ePINState.eStLogin)
			{
				if(Program.AppFrmMain.RequestLoginPIN(txtPIN.Text)) LoginPin = true;
				return;
			}
			
			GridEXRow gRow;
			for(int i=0;i<grdxOrder.GridEXObject.RowCount;i++)
			{
				gRow = grdxOrder.GridEXObject.GetRow(i);

				// The first cell is read as the row's tick box; only data records, not group or
				// total rows, are considered.
				if (gRow.RowType == RowType.Record && (bool)gRow.Cells[0].Value == true)
				{
					// Single quotes are doubled so an OrderID such as O'1 becomes 'O''1' in the
					// filter expression.
					DataRow[] rows = Program.DSetTALRANIA.Order.Select( "OrderID = '" + gRow.Cells[ "OrderID" ].Value.ToString().Replace("'", "''") + "'" );

					RTSendOrderData aStockData = new RTSendOrderData();
					// Only the first matching row is used.
					aStockData.OrderId = ((S21DSet.OrderRow)rows[0]).OrderID.ToString();
					aStockData.Status = ((S21DSet.OrderRow)rows[0]).OrderStatus.ToString();
					string Status = ((S21DSet.OrderRow)rows[0]).OrderStatus.ToString();
					
					// Only statuses o, a, w, B, b and S are sent; "b" passes through ToUpper but
					// "s" does not, and statuses such as O, A, R, P or M are skipped.
					if(Status == "o" || Status == "a" || Status == "w" || Status.ToUpper() == "B" || Status == "S")
						Program.RTradeComm.ClientSocket.SendDataRT(_rt.CreateFrame(aStockData, 0));
				}
			}

			if(OnSendOrder != null) OnSendOrder(sender, e);
		
		}
		private void chkAll_CheckedChanged(object sender, System.EventArgs e)
		{
			GridEXRow gRow = null;
			// Sets every record row's Selected cell to match chkAll.
			if (grdxOrder.GridEXObject.RowCount == 0) return;

			for(int i=0;i<grdxOrder.GridEXObject.RowCount;i++)
			{
				gRow = grdxOrder.GridEXObject.GetRow(i);
				if (gRow.RowType == RowType.Record)
				{
					gRow.BeginEdit();
					// Each change is committed with BeginEdit/EndEdit so the bound row takes the
					// value.
					gRow.Cells["Selected"].Value = chkAll.Checked;
					gRow.EndEdit();
				}
			}
		}
		private void set_fmtcond_BuySell(string Condition, Color Clr)
		{
			GridEXFormatCondition fmtCond = new GridEXFormatCondition(grdxOrder.GridEXObject.RootTable.Columns["BuySell"], ConditionOperator.Equal, Condition);
			fmtCond.FormatStyle.ForeColor = Clr;
			fmtCond.FormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			fmtCond.TargetColumn = null;
			grdxOrder.GridEXObject.RootTable.FormatConditions.Add(fmtCond);
		}
		
		private void set_fmtcond_OrderStatus(string Condition, Color Clr)
		{
			Janus.Windows.GridEX.GridEXColumn colStatus	= grdxOrder.GridEXObject.RootTable.Columns["OrderStatus"];
			GridEXFormatCondition fmtCond = new GridEXFormatCondition(colStatus, ConditionOperator.Equal, Condition);
			fmtCond.FormatStyle.ForeColor = Clr;
			fmtCond.FormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
			fmtCond.TargetColumn = colStatus;
			grdxOrder.GridEXObject.RootTable.FormatConditions.Add(fmtCond);
		}
		private void OrderSend_Leave(object sender, System.EventArgs e)
		{
			//save layout
			string LayNama = "OrderSend.gxl";
			try
			{
				// FileMode.Create replaces the previous layout file; any error is swallowed so
				// leaving the control never fails.
				System.IO.FileStream LayIsi = new System.IO.FileStream(Program.LayoutsPath + LayNama, System.IO.FileMode.Create);
				grdxOrder.GridEXObject.SaveLayoutFile(LayIsi);
				LayIsi.Close();
			}
			catch{}
		}

		private void grdxOrder_KeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+Space flips chkAll.
			if (e.Control && e.KeyCode == Keys.Space)
				chkAll.Checked = !chkAll.Checked;
		}

		private void btnSend_KeyDown(object sender, KeyEventArgs e)
		{
			grdxOrder_KeyDown(sender, e);
		}

		private void chkAll_KeyDown(object sender, KeyEventArgs e)
		{
			grdxOrder_KeyDown(sender, e);
		}

		private void txtPIN_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Down: SendKeys.Send("{TAB}"); break;
				case Keys.Up: SendKeys.Send("+{TAB}"); break;
				// Enter moves focus onward and then sends, using the PIN currently typed.
				case Keys.Enter: SendKeys.Send("{TAB}");BtnSendClick(sender, new EventArgs()); break;
			}

		}

		protected override void Dispose(bool disposing)
		{
			//clean up event; the PIN answer is awaited until the control goes, not only while it has the focus
			Program.DSetTALRANIA.OnLogPinAccepted -= new EventHandler<RTLogOnPinEventArgs>(DSetTALRANIA_OnLogPinAccepted);
			// Program.DSetTALRANIA outlives this control, so the handlers must be removed; a new
			// delegate for the same method removes the one added in OrderSend_Load.
			Program.DSetTALRANIA.OnLogPinDenied-= new EventHandler<RTLogOnPinDeniedEventArgs>(DSetTALRANIA_OnLogPinDenied);
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblPin = new System.Windows.Forms.Label();
			this.txtPIN = new System.Windows.Forms.TextBox();
			this.btnSend = new System.Windows.Forms.Button();
			this.s21DSet = new S21DSet();
			this.orderBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.chkAll = new System.Windows.Forms.CheckBox();
			this.grdxOrder = new TALRANIA.LayoutTools.GridEXAdv();
			this.optSavePIN = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.s21DSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.orderBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackgroundImage = global::TALRANIA.Net.Properties.Resources.toolstripback;
			this.panel1.Controls.Add(this.optSavePIN);
			this.panel1.Controls.Add(this.lblPin);
			this.panel1.Controls.Add(this.txtPIN);
			this.panel1.Controls.Add(this.btnSend);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(873, 30);
			this.panel1.TabIndex = 23;
			// 
			// lblPin
			// 
			this.lblPin.AutoSize = true;
			this.lblPin.BackColor = System.Drawing.Color.Transparent;
			this.lblPin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPin.ForeColor = System.Drawing.Color.White;
			this.lblPin.Location = new System.Drawing.Point(4, 7);
			this.lblPin.Name = "lblPin";
			this.lblPin.Size = new System.Drawing.Size(33, 16);
			this.lblPin.TabIndex = 148;
			this.lblPin.Text = "PIN";
			// 
			// txtPIN
			// 
			this.txtPIN.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.txtPIN.Location = new System.Drawing.Point(43, 4);
			this.txtPIN.Name = "txtPIN";
			this.txtPIN.PasswordChar = '*';
			this.txtPIN.Size = new System.Drawing.Size(93, 22);
			this.txtPIN.TabIndex = 147;
			this.txtPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPIN_KeyDown);
			// 
			// btnSend
			// 
			this.btnSend.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnSend.Location = new System.Drawing.Point(220, 3);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(71, 24);
			this.btnSend.TabIndex = 58;
			this.btnSend.Text = "Send";
			this.btnSend.UseVisualStyleBackColor = false;
			this.btnSend.Click += new System.EventHandler(this.BtnSendClick);
			this.btnSend.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSend_KeyDown);
			// 
			// s21DSet
			// 
			this.s21DSet.DataSetName = "S21DSet";
			this.s21DSet.MISequenceNumberCheck = -1;
			this.s21DSet.ProgressSendStock = 490;
			this.s21DSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			this.s21DSet.TotalSendStock = 490;
			// 
			// orderBindingSource
			// 
			this.orderBindingSource.DataMember = "Stock";
			this.orderBindingSource.DataSource = this.s21DSet;
			// 
			// chkAll
			// 
			this.chkAll.AutoSize = true;
			this.chkAll.Checked = true;
			this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAll.Location = new System.Drawing.Point(8, 35);
			this.chkAll.Name = "chkAll";
			this.chkAll.Size = new System.Drawing.Size(15, 14);
			this.chkAll.TabIndex = 25;
			this.chkAll.UseVisualStyleBackColor = true;
			// 
			// grdxOrder
			// 
			this.grdxOrder.DataSource = null;
			this.grdxOrder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdxOrder.Location = new System.Drawing.Point(0, 30);
			this.grdxOrder.Name = "grdxOrder";
			this.grdxOrder.RepositoryManager = null;
			this.grdxOrder.Size = new System.Drawing.Size(873, 423);
			this.grdxOrder.TabIndex = 26;
			this.grdxOrder.Tag = "008";
			// 
			// optSavePIN
			// 
			this.optSavePIN.AutoSize = true;
			this.optSavePIN.BackColor = System.Drawing.Color.Transparent;
			this.optSavePIN.ForeColor = System.Drawing.Color.White;
			this.optSavePIN.Location = new System.Drawing.Point(142, 8);
			this.optSavePIN.Name = "optSavePIN";
			this.optSavePIN.Size = new System.Drawing.Size(72, 17);
			this.optSavePIN.TabIndex = 149;
			this.optSavePIN.Text = "Save PIN";
			this.optSavePIN.UseVisualStyleBackColor = false;
			// 
			// OrderSend
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grdxOrder);
			this.Controls.Add(this.chkAll);
			this.Controls.Add(this.panel1);
			this.Name = "OrderSend";
			this.Size = new System.Drawing.Size(873, 453);
			this.Load += new System.EventHandler(this.OrderSend_Load);
			this.Leave += new System.EventHandler(this.OrderSend_Leave);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.s21DSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.orderBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdxOrder)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
