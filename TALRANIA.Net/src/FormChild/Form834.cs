namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// The connection settings window of the 'setting' start argument, opened from the menu; what
    /// it saves is used from the next start.
    /// </summary>
    public class Form834 : FormSetting
    {
        public Form834()
        {
            this.Activated += delegate { Program.LastActiveForm = this; };
        }
    }
}
