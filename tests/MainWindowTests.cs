/*
 * Starts the main window through the harness and checks its five tab pages in order, the
 * replay-mode caption, and that no dialog appeared.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hfa.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithItsTabs()
        {
            MainForm form = Harness.Start();
            try
            {
                TabControl tabs = Harness.Get<TabControl>(form, "TabProgram");
                Assert.Equal(new[] { "TabSystemSetup", "TabTestCon", "TabHarmonic", "TabFlicker", "TabReport" },
                    tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToArray());
                Assert.Equal("Replay Mode", Harness.Get<Label>(form, "lblHarmSimulationMode").Text);
                Assert.Empty(Harness.Dialogs);
            }
            finally
            {
                // Stopping in finally closes the form for the next test even when an assertion
                // fails.
                Harness.Stop(form);
            }
        }
    }
}
