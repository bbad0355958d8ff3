namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Quotes of the stocks on the exchange's watchlist board, the ones whose notation holds X.
    /// </summary>
    public class Form309 : QuoteListForm
    {
        public Form309() : base("IDX Watchlist", "Notifikasi LIKE '%X%'")
        {
        }
    }
}
