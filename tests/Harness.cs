using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Hfa;
using Microsoft.Win32;

namespace Hfa.Tests
{
    /// <summary>
    /// Drives the program as Program.Main starts it: the main window, its private handlers and
    /// its modal dialogs, which a timer answers and records.
    /// </summary>
    static class Harness
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>Captions (and form texts) of the dialogs the closer has closed.</summary>
        public static readonly List<string> Dialogs = new List<string>();

        /// <summary>Answers an open file dialog with this path, when set.</summary>
        public static string FileToOpen;

        static System.Windows.Forms.Timer closer;

        /// <summary>The program's saved settings (section\\key, text) from before the test.</summary>
        static Dictionary<string, string> settings;

        const string SettingsKey = @"Software\Hfa";

        public static MainForm Start()
        {
            if (settings == null)
            {
                settings = new Dictionary<string, string>();
                using (RegistryKey hfa = Registry.CurrentUser.OpenSubKey(SettingsKey))
                    foreach (string section in hfa == null ? new string[0] : hfa.GetSubKeyNames())
                        using (RegistryKey key = hfa.OpenSubKey(section))
                            foreach (string name in key.GetValueNames()) settings[section + "\\" + name] = key.GetValue(name).ToString();
            }
            Directory.SetCurrentDirectory(Dir);
            // Mono's file dialogs remember the last folder they showed, here a backslash path that
            // a later dialog cannot open; each test starts with the dialogs as a new user has them.
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
            Dialogs.Clear();
            if (closer == null)
            {
                closer = new System.Windows.Forms.Timer { Interval = 100 };
                closer.Tick += delegate { CloseDialogs(); };
            }
            closer.Start();
            MainForm form = new MainForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Stops a running test, as the Stop button does, and closes the program, which saves its
        /// settings; unless kept for the next Start, they are put back as they were before the test.
        /// </summary>
        public static void Stop(MainForm form, bool keepSettings = false)
        {
            Button stop = Get<Button>(form, "btnStopProgram");
            if (stop.Enabled && stop.Text == "Stop") stop.PerformClick();
            Application.DoEvents();
            form.Close();
            // The program ends with its window; here the next test goes on in the same process,
            // so the window's timers are stopped too.
            foreach (FieldInfo f in typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(System.Windows.Forms.Timer)))
            {
                ((System.Windows.Forms.Timer)f.GetValue(form)).Enabled = false;
            }
            form.Dispose();
            Application.DoEvents();
            if (keepSettings) return;
            Registry.CurrentUser.DeleteSubKeyTree(SettingsKey, false);
            foreach (KeyValuePair<string, string> setting in settings)
                RegClass.registryCall.SaveSetting(setting.Key.Split('\\')[0], setting.Key.Split('\\')[1], setting.Value);
            settings = null;
        }

        static void CloseDialogs()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // The 24 x dmax prompt stays open as the program leaves it, until the program ends it.
                if (f is MainForm || f is frmTestPromptMsg || !f.Visible) continue;
                if (f.Text == "Open" && FileToOpen != null)
                {
                    OpenFile(f);
                    continue;
                }
                Dialogs.Add(f.Text + ": " + DialogMessage(f));
                f.Close();
            }
        }

        /// <summary>
        /// The text a dialog shows: its controls' texts, or a message box's text, which Mono keeps
        /// in a string field of its own.
        /// </summary>
        static string DialogMessage(Form f)
        {
            return string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text).Concat(
                f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(x => x.FieldType == typeof(string)).Select(x => (string)x.GetValue(f))));
        }

        /// <summary>
        /// Replays a file as a user does: File, Replay Test, the file, then Start, and runs until
        /// the test ends with its verdict banner.
        /// </summary>
        public static void Replay(MainForm form, string file, int timeoutSeconds, Action afterStart = null)
        {
            FileToOpen = file;
            Click(form, "replayTestToolStripMenuItem");
            Click(form, "btnStartProgram");
            if (afterStart != null) afterStart();
            Assert(RunUntil(() => Dialogs.Any(d => d.StartsWith("Test Result")), timeoutSeconds), "the replay did not end: " + string.Join(" | ", Dialogs));
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition) throw new Exception(message);
        }

        /// <summary>Types FileToOpen into Mono's file dialog and presses its Open button.</summary>
        static void OpenFile(Form dialog)
        {
            List<Control> controls = new List<Control>();
            Stack<Control> stack = new Stack<Control>(dialog.Controls.Cast<Control>());
            while (stack.Count > 0)
            {
                Control c = stack.Pop();
                controls.Add(c);
                foreach (Control child in c.Controls) stack.Push(child);
            }
            ComboBox name = controls.OfType<ComboBox>().First(c => c.Enabled && c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = FileToOpen;
            FileToOpen = null;
            controls.OfType<Button>().First(b => b.Text.Contains("Open")).PerformClick();
        }

        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>Clicks a menu item or a button of the form by its field name.</summary>
        public static void Click(MainForm form, string name)
        {
            object item = Get<object>(form, name);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick();
            else ((Button)item).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Runs the message loop until done() holds; false after timeoutSeconds.</summary>
        public static bool RunUntil(Func<bool> done, int timeoutSeconds)
        {
            DateTime end = DateTime.Now.AddSeconds(timeoutSeconds);
            while (!done())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Writes a replay file in the format programIoTasks writes: 25 header rows, then one row
        /// of the 8 ADC channels per sample, in ADC volts, at 25600 samples/s (50 Hz, 512 samples a
        /// cycle). Channel 0 is volt/100, channel 3 the low current (1 A/V), channel 4 the high
        /// current (10 A/V). Three-phase files use channels 0/2 (A), 3/4 (B) and 5/6 (C).
        /// </summary>
        public static string WriteReplayFile(string name, int test, int testClass, int phases, double minutes,
            Func<int, int, double> volt, Func<int, int, double> curr)
        {
            CultureInfo en = CultureInfo.GetCultureInfo("en-us");
            string folder = Path.Combine(Dir, "ReplayFiles");
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, name + ".Asc");
            int windows = (int)(minutes * 300);
            long rows = 25600L * (10 + windows / 5);
            string[] head =
            {
                "Test Date           :\t 7/2/2019 1:55:20",
                "Test Voltage (V)    :\t 230.00",
                "Test Frequency (Hz) :\t 50.00",
                "Test Time (min)     :\t " + minutes.ToString("0.0", en),
                "Test Number         :\t 042",
                "HFa Test Selected   :\t " + test,
                "AD Serial Number    :\t 1A970A3",
                "EUT                 :\t Synthetic EUT",
                "Current Chan Low    :\t " + (phases == 1 ? 3 : 2),
                "Current Chan High   :\t " + (phases == 1 ? 4 : 1),
                "Test Class (Harm)   :\t " + testClass,
                "Test Params (Flk)   :\t 0",
                "Dmax Limits (Flk)   :\t 4",
                "System Phase        :\t " + phases,
                "Rated Ifund         :\t 1.000",
                "Rated PF            :\t 1.000",
                "Dimmer Current      :\t 1.000",
                "Rated Power         :\t 525.0",
                "Rated Power VSD     :\t 123.0",
                "Program Version     :\t 1.0.0.0",
                "Calibration Coeff.  :\t 1.0000,1.0000,1.0000,0.0000,0.0000,0.0000,1.0000,1.0000,0.0000,0.0000,1.0000,1.0000,0.0000,0.0000",
                "HFa Module Type     :\t " + phases,
                "Flicker From Current:\t False",
                "Test Information    :\t T:25.0;H:42.0;E:Synthetic EUT;F:;C:Customer;O:Operator;N:",
                "CH0\tCH1\tCH2\tCH3\tCH4\tCH5\tCH6\tCH7\t",
            };
            using (FileStream fs = new FileStream(path, FileMode.Create))
            using (StreamWriter w = new StreamWriter(fs, new UTF8Encoding(false), 1 << 20))
            {
                foreach (string h in head) w.Write(h + "\r\n");
                double[] ch = new double[8];
                for (int k = 0; k < rows; k++)
                {
                    Array.Clear(ch, 0, 8);
                    for (int p = 0; p < phases; p++)
                    {
                        int vCol = p == 0 ? 0 : 2 * p + 1;
                        ch[vCol] = volt(p, k) / 100.0;
                        double i = curr(p, k);
                        if (phases == 1)
                        {
                            ch[3] = i;
                            ch[4] = i / 10.0;
                        }
                        else if (p == 0)
                        {
                            ch[2] = i;
                            ch[1] = i / 10.0;
                        }
                        else
                        {
                            ch[vCol + 1] = i / 10.0;
                        }
                    }
                    StringBuilder row = new StringBuilder();
                    for (int c = 0; c < 8; c++)
                    {
                        row.Append(ch[c].ToString("+0.0000;-0.0000", en)).Append('\t');
                    }
                    w.Write(row.Append("\r\n").ToString());
                }
            }
            return path;
        }

        /// <summary>Sample k of a 50 Hz sine of the given RMS value and harmonic order.</summary>
        public static double Sine(double rms, int order, int k)
        {
            return Math.Sqrt(2) * rms * Math.Sin(2 * Math.PI * order * k / 512.0);
        }
    }
}
