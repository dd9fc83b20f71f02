/*
 * Shows a small fixed dialog with two buttons, E-mail and SMS. Each click stores its choice in
 * rodzaj and closes the window, so the caller reads rodzaj once the dialog has returned.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Asks whether to create an e-mail or an SMS; rodzaj stays empty when the window is closed.
    /// </summary>
    public class emailczySMS : Form
    {
        /// <summary>
        /// Holds "email" or "sms" after a button click and stays empty if the window is closed any
        /// other way, so callers must treat an empty value as no choice.
        /// </summary>
        public string rodzaj = "";
        private Button btEmail;
        private Button btSMS;

        public emailczySMS()
        {
            this.btEmail = new Button();
            this.btSMS = new Button();
            this.btEmail.Location = new Point(12, 12);
            this.btEmail.Name = "btEmail";
            this.btEmail.Size = new Size(110, 40);
            this.btEmail.Text = "E-mail";
            this.btEmail.Click += new EventHandler(this.btEmail_Click);
            this.btSMS.Location = new Point(134, 12);
            this.btSMS.Name = "btSMS";
            this.btSMS.Size = new Size(110, 40);
            this.btSMS.Text = "SMS";
            this.btSMS.Click += new EventHandler(this.btSMS_Click);
            this.ClientSize = new Size(256, 64);
            this.Controls.Add(this.btEmail);
            this.Controls.Add(this.btSMS);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "E-mail czy SMS?";
        }

        private void btEmail_Click(object sender, EventArgs e)
        {
            rodzaj = "email";
            // Closing right after the assignment makes a button click the only way a value gets
            // stored.
            this.Close();
        }

        private void btSMS_Click(object sender, EventArgs e)
        {
            rodzaj = "sms";
            this.Close();
        }
    }
}
