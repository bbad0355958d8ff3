namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Form304's job under its second number in the form list.
    /// </summary>
    public class Form356 : Form304
    {
        public Form356()
        {
        }
    }
}
