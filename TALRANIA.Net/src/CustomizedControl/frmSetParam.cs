using System;
using System.Windows.Forms;

namespace TALRANIA.Net.CustomizedControl
{
    /// <summary>
    /// Parameter dialog of an indicator: a property grid over the indicator's described properties.
    /// </summary>
    partial class frmSetParam : Form
    {
        public frmSetParam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The grid edits the indicator in place; the result tells whether OK or Cancel closed the dialog.
        /// </summary>
        public static DialogResult Execute(SCXDrawIndicator ind, string caption)
        {
            using (frmSetParam f = new frmSetParam())
            {
                f.Text = caption;
                f.propGrid.SelectedObject = ind;
                return f.ShowDialog();
            }
        }
    }
}
