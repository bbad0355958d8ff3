namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Quotes of the stocks that carry an exchange special notation (Stock.Notifikasi, from Remarks2).
    /// </summary>
    public class Form308 : QuoteListForm
    {
        public Form308() : base("IDX Special Notation", "Notifikasi <> ''")
        {
        }
    }
}
