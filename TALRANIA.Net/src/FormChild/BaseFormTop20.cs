/*
 * Shows one ranked list of twenty entries in a grid and keeps its quote columns refreshed. On
 * Load, loadFormTop20 attaches the data-changed handler and loads the grid layout. It then calls
 * getData, which maps lastType to a list type and a title, registers interest and requests the
 * list. Each matching reply replaces the codes held in local, moves quote interest from the old
 * codes to the new ones and starts the timer. From then on every tick redraws the whole grid from
 * local and the shared quote table, until FormClosed releases the interest, the handler and the
 * timer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using TALRANIA.LayoutTools;
using TALRANIA.Net.Data;
using TALRANIA.Net.Communication;
using IqpFraming = TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.FormChild
{
  public partial class BaseFormTop20 : FormChild
  {
    /// <summary>
    /// Matches the handler's signature so that Invoke can re-enter the handler on the UI thread.
    /// </summary>
    private delegate void newLastDataReceived(object s, Top20DataEventArgs e);

    /// <summary>
    /// One entry of the current list holds only its rank and code; every other column is read from
    /// the quote table when the grid is drawn.
    /// </summary>
    class Data
    {
      public int Rank { get; set; }
      public string StockCode { get; set; }
    }

    #region Attributes
    /// <summary>
    /// Selects the list, 1 to 17: getData maps it to tipe and the title, the handler filters
    /// replies by it, and DisplayData decides by it which columns to fill. It is not set here and
    /// has to be set before Load, because loadFormTop20 reads it.
    /// </summary>
    protected int lastType;
    /// <summary>
    /// Name of the layout file, appended to Program.LayoutsPath; FileMode.Open throws if the file
    /// is missing.
    /// </summary>
    protected string gxlFileName;
    private IqpFraming.EnumTop20Type tipe;

    /// <summary>
    /// Codes of the list last received; the handler and FormClosed both walk it to release quote
    /// interest, so it has to match what was registered.
    /// </summary>
    private List<Data> local = new List<Data>();
    /// <summary>
    /// A WinForms timer, so its ticks run on the UI thread; the handler enables it only once the
    /// first matching list arrives.
    /// </summary>
    private Timer tmrQuote = new Timer();
    #endregion

    #region Constuctor
    public BaseFormTop20()
    {
      InitializeComponent();
    }
    #endregion

    private void BaseFormTop20_Load(object sender, EventArgs e)
    {
      // Skips all server and file work while the designer hosts the form.
      if (this.DesignMode) return;

      loadFormTop20();

      // The tick handler is attached here, but the timer stays disabled until a reply fills local.
      tmrQuote.Tick += new EventHandler(tmrQuote_Tick);
    }

    /// <summary>
    /// Every open window gets every list reply through one shared event, so each window filters the
    /// replies itself.
    /// </summary>
    private void DSetTALRANIA_OnTop20DataChanged(object sender, TALRANIA.Net.Data.Top20DataEventArgs e)
    {
      // The event may be raised off the UI thread; Invoke blocks until the re-entered call has run
      // there, and then this call returns.
      if (this.InvokeRequired)
      {
        this.Invoke(new newLastDataReceived(
        DSetTALRANIA_OnTop20DataChanged), sender, e);

        return;
      }

      // The reply's type is one letter: lastType 1 gives char 65, "A", and 15 gives "O". Replies
      // for other lists are ignored.
      if (e.Top20Type != Convert.ToChar(64 + this.lastType).ToString()) return;

      // Interest in the old codes is dropped before the list is replaced, so codes that left the
      // ranking stop being followed; codes still in it are added again below.
      foreach (Data _row in local)
      {
        Program.IqpInfoComm.DeinterestingOnQuote(_row.StockCode);
      }

      local.Clear();

      foreach (S21DSet.Top20Row r in e.Top20DataRows)
      {
        // ambil data kirim ke grid
        Data _data = new Data();
        _data.Rank = r.Rank;
        _data.StockCode = r.StockCode;

        local.Add(_data);
        Program.IqpInfoComm.InterestingOnQuote(_data.StockCode);
        Program.AppFrmMain.Subscribe_Quote(_data.StockCode);
      }

      // Setting Enabled on a timer that is already running changes nothing, so later replies only
      // change local.
      tmrQuote.Enabled = true;
    }


    /// <summary>
    /// To Load Front Top 20 
    /// </summary>
    protected virtual void loadFormTop20()
    {
      if (this.DesignMode) return;

      grdxTop20.GridEX1.ScrollBarWidth = 12;

      // The handler is attached before getData sends the request, so the reply cannot arrive
      // unheard. It is taken off first, so a window that loads again for another type keeps one.
      Program.DSetTALRANIA.OnTop20DataChanged -= new EventHandler<TALRANIA.Net.Data.Top20DataEventArgs>(DSetTALRANIA_OnTop20DataChanged);
      Program.DSetTALRANIA.OnTop20DataChanged += new EventHandler<TALRANIA.Net.Data.Top20DataEventArgs>(DSetTALRANIA_OnTop20DataChanged);

      // The layout defines the columns that DisplayData addresses by name, so it has to be loaded
      // before any row is added.
      using (FileStream fileStream = new FileStream(Program.LayoutsPath + this.gxlFileName, FileMode.Open))
      {
        this.grdxTop20.GridEXObject.LoadLayoutFile(fileStream);
      }

      // Unbound mode lets rows be added one at a time with AddItem instead of through DataSource.
      this.grdxTop20.GridEXObject.BoundMode = BoundMode.Unbound;
      this.grdxTop20.GridEXObject.ClearItems(); //precaution 

      getData();
    }

    private void getData()
    {
      // Each case sets the request type and the window title; for cases 15 to 17 DisplayData
      // leaves the price, bid and offer columns unset.
      switch (this.lastType)
      {
        case 1:
          this.tipe = IqpFraming.EnumTop20Type.Top20VolumeRG;
          this.Text = "Top 20 Volume Stock";
          break;
        case 2:
          this.tipe = IqpFraming.EnumTop20Type.Top20ValueRG;
          this.Text = "Top 20 Value Stock";
          break;
        case 3:
          this.tipe = IqpFraming.EnumTop20Type.Top20FrequecyRG;
          this.Text = "Top 20 Active Stock";
          break;
        case 4:
          this.tipe = IqpFraming.EnumTop20Type.Top20GainerRG;
          this.Text = "Top 20 Gainer Stock";
          break;
        case 5:
          this.tipe = IqpFraming.EnumTop20Type.Top20LoserRG;
          this.Text = "Top 20 Loser Stock";
          break;
        case 6:
          this.tipe = IqpFraming.EnumTop20Type.Top20PGainerRG;
          this.Text = "Top 20 Percentage Gainer Stock";
          break;
        case 7:
          this.tipe = IqpFraming.EnumTop20Type.Top20PLoserRG;
          this.Text = "Top 20 Percentage Loser Stock";
          break;
        case 8:
          this.tipe = IqpFraming.EnumTop20Type.Top20VolumeNonRG;
          this.Text = "Top 20 Volume (Non Regular) Stock";
          break;
        case 9:
          this.tipe = IqpFraming.EnumTop20Type.Top20ValueNonRG;
          this.Text = "Top 20 Value (Non Regular) Stock";
          break;
        case 10:
          this.tipe = IqpFraming.EnumTop20Type.Top20FrequecyNonRG;
          this.Text = "Top 20 Active (Non Regular) Stock";
          break;
        case 11:
          this.tipe = IqpFraming.EnumTop20Type.Top20GainerNonRG;
          this.Text = "Top 20 Gainer (Non Regular) Stock";
          break;
        case 12:
          this.tipe = IqpFraming.EnumTop20Type.Top20LoserNonRG;
          this.Text = "Top 20 Loser (Non Regular) Stock";
          break;
        case 13:
          this.tipe = IqpFraming.EnumTop20Type.Top20PGainerNonRG;
          this.Text = "Top 20 Percentage Gainer (Non Regular) Stock";
          break;
        case 14:
          this.tipe = IqpFraming.EnumTop20Type.Top20PLoserNonRG;
          this.Text = "Top 20 Percentage Loser (Non Regular) Stock";
          break;
        case 15:
          this.tipe = IqpFraming.EnumTop20Type.Top20VolumeBroker;
          this.Text = "Top 20 Volume Broker";
          break;
        case 16:
          this.tipe = IqpFraming.EnumTop20Type.Top20ValueBroker;
          this.Text = "Top 20 Value Broker";
          break;
        case 17:
          this.tipe = IqpFraming.EnumTop20Type.Top20FrequencyBroker;
          this.Text = "Top 20 Active Broker";
          break;
      }
      // A lastType outside 1 to 17 leaves tipe and the title unchanged. Nothing is sent while
      // tipe is None. The subscription keeps the list current until FormClosed drops it.
      if (this.tipe != IqpFraming.EnumTop20Type.None)
      {
        // Registers for ongoing updates and asks for the current list; the reply comes back
        // through OnTop20DataChanged.
        Program.IqpInfoComm.InterestingOnTop20(this.tipe);
        Program.IqpInfoComm.RequestTop20Data(this.tipe);
      }
    }

    private void DisplayData()
    {
      // The grid is rebuilt from scratch on each tick from local and the current quote rows.
      this.grdxTop20.GridEX1.ClearItems();
      // Walks local from the end, so rows are added in the reverse of the order received: with 20
      // entries, index 19 is added first.
      for (int i = local.Count - 1; i >= 0; i--)
      {
        GridEXRow grdx = this.grdxTop20.GridEXObject.AddItem();
        // Live figures come from the shared quote table by code; only the rank and code come from
        // local.
        S21DSet.QuoteRow row = Program.DSetTALRANIA.Quote.FindByCode(local[i].StockCode);

        if (row != null)
        {
          grdx.BeginEdit();

          grdx.Cells["Rank"].Value = local[i].Rank;
          grdx.Cells["StockCode"].Value = local[i].StockCode;
          grdx.Cells["Name"].Value = row.Name;
          grdx.Cells["Volume"].Value = row.TradableVolume;
          grdx.Cells["Value"].Value = row.TradableValue;
          grdx.Cells["Frequency"].Value = row.TotalFrequency;
          grdx.Cells["AveragePrice"].Value = row.AveragePrice;

          // Types 1 to 14 also get last, change, close, bid, offer, high, low and open; types 15
          // to 17 stop at average price.
          if (this.lastType < 15)
          {
            grdx.Cells["LastPrice"].Value = row.LastTradedPrice;
            grdx.Cells["Change"].Value = row.PriceChange;
            grdx.Cells["PercentChange"].Value = row.PercentageChange;
            grdx.Cells["ClosePrice"].Value = row.ClosePrice;

            grdx.Cells["BidLot"].Value = row.BidLot;
            grdx.Cells["BidVolume"].Value = row.BidVolume;
            grdx.Cells["BidPrice"].Value = row.BidPrice;
            grdx.Cells["OfferLot"].Value = row.OfferLot;
            grdx.Cells["OfferVolume"].Value = row.OfferVolume;
            grdx.Cells["OfferPrice"].Value = row.OfferPrice;

            grdx.Cells["HighPrice"].Value = row.HighTradedPrice;
            grdx.Cells["LowPrice"].Value = row.LowTradePrice;
            grdx.Cells["OpenPrice"].Value = row.OpenPrice;
          }

          grdx.EndEdit();
        }
      }
    }

    private void tmrQuote_Tick(object sender, EventArgs e)
    {
      // udah di timer
      DisplayData();
    }

    private void BaseFormTop20_FormClosed(object sender, FormClosedEventArgs e)
    {
      // The timer is stopped first, so no tick redraws while interest and the list are being
      // released.
      tmrQuote.Stop();

      // Drops the list subscription taken in getData and then detaches the handler; the detach
      // with a new delegate works because delegates compare equal by target and method.
      Program.IqpInfoComm.DeinterestingOnTop20(this.tipe);
      Program.DSetTALRANIA.OnTop20DataChanged -= new EventHandler<TALRANIA.Net.Data.Top20DataEventArgs>(DSetTALRANIA_OnTop20DataChanged);
      // Releases the quote interest that the handler took for each code held.
      foreach (Data _row in local)
      {
        Program.IqpInfoComm.DeinterestingOnQuote(_row.StockCode);
      }

      local.Clear();
    }
  }
}
