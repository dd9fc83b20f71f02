/*
 * Shows two labels that the caller fills through the public lb1 and lb2, then closes itself. The
 * timer starts when the window is shown, and its first tick, about 700 ms later, stops the timer
 * and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace program
{
    /// <summary>
    /// Progress window shown with ShowDialog after each sent message; it closes itself after a moment.
    /// </summary>
    public class postep : Form
    {
        public Label lb1;
        public Label lb2;
        private Timer timer1;

        public postep()
        {
            this.lb1 = new Label();
            this.lb2 = new Label();
            this.timer1 = new Timer();
            this.lb1.Location = new Point(12, 15);
            this.lb1.AutoSize = true;
            this.lb2.Location = new Point(120, 15);
            this.lb2.AutoSize = true;
            this.timer1.Interval = 700;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            this.ClientSize = new Size(260, 45);
            this.Controls.Add(this.lb1);
            this.Controls.Add(this.lb2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Shown += new EventHandler(this.postep_Shown);
        }

        private void postep_Shown(object sender, EventArgs e)
        {
            // Starting the timer in Shown rather than in the constructor counts the 700 ms from
            // the moment the window is visible.
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first keeps it from ticking again while the form closes.
            timer1.Stop();
            this.Close();
        }
    }
}
