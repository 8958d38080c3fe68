using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hfa
{
    /// <summary>
    /// Operator prompt of the 24 x dmax test. The flicker code sets the labels and ends the
    /// dialog with Hide().
    /// </summary>
    public class frmTestPromptMsg : Form
    {
        public Label lblTestCounts;
        public Label lblTestPromptMsg1;
        public Label lblTestPromptMsg2;

        public frmTestPromptMsg()
        {
            this.lblTestCounts = new Label();
            this.lblTestPromptMsg1 = new Label();
            this.lblTestPromptMsg2 = new Label();

            this.lblTestCounts.Font = new Font("Arial", 14F, FontStyle.Bold);
            this.lblTestCounts.Location = new Point(12, 12);
            this.lblTestCounts.Size = new Size(376, 30);
            this.lblTestPromptMsg1.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.lblTestPromptMsg1.ForeColor = Color.Red;
            this.lblTestPromptMsg1.Location = new Point(12, 52);
            this.lblTestPromptMsg1.Size = new Size(376, 30);
            this.lblTestPromptMsg2.Font = new Font("Arial", 10F);
            this.lblTestPromptMsg2.Location = new Point(12, 92);
            this.lblTestPromptMsg2.Size = new Size(376, 30);

            this.ClientSize = new Size(400, 136);
            this.Controls.Add(this.lblTestCounts);
            this.Controls.Add(this.lblTestPromptMsg1);
            this.Controls.Add(this.lblTestPromptMsg2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "24 x dmax Test";
        }

        /// <summary>
        /// Hide() ends a modal ShowDialog as a cancelled dialog on .NET; on Mono it leaves the
        /// forms it disabled disabled, so a hidden modal prompt ends the dialog here.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible && Modal) DialogResult = DialogResult.Cancel;
        }
    }
}
