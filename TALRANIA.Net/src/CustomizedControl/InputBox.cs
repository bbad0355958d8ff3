/*
 * Modal text prompt: each ShowInputBox call builds a fresh form, sets the label, the optional
 * title and default, and the numeric filter. It then blocks in ShowDialog and returns the text
 * once OK or Enter closes the form. The form has no control box, and the text is returned
 * whichever way it closes.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace TALRANIA.Net.CustomizedControl
{
    public class InputBox : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label lblDescription;
        private System.ComponentModel.Container components;
        /// <summary>
        /// When true, KeyPress drops every key except digits and backspace.
        /// </summary>
        public bool IsNumeric;
        
        /// <summary>
        /// Private, so forms come only from ShowInputBox.
        /// </summary>
        private InputBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The 8-character limit is the numeric-mode length; ShowInputBox raises it to 100
        /// otherwise. The label text is replaced by the description.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.Location = new System.Drawing.Point(16, 56);
            this.textBox1.MaxLength = 8;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(144, 20);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            this.textBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // lblDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(16, 14);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(144, 34);
            this.lblDescription.TabIndex = 1;
            this.lblDescription.Text = "###";
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(104, 88);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(56, 24);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // InputBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(178, 122);
            this.ControlBox = false;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "InputBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
        #endregion

        private void textBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                Close();
        }

        private void cmdOK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Char 8 is backspace, let through so typed digits can be erased; setting Handled keeps
        /// the key out of the text box.
        /// </summary>
        private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (IsNumeric)
                if (e.KeyChar != (char)8)
                    if (char.IsDigit(e.KeyChar) == false)
                        e.Handled = true;
        }

        /// <summary>
        /// Text is read after ShowDialog returns, from the closed form's text box.
        /// </summary>
        public static string ShowInputBox(bool isNumeric, string Title, string Description)
        {
            InputBox oForm = new InputBox();
            oForm.IsNumeric = isNumeric;
            if(isNumeric==false)
                oForm.textBox1.MaxLength = 100;
            oForm.Text = Title;
            oForm.lblDescription.Text = Description;
            oForm.ShowDialog();
            return oForm.textBox1.Text;
        }
        /// <summary>
        /// No title is set, so the caption stays empty.
        /// </summary>
        public static string ShowInputBox(bool isNumeric, string Description)
        {
            InputBox oForm = new InputBox();
            oForm.IsNumeric = isNumeric;
            if (isNumeric == false)
                oForm.textBox1.MaxLength = 100;
            oForm.lblDescription.Text = Description;
            oForm.ShowDialog();
            return oForm.textBox1.Text;
        }
        /// <summary>
        /// MaxLength does not limit text set in code and the digit filter acts only on typed keys,
        /// so Default shows as given.
        /// </summary>
        public static string ShowInputBox(bool isNumeric, string Title, string Description, string Default)
        {
            InputBox oForm = new InputBox();
            oForm.IsNumeric = isNumeric;
            if (isNumeric == false)
                oForm.textBox1.MaxLength = 100;
            oForm.Text = Title;
            oForm.textBox1.Text = Default;
            oForm.lblDescription.Text = Description;
            oForm.ShowDialog();
            return oForm.textBox1.Text;
        }
    }
}
