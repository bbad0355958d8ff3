// Stands in for the commercial Janus GridEX control: its numeric edit box.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
    /// <summary>
    /// A text box holding a number shown with DecimalDigits decimals (as a percentage in
    /// Percent mode). Value is a decimal; text or numbers may be assigned to it.
    /// </summary>
    public class NumericEditBox : TextBox
    {
        private int decimalDigits = 2;

        public NumericEditBox()
        {
            TextAlign = HorizontalAlignment.Right;
        }

        public NumericEditMode EditMode { get; set; }

        public int DecimalDigits
        {
            get { return decimalDigits; }
            set
            {
                decimalDigits = value;
                Value = Value;
            }
        }

        public object Value
        {
            get
            {
                decimal d;
                string text = Text.Replace("%", "").Trim();
                if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                    return 0m;
                return EditMode == NumericEditMode.Percent ? d / 100 : d;
            }
            set
            {
                decimal d;
                if (value is string)
                {
                    if (!decimal.TryParse(((string)value).Replace("%", "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                        d = 0;
                    else if (EditMode == NumericEditMode.Percent)
                        d /= 100;
                }
                else
                {
                    d = value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                }
                string n = "N" + decimalDigits.ToString(CultureInfo.InvariantCulture);
                Text = EditMode == NumericEditMode.Percent ? (d * 100).ToString(n, CultureInfo.InvariantCulture) + " %" : d.ToString(n, CultureInfo.InvariantCulture);
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && ".,-%".IndexOf(e.KeyChar) < 0)
                e.Handled = true;
        }

        protected override void OnLeave(EventArgs e)
        {
            Value = Value;
            base.OnLeave(e);
        }
    }
}
