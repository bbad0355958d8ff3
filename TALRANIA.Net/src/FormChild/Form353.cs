namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Form303's job under its second number in the form list.
    /// </summary>
    public class Form353 : Form303
    {
        public Form353()
        {
        }
    }
}
