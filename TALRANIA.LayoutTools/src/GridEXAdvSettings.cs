/*
 * Exposes only the grid's back color, fore color and root-table gridline color, reading and
 * writing the wrapped grid directly, so a property dialog given this object changes the live grid.
 */
using Janus.Windows.GridEX;
using System.Drawing;

namespace TALRANIA.LayoutTools
{
    public class GridEXAdvSettings
    {
        private GridEX _gx;

        public GridEXAdvSettings(GridEX theGridEX) { _gx = theGridEX; }

        public Color BackColor
        {
            get { return _gx.BackColor; }
            set { _gx.BackColor = value; }
        }
        public Color ForeColor
        {
            get { return _gx.ForeColor; }
            set { _gx.ForeColor = value; }
        }
        public Color GridlineColor
        {
            get { return _gx.RootTable.GridLineColor; }
            set { _gx.RootTable.GridLineColor = value; }
        }
    }
}
