using System;
using TALRANIA.ProtocolFraming.IqpFraming;

namespace TALRANIA.Net.FormChild
{
    /// <summary>
    /// Top 20 with a chooser of the ranking. It is also the base of the windows that show one
    /// ranking each (Form313-Form324), which pass their type and layout file and hide the chooser.
    /// </summary>
    public partial class Form307 : BaseFormTop20
    {
        private readonly int fixedType;
        private readonly string layoutFile;

        public Form307() : this(0, Properties.Settings.Default.Top20_FileSetting)
        {
        }

        /// <summary>
        /// type is BaseFormTop20's lastType (1 to 17); 0 leaves it to the chooser.
        /// </summary>
        protected Form307(int type, string layout)
        {
            this.InitializeComponent();
            this.Name = GetType().Name;
            fixedType = type;
            layoutFile = layout;
            cboType.Visible = type == 0;
        }

        protected override void loadFormTop20()
        {
            lastType = fixedType != 0 ? fixedType : cboType.SelectedIndex + 1;
            gxlFileName = layoutFile;
            base.loadFormTop20();
        }

        private void cboType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Before the window loads lastType is 0, and loading asks for the chosen type.
            if (lastType == 0 || lastType == cboType.SelectedIndex + 1)
            {
                return;
            }
            // The old ranking's subscription goes; loading again subscribes and asks for the new one.
            Program.IqpInfoComm.DeinterestingOnTop20((EnumTop20Type)(64 + lastType));
            loadFormTop20();
        }

        private void Form307_Activated(object sender, EventArgs e)
        {
            Program.LastActiveForm = this;
        }
    }
}
