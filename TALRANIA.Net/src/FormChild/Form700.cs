/*
 * Shows a running list of live orders in a fixed number of grid rows that are reused in a ring. On
 * load it restores the grid layout from a file, subscribes to the data set's live-order event and
 * registers interest with the info connection. FormClosed saves the layout and withdraws that
 * interest. Each event is marshalled to the UI thread, resizes the ring to fit the grid height,
 * and writes the frame's orders into successive rows, wrapping to the top when the ring is full.
 * Ending a resize snaps the window to an 8-pixel grid inside the MDI parent and republishes the
 * row limit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.Net.Data;
using TALRANIA.Net.Properties;
using TALRANIA.ProtocolFraming;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.FormChild
{
    public class Form700 : Form
    {
        /// <summary>
        /// The pairs (h1, n1) and (h2, n2) are two points of a straight line from pixel height to
        /// row count, used by calculateRowCount.
        /// </summary>
        const double n1 = 15.2;
        const double h1 = 265;

        const double n2 = 31.2;
        const double h2 = 521;

        /// <summary>
        /// The window is kept this many pixels short of the MDI parent's bottom and right edges
        /// when snapped.
        /// </summary>
        const int bottomMargin = 76;
        const int rightMargin = 5;

        /// <summary>
        /// Snapping uses an 8-pixel grid. A size or position rounds up to the next gridline only
        /// when it lies more than gridSz2 (3) pixels past the lower one.
        /// </summary>
        const int gridSz = 8;
        const int gridSz2 = 3;

        /// <summary>
        /// liveOrderCursor is the next row to overwrite, in the range 0 to liveOrderMax-1.
        /// liveOrderMax is the ring size, recomputed on each event.
        /// </summary>
        private int liveOrderCursor;
        private int liveOrderMax;

        private delegate void onOrderDataReceived(object sender, S21DSet.LiveOrderEventArgs e);

        private IqpProtocolFraming _iqp_framing = new IqpProtocolFraming();

        public Form700()
        {
            InitializeComponent();
        }

        private void frm700_Load(object sender, EventArgs e)
        {
            int maxRow;

            // The handler may be raised from a non-UI thread, so it re-invokes itself through the
            // onOrderDataReceived delegate.
            Program.DSetTALRANIA.OnOneDataLiveOrder += DSetTALRANIA_OnOneDataLiveOrder;

            grdxLiveOrder.GridEX1.ScrollBarWidth = 12;
            using (
                FileStream fileStream = new FileStream(
                    (Program.LayoutsPath + Settings.Default.LiveOrder_FileSetting),
                    FileMode.Open))
            {
                grdxLiveOrder.GridEXObject.LoadLayoutFile(fileStream);
                // A layout that stores a RowHeight of -1 gets a fixed height of 16.
                if (grdxLiveOrder.GridEXObject.RootTable.RowHeight == -1)
                {
                    grdxLiveOrder.GridEXObject.RootTable.RowHeight = 16;
                }
            }
            grdxLiveOrder.GridEXObject.AlternatingColors = true;

            // Initial row limit from integer division. For example, a Height of 400 gives
            // (400-49)/18 = 19.
            maxRow = (Height - 49) / 18;
            grdxLiveOrder.GridEXObject.LastVisibleRow(false);
            Program.DSetTALRANIA.MAX_ORDER_ROW = maxRow;
            grdxLiveOrder.GridEXObject.HideSelection = HideSelection.Highlight;
            grdxLiveOrder.GridEXObject.BoundMode = BoundMode.Unbound;

            // Pairs with DeinterestingOnLiveOrder in FormClosed. Hiding with Escape does not close
            // the form, so interest stays registered.
            Program.IqpInfoComm.InterestingOnLiveOrder();
        }

        private void DSetTALRANIA_OnOneDataLiveOrder(object sender, S21DSet.LiveOrderEventArgs e)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(
                        new onOrderDataReceived(DSetTALRANIA_OnOneDataLiveOrder),
                        new object[] {sender, e});
                    return;
                }
                else
                {
                    int i, lotSize;
                    GridEXRow gridEXRow;

                    /* Ensure Proper Row Count */
                    setRowCountProperly();

                    // setRowCountProperly runs first, so liveOrderMax and the grid's row count
                    // match before any row is selected.
                    for (i = 0; i < e.FrameOrderCount; i++)
                    {
                        // When the cursor reaches the ring size it returns to row 0, so newer
                        // orders overwrite the oldest rows.
                        if (liveOrderCursor >= liveOrderMax)
                        {
                            liveOrderCursor = 0;
                        }

                        /* Select The Row */
                        grdxLiveOrder.GridEXObject.MoveTo(liveOrderCursor++);
                        // The cursor has already advanced here. An order with an empty Time still
                        // uses up a row slot, and that row keeps its previous contents.
                        gridEXRow = grdxLiveOrder.GridEXObject.GetRow();

                        /* Update Data If Not A Bufferized */
                        if (!String.IsNullOrEmpty(e.FrameOrderData[i].OrderData.Time))
                        {
                            // Balance and Volume are shown in lots, using integer division. For
                            // example, 2500 with a lot size of 100 shows "25". Any exception, such
                            // as a non-numeric field, is swallowed by the catch below and drops
                            // the rest of the frame.
                            lotSize = (int) Program.GetStockLotSize(e.FrameOrderData[i].Code);

                            gridEXRow.BeginEdit();
                            gridEXRow.Cells["Code"].Value = e.FrameOrderData[i].Code;
                            gridEXRow.Cells["Balance"].Value =
                                (Convert.ToInt32(e.FrameOrderData[i].OrderData.Balance)/lotSize)
                                    .ToString("#,##0", CultureInfo.InvariantCulture);
                            gridEXRow.Cells["Broker"].Value = e.FrameOrderData[i].OrderData.Broker;
                            gridEXRow.Cells["Investor"].Value = e.FrameOrderData[i].OrderData.Investor;
                            // An OrderCommand of "0" or "2" shows as "B". Every other value,
                            // including null, shows as "S".
                            gridEXRow.Cells["Command"].Value =
                                ((e.FrameOrderData[i].OrderData.OrderCommand == "0")
                                 || (e.FrameOrderData[i].OrderData.OrderCommand == "2"))
                                    ? "B"
                                    : "S";
                            gridEXRow.Cells["Number"].Value = e.FrameOrderData[i].OrderData.OrderNumber;
                            gridEXRow.Cells["Price"].Value =
                                Convert.ToInt32(e.FrameOrderData[i].OrderData.Price)
                                    .ToString("#,##0", CultureInfo.InvariantCulture);
                            gridEXRow.Cells["Time"].Value = ParseIqpTime(e.FrameOrderData[i].OrderData.Time);
                            gridEXRow.Cells["Volume"].Value =
                                (Convert.ToInt32(e.FrameOrderData[i].OrderData.Volume)/lotSize)
                                    .ToString("#,##0", CultureInfo.InvariantCulture);
                            gridEXRow.EndEdit();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        private int calculateRowCount(int height)
        {
            double x = height;
            // With the constants, a = 16/256 = 0.0625 and b = 15.2 - 16.5625 = -1.3625. A height
            // of 365 gives 22.8125 - 1.3625 = 21.45, truncated to 21 rows.
            double a = (n2 - n1)/(h2 - h1);
            double b = n1 - a*h1;
            return (int) (x*a + b);
        }

        private void setRowCountProperly()
        {
            // The ring size follows the grid's client height, not the form height, so it tracks
            // docking and borders.
            liveOrderMax = calculateRowCount(grdxLiveOrder.GridEXObject.ClientSize.Height);

            int fillerLen = grdxLiveOrder.GridEXObject.RowCount;

            // Rows are only added or removed to reach liveOrderMax. Existing rows keep their data,
            // and the cursor is reset to 0 on the next event if it now exceeds the size.
            if (liveOrderMax > fillerLen)
            {
                int needAdd = liveOrderMax - fillerLen;
                int i;

                for (i = 0; i < needAdd; i++)
                {
                    grdxLiveOrder.GridEXObject.AddItem();
                }
            }
            else if (fillerLen > liveOrderMax)
            {
                int needRemove = fillerLen - liveOrderMax;
                int i;

                // Removal starts at the last row, so the rows nearest the top stay.
                grdxLiveOrder.GridEXObject.MoveLast();
                for (i = 0; i < needRemove; i++)
                {
                    grdxLiveOrder.GridEXObject.GetRow().Delete();
                }
            }
        }

        private void frm700_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private void grdxLiveOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Hide();
            }
        }

        private void frm700_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The layout is written to LiveOrder.gxl under LayoutsPath, overwriting any existing
            // file. Write failures are ignored, and interest is withdrawn either way.
            String fileName = "LiveOrder.gxl";

            try
            {
                FileStream fs = new FileStream((Program.LayoutsPath + fileName), FileMode.Create);

                grdxLiveOrder.GridEXObject.SaveLayoutFile(fs);
                fs.Close();
            }
            catch
            {
            }

            Program.IqpInfoComm.DeinterestingOnLiveOrder();
        }

        private static String ParseIqpTime(String source)
        {
            // Strings shorter than 6 characters are returned unchanged. Otherwise the first six
            // characters become hh:mm:ss, so "093015" gives "09:30:15".
            if (source.Length < 6)
            {
                return source;
            }

            StringBuilder sb = new StringBuilder();

            sb.Append(source.Substring(0, 2));
            sb.Append(":");
            sb.Append(source.Substring(2, 2));
            sb.Append(":");
            sb.Append(source.Substring(4, 2));
            return sb.ToString();
        }

        /// <summary>
        /// Re-entrancy guard. A call that arrives while a snap is setting size or position returns
        /// at once.
        /// </summary>
        private bool inSnap = false;

        private void snap_pos()
        {
            if (inSnap)
            {
                return;
            }
            inSnap = true;

            AutoScrollOffset = new Point();
            AutoScrollPosition = new Point(0, 0);
            // Requires MdiParent to be set. With a parent 1000 pixels wide, x = 1000 - 5 = 995.
            int x = MdiParent.ClientRectangle.Width/gridSz*gridSz - rightMargin;
            // right boundary
            int y = MdiParent.ClientRectangle.Height/gridSz*gridSz - bottomMargin; // bottom boundary
            int snap_x = Left/gridSz*gridSz;
            int snap_y = Top/gridSz*gridSz;
            int snap_h = Height/gridSz*gridSz;
            int snap_w = Width/gridSz*gridSz;
            // snap the size
            if (Width > x)
            {
                Width = x;
            }
            if (Height > y)
            {
                Height = y;
            }
            // snap to the correct gridlines
            Height = Height > snap_h + gridSz2 ? snap_h + gridSz : snap_h;
            // For example, a width of 203 stays at snap_w 200 because 203 is not more than 203,
            // while 204 rounds up to 208.
            Width = Width > snap_w + gridSz2 ? snap_w + gridSz : snap_w;
            // snap the position
            if (Left < 0)
            {
                Left = 0;
            }
            else if (Left + Width > x)
            {
                Left = x - Width;
            }
            else
            {
                Left = Left > snap_x + gridSz2 ? snap_x + gridSz : snap_x;
            }
            if (Top < 0)
            {
                Top = 0;
            }
            else if (Top + Height > y)
            {
                // A window overflowing the bottom is placed an extra gridSz2 pixels above the
                // boundary.
                Top = y - Height - gridSz2;
            }
            else
            {
                Top = Top > snap_y + gridSz2 ? snap_y + gridSz : snap_y;
            }

            inSnap = false;
        }

        private void Form700_ResizeEnd(object sender, EventArgs e)
        {
            snap_pos();

            int maxRow;

            // The published MAX_ORDER_ROW uses the full form Height, while the ring size in
            // setRowCountProperly uses the grid's client height.
            maxRow = calculateRowCount(Height);
            grdxLiveOrder.GridEXObject.LastVisibleRow(false);
            Program.DSetTALRANIA.MAX_ORDER_ROW = maxRow;
        }

        private void Form700_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }

        private IContainer components;
        private GridEX gridEX1;
        private GridEX gridEX2;
        private TALRANIA.LayoutTools.GridEXAdv grdxLiveOrder;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            gridEX1 = new GridEX();
            gridEX2 = new GridEX();
            grdxLiveOrder = new TALRANIA.LayoutTools.GridEXAdv();
            ((ISupportInitialize) (gridEX1)).BeginInit();
            ((ISupportInitialize) (gridEX2)).BeginInit();
            ((ISupportInitialize) (grdxLiveOrder)).BeginInit();
            SuspendLayout();

            gridEX1.ControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            gridEX1.Dock = DockStyle.Fill;
            gridEX1.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            gridEX1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gridEX1.Location = new Point(0, 0);
            gridEX1.Name = "gridEX1";
            gridEX1.SaveSettings = false;
            gridEX1.Size = new Size(624, 312);
            gridEX1.TabIndex = 0;

            gridEX2.Dock = DockStyle.Fill;
            gridEX2.Font = new Font("Microsoft Sans Serif", 8.25F);
            gridEX2.GroupByBoxVisible = false;
            gridEX2.Location = new Point(0, 0);
            gridEX2.Name = "gridEX2";
            gridEX2.SaveSettings = false;
            gridEX2.Size = new Size(647, 273);
            gridEX2.TabIndex = 0;

            grdxLiveOrder.AppFontFamily = null;
            grdxLiveOrder.DataSource = null;
            grdxLiveOrder.Dock = DockStyle.Fill;
            grdxLiveOrder.Location = new Point(0, 0);
            grdxLiveOrder.Name = "grdxLiveOrder";
            grdxLiveOrder.RepositoryManager = null;
            grdxLiveOrder.Size = new Size(647, 365);
            grdxLiveOrder.TabIndex = 2;

            BackColor = SystemColors.ActiveCaption;
            ClientSize = new Size(647, 365);
            Controls.Add(grdxLiveOrder);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form700";
            ShowIcon = false;
            Text = "Running Order";
            Load += new EventHandler(frm700_Load);
            Activated += new EventHandler(Form700_Activated);
            FormClosed += new FormClosedEventHandler(frm700_FormClosed);
            ResizeEnd += new EventHandler(Form700_ResizeEnd);
            ((ISupportInitialize) (gridEX1)).EndInit();
            ((ISupportInitialize) (gridEX2)).EndInit();
            ((ISupportInitialize) (grdxLiveOrder)).EndInit();
            ResumeLayout(false);
        }
    }
}
