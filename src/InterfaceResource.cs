/*
 * Builds a fixed-size dialog in code that lists every resource name the VISA resource manager
 * finds when the form loads, and copies the clicked entry into an editable text box. The caller
 * reads ResourceName after the dialog closes. OK, Enter or a double-click on the list close it
 * with an OK result; Cancel or Esc close it with a cancel result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NiVisa
{
    /// <summary>
    /// VISA resource picker: lists the resources the VISA resource manager finds and lets the
    /// user pick or type one.
    /// </summary>
    public class InterfaceResource : Form
    {
        private ListBox lstResources;
        private TextBox txtResourceName;
        private Button btnOk;
        private Button btnCancel;

        public InterfaceResource()
        {
            this.lstResources = new ListBox();
            this.lstResources.Location = new Point(12, 12);
            this.lstResources.Size = new Size(300, 120);
            // Choosing an item only fills the text box. Double-clicking also ends the dialog, so
            // the text box already holds the double-clicked name by then.
            this.lstResources.SelectedIndexChanged += new EventHandler(this.lstResources_SelectedIndexChanged);
            this.lstResources.DoubleClick += new EventHandler(this.lstResources_DoubleClick);

            this.txtResourceName = new TextBox();
            this.txtResourceName.Location = new Point(12, 140);
            this.txtResourceName.Size = new Size(300, 20);

            this.btnOk = new Button();
            this.btnOk.Location = new Point(156, 170);
            this.btnOk.Text = "OK";
            // Setting DialogResult on the buttons makes a modal ShowDialog close with that result,
            // with no click handlers needed.
            this.btnOk.DialogResult = DialogResult.OK;

            this.btnCancel = new Button();
            this.btnCancel.Location = new Point(237, 170);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(324, 204);
            this.Controls.AddRange(new Control[] { this.lstResources, this.txtResourceName, this.btnOk, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Resource";
            this.Load += new EventHandler(this.InterfaceResource_Load);
        }

        /// <summary>
        /// Reads and writes the text box directly, so whatever the user types or edits is returned,
        /// not just a listed entry.
        /// </summary>
        public string ResourceName
        {
            get { return this.txtResourceName.Text; }
            set { this.txtResourceName.Text = value; }
        }

        private void InterfaceResource_Load(object sender, EventArgs e)
        {
            try
            {
                // The manager is disposed as soon as the list is filled. "?*" asks it for every
                // resource name.
                using (NationalInstruments.Visa.ResourceManager visaMan = new NationalInstruments.Visa.ResourceManager())
                {
                    foreach (string resource in visaMan.Find("?*"))
                    {
                        this.lstResources.Items.Add(resource);
                    }
                }
            }
            catch (Exception ex)
            {
                // When the search fails, the list stays empty but the dialog remains usable by
                // typing a name.
                MessageBox.Show(ex.Message, "VISA Resources", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void lstResources_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem can be null when the selection is cleared, so the text box is left as
            // it is in that case.
            if (this.lstResources.SelectedItem != null)
            {
                this.ResourceName = this.lstResources.SelectedItem.ToString();
            }
        }

        private void lstResources_DoubleClick(object sender, EventArgs e)
        {
            // Setting DialogResult on a modally shown form closes it, just as the OK button does.
            this.DialogResult = DialogResult.OK;
        }
    }
}
