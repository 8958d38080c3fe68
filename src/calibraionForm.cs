/*
 * Offers a single check box that switches calibration mode on or off the moment it is clicked.
 * There is no OK or Cancel step, and Close only dismisses the dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hfa
{
    /// <summary>
    /// A/D module calibration dialog: shows and switches calibration mode
    /// (globalVar.bCalModeEnabled), in which ParseAquiredData takes the DC offsets from the data.
    /// </summary>
    public class calibraionForm : Form
    {
        private CheckBox ckbCalMode;
        private Button btnClose;

        public calibraionForm()
        {
            this.ckbCalMode = new CheckBox();
            this.ckbCalMode.Location = new Point(16, 16);
            this.ckbCalMode.Size = new Size(260, 24);
            this.ckbCalMode.Text = "Calibration mode (DC offsets from data)";
            // The box is set from the global before its handler is attached, so opening the dialog
            // writes nothing back.
            this.ckbCalMode.Checked = globalVar.bCalModeEnabled;
            this.ckbCalMode.CheckedChanged += new EventHandler(this.ckbCalMode_CheckedChanged);

            this.btnClose = new Button();
            this.btnClose.Location = new Point(200, 52);
            this.btnClose.Text = "Close";
            this.btnClose.DialogResult = DialogResult.OK;

            this.AcceptButton = this.btnClose;
            this.ClientSize = new Size(290, 88);
            this.Controls.Add(this.ckbCalMode);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "A/D Module Calibration";
        }

        private void ckbCalMode_CheckedChanged(object sender, EventArgs e)
        {
            // Every toggle takes effect at once, and unticking the box again restores the earlier
            // mode.
            globalVar.bCalModeEnabled = this.ckbCalMode.Checked;
        }
    }
}
