/*
 * Modal dialog that lets the user pick one string from a supplied list and returns the picked
 * text. Typed characters and most keys are blocked, so a value comes only from the list, chosen
 * with the arrow keys or the dropdown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TALRANIA.Net.FormChild
{
	public class SelectBox : System.Windows.Forms.Form
	{
		public bool IsNumeric = false;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Private, so the dialog is created only through ShowSelectBox.
		/// </summary>
		private SelectBox()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.cmdOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(16, 56);
            this.comboBox1.MaxLength = 8;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(144, 20);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.Text = "";
            this.comboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox1_KeyDown);
            this.comboBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBox1_KeyPress);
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
            // SelectBox
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(178, 122);
            this.ControlBox = false;
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "SelectBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
		#endregion

		private void comboBox1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					Close();
					break;
				default:
					// Up and Down pass through to move the selection; every other key except Enter
					// is marked handled.
					if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
						break;
					e.Handled = true;
					break;
			}
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void comboBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Blocks all typed characters, so the text can only come from the list.
			e.Handled = true;
		}

		public static string ShowSelectBox(string Title, string Description, List<string> listData)
		{
			SelectBox oPrelim = new SelectBox();

			oPrelim.Text = Title;
			oPrelim.lblDescription.Text = Description;
			oPrelim.comboBox1.Items.Clear();
			// listData must not be null, because ToArray is called on it directly.
			oPrelim.comboBox1.Items.AddRange(listData.ToArray());
			oPrelim.ShowDialog();

			// Returns an empty string if nothing was picked, since the combo text starts out
			// empty.
			return oPrelim.comboBox1.Text;
		}
	}
}
