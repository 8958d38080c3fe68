/*
 * Checks the main form's settings by calling its handlers through Harness.Call or clicking its
 * controls. Some tests then stop with keepSettings, so a fresh Start must bring the saved values
 * back. Handlers get constructed key events, so no keyboard input is needed. ClickRadio pumps
 * pending messages after each radio click, so the click's handlers have run before the next step.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Hfa.Tests
{
    public class SettingsTests
    {
        internal static void ClickRadio(MainForm form, string name)
        {
            Harness.Get<RadioButton>(form, name).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void HeaderBreakIsKeptOutAndEnterKeepsOtherImpedance()
        {
            MainForm form = Harness.Start();
            try
            {
                // A colon sent through the customer box's KeyPress handler must come back Handled,
                // so it never reaches the text.
                KeyPressEventArgs colon = new KeyPressEventArgs(':');
                Harness.Call(form, "txtCustomer_KeyPress", Harness.Get<TextBox>(form, "txtCustomer"), colon);
                Assert.True(colon.Handled);

                ClickRadio(form, "rBtnFlkImpRegion2");
                TextBox r = Harness.Get<TextBox>(form, "txtSinglePhsR");
                r.Text = "12.5";
                Harness.Call(form, "txtSinglePhsR_KeyDown", r, new KeyEventArgs(System.Windows.Forms.Keys.Return));
                // Enter reformats 12.5 to three decimals in the current culture, for example
                // 12.500, and stores that same text at index 0.
                Assert.Equal(12.5.ToString("0.000"), r.Text);
                Assert.Equal(r.Text, globalVar.sFlkOtherImp[0]);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void NumberBoxWithNoNumberIsKeptButNotSaved()
        {
            string[] names = { "txtTestFreq", "txtTestTime", "txtTestVolt" };
            MainForm form = Harness.Start();
            try
            {
                foreach (string name in names)
                {
                    TextBox box = Harness.Get<TextBox>(form, name);
                    box.Text = "";
                    // Enter on an empty box leaves it empty instead of filling in a number.
                    Harness.Call(form, name + "_KeyDown", box, new KeyEventArgs(System.Windows.Forms.Keys.Return));
                    Assert.Equal("", box.Text);
                }
                // The form is stopped with settings kept. The second Start then shows the earlier,
                // non-empty values, which proves the empty ones were not saved.
                Harness.Stop(form, true);

                // The next start shows the numbers saved before.
                form = Harness.Start();
                foreach (string name in names)
                {
                    Assert.NotEqual("", Harness.Get<TextBox>(form, name).Text);
                }
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void SettingsFileIsReadPastAnEmptyElement()
        {
            // Harness.Dir is joined by plain concatenation, and only the bare file name is passed
            // to ReadValueFromXML below.
            System.IO.File.WriteAllText(Harness.Dir + "EmptyElement.xml",
                "<Impedance>\r\n  <EuropeanLimit1P/>\r\n  <JapaneseLimit1P>\r\n    <Resistance>0.24</Resistance>\r\n  </JapaneseLimit1P>\r\n</Impedance>\r\n");
            // programIoTasks is not public, so it is created by reflection with nonPublic set.
            object io = Activator.CreateInstance(typeof(MainForm).Assembly.GetType("Hfa.programIoTasks"), true);
            // The self-closing EuropeanLimit1P before it must not stop the reader from reaching
            // JapaneseLimit1P's Resistance.
            Assert.Equal("0.24", Harness.Call(io, "ReadValueFromXML", "Impedance", "JapaneseLimit1P", "Resistance", "EmptyElement.xml"));
        }

        [Fact]
        public void ChineseCaptionsAndStartStillStarts()
        {
            MainForm form = Harness.Start();
            try
            {
                // Switching to Chinese replaces the tab and menu captions.
                Harness.Click(form, "chineseToolStripMenuItem");
                Assert.Equal("测试条件", Harness.Get<TabPage>(form, "TabTestCon").Text);
                Assert.Equal("语言", Harness.Get<ToolStripMenuItem>(form, "languageToolStripMenuItem").Text);

                string file = Harness.WriteReplayFile("Chinese", 0, 0, 1, 0.1,
                    (p, k) => Harness.Sine(230, 1, k), (p, k) => Harness.Sine(1.0, 1, k));
                // The replay must still run through with the Chinese captions.
                Harness.Replay(form, file, 120);
            }
            finally
            {
                // English is restored even if an assertion fails, because the other tests match
                // English captions and dialog texts.
                Harness.Click(form, "englishToolStripMenuItem");
                Harness.Stop(form);
            }
        }

        [Fact]
        public void EditionItemSetsStandardText()
        {
            MainForm form = Harness.Start();
            try
            {
                // Choosing Ed. 3.2 sets the text of the IEC harmonics group box.
                Harness.Click(form, "iEC6100032Ed32ToolStripMenuItem");
                Assert.Equal("IEC 61000-3-2 Ed. 3.2 2009", Harness.Get<GroupBox>(form, "grpBoxHarmIec").Text);

                // Clicking the checked edition again keeps it checked.
                Harness.Click(form, "iEC6100032Ed32ToolStripMenuItem");
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "iEC6100032Ed32ToolStripMenuItem").Checked);
                Assert.False(Harness.Get<ToolStripMenuItem>(form, "iEC6100032Ed50ToolStripMenuItem").Checked);
                // Ed. 3.2 is stored as standard 1.
                Assert.Equal(1, globalVar.iHarmTestStandard);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void BrowsedPassWaveIsPlayed()
        {
            MainForm form = Harness.Start();
            try
            {
                // Mono's file dialog gives a path with slashes.
                Harness.FileToOpen = Harness.Dir + "Configurations/System/Audio/fail.wav";
                // The browse handler takes the path returned by the file dialog as the pass wave.
                Harness.Click(form, "passWaveToolStripMenuItem");
                // The player is cleared so the next assertion shows that PlayAudio creates one.
                globalVar.audioPlayer = null;
                Harness.Call(form, "PlayAudio", globalVar.sTestPassWave);
                Assert.NotNull(globalVar.audioPlayer);
                // The timer plays it on each tick, with no sound device here.
                Harness.RunUntil(() => false, 2);
                // After two seconds of ticks without a sound device, the timer must still be
                // running.
                Assert.True(Harness.Get<Timer>(form, "tmrAudio").Enabled);
            }
            finally
            {
                Harness.Stop(form);
            }
        }

        [Fact]
        public void SettingsComeBackAfterCloseAndStart()
        {
            MainForm form = Harness.Start();
            try
            {
                // Region 2's R box holds the other impedance, which is entered with Enter as in
                // the earlier test.
                ClickRadio(form, "rBtnFlkImpRegion2");
                TextBox r = Harness.Get<TextBox>(form, "txtSinglePhsR");
                r.Text = "7.25";
                Harness.Call(form, "txtSinglePhsR_KeyDown", r, new KeyEventArgs(System.Windows.Forms.Keys.Return));
                Harness.Click(form, "inTimeDomainToolStripMenuItem");
                Harness.Click(form, "browseSoundWaveToolStripMenuItem");
                Harness.Click(form, "iEC6100032Ed32ToolStripMenuItem");
                Harness.Click(form, "iEC6100033Ed12ToolStripMenuItem");
                Harness.Click(form, "autoConnectToolStripMenuItem");
                // The click toggles auto-connect, so its new state is captured here rather than
                // assumed.
                bool autoConnect = globalVar.bAutoConnect;
                ClickRadio(form, "rbtnZippedFile");
                Harness.Get<TextBox>(form, "txtTestVolt").Text = "120.0";
                ClickRadio(form, "rbtnClassB");
                ClickRadio(form, "rBtnThreePhase");
                ClickRadio(form, "rBtnPowerSource3");
                ClickRadio(form, "rbtnSclockInt");
                // Keeping settings carries every choice above into the next Start.
                Harness.Stop(form, true);

                // Written directly between the two runs; the next form must show it as the test
                // number.
                RegClass.registryCall.SaveSetting("HFASETTINGS", "sHFaTestNumber", "042");
                form = Harness.Start();
                // Region 2 is selected again so the R box shows its saved value, 7.250 in the
                // current culture.
                ClickRadio(form, "rBtnFlkImpRegion2");
                Assert.Equal(7.25.ToString("0.000"), Harness.Get<TextBox>(form, "txtSinglePhsR").Text);
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "inTimeDomainToolStripMenuItem").Checked);
                Assert.False(Harness.Get<ToolStripMenuItem>(form, "inWindowsToolStripMenuItem").Checked);
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "browseSoundWaveToolStripMenuItem").Checked);
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "iEC6100032Ed32ToolStripMenuItem").Checked);
                Assert.Equal("IEC 61000-3-3 Ed. 1.2 2005", Harness.Get<GroupBox>(form, "grpBoxFlickIec").Text);
                Assert.Equal(autoConnect, Harness.Get<ToolStripMenuItem>(form, "autoConnectToolStripMenuItem").Checked);
                Assert.True(Harness.Get<RadioButton>(form, "rbtnZippedFile").Checked);
                // The zipped-file choice is held as format 1.
                Assert.Equal(1, globalVar.iSavedFileFormat);
                Assert.Equal("042", Harness.Get<Label>(form, "lblHarmTestNumber").Text);
                // 120.0 is shown with one decimal in the current culture.
                Assert.Equal(120.0.ToString("0.0"), Harness.Get<TextBox>(form, "txtTestVolt").Text);
                Assert.True(Harness.Get<RadioButton>(form, "rbtnClassB").Checked);
                Assert.True(Harness.Get<RadioButton>(form, "rBtnThreePhase").Checked);
                Assert.True(Harness.Get<RadioButton>(form, "rBtnPowerSource3").Checked);
                Assert.True(Harness.Get<RadioButton>(form, "rbtnSclockInt").Checked);
            }
            finally
            {
                Harness.Stop(form);
            }
        }
    }
}
