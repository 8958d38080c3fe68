using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Hfa.Tests
{
    public class SettingsTests
    {
        /// <summary>The settings these tests change, as "SECTION/key", put back after each test.</summary>
        static readonly string[] Keys =
        {
            "FLKIMPEDANCE/sOther1PResistance", "HFASETTINGS/sTestProgress", "HFASETTINGS/sSoundWave",
            "HFASETTINGS/sHarmTestStandard", "HFASETTINGS/sFlkTestStandard", "HFASETTINGS/sSavedFileFormat",
            "INTERFACE/sAutoConnect", "HFASETTINGS/sHFaTestNumber", "HFASETTINGS/sTestPassWave",
        };

        static Dictionary<string, string> SaveKeys()
        {
            Dictionary<string, string> saved = new Dictionary<string, string>();
            foreach (string k in Keys) saved[k] = RegClass.registryCall.GetSetting(k.Split('/')[0], k.Split('/')[1], null);
            return saved;
        }

        static void RestoreKeys(Dictionary<string, string> saved)
        {
            foreach (KeyValuePair<string, string> k in saved)
            {
                string[] sk = k.Key.Split('/');
                if (k.Value != null) RegClass.registryCall.SaveSetting(sk[0], sk[1], k.Value);
                else using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Hfa\" + sk[0], true)) key?.DeleteValue(sk[1], false);
            }
        }

        static void ClickRadio(MainForm form, string name)
        {
            Harness.Get<RadioButton>(form, name).PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void HeaderBreakIsKeptOutAndEnterKeepsOtherImpedance()
        {
            Dictionary<string, string> saved = SaveKeys();
            MainForm form = Harness.Start();
            try
            {
                KeyPressEventArgs colon = new KeyPressEventArgs(':');
                Harness.Call(form, "txtCustomer_KeyPress", Harness.Get<TextBox>(form, "txtCustomer"), colon);
                Assert.True(colon.Handled);

                ClickRadio(form, "rBtnFlkImpRegion2");
                TextBox r = Harness.Get<TextBox>(form, "txtSinglePhsR");
                r.Text = "12.5";
                Harness.Call(form, "txtSinglePhsR_KeyDown", r, new KeyEventArgs(System.Windows.Forms.Keys.Return));
                Assert.Equal(12.5.ToString("0.000"), r.Text);
                Assert.Equal(r.Text, globalVar.sFlkOtherImp[0]);
            }
            finally
            {
                Harness.Stop(form);
                RestoreKeys(saved);
            }
        }

        [Fact]
        public void ChineseCaptionsAndStartStillStarts()
        {
            MainForm form = Harness.Start();
            try
            {
                Harness.Click(form, "chineseToolStripMenuItem");
                Assert.Equal("测试条件", Harness.Get<TabPage>(form, "TabTestCon").Text);
                Assert.Equal("语言", Harness.Get<ToolStripMenuItem>(form, "languageToolStripMenuItem").Text);

                string file = Harness.WriteReplayFile("Chinese", 0, 0, 1, 0.1,
                    (p, k) => Harness.Sine(230, 1, k), (p, k) => Harness.Sine(1.0, 1, k));
                Harness.Replay(form, file, 120);
            }
            finally
            {
                Harness.Click(form, "englishToolStripMenuItem");
                Harness.Stop(form);
            }
        }

        [Fact]
        public void EditionItemSetsStandardText()
        {
            Dictionary<string, string> saved = SaveKeys();
            MainForm form = Harness.Start();
            try
            {
                Harness.Click(form, "iEC6100032Ed32ToolStripMenuItem");
                Assert.Equal("IEC 61000-3-2 Ed. 3.2 2009", Harness.Get<GroupBox>(form, "grpBoxHarmIec").Text);

                // Clicking the checked edition again keeps it checked.
                Harness.Click(form, "iEC6100032Ed32ToolStripMenuItem");
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "iEC6100032Ed32ToolStripMenuItem").Checked);
                Assert.False(Harness.Get<ToolStripMenuItem>(form, "iEC6100032Ed50ToolStripMenuItem").Checked);
                Assert.Equal(1, globalVar.iHarmTestStandard);
            }
            finally
            {
                Harness.Stop(form);
                RestoreKeys(saved);
            }
        }

        [Fact]
        public void BrowsedPassWaveIsPlayed()
        {
            Dictionary<string, string> saved = SaveKeys();
            MainForm form = Harness.Start();
            try
            {
                // Mono's file dialog gives a path with slashes.
                Harness.FileToOpen = Harness.Dir + "Configurations/System/Audio/fail.wav";
                Harness.Click(form, "passWaveToolStripMenuItem");
                globalVar.audioPlayer = null;
                Harness.Call(form, "PlayAudio", globalVar.sTestPassWave);
                Assert.NotNull(globalVar.audioPlayer);
                // The timer plays it on each tick, with no sound device here.
                Harness.RunUntil(() => false, 2);
                Assert.True(Harness.Get<Timer>(form, "tmrAudio").Enabled);
            }
            finally
            {
                Harness.Stop(form);
                RestoreKeys(saved);
            }
        }

        [Fact]
        public void SettingsComeBackAfterCloseAndStart()
        {
            Dictionary<string, string> saved = SaveKeys();
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHFaTestNumber", "042");
            MainForm form = Harness.Start();
            try
            {
                ClickRadio(form, "rBtnFlkImpRegion2");
                TextBox r = Harness.Get<TextBox>(form, "txtSinglePhsR");
                r.Text = "7.25";
                Harness.Call(form, "txtSinglePhsR_KeyDown", r, new KeyEventArgs(System.Windows.Forms.Keys.Return));
                Harness.Click(form, "inTimeDomainToolStripMenuItem");
                Harness.Click(form, "browseSoundWaveToolStripMenuItem");
                Harness.Click(form, "iEC6100032Ed32ToolStripMenuItem");
                Harness.Click(form, "iEC6100033Ed12ToolStripMenuItem");
                Harness.Click(form, "autoConnectToolStripMenuItem");
                bool autoConnect = globalVar.bAutoConnect;
                ClickRadio(form, "rbtnZippedFile");
                Harness.Stop(form);

                form = Harness.Start();
                ClickRadio(form, "rBtnFlkImpRegion2");
                Assert.Equal(7.25.ToString("0.000"), Harness.Get<TextBox>(form, "txtSinglePhsR").Text);
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "inTimeDomainToolStripMenuItem").Checked);
                Assert.False(Harness.Get<ToolStripMenuItem>(form, "inWindowsToolStripMenuItem").Checked);
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "browseSoundWaveToolStripMenuItem").Checked);
                Assert.True(Harness.Get<ToolStripMenuItem>(form, "iEC6100032Ed32ToolStripMenuItem").Checked);
                Assert.Equal("IEC 61000-3-3 Ed. 1.2 2005", Harness.Get<GroupBox>(form, "grpBoxFlickIec").Text);
                Assert.Equal(autoConnect, Harness.Get<ToolStripMenuItem>(form, "autoConnectToolStripMenuItem").Checked);
                Assert.True(Harness.Get<RadioButton>(form, "rbtnZippedFile").Checked);
                Assert.Equal(1, globalVar.iSavedFileFormat);
                Assert.Equal("042", Harness.Get<Label>(form, "lblHarmTestNumber").Text);
            }
            finally
            {
                Harness.Stop(form);
                RestoreKeys(saved);
            }
        }
    }
}
