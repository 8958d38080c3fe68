/*
 * Decides PASS or FAIL once, in the constructor, and paints the whole dialog green or red to
 * match. It closes on a click of the label or the form, or when a 3 s timer ticks, whichever comes
 * first. The verdict flags must already be set when the banner is created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hfa
{
    /// <summary>
    /// End-of-test banner: shows the overall verdict that the test code has just set in
    /// globalVar, and closes on a click or after a few seconds.
    /// </summary>
    public class frmBanner : Form
    {
        private Label lblResult;
        private Timer tmrClose;

        public frmBanner()
        {
            bool bPass;
            // A flicker test has one overall flag, while any other test checks one harmonic flag
            // per phase.
            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
            {
                bPass = globalVar.bOverAllFlkPass;
            }
            else
            {
                // Every tested phase must pass.
                bPass = true;
                // The loop is bounded by both iTestPhase and the array length, so a larger phase
                // count never reads past the array. With iTestPhase at 0 the result stays PASS.
                // Three phases flagged true, false, true give FAIL.
                for (int i = 0; i < globalVar.iTestPhase && i < globalVar.bOverAllCurrHarmPass.Length; i++)
                {
                    if (!globalVar.bOverAllCurrHarmPass[i]) bPass = false;
                }
            }

            this.lblResult = new Label();
            this.lblResult.Dock = DockStyle.Fill;
            this.lblResult.Font = new Font("Arial", 48F, FontStyle.Bold);
            this.lblResult.ForeColor = Color.White;
            this.lblResult.TextAlign = ContentAlignment.MiddleCenter;
            this.lblResult.Text = bPass ? "PASS" : "FAIL";
            this.lblResult.Click += new EventHandler(this.Banner_Click);

            this.tmrClose = new Timer();
            this.tmrClose.Interval = 3000;
            this.tmrClose.Tick += new EventHandler(this.Banner_Click);
            this.tmrClose.Start();

            this.BackColor = bPass ? Color.Green : Color.Red;
            this.ClientSize = new Size(360, 160);
            this.Controls.Add(this.lblResult);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Test Result";
            this.Click += new EventHandler(this.Banner_Click);
        }

        /// <summary>
        /// The label click, the form click and the timer tick all share this handler. Stopping the
        /// timer first keeps it from firing again on the closed form.
        /// </summary>
        private void Banner_Click(object sender, EventArgs e)
        {
            this.tmrClose.Stop();
            this.Close();
        }
    }
}
