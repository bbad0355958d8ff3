using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace TALRANIA.StringTicker
{
    /// <summary>
    /// One line of "name value change" members that scrolls from right to left while Running.
    /// A member added again under the same name takes its earlier place. A change above zero is
    /// drawn lime green and one below zero red; an empty or zero change is not drawn.
    /// </summary>
    public class ValueTicker : Control
    {
        private readonly List<string[]> members = new List<string[]>();
        private readonly Timer timerScroll = new Timer();
        private int offset;

        public ValueTicker()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            BackColor = Color.Black;
            ForeColor = Color.White;
            timerScroll.Interval = 40;
            timerScroll.Tick += timerScroll_Tick;
        }

        public bool Running
        {
            get { return timerScroll.Enabled; }
            set { timerScroll.Enabled = value; }
        }

        public void AddMember(string name, string value, string change)
        {
            int index = members.FindIndex(m => m[0] == name);
            string[] member = new string[] { name, value, change };
            if (index < 0)
                members.Add(member);
            else
                members[index] = member;

            // Text holds the whole line as it scrolls, without colours.
            Text = string.Join("   ", members.ConvertAll(m => m[0] + m[1] + (changeOf(m[2]) == 0 ? "" : " " + m[2])).ToArray());
            Invalidate();
        }

        private static double changeOf(string change)
        {
            double chg;
            double.TryParse(change, NumberStyles.Number, CultureInfo.CurrentCulture, out chg);
            return chg;
        }

        private void timerScroll_Tick(object sender, EventArgs e)
        {
            offset += 2;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int x = Width - offset;
            foreach (string[] m in members)
            {
                x = drawPart(e.Graphics, m[0] + m[1], ForeColor, x);
                double chg = changeOf(m[2]);
                if (chg != 0)
                    x = drawPart(e.Graphics, " " + m[2], chg > 0 ? Color.LimeGreen : Color.Red, x);
                x = drawPart(e.Graphics, "   ", ForeColor, x);
            }
            // The line enters at the right edge and starts again once it has left at the left.
            if (x < 0)
                offset = 0;
        }

        private int drawPart(Graphics g, string text, Color color, int x)
        {
            TextRenderer.DrawText(g, text, Font, new Point(x, (Height - Font.Height) / 2), color, TextFormatFlags.NoPadding);
            return x + TextRenderer.MeasureText(g, text, Font, Size.Empty, TextFormatFlags.NoPadding).Width;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timerScroll.Dispose();
            base.Dispose(disposing);
        }
    }
}
