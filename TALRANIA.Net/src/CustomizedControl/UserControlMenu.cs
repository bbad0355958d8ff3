/*
 * A tool strip item that hosts a control, by default a PictureBox with a 3D border and automatic
 * sizing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    public class UserControlMenu : ToolStripControlHost
    {
        private IContainer components;

        public UserControlMenu()
            : base(CreateControlInstance())
        {
            InitializeComponent();
        }
        /// <summary>
        /// This constructor skips InitializeComponent, so the name and size set there apply only to
        /// the default constructor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public UserControlMenu(Control c) : base(c) { }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PictureBox PictureBoxObject
        {
            // Returns null when the hosted control is not a PictureBox, which can happen through
            // the Control constructor.
            get { return Control as PictureBox; }
        }

        private static Control CreateControlInstance()
        {
            var result = new PictureBox();
            result.BorderStyle = BorderStyle.Fixed3D;
            result.AutoSize = true;
            return result;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Name = "UserControlMenu";
            this.Size = new System.Drawing.Size(150, 27);
        }
    }
}
