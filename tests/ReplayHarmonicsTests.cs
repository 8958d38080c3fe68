/*
 * Runs replay files through the harmonic analysis and checks the grid, the phase and peak boxes,
 * and the verdict dialog. Harness.WriteReplayFile builds each file from a voltage function and a
 * current function of phase p and sample k, at 512 samples per cycle. Harness.Replay then runs the
 * test on that file. Each expected value comes straight from the amplitudes put into those
 * functions.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hfa.Tests
{
    public class ReplayHarmonicsTests
    {
        /// <summary>
        /// A 230 V supply and a current of 1 A fundamental with the given 3rd and 5th; the 5th
        /// lags by 45 degrees, so its FFT phase is -135 degrees.
        /// </summary>
        static string ClassAFile(string name, double i3, double i5)
        {
            // The 5th is written as √2 · i5 · sin(...) so that its RMS is i5, like the other
            // terms. With i3 = 0.5 and i5 = 0.3 the grid shows 0.5 A and 0.3 A.
            return Harness.WriteReplayFile(name, 0, 0, 1, 0.1,
                (p, k) => Harness.Sine(230, 1, k),
                (p, k) => Harness.Sine(1.0, 1, k) + Harness.Sine(i3, 3, k) + Math.Sqrt(2) * i5 * Math.Sin(2 * Math.PI * 5 * k / 512.0 - Math.PI / 4));
        }

        static double GridValue(MainForm form, int order, int column)
        {
            DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewHarm");
            // Rows start at order 1, so order 3 is row 2. The cell text is parsed in the current
            // culture, as the grid shows it.
            return double.Parse(grid.Rows[order - 1].Cells[column].Value.ToString(), CultureInfo.CurrentCulture);
        }

        [Fact]
        public void ClassAReplayWithinLimitsPasses()
        {
            MainForm form = Harness.Start();
            try
            {
                Harness.Replay(form, ClassAFile("ClassAPass", 0.5, 0.3), 120);
                // The values are compared to 2 decimal places.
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
                // The class A limit of the 3rd harmonic is 2.30 A. Without interharmonics the
                // harmonics' phases are taken from their FFT bins.
                Harness.Get<CheckBox>(form, "checkBoxInterHarms").Checked = false;
                // 2.6 A is above the 3rd harmonic's 2.30 A limit, so the verdict must be FAIL.
                Harness.Replay(form, ClassAFile("ClassAFail", 2.6, 0.3), 120);
                Assert.Equal(2.6, GridValue(form, 3, 1), 2);
                // -135 degrees shows as 225 in 0..360.
                Assert.InRange(double.Parse(Harness.Get<TextBox>(form, "txtH5Phase").Text, CultureInfo.CurrentCulture), 224.5, 225.5);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Test Result") && d.Contains("FAIL"));
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void ClassABurstOverTwiceItsLimitFailsItsRow()
        {
            MainForm form = Harness.Start();
            try
            {
                // 0.2 min after 10 s of pre-test: the 3rd harmonic is 0.3 A, then 12 A for the
                // last 1.2 s. Its average stays under the 2.30 A limit; its filtered maximum goes
                // over twice that limit.
                Harness.Replay(form, Harness.WriteReplayFile("ClassABurst", 0, 0, 1, 0.2,
                    (p, k) => Harness.Sine(230, 1, k),
                    (p, k) => Harness.Sine(1.0, 1, k) + Harness.Sine(k < 25600 * 22 - 30720 ? 0.3 : 12, 3, k)), 120);
                // The 12 A part starts at sample 25600 × 22 − 30720 = 532480. That is 30720
                // samples, or 1.2 s at 25600 samples per second, before the end of the 22 s file.
                Assert.InRange(GridValue(form, 3, 3), 0, 100);
                Assert.InRange(GridValue(form, 3, 8), 100, 1000);
                DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewHarm");
                // Row 2 is the 3rd order, and its cell 5 reads FAIL even though the average stays
                // under the limit.
                Assert.Equal("FAIL", grid.Rows[2].Cells[5].Value);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Test Result") && d.Contains("FAIL"));
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void JisClassCUnder35WattsRunsAt30Watts()
        {
            MainForm form = Harness.Start();
            try
            {
                // A 30 W lamp for 0.6 min: 180 test windows, more than the 150 that a power out
                // of the class's range may last before the test is aborted.
                SettingsTests.ClickRadio(form, "rbtnHarmJis");
                SettingsTests.ClickRadio(form, "rBtnClassCJis");
                SettingsTests.ClickRadio(form, "rBtnSubClassCJisLess35W");
                // A current of 30 / 230 ≈ 0.13 A in phase with 230 V draws 30 W.
                Harness.Replay(form, Harness.WriteReplayFile("JisClassC30W", 1, 6, 1, 0.6,
                    (p, k) => Harness.Sine(230, 1, k), (p, k) => Harness.Sine(30.0 / 230, 1, k)), 300);
                Assert.DoesNotContain(Harness.Dialogs, d => d.StartsWith("Invalid Test"));
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void ReplayReadsItsRowsInOrderAfterTheHeader()
        {
            MainForm form = Harness.Start();
            try
            {
                // Channel 0 numbers the rows: row k holds (k mod 10000) / 10000.
                Harness.FileToOpen = Harness.WriteReplayFile("RowNumbers", 0, 0, 1, 0.1,
                    (p, k) => k % 10000 / 100.0, (p, k) => Harness.Sine(1.0, 1, k));
                // Opening the replay file sets it up; the reads below are then called directly
                // rather than through Start.
                Harness.Click(form, "replayTestToolStripMenuItem");
                // As Start leaves them for the first read.
                globalVar.iFileStartPointer = 850;
                globalVar.iReadRawDataHeader = 0;
                for (int block = 0; block < 2; block++)
                {
                    // Reads 25600 rows starting at row block × 25600, so block 1 starts at row
                    // 25600.
                    Harness.Call(form, "ReadLines", (long)block * 25600, 25600);
                    for (int n = 0; n < 25600; n++)
                    {
                        // Values are read back at a hundredth of what was written. Row 12345 is
                        // written as 23.45 and read as 0.2345, compared to 4 decimals.
                        Assert.Equal((block * 25600 + n) % 10000 / 10000.0, globalVar.dOneSecDataSimVolt[0, n], 4);
                    }
                }
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void CorruptZipIsRefusedAndTheWindowStaysUsable()
        {
            string zip = Path.Combine(Harness.Dir, "Corrupt.zip");
            // The file is plain text under a .zip name, so opening it as an archive fails.
            File.WriteAllText(zip, "not a zip archive");
            MainForm form = Harness.Start();
            try
            {
                Harness.FileToOpen = zip;
                Harness.Click(form, "replayTestToolStripMenuItem");
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Replay File Error"));
                // The form must be enabled again after the error rather than left locked.
                Assert.True(form.Enabled);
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
                // Each phase is shifted by 171 samples, which is a third of the 512-sample cycle
                // rounded up. Phase p has a fundamental of 1 + p A.
                string file = Harness.WriteReplayFile("ThreePhase", 0, 0, 3, 0.1,
                    (p, k) => Harness.Sine(230, 1, k - 171 * p), current);
                Harness.Replay(form, file, 120);
                ComboBox phases = Harness.Get<ComboBox>(form, "comboBoxHarmPhase");
                for (int p = 0; p < 3; p++)
                {
                    // Choosing a phase in the combo box shows that phase's results.
                    phases.SelectedIndex = p;
                    Assert.Equal(0.1 * (p + 1), GridValue(form, 3, 1), 2);
                    // The expected peak is the largest absolute current over the first 512
                    // samples, one cycle of that phase's own waveform.
                    Assert.Equal(Enumerable.Range(0, 512).Max(k => Math.Abs(current(p, k))),
                        double.Parse(Harness.Get<TextBox>(form, "txtMeasCurrPeak").Text, CultureInfo.CurrentCulture), 2);
                }
                DataGridView grid = Harness.Get<DataGridView>(form, "dataGridViewHarm");
                // After the loop phase C is selected, so row 4 (the 5th order) shows its 1.3 A,
                // which is over the limit, as FAIL.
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
            // With no replay path set, starting must report the missing file.
            globalVar.sReplayFilePathFname = null;
            MainForm form = Harness.Start();
            try
            {
                Harness.Click(form, "btnStartProgram");
                // The check is polled, since the dialog may appear only after the click returns.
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
                // 3.4 mA/W × 525 W = 1785 mA, so column 2 of the 3rd-order row must read 1.785 A
                // to 3 decimals.
                Assert.Equal(1.785, GridValue(form, 3, 2), 3);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

    }
}
