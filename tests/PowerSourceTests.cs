/*
 * Drives the main form through power source setup and checks which instrument commands each
 * resource received. Each test gets a fresh log named by HFA_VISA_LOG. Commands filters the log's
 * tab-separated lines by resource, so every test uses its own resource name. Configure pauses the
 * harness's dialog closer while a fast timer answers the resource picker, and PickModel raises the
 * model menu's click event directly. Stop also clears the static connected flag, and commands are
 * asserted only after the form has been stopped.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NiVisa;
using Xunit;

namespace Hfa.Tests
{
    public class PowerSourceTests
    {
        /// <summary>
        /// The field is static, so every test in the class shares this path; the constructor
        /// empties the file before each test.
        /// </summary>
        static readonly string Log = Path.Combine(Harness.Dir, "visa-PowerSourceTests.log");

        public PowerSourceTests()
        {
            // xUnit builds a new instance for every test, so this runs before each one;
            // File.Delete does nothing when the file is absent.
            File.Delete(Log);
            // Names the file that Commands reads back, and is set before the test body starts its
            // form.
            Environment.SetEnvironmentVariable("HFA_VISA_LOG", Log);
        }

        /// <summary>The commands the stand-in instrument behind resource received, in order.</summary>
        static string[] Commands(string resource)
        {
            // Keeps only lines that begin with the exact resource followed by a tab, then cuts
            // that prefix off. For example, "GPIB0::7::INSTR<tab>OUTP 1" gives "OUTP 1". The tab
            // stops a resource whose name merely begins with this one from matching.
            return File.ReadAllLines(Log).Where(l => l.StartsWith(resource + "\t")).Select(l => l.Substring(resource.Length + 1)).ToArray();
        }

        /// <summary>
        /// Clicks Configure and answers the resource picker with resource and OK. Harness's
        /// dialog closer would cancel the picker, so it waits until the picker is answered.
        /// </summary>
        static void Configure(MainForm form, string resource)
        {
            // Reads Harness's private static closer timer by reflection, so it can be paused and
            // restarted here.
            Timer closer = (Timer)typeof(Harness).GetField("closer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Polls every 10 ms, and is started before the click so it can answer the picker that
            // the click opens.
            Timer answer = new Timer { Interval = 10 };
            answer.Tick += delegate
            {
                // Until a visible picker exists, the tick returns and polling continues.
                InterfaceResource picker = Application.OpenForms.OfType<InterfaceResource>().FirstOrDefault(f => f.Visible);
                if (picker == null) return;
                // The timer is stopped first so a later tick cannot answer the picker a second
                // time.
                answer.Stop();
                picker.ResourceName = resource;
                ((Button)picker.AcceptButton).PerformClick();
                // The closer is restarted once the picker is answered, so later dialogs such as
                // the found or not-found message are closed again.
                closer.Start();
            };
            // The closer is paused before the click so it cannot cancel the picker before the
            // answer timer fills it in.
            closer.Stop();
            answer.Start();
            try
            {
                Harness.Click(form, "btnConfigurePs");
            }
            finally
            {
                // Because this is in finally, a failing click still leaves no polling timer behind
                // and the closer running for the rest of the test.
                answer.Dispose();
                closer.Start();
            }
        }

        /// <summary>
        /// Clicks the model menu's item index. A mouse click raises ItemClicked; Mono's
        /// PerformClick on a drop-down item does not, so the event is raised as the click does.
        /// </summary>
        static void PickModel(MainForm form, int index)
        {
            ContextMenuStrip menu = Harness.Get<ContextMenuStrip>(form, "contextMenuStripPps");
            // OnItemClicked is protected on ToolStrip, so it is reached by reflection and invoked
            // with the chosen item, as a mouse click would.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(menu, new object[] { new ToolStripItemClickedEventArgs(menu.Items[index]) });
            // The menu is closed afterwards so it does not stay open over later clicks.
            menu.Close();
        }

        /// <summary>Closes the form; the next form starts unconnected, as a restarted program does.</summary>
        static void Stop(MainForm form, bool keepSettings = false)
        {
            Harness.Stop(form, keepSettings);
            // The flag is static in globalVar and outlives the form, so it is cleared here.
            globalVar.bSourceControlFlag = false;
        }

        [Fact]
        public void SourceIsConfiguredSwitchedAndProgrammedAtStart()
        {
            // Each test uses its own resource, so Commands sees only this test's lines.
            const string resource = "GPIB0::7::INSTR";
            MainForm form = Harness.Start();
            try
            {
                Harness.Get<RadioButton>(form, "rbtnFlickIec").PerformClick();
                Harness.Get<TextBox>(form, "txtTestVolt").Text = "220.0";
                Harness.Get<TextBox>(form, "txtTestFreq").Text = "50.00";
                Harness.Get<TabControl>(form, "TabProgram").SelectedIndex = 0;
                Harness.Get<RadioButton>(form, "rBtnSinglePhase").PerformClick();
                Harness.Get<RadioButton>(form, "rBtnFlkImpRegion0").PerformClick();    // European: R 400, L 796
                Harness.Get<RadioButton>(form, "rBtnProgImp").PerformClick();
                Harness.Get<RadioButton>(form, "rBtnPowerSource1").PerformClick();
                PickModel(form, 0);    // AFX

                // Configuring queries the identity, which is why *IDN? is the first logged
                // command.
                Configure(form, resource);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Power Source Found: ") && d.Contains("Power Source ID : Stand-in,AC Source,0,1.0"));
                Assert.Contains("Sucessfully Connected", Harness.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConn").Text);

                // Output on and off send OUTP 1 and OUTP 0 and swap which of the two buttons is
                // enabled.
                Harness.Click(form, "btnPwrSrcOn");
                Assert.False(Harness.Get<Button>(form, "btnPwrSrcOn").Enabled);
                Assert.True(Harness.Get<Button>(form, "btnPwrSrcOff").Enabled);
                Harness.Click(form, "btnPwrSrcOff");
                Assert.True(Harness.Get<Button>(form, "btnPwrSrcOn").Enabled);
                Assert.False(Harness.Get<Button>(form, "btnPwrSrcOff").Enabled);

                Harness.Click(form, "openToolStripMenuItem");
                // Starting sends the set-up sequence: 220.0 V goes out as VOLT 220, 50.00 Hz as
                // FREQ 50, and the European impedance as resistance 400 and inductance 796.
                Harness.Click(form, "btnStartProgram");
            }
            finally
            {
                // The log is read only after this Stop, once the form is closed.
                Stop(form);
            }
            // The source keeps its FORM, as the prompt to change it was not answered Yes.
            Assert.Equal(new[]
            {
                "*IDN?", "OUTP 1", "OUTP 0",
                "FORM?", "VOLT:RANG?", "VOLT:RANG 1", "VOLT 220", "CURR:LIM?", "CURR:LIM 0", "FREQ 50",
                "OUTP:IMP:STAT ON", "OUTP:IMP:RES 400", "OUTP:IMP:IND 796", "OUTP 1", "SYST:ERR?",
                "OUTP:IMP:STAT OFF"
            }, Commands(resource));
        }

        [Fact]
        public void PacificSourceButtonLoadsTheSavedModelsCommands()
        {
            const string resource = "GPIB0::8::INSTR";
            // Saved before Start, so the new form loads model 3 rather than one picked from the
            // menu.
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sPpsSourceSelect", "3");    // AMX (FORM 2)
            MainForm form = Harness.Start();
            try
            {
                Harness.Get<TabControl>(form, "TabProgram").SelectedIndex = 0;
                Harness.Get<RadioButton>(form, "rBtnPowerSource1").PerformClick();
                // The radio click opens the model menu, and closing it without a pick keeps the
                // saved model.
                Harness.Get<ContextMenuStrip>(form, "contextMenuStripPps").Close();
                Configure(form, resource);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Power Source Found: "));
            }
            finally
            {
                Stop(form);
            }
        }

        [Fact]
        public void SourceThatDoesNotAnswerIsNotFound()
        {
            const string resource = "GPIB0::9::INSTR";
            // Names the resource that gives no answer. It is set before Start and cleared in
            // finally, so the sources in later tests answer.
            Environment.SetEnvironmentVariable("HFA_VISA_SILENT", resource);
            MainForm form = Harness.Start();
            try
            {
                Harness.Get<TabControl>(form, "TabProgram").SelectedIndex = 0;
                Harness.Get<RadioButton>(form, "rBtnPowerSource4").PerformClick();
                Configure(form, resource);
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Power Source Not Found: "));
                Assert.Contains("Connection Failed", Harness.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConn").Text);

                // Nor is a resource that cannot be opened, here one with no name.
                Configure(form, "");
                // Each failed attempt shows its own dialog, so two are counted after the second
                // Configure.
                Assert.Equal(2, Harness.Dialogs.Count(d => d.StartsWith("Power Source Not Found: ")));
                Assert.Contains("Connection Failed", Harness.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConn").Text);
            }
            finally
            {
                Environment.SetEnvironmentVariable("HFA_VISA_SILENT", null);
                Stop(form);
            }
        }

        [Fact]
        public void RangeReplyIsReadWithItsDecimalPointInAnyCulture()
        {
            const string resource = "GPIB0::10::INSTR";
            // The thread's culture is kept here so it can be restored after the de-DE run.
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            MainForm form = Harness.Start();
            try
            {
                Harness.Get<TabControl>(form, "TabProgram").SelectedIndex = 0;
                Harness.Get<RadioButton>(form, "rBtnPowerSource2").PerformClick();
                Configure(form, resource);
                // The source is on its 150 V range, which a 230 V test is over.
                new DotNetApi().WriteData("VOLT:RANG 150.0");
                // A 230 V test is over the 150 V range set just above, so starting must change the
                // range.
                Harness.Get<TextBox>(form, "txtTestVolt").Text = "230";
                Harness.Get<TextBox>(form, "txtTestFreq").Text = "50";
                Harness.Click(form, "openToolStripMenuItem");
                // Under de-DE the comma is the decimal separator and the point groups digits. A
                // reply such as 150.0 read in this culture would therefore not come out as 150.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.GetCultureInfo("de-DE");
                Harness.Click(form, "btnStartProgram");
                // The culture is restored straight after the click, so the assertion and Stop run
                // in the original culture; finally restores it again if the click throws.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                // The range-change dialog appears only if the range reply was read as 150 V.
                Assert.Contains(Harness.Dialogs, d => d.StartsWith("Changing Output Range"));
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Stop(form);
            }
        }

        [Fact]
        public void AutoConnectUsesTheResourceChosenInConfigure()
        {
            // This USB resource differs from the GPIB one saved below, so the log shows which
            // resource auto-connect uses.
            const string resource = "USB0::0x1234::0x0001::AUTO::INSTR";
            MainForm form = Harness.Start();
            // This is saved after Start. If Configure did not replace it, the second start would
            // connect to GPIB0::1::INSTR and this resource's log would stay short.
            RegClass.registryCall.SaveSetting("INTERFACE", "sRsrcName", "GPIB0::1::INSTR");
            try
            {
                Harness.Get<TabControl>(form, "TabProgram").SelectedIndex = 0;
                Harness.Get<RadioButton>(form, "rBtnPowerSource4").PerformClick();
                Configure(form, resource);
            }
            finally
            {
                // Settings are kept, so the second Start loads the resource chosen in Configure.
                Stop(form, true);
            }

            form = Harness.Start();
            try
            {
                // The item is clicked only when unchecked, because a click toggles it.
                if (!Harness.Get<ToolStripMenuItem>(form, "autoConnectToolStripMenuItem").Checked) Harness.Click(form, "autoConnectToolStripMenuItem");
                Harness.Click(form, "openToolStripMenuItem");
                Harness.Click(form, "btnStartProgram");
                Assert.Contains("Sucessfully Connected", Harness.Get<ToolStripStatusLabel>(form, "toolStripStatusLabelConn").Text);
            }
            finally
            {
                Stop(form);
            }
            // The identity is queried once by Configure and again by the auto-connect at start;
            // the program's range query follows.
            Assert.Equal(new[] { "*IDN?", "*IDN?", "VOLT:RANG?" }, Commands(resource).Take(3).ToArray());
        }
    }
}
