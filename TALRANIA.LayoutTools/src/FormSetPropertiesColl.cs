/*
 * Shows a modal dialog that lists format conditions on the left and, on the right, a property grid
 * for the selected condition's FormatStyle. FormatWrapper supplies the list text, and picking an
 * item rebinds the grid.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Janus.Windows.GridEX;

namespace TALRANIA.LayoutTools
{
	/// <summary>
	/// Summary description for FormSetPropertiesColl.
	/// </summary>
	public partial class FormSetPropertiesColl : Form
	{
		public FormSetPropertiesColl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <exclude />
		public static DialogResult Execute(Object[] edited, IWin32Window parent, string caption)
		{
			FormSetPropertiesColl f = new FormSetPropertiesColl();
			f.Text = caption;
            for (int i = 0; i < edited.Length; i++)
            { 
                // Each element is meant to be a GridEXFormatCondition; the as cast yields null for
                // anything else, and the list box shows each wrapper through its ToString.
                f.listBoxCollection.Items.Add(new FormatWrapper(edited[i] as GridEXFormatCondition));
            }
			return f.ShowDialog(parent);
		}

        private void listBoxCollection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, which leaves the grid on its previous
            // object.
            if (listBoxCollection.SelectedIndex < 0) { return; }
            FormatWrapper wrapper = listBoxCollection.SelectedItem as FormatWrapper;
            propGrid.SelectedObject = wrapper.EditedFormatCondition.FormatStyle;
            propGrid.PropertySort = PropertySort.Alphabetical;
            propGrid.ToolbarVisible = false;
        }
	}
    class FormatWrapper
    {
        private GridEXFormatCondition _edited;
        public GridEXFormatCondition EditedFormatCondition
        {
            get { return _edited;  }
            set { _edited = value; }
        }
        public FormatWrapper(GridEXFormatCondition edited)
        {
            _edited = edited;
        }

        /// <summary>
        /// Returns the string representation of the filter condition if exists, otherwise its the condition key.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // A condition with key "Red" and no FilterCondition lists as "Red"; otherwise the
            // filter's own text is shown.
            if (_edited.FilterCondition == null)
            {
                return _edited.Key;
            }
            else
            {
                return _edited.FilterCondition.ToString();
            }
        }
    }
}
