using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hfa.Tests
{
    public class ReplayHarmonicsTests
    {
        /// <summary>A 230 V supply and a current of 1 A fundamental with the given 3rd and 5th.</summary>
        static string ClassAFile(string name, double i3, double i5)
        {
            return Harness.WriteReplayFile(name, 0, 0, 1, 0.1,
                (p, k) => Harness.Sine(230, 1, k),
                (p, k) => Harness.Sine(1.0, 1, k) + Harness.Sine(i3, 3, k) + Harness.Sine(i5, 5, k));
        }

        static double GridValue(MainForm form, int order, int column)
        {
            DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewHarm");
            return double.Parse(grid.Rows[order - 1].Cells[column].Value.ToString(), CultureInfo.CurrentCulture);
        }

        [Fact]
        public void ClassAReplayWithinLimitsPasses()
        {
            MainForm form = Harness.Start();
            try
            {
                Harness.Replay(form, ClassAFile("ClassAPass", 0.5, 0.3), 120);
                Assert.Equal(0.5, GridValue(form, 3, 1), 2);
                Assert.Equal(0.3, GridValue(form, 5, 1), 2);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Test Result") && d.Contains("PASS"));
            }
            finally
            {
                Harness.Stop(form);
            }
        }
    

        [Fact]
        public void HarmonicOverItsClassALimitFails()
        {
            MainForm form = Harness.Start();
            try
            {
                // The class A limit of the 3rd harmonic is 2.30 A.
                Harness.Replay(form, ClassAFile("ClassAFail", 2.6, 0.3), 120);
                Assert.Equal(2.6, GridValue(form, 3, 1), 2);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Test Result") && d.Contains("FAIL"));
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void ThreePhaseReplayReachesEveryPhase()
        {
            MainForm form = Harness.Start();
            try
            {
                // Phase p carries a 3rd harmonic of 0.1 * (p + 1) A; phase C's 5th is over its
                // 1.14 A limit.
                Func<int, int, double> current = (p, k) => Harness.Sine(1.0 + p, 1, k - 171 * p) + Harness.Sine(0.1 * (p + 1), 3, k)
                    + (p == 2 ? Harness.Sine(1.3, 5, k) : 0);
                string file = Harness.WriteReplayFile("ThreePhase", 0, 0, 3, 0.1,
                    (p, k) => Harness.Sine(230, 1, k - 171 * p), current);
                Harness.Replay(form, file, 120);
                ComboBox phases = Harness.Get<ComboBox>(form, "comboBoxHarmPhase");
                for (int p = 0; p < 3; p++)
                {
                    phases.SelectedIndex = p;
                    Assert.Equal(0.1 * (p + 1), GridValue(form, 3, 1), 2);
                    Assert.Equal(Enumerable.Range(0, 512).Max(k => Math.Abs(current(p, k))),
                        double.Parse(Harness.Get<TextBox>(form, "txtMeasCurrPeak").Text, CultureInfo.CurrentCulture), 2);
                }
                DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewHarm");
                Assert.Equal("FAIL", grid.Rows[4].Cells[4].Value);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void StartWithoutAReplayFileSaysTheFileIsMissing()
        {
            globalVar.sReplayFilePathFname = null;
            MainForm form = Harness.Start();
            try
            {
                Harness.Click(form, "btnStartProgram");
                Assert.True(Harness.RunUntil(() => Harness.Dialogs.Any(d => d.StartsWith("Demo file not found")), 30));
            }
            finally
            {
                Harness.Stop(form);
            }
        }
    

        [Fact]
        public void ClassDRatedVsdPowerScalesItsLimits()
        {
            MainForm form = Harness.Start();
            try
            {
                // Class D VSD: 3.4 mA/W of the 525 W rated power for the 3rd harmonic.
                Harness.Replay(form, Harness.WriteReplayFile("ClassDVsd", 0, 8, 1, 0.1,
                    (p, k) => Harness.Sine(230, 1, k),
                    (p, k) => Harness.Sine(1.0, 1, k) + Harness.Sine(0.5, 3, k)), 120);
                Assert.Equal(1.785, GridValue(form, 3, 2), 3);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

    }
}
