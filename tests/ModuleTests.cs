using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hfa.Tests
{
    public class ModuleTests
    {
        const string Serial = "01ABC234";

        [Fact]
        public void ModuleShowsItsSerialAndLiveStartIsRefusedByTheLicence()
        {
            Environment.SetEnvironmentVariable("HFA_SIMULATED_MODULE", Serial);
            MainForm form = Harness.Start();
            try
            {
                Assert.Equal(Serial, Harness.Get<Label>(form, "lblBoardSn").Text);
                Assert.Equal("New Test", Harness.Get<Label>(form, "lblHarmSimulationMode").Text);
                // The simulated module's DIO bits read low: a single-phase PAC module.
                Assert.Equal("PAC - 1 Phase", Harness.Get<Label>(form, "lblDioStatus").Text);

                // No power source, so Start goes straight to the module and the calibration file.
                Harness.Get<RadioButton>(form, "rBtnPowerSource0").Checked = true;
                Harness.Click(form, "btnStartProgram");

                // The shipped calibration file holds no licence: the test is stopped, no scan runs.
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Invalid License:") && d.Contains("Error registering valid license."));
                Assert.False(Harness.Get<Timer>(form, "tmrAInScan").Enabled);
                Assert.True(Harness.Get<Button>(form, "btnStartProgram").Enabled);
                Assert.Equal("Start", Harness.Get<Button>(form, "btnStartProgram").Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("HFA_SIMULATED_MODULE", null);
                Harness.Stop(form);
            }
        }

        [Fact]
        public void NewTestWithoutModuleStartsAReplay()
        {
            Environment.SetEnvironmentVariable("HFA_SIMULATED_MODULE", null);
            MainForm form = Harness.Start();
            try
            {
                Assert.Equal("No module exists", Harness.Get<Label>(form, "lblDioStatus").Text);
                Harness.Get<RadioButton>(form, "rBtnPowerSource0").Checked = true;
                Harness.Click(form, "openToolStripMenuItem");
                Harness.Click(form, "btnStartProgram");

                Assert.Contains(Harness.Dialogs, d => d.StartsWith("No HFA detected:") && d.Contains("No HFA found in system, program runs in replay mode"));
                Assert.Equal("Replay Mode", Harness.Get<Label>(form, "lblHarmSimulationMode").Text);
                Assert.True(Harness.Get<Timer>(form, "tmrAInScan").Enabled);
                Assert.Equal(500, Harness.Get<Timer>(form, "tmrAInScan").Interval);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        /// <summary>
        /// Opens the calibration dialog as a double-click on the calibration date label does, and
        /// sets its check box from a timer. Harness's closer closes the dialog and may get there
        /// first; the dialog is then opened again.
        /// </summary>
        static void SwitchCalibrationMode(MainForm form, bool on)
        {
            for (int i = 0; i < 20 && globalVar.bCalModeEnabled != on; i++)
            {
                Timer timer = new Timer { Interval = 1 };
                timer.Tick += delegate
                {
                    foreach (calibraionForm dialog in Application.OpenForms.OfType<calibraionForm>().Where(f => f.Visible))
                    {
                        dialog.Controls.OfType<CheckBox>().Single().Checked = on;
                        timer.Stop();
                    }
                };
                timer.Start();
                Harness.Call(form, "lblAdCalDate_DoubleClick", Harness.Get<Label>(form, "lblAdCalDate"), EventArgs.Empty);
                timer.Stop();
            }
            Assert.Equal(on, globalVar.bCalModeEnabled);
        }

        [Fact]
        public void CalibrationModeTakesTheDcOffsetsFromTheReplayedData()
        {
            // 20 V DC on the voltage (0.2 V at the ADC) and 0.1 A DC on the low current channel.
            string file = Harness.WriteReplayFile("CalibrationOffsets", 0, 0, 1, 0.1,
                (p, k) => Harness.Sine(230, 1, k) + 20.0,
                (p, k) => Harness.Sine(1.0, 1, k) + 0.1);
            MainForm form = Harness.Start();
            try
            {
                SwitchCalibrationMode(form, true);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("A/D Module Calibration"));
                Harness.Replay(form, file, 120);
                Assert.Equal(0.2, globalVar.dVoltDcOffset[0], 3);
                Assert.Equal(0.1, globalVar.dCurrLDcOffset[0], 3);
                SwitchCalibrationMode(form, false);
            }
            finally
            {
                globalVar.bCalModeEnabled = false;
                Harness.Stop(form);
            }
        }
    }
}
