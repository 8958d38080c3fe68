using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Hfa.Tests
{
    public class FlickerTests
    {
        static double Readout(MainForm form, string box)
        {
            return double.Parse(Harness.Get<TextBox>(form, box).Text, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Replays a flicker test of the given minutes whose supply follows amplitude(t), with a
        /// Pst period shortened to 12 s (60 windows) so that a Pst comes within the test.
        /// </summary>
        static void ReplayFlicker(MainForm form, string name, double minutes, Func<double, double> amplitude)
        {
            string file = Harness.WriteReplayFile(name, 2, 0, 1, minutes,
                (p, k) => Harness.Sine(230 * amplitude(k / 25600.0), 1, k),
                (p, k) => Harness.Sine(1.0, 1, k));
            Harness.Replay(form, file, 180, () => globalVar.iPstNoOfWindows = 60);
        }

        /// <summary>1620 rectangular changes a minute of the given size (%), from the test's start.</summary>
        static Func<double, double> Modulation(double percent)
        {
            return t => t < 10 ? 1 : 1 + (Math.Floor((t - 10) * 27) % 2 == 0 ? 1 : -1) * percent / 200;
        }

        [Fact]
        public void FilterCoefficientsAreFoundFromAnotherWorkingDirectory()
        {
            MainForm form = Harness.Start();
            try
            {
                // As Start sets them for a 230 V, 50 Hz test on the external clock.
                globalVar.iSamplingClock = 0;
                globalVar.iDATAFREQ = 25600;
                globalVar.dTestVolt = 230;
                globalVar.dTestFreq = 50;
                globalVar.a0 = 0;
                System.IO.Directory.SetCurrentDirectory(System.IO.Path.GetTempPath());
                Assert.Equal(0, Harness.Call(form, "LoadFlkCoeff"));
                Assert.Equal(0.3685812484849519, globalVar.a0);
            }
            finally
            {
                System.IO.Directory.SetCurrentDirectory(Harness.Dir);
                Harness.Stop(form);
            }
        }

        [Fact]
        public void TwentyFourSwitchingsGiveTheirDmaxAndLeaveTheWindowUsable()
        {
            MainForm form = Harness.Start();
            try
            {
                // From the test's start the 5 A EUT is on for 2 s in every 4; each switch-on dips
                // the supply to 95.5 % for 100 ms, then 97.5 % while on: dmax 4.5 %.
                Func<double, double> on = t => t >= 10.5 ? (t - 10.5) % 4 : -1;
                string file = Harness.WriteReplayFile("Flk24dmax", 2, 0, 1, 1.8,
                    (p, k) => Harness.Sine(230 * (on(k / 25600.0) < 0 || on(k / 25600.0) >= 2 ? 1 : on(k / 25600.0) < 0.1 ? 0.955 : 0.975), 1, k),
                    (p, k) => on(k / 25600.0) >= 0 && on(k / 25600.0) < 2 ? Harness.Sine(5, 1, k) : 0);
                Harness.FileToOpen = file;
                Harness.Click(form, "replayTestToolStripMenuItem");
                SettingsTests.ClickRadio(form, "rBtnFlk24Dmax");
                globalVar.iFlk24dmaxDelays = 1;
                Harness.Click(form, "btnStartProgram");
                Assert.True(Harness.RunUntil(() => Harness.Dialogs.Any(d => d.StartsWith("Test Result")), 300));
                Assert.Equal(4.5, globalVar.dFlk24dmaxAve[0], 1);
                Assert.Equal(4.5, Readout(form, "txtFlkMeasHiDmax"), 1);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Test Result") && d.Contains("PASS"));
                Assert.True(form.Enabled);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void VoltageStepGivesItsDcAndDmax()
        {
            MainForm form = Harness.Start();
            try
            {
                // From 12 s to 14 s the supply is 3 % low: two steady states 3 % apart.
                ReplayFlicker(form, "FlkStep", 0.1, t => t >= 12 && t < 14 ? 0.97 : 1);
                Assert.Equal(3.0, Readout(form, "txtFlkMeasHiDc"), 1);
                Assert.Equal(3.0, Readout(form, "txtFlkMeasHiDmax"), 1);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void ModulationOfPstOneGivesPstNearOne()
        {
            MainForm form = Harness.Start();
            try
            {
                // IEC 61000-4-15: 1620 changes a minute of 0.402 % at 230 V / 50 Hz is Pst 1.
                ReplayFlicker(form, "FlkPst1", 0.2, Modulation(0.402));
                Assert.Equal(1.0, Readout(form, "txtFlkMeasTmPst"), 1);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void ModulationOverPstOneFails()
        {
            MainForm form = Harness.Start();
            try
            {
                ReplayFlicker(form, "FlkPst2", 0.2, Modulation(0.804));
                Assert.True(Readout(form, "txtFlkMeasTmPst") > 1.5);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Test Result") && d.Contains("FAIL"));
            }
            finally
            {
                Harness.Stop(form);
            }
        }
    }
}
