namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Form305's job under its second number in the form list.
    /// </summary>
    public class Form357 : Form305
    {
        public Form357()
        {
        }
    }
}
