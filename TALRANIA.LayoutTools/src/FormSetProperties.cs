/*
 * Shows a modal property grid for one object, sorted alphabetically with no toolbar, and returns
 * the DialogResult of the button pressed.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace TALRANIA.LayoutTools
{
    /// <summary>
    /// Summary description for FormSetProperties.
    /// </summary>
    /// <exclude />
    public partial class FormSetProperties : Form
    {
        /// <exclude />
        public FormSetProperties()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <exclude />
        public static DialogResult Execute(Object edited, IWin32Window parent, string caption)
        {
            FormSetProperties f = new FormSetProperties();
            f.Text = caption;
            // The grid writes edits straight into the edited object, so Cancel only sets the
            // returned result and reverts nothing.
            f.propGrid.SelectedObject = edited;
            f.propGrid.PropertySort = PropertySort.Alphabetical;
            f.propGrid.ToolbarVisible = false;
            return f.ShowDialog(parent);
        }
    }
}
