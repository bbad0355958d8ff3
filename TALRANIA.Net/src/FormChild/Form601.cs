namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Advanced order book: the order book that also asks for the stock's full quote fields
    /// (open, high, low, foreign and board figures), which its quote panes show.
    /// </summary>
    public class Form601 : Form600
    {
        public Form601()
        {
            this.ClientSize = new System.Drawing.Size(560, 400);
            this.Name = "Form601";
            this.Text = "Advanced Order Book";
        }

        protected override void ShowStock(string code)
        {
            string last = StockId;
            base.ShowStock(code);
            if (StockId != last && StockId != "")
            {
                Program.IqpInfoComm.RequestOrderBookNQuote(StockId);
            }
        }
    }
}
