/*
 * Holds the instrument API, helper objects and the fixed channel reference passed to
 * ParseAquiredData.
 */
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        private NiVisa.DotNetApi vApiCall { get; set; }

        private programIoTasks pIoTasks;
        private harmFunc hFunction;
        private reportFunc rFunction;

        public const double currChanRef = 4.8;
    }
}
