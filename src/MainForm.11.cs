using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        private StatusStrip statusStripHF;

        private NiVisa.DotNetApi vApiCall { get; set; }

        public System.Windows.Forms.DataGridView dataGridViewHarm;
        private TextBox txtFlkTestResult;
        private ToolStripStatusLabel toolStripStatusLabelHF;
        private ToolStripProgressBar toolStripProgressBarTest;
        /*
         * Note:
         *  Used to draw current and voltage test signals digitized from the source
         */
        private ushort[] ushortArray;
        /// <summary>
        /// This fixed value is passed as the reference channel argument in every ParseAquiredData
        /// call.
        /// </summary>
        public const double currChanRef = 4.8;
    }
}
