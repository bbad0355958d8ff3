/*
 * Shows an exception's message and stack trace in a modal dialog and lets the user mail them to
 * support, dismiss them, or ask for a relogin. Execute writes the report text into the static
 * field isi and shows the form. The Auto Mail handler later reads that same field as the mail body
 * and passes it to SendMailNew. Because isi is static, the text mailed is whatever the most recent
 * Execute call wrote.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Mail;
using System.Security;
using System.Security.Cryptography;
using TALRANIA.Net.Communication;
using TALRANIA.Net.Data;
using TALRANIA.Net.Common;
using System.Net;

namespace TALRANIA.Net
{
    public class FormExceptionReport : Form
    {
        private const string headMessage = 
            "Maaf telah terjadi Exception pada program internet Trading anda. " +
            "Program ini akan dapat secara otomatis mengirimkan e-mail yang berisi perincian Exception yang terjadi " +
            "kepada team development. Bila anda setuju untuk mengirimkan data ini tekan tombol 'Auto Mail' " +
            "bila anda tidak setuju tekan tombol 'Don't Send'. Walaupun program akan tetap berjalan namun " +
            "sangat disarankan anda melakukan restart program ini.";

        private const string bodyMessage = "Email akan dikirimkan ke alamat support@broker.example . " +
            "Dengan isi email adalah sebagai berikut : ";
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button buttonMail;
        private System.Windows.Forms.Button buttonNo;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button buttonReLogin;

        public FormExceptionReport()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK, which only the Auto Mail button
        /// carries. Don't Send and ReLogin both return Cancel, so they give false. A null
        /// exceptionMessage throws before the form is shown.
        /// </summary>
        public static bool Execute(string subjectMessage, Exception exceptionMessage)
        {
            FormExceptionReport frm = new FormExceptionReport();
            
            isi = "Maaf telah terjadi Exception pada program internet Trading anda. " +
            "Program ini akan dapat secara otomatis mengirimkan e-mail yang berisi perincian Exception yang terjadi " +
            "kepada team development. Bila anda setuju untuk mengirimkan data ini tekan tombol 'Auto Mail' " +
            "bila anda tidak setuju tekan tombol 'Don't Send'. Walaupun program akan tetap berjalan namun " +
            "sangat disarankan anda melakukan restart program ini.\r\n";
            isi += "Email akan dikirimkan ke alamat support@broker.example . " +
            "Dengan isi email adalah sebagai berikut : \r\n";

            isi += exceptionMessage.Message + "\r\n";
            isi += exceptionMessage.StackTrace + "\r\n";

            // The text box is editable, but the mail body comes from isi, so changes the user
            // types into the box are not sent.
            frm.textBoxMessage.Text = isi;

            // show form
            if (frm.ShowDialog() == DialogResult.OK)
                return true;

            return false;
        }

        private void buttonReLogin_Click(object sender, EventArgs e)
        {
            // Only sets the flag. The button's Cancel result is what closes the dialog, so Execute
            // returns false here.
            Program.RestartRequest = true;
        }

        private void buttonMail_Click(object sender, EventArgs e)
        {
            string userID = TALRANIA.Net.Program.DSetTALRANIA.LoginData.UserId;
            // The subject joins the remote host, user id and product version with spaces. The user
            // id also becomes the sender's display name in SendMailNew.
            string msg = Program.AllComm.RemoteHost.ToString() + " " + userID + " Versi : " + Application.ProductVersion;
            FormExceptionReport.SendMailNew(userID, msg, isi);
            Close();
        }

        /// <summary>
        /// Sends synchronously, so the caller waits until the SMTP exchange finishes, and failures
        /// such as SmtpException reach the caller uncaught. The using block disposes the message
        /// after Send returns.
        /// </summary>
        public static void SendMailNew(string from, string subject, string body)
        {
            MailAddress fromAddresss = new MailAddress("exception.reporter@mail.example", from);
            MailAddress to = new MailAddress("support@broker.example ", "itrade CS");

            SmtpClient smtpServer = new SmtpClient();
            smtpServer.Host = "smtp.gmail.com";
            smtpServer.Port = 587;
            smtpServer.EnableSsl = true;
            smtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;

            smtpServer.Credentials = new System.Net.NetworkCredential(fromAddresss.Address, "<SMTP_PASSWORD>");

            using (var message = new MailMessage(fromAddresss, to))
            {
                message.Subject = subject;
                message.Body = body;
                smtpServer.Send(message);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonMail = new System.Windows.Forms.Button();
            this.buttonNo = new System.Windows.Forms.Button();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.buttonReLogin = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonMail
            // 
            this.buttonMail.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonMail.Location = new System.Drawing.Point(158, 285);
            this.buttonMail.Name = "buttonMail";
            this.buttonMail.Size = new System.Drawing.Size(96, 23);
            this.buttonMail.TabIndex = 0;
            this.buttonMail.Text = "Auto Mail";
            this.buttonMail.UseVisualStyleBackColor = true;
            this.buttonMail.Click += new System.EventHandler(this.buttonMail_Click);
            // 
            // buttonNo
            // 
            this.buttonNo.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonNo.Location = new System.Drawing.Point(260, 285);
            this.buttonNo.Name = "buttonNo";
            this.buttonNo.Size = new System.Drawing.Size(100, 23);
            this.buttonNo.TabIndex = 1;
            this.buttonNo.Text = "Don\'t Send";
            this.buttonNo.UseVisualStyleBackColor = true;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(2, 1);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Size = new System.Drawing.Size(475, 278);
            this.textBoxMessage.TabIndex = 2;
            // 
            // buttonReLogin
            // 
            this.buttonReLogin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonReLogin.Location = new System.Drawing.Point(366, 285);
            this.buttonReLogin.Name = "buttonReLogin";
            this.buttonReLogin.Size = new System.Drawing.Size(100, 23);
            this.buttonReLogin.TabIndex = 3;
            this.buttonReLogin.Text = "ReLogin";
            this.buttonReLogin.UseVisualStyleBackColor = true;
            this.buttonReLogin.Click += new System.EventHandler(this.buttonReLogin_Click);
            // 
            // FormExceptionReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.buttonReLogin);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.buttonNo);
            this.Controls.Add(this.buttonMail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormExceptionReport";
            this.Text = "TALNENIX iTrade ID iTrade Exception Report";
            this.ClientSize = new System.Drawing.Size(478, 309);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private static string isi = "";
    }
}
