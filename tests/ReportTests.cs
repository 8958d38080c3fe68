using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace Hfa.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// Waits for the Report tab, which comes back when the replay has reached the end of its
        /// file, and opens it as a user does: the buttons become View Report and Create Report.
        /// </summary>
        static void OpenReportTab(MainForm form)
        {
            TabControl tabs = Harness.Get<TabControl>(form, "TabProgram");
            TabPage report = Harness.Get<TabPage>(form, "TabReport");
            Assert.True(Harness.RunUntil(() => tabs.TabPages.Contains(report), 60), "the Report tab did not come back");
            tabs.SelectedTab = report;
            Application.DoEvents();
            Assert.Equal("Create Report", Harness.Get<Button>(form, "btnStopProgram").Text);
        }

        /// <summary>The text of an RTF file as a RichTextBox reads it.</summary>
        static string ReportText(string path)
        {
            using (RichTextBox box = new RichTextBox())
            {
                box.LoadFile(path);
                return box.Text;
            }
        }

        [Fact]
        public void HarmonicsReportAfterReplayIsWrittenAndViewed()
        {
            // As installed, only the template folder is there: Create Report makes the others.
            foreach (string folder in new[] { "Harmonics", "Flicker" })
            {
                string made = Path.Combine(Harness.Dir, "Test Reports", "RTF", folder);
                if (Directory.Exists(made)) Directory.Delete(made, true);
            }
            MainForm form = Harness.Start();
            try
            {
                Harness.Replay(form, Harness.WriteReplayFile("ReportHarm", 0, 0, 1, 0.1,
                    (p, k) => Harness.Sine(230, 1, k),
                    (p, k) => Harness.Sine(1.0, 1, k) + Harness.Sine(0.5, 3, k)), 120);
                OpenReportTab(form);
                Harness.Click(form, "btnStopProgram");

                // The message names the replay's report file, with its "R" prefix.
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Report Generation") && d.Contains("R" + globalVar.sHarmTestFile + ".rtf"));
                string path = Path.Combine(Harness.Dir, "Test Reports", "RTF", "Harmonics", "R" + globalVar.sHarmTestFile + ".rtf");
                // Both charts are embedded as pictures.
                Assert.Equal(2, Regex.Matches(File.ReadAllText(path), @"\\pict").Count);
                string text = ReportText(path);
                Assert.Contains(globalVar.sHarmTestFile, text);
                Assert.Contains("Synthetic EUT", text);
                Assert.Contains("Class A", text);
                Assert.Contains("PASS", text);
                // The 3rd harmonic's row: its average of 0.5 A and the Class A limit of 2.30 A.
                Match row = Regex.Match(text, @"^3\s*(\d\.\d{4})\s*2\.3000\s*", RegexOptions.Multiline);
                Assert.True(row.Success, "no row for the 3rd harmonic");
                Assert.Equal(0.5, double.Parse(row.Groups[1].Value, CultureInfo.CurrentCulture), 2);

                Harness.FileToOpen = path;
                Harness.Click(form, "btnStartProgram");
                Assert.Contains("Synthetic EUT", Harness.Get<RichTextBox>(form, "richTextBoxTestReport").Text);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void CreateReportBeforeAnyTestAsksForATest()
        {
            // A program just started has run no test.
            globalVar.sHarmTestClass = null;
            MainForm form = Harness.Start();
            try
            {
                OpenReportTab(form);
                Harness.Click(form, "btnStopProgram");
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Generating report error") && d.Contains("Test has to be performed first"));
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void FlickerReportAfterReplayHoldsTheFlickerResults()
        {
            MainForm form = Harness.Start();
            try
            {
                // The supply steps between 230 V and 225.4 V every 2 s: relative voltage changes
                // of 2 %, so dmax is 2 %.
                Harness.Replay(form, Harness.WriteReplayFile("ReportFlk", 2, 0, 1, 0.1,
                    (p, k) => Harness.Sine(k / 51200 % 2 == 0 ? 230 : 225.4, 1, k),
                    (p, k) => Harness.Sine(1.0, 1, k)), 120);
                OpenReportTab(form);
                Harness.Click(form, "btnStopProgram");

                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Report Generation") && d.Contains("generated"));
                string text = ReportText(Path.Combine(Harness.Dir, "Test Reports", "RTF", "Flicker", "R" + globalVar.sFlkTestFile + ".rtf"));
                Assert.Contains("Flicker Test", text);
                foreach (string item in new[] { "dc (%)", "T-Max (ms)", "Pst", "Plt" })
                {
                    Assert.Contains(item, text);
                }
                Match dmax = Regex.Match(text, @"Hi dmax \(%\):\s*(-?\d+\.\d+)");
                Assert.True(dmax.Success, "no dmax in the report");
                Assert.Equal(2.0, System.Math.Abs(double.Parse(dmax.Groups[1].Value, CultureInfo.CurrentCulture)), 1);
            }
            finally
            {
                Harness.Stop(form);
            }
        }
    }
}
