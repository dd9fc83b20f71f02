/*
 * Shows a text in a read-only, scrollable, multiline box that fills a 700×500 centred window. The
 * caller sets dokument before the form is shown, and the Load handler copies it into the box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Read-only preview of a message; dokument is set before ShowDialog.
    /// </summary>
    public class Podgląd : Form
    {
        public string dokument = "";
        private TextBox textBox1;

        public Podgląd()
        {
            this.textBox1 = new TextBox();
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = ScrollBars.Both;
            this.textBox1.Name = "textBox1";
            this.ClientSize = new Size(700, 500);
            this.Controls.Add(this.textBox1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.Podgląd_Load);
        }

        private void Podgląd_Load(object sender, EventArgs e)
        {
            // The field is read only at Load, so changes to dokument after the window opens do not
            // reach the box.
            textBox1.Text = dokument;
        }
    }
}
