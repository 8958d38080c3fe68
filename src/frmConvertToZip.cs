using System.Windows.Forms;

namespace Hfa
{
    /// <summary>
    /// "Converting to zip" notice for the raw data file.
    /// </summary>
    public class frmConvertToZip : Form
    {
        public frmConvertToZip()
        {
            this.Text = "Converting raw data to zip file, please wait...";
            this.ClientSize = new System.Drawing.Size(360, 60);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
