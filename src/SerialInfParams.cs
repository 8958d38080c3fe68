/*
 * Lets the operator pick one of five preset rates or type another. The choice is written back only
 * when OK is clicked and the text parses as a whole number. Cancel, Escape or text that does not
 * parse leave the stored rate as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NiVisa
{
    /// <summary>
    /// Serial interface parameters of an ASRL resource: the baud rate, kept in
    /// globalVar.sBaudRate and saved under INTERFACE/sBaudRate.
    /// </summary>
    public class SerialInfParams : Form
    {
        private Label lblBaudRate;
        private ComboBox cmbBaudRate;
        private Button btnOk;
        private Button btnCancel;

        public SerialInfParams()
        {
            this.lblBaudRate = new Label();
            this.lblBaudRate.Location = new Point(12, 15);
            this.lblBaudRate.Size = new Size(70, 20);
            this.lblBaudRate.Text = "Baud rate";

            this.cmbBaudRate = new ComboBox();
            this.cmbBaudRate.Location = new Point(90, 12);
            this.cmbBaudRate.Size = new Size(120, 21);
            this.cmbBaudRate.Items.AddRange(new object[] { "9600", "19200", "38400", "57600", "115200" });
            // Setting Text rather than SelectedItem lets a stored rate that is not one of the five
            // listed ones still show.
            this.cmbBaudRate.Text = Hfa.globalVar.sBaudRate;

            this.btnOk = new Button();
            this.btnOk.Location = new Point(54, 48);
            this.btnOk.Text = "OK";
            // With DialogResult set, the form closes after btnOk_Click has run, whether or not the
            // text parsed.
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(135, 48);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(224, 84);
            this.Controls.AddRange(new Control[] { this.lblBaudRate, this.cmbBaudRate, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Serial Interface";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            int baudRate;
            // TryParse with its default integer style accepts surrounding spaces and a sign, so "
            // 19200 " gives 19200. Text such as "fast" fails and nothing is written.
            if (Int32.TryParse(this.cmbBaudRate.Text, out baudRate))
            {
                // The parsed number is turned back into text, so " 19200 " is stored as "19200".
                Hfa.globalVar.sBaudRate = baudRate.ToString();
                // This runs after the global is updated, so the saved setting gets the same
                // trimmed text.
                Hfa.RegClass.registryCall.SaveSetting("INTERFACE", "sBaudRate", Hfa.globalVar.sBaudRate);
            }
        }
    }
}
