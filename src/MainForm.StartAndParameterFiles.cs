/*
 * Runs the main form's Start button, which starts a test, pauses or resumes a simulated replay, or
 * opens the report, and loads settings from configuration files into the shared static fields of
 * globalVar. On Start, the handler copies the user's entries into globalVar, locks the settings
 * controls and arranges the tabs. It then gets a new test number, builds the output file names,
 * picks sampling sizes, allocates the data buffers and resets the state before calling
 * StartProgram. Only if the scan timer is running afterward does it read the report template and
 * set the starting window counters. Each file reader builds its path under the application base
 * directory unless a path containing a backslash is passed, and leaves globalVar unchanged when
 * the file does not exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO.Compression;
// References for SautinSoft Pdf creation:
using SautinSoft;
using SautinSoft.Document;

namespace Hfa
{
    /// <summary>
    /// Main Form for the HF Analyzer Application.  This code is the backbone of the test
    /// sequencer that controls the NG type hardware.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Method handles the Start Program button when it is enabled and pressed
        /// </summary>
        private void btnStartProgram_Click(object sender, EventArgs e)
        {
            // The button text acts as the state: "Start" begins a new test, "Pause" and "Resume"
            // toggle a simulated replay, and any other text opens the report.
            if (btnStartProgram.Text == "Start")
            {
                // Get system current time
                DateTime tsStart = DateTime.Now;

                globalVar.bTestInProgress = true;

                // In simulation mode the same button turns into Pause so the replay can be halted.
                // In a live test it is disabled, leaving the Stop button as the only way to end
                // the run.
                if (globalVar.bSimMode)
                {
                    btnStartProgram.Text = "Pause";
                }
                else
                {
                    btnStartProgram.Enabled = false;
                }
                btnStopProgram.Enabled = true;

                // The settings groups and test entries are locked here, so the values copied into
                // globalVar below cannot change while the test runs.
                grpBoxTestSettings.Enabled = false;
                grpBoxHarmIec.Enabled = false;
                grpBoxHarmJis.Enabled = false;
                grpBoxFlickIec.Enabled = false;
                txtTestVolt.Enabled = false;
                txtTestFreq.Enabled = false;
                txtTestTime.Enabled = false;

                globalVar.dTestVolt = Convert.ToDouble(txtTestVolt.Text);
                globalVar.dTestFreq = Convert.ToDouble(txtTestFreq.Text);

                // For a flicker test set to 24 x dmax, the duration is forced to 10 minutes
                // whatever was typed. The text box is overwritten too, so the display matches the
                // value used.
                if ((globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk) && (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Flk7dmaxOnly))
                {
                    txtTestTime.Text = "10.0"; //forcing to do the minimum number of 10 minutes
                    globalVar.dTestTime = Convert.ToDouble("10.0");
                }
                else
                {
                    globalVar.dTestTime = Convert.ToDouble(txtTestTime.Text);
                }

                globalVar.bTestAborted = false;

                // Reset silent flag to allow immediate sound trigger in the event of "Fail" condition
                globalVar.bSilentAudio = true;

                // Remove Report Page, and if flicker test is anything from 24 dmax and above,
                // remove Pst Plt if they have been added
                globalVar.bAddRemoveTabOnce = false;
                // Removing a tab page that is not in the collection has no effect, so these calls
                // behave the same whether or not an earlier run added the pages.
                TabProgram.Controls.Remove(TabReport);
                tabControlFlk3CycPstPlt.Controls.Remove(tabPagePstPlt);
                globalVar.bAddPstPltTab = true;
                globalVar.bPstPltExisted = false;

                // The pages are removed and then added again so they always end in a fixed order,
                // harmonic before flicker. The TestTab indices used later for SelectedIndex depend
                // on that order. With the DC option phase, only the page for the selected test is
                // added.
                if ((globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm) || (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm))
                {
                    if (globalVar.iTestPhase == (int)globalVar.DcOpt.DcOptPhase)
                    {
                        TabProgram.Controls.Remove(TabFlicker);
                        TabProgram.Controls.Remove(TabHarmonic);
                        TabProgram.Controls.Add(TabHarmonic);
                    } 
                    else
                    {
                        // A harmonic run that is not in DC option phase forces flicker-by-current
                        // and checks the virtual impedance button so the UI agrees with the flag.
                        globalVar.bFlickerByCurrent = true;
                        rBtnVirtualImp.Checked = true;
                        TabProgram.Controls.Remove(TabFlicker);
                        TabProgram.Controls.Remove(TabHarmonic);
                        TabProgram.Controls.Add(TabHarmonic);
                        TabProgram.Controls.Add(TabFlicker);
                    }

                    txtMeasPowerW.ForeColor = Color.Chartreuse; // Reset ForeColor for Power (W)

                    // Each of the three entries is one phase. The class D (below 75 W, above 600
                    // W) and class C (below 5 W, above 25 W) counts and latches are cleared so a
                    // new run starts from zero.
                    for (int i = 0; i < 3; i++)
                    {
                        // Reset class D counts
                        globalVar.iClassDLessThan75wCount[i] = 0;
                        globalVar.iClassDMoreThan600wCount[i] = 0;

                        globalVar.bClassDLessThan75wLatched[i] = false;
                        globalVar.bClassDMoreThan600wLatched[i] = false;

                        // Reset class C counts
                        globalVar.iClassCLessThan5wCount[i] = 0;
                        globalVar.iClassCMoreThan25wCount[i] = 0;

                        globalVar.bClassCLessThan5wLatched[i] = false;
                        globalVar.bClassCMoreThan25wLatched[i] = false;
                    }

                    // The POHC reading is shown only when no harmonic class limit is selected.
                    if (globalVar.iTestClassLimitsSelected == (int)globalVar.HarmTestClass.None)
                    {
                        txtMeasPohc.Visible = true;
                        lblMeasPohc.Visible = true;
                    }
                    else
                    {
                        txtMeasPohc.Visible = false;
                        lblMeasPohc.Visible = false;
                    }
                }
                else
                {
                    if (globalVar.iTestPhase == (int)globalVar.DcOpt.DcOptPhase)
                    {
                        TabProgram.Controls.Remove(TabHarmonic);
                        TabProgram.Controls.Remove(TabFlicker);
                        TabProgram.Controls.Add(TabFlicker);
                    }
                    else
                    {
                        TabProgram.Controls.Remove(TabFlicker);
                        TabProgram.Controls.Remove(TabHarmonic);
                        TabProgram.Controls.Add(TabHarmonic);
                        TabProgram.Controls.Add(TabFlicker);

                        // Only live tests drop the class limit back to None and refresh the class
                        // radio buttons. A simulation keeps the current selection.
                        if (!globalVar.bSimMode)
                        {
                            // Set dmax test limit back to 4% in case EUT was tested for PART 15
                            // but is now tested against EN 61000-3-3
                            globalVar.iTestClassLimitsSelected = (int)globalVar.HarmTestClass.None;
                            SetHarmTestClassRbtn();
                        }

                        // The inrush peak and the two latched flicker activity flags are cleared
                        // for each new flicker run outside DC option phase.
                        globalVar.dInRushPeak = 0;
                        globalVar.iFlkCurrVariationLatched = (int)globalVar.EutActivityDc.Off;
                        globalVar.iFlkIpkExceeds20ALatched = (int)globalVar.EutActivityIpk.Off;
                    }

                    // If none of the three impedance buttons is checked, bFlickerByCurrent keeps
                    // whatever value it already had.
                    if (rBtnProgImp.Checked)
                    {
                        // User selects Programmable Impedance
                        globalVar.bFlickerByCurrent = false;
                    }
                    else if (rBtnRefImp.Checked)
                    {
                        // User selects Reference Impedance
                        globalVar.bFlickerByCurrent = false;
                    }
                    else if (rBtnVirtualImp.Checked)
                    {
                        // User selects Virtual Impedance
                        globalVar.bFlickerByCurrent = true;
                    }

                    // Set Flicker Dmax test limit value
                    if (rBtnFlkDmax4pct.Checked)
                    {
                        globalVar.iFlk24dmaxLimits = (int)globalVar.FlkDmaxTestLimit.Dmax4Pst650ms;
                    }
                    else if (rBtnFlkDmax6pct.Checked)
                    {
                        globalVar.iFlk24dmaxLimits = (int)globalVar.FlkDmaxTestLimit.Dmax6Pst120ms;
                    }
                    else if (rBtnFlkDmax7pct.Checked)
                    {
                        globalVar.iFlk24dmaxLimits = (int)globalVar.FlkDmaxTestLimit.Dmax7Pst65ms;
                    }

                    // Force operation for 24dmax test criteria
                    if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Flk7dmaxOnly)
                    {
                        globalVar.iFlk24dmaxLimits = (int)globalVar.FlkDmaxTestLimit.Dmax6Pst120ms;
                        rBtnFlkDmax6pct.Checked = true; // Default to 6% dmax if not already
                    }
                }

                // The registry test number and source programming apply to live tests only, so a
                // simulation keeps the number already in sHarmFlkTestNumber. The stored number is
                // parsed, incremented and formatted "000": "041" becomes "042", and "999" becomes
                // "1000" because the format only pads. Int32.Parse throws if the stored text is
                // not numeric. The incremented number is written back after the source is
                // programmed, so each live start uses up one number.
                if (!globalVar.bSimMode)
                {
                    // Retrieve the current test number from the registry
                    globalVar.sRealTestNumber = RegClass.registryCall.GetSetting("HFASETTINGS",
                                                    "sHFaTestNumber", globalVar.sDefaultedTestNumber);
                 
                    // Calculate the new test number
                    globalVar.sHarmFlkTestNumber = ((Int32.Parse(globalVar.sRealTestNumber) + 1).ToString("000"));

                    // Call on source control only, if source file is selected
                    if (globalVar.iSourceControlFlag != (int)globalVar.AcSourceControl.None)
                    {
                        // The power source is programmed only when a source control mode is
                        // configured.
                        ProgramSource();
                    }

                    // Save the current test number in the registry for yet another new build
                    RegClass.registryCall.SaveSetting("HFASETTINGS", "sHFaTestNumber", globalVar.sHarmFlkTestNumber);

                    // Determine file save format
                    if (rbtnRawFile.Checked)
                    {
                        // Any state other than the raw button being checked selects CSV.
                        globalVar.iSavedFileFormat = (int)globalVar.FileFormatSave.Raw;
                    }
                    else
                    {
                        globalVar.iSavedFileFormat = (int)globalVar.FileFormatSave.Csv;
                    }
                }

                //Display the new Current Test Number
                lblHarmTestNumber.Text = globalVar.sHarmFlkTestNumber;
                // The same number is shown on both the harmonic and flicker pages.
                lblFlkTestNumber.Text = globalVar.sHarmFlkTestNumber;

                // Every name comes from the single tsStart timestamp, so all five files share one
                // date even if setup crosses midnight. For example, a flicker test with iTestPhase
                // 1, number "042" and no optional name gives "HFa16-Flk-1p-<yyyyMMdd>_042". With
                // an optional name "X" it gives "HFa16-Flk-1p-X-<yyyyMMdd>_042".
                if (txtTcOptFileName.Text == "")
                {
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                    {
                        globalVar.sRawDataFile = "HFa16-Flk-" + globalVar.iTestPhase.ToString() + "p-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    }
                    else
                    {
                        globalVar.sRawDataFile = "HFa16-Harm-" + globalVar.iTestPhase.ToString() + "p-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    }
                    globalVar.sHarmTestFile = "H-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    globalVar.sFlkTestFile = "F-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    globalVar.sFFTVoltDataFile = "FFTV-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    globalVar.sFFTCurrDataFile = "FFTI-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                }
                else
                {
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                    {
                        globalVar.sRawDataFile = "HFa16-Flk-" + globalVar.iTestPhase.ToString() + "p-" + txtTcOptFileName.Text + "-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    }
                    else
                    {
                        globalVar.sRawDataFile = "HFa16-Harm-" + globalVar.iTestPhase.ToString() + "p-" + txtTcOptFileName.Text + "-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    }
                    globalVar.sHarmTestFile = "H-" + txtTcOptFileName.Text + "-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    globalVar.sFlkTestFile = "F-" + txtTcOptFileName.Text + "-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    globalVar.sFFTVoltDataFile = "FFTV-" + txtTcOptFileName.Text + "-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                    globalVar.sFFTCurrDataFile = "FFTI-" + txtTcOptFileName.Text + "-" + string.Format("{0:yyyyMMdd}", tsStart) + "_" + globalVar.sHarmFlkTestNumber;
                }

                // These free-text fields are copied as typed, with no validation.
                globalVar.sEut = txtEquipment.Text;
                globalVar.sCustomer = txtCustomer.Text;
                globalVar.sOperator = txtTestOperator.Text;
                globalVar.sComments = txtTcComments.Text;
                globalVar.sTemperature = txtTemperature.Text;
                globalVar.sHumidity = txtHumidity.Text;
                globalVar.sOptFileName = txtTcOptFileName.Text; // For .csv file selection option

                // Each choice gives 0.2 s of data: 5120/25600, 6144/30720 and 5000/25000. In fast
                // mode, a frequency that is exactly neither 50 nor 60 leaves all three values as
                // they were from before.
                if (globalVar.iSamplingClock == (int)globalVar.SamplingRateSpeed.Fast)
                {
                    if (globalVar.dTestFreq == 50) // Test frequency at 50Hz
                    {
                        globalVar.iDATANUMOFBLKS = 1600;
                        globalVar.iDATAFREQ = 25600;
                        globalVar.iThmsDataPoints = 5120; // 200 ms worth of data points
                    }
                    else if (globalVar.dTestFreq == 60) // Test frequency at 60Hz
                    {
                        globalVar.iDATANUMOFBLKS = 1920;
                        globalVar.iDATAFREQ = 30720;
                        globalVar.iThmsDataPoints = 6144;
                    }
                }
                else
                {
                    globalVar.iDATANUMOFBLKS = 1563;
                    globalVar.iDATAFREQ = 25000;
                    globalVar.iThmsDataPoints = 5000;
                }

                // Integer division gives samples per half cycle: 25600/50/2 = 256 and 30720/60/2 =
                // 256, while the slow clock at 60 Hz gives 25000/60 = 416, then 416/2 = 208.
                // Convert.ToInt32 rounds the frequency first, so 59.6 counts as 60. A frequency of
                // 0 throws DivideByZeroException.
                globalVar.iHalfCycleSize = globalVar.iDATAFREQ / (Convert.ToInt32(globalVar.dTestFreq)) / 2;

                // Flicker Test Parameters
                if (rBtnFlkAllParams.Checked)
                {
                    // Each choice stores both a label for display and reports and the matching
                    // enum value. If no button is checked, both keep their earlier values.
                    globalVar.sFlkTestParams = "All Parameters";
                    globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.AllParams;
                }
                else if (rBtnFlkPstDcDmaxTmax.Checked)
                {
                    globalVar.sFlkTestParams = "Pst-dc-dmax-Tmax";
                    globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.PstDcDmaxTmax;
                }
                else if (rBtnFlkDcDmax.Checked)
                {
                    globalVar.sFlkTestParams = "dc-dmax-Tmax";
                    globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.DcDmax;
                }
                else if (rBtnFlkInrush.Checked)
                {
                    globalVar.sFlkTestParams = "Inrush < 20A & Ripple test";
                    globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.Inrush;
                }
                else if (rBtnFlk24Dmax.Checked)
                {
                    globalVar.sFlkTestParams = "24 x dmax";
                    globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.Flk7dmaxOnly;
                }

                if (rBtnFlkDmax4pct.Checked)
                {
                    // iDmaxTestLimit is read from the same buttons as iFlk24dmaxLimits above. In
                    // the flicker branch the 24 x dmax case has just checked the 6% button, so the
                    // two agree.
                    globalVar.iDmaxTestLimit = (int)globalVar.FlkDmaxTestLimit.Dmax4Pst650ms;
                }
                else if (rBtnFlkDmax6pct.Checked)
                {
                    globalVar.iDmaxTestLimit = (int)globalVar.FlkDmaxTestLimit.Dmax6Pst120ms;
                }
                else if (rBtnFlkDmax7pct.Checked)
                {
                    globalVar.iDmaxTestLimit = (int)globalVar.FlkDmaxTestLimit.Dmax7Pst65ms;
                }
                //**********************************************
                globalVar.dVoltData = new double[3, globalVar.iThmsDataPoints];
                // Both buffers are reallocated on every start, sized three phases by
                // iThmsDataPoints (for example 3 x 5120), so their length always matches the rate
                // chosen above.
                globalVar.dCurrData = new double[3, globalVar.iThmsDataPoints];

                // Charts, status displays and control states are reset before the per-phase
                // variables are cleared.
                InitializeHarmChart();
                InitializeFlkChart();

                ResetHarmStatus();
                ResetFlkStatus();
                ControlObjectsState(false);
                InitializeGlobalVariables();

                // Reset all variables for all three phases, even ones not tested on
                for (int i = 0; i < 3; i++)
                {
                    // All three phases are reset even for a single-phase test, so nothing left
                    // over from an earlier multi-phase run remains.
                    ResetVariables(i);
                }

                // Flicker with the DC option phase uses one window per second, and every other
                // case uses five. A 10-minute test therefore gives 600 or 3000 windows.
                if (globalVar.iTestPhase == (int)globalVar.DcOpt.DcOptPhase)
                {
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                    {
                        globalVar.iTotalTestWindows = (int)(globalVar.dTestTime * 60 * 1);
                    }
                    else
                    {
                        globalVar.iTotalTestWindows = (int)(globalVar.dTestTime * 60 * 5);
                    }
                }
                else
                {
                    globalVar.iTotalTestWindows = (int)(globalVar.dTestTime * 60 * 5); // 5 Test Windows Per Second
                }
                // The progress bar counts test windows, so its maximum is the total computed just
                // above.
                toolStripProgressBarTest.Value = 0; // Reset test progress bar
                toolStripProgressBarTest.Maximum = globalVar.iTotalTestWindows;

                // The remaining setup runs only if tmrAInScan is enabled after StartProgram
                // returns. Otherwise the report template, tab selection and window counters below
                // are left untouched.
                StartProgram();

                if (tmrAInScan.Enabled == true)
                {
                    // It's okay to read here because OEM Test Report is needed
                    // throughout the whole aftermath of this program
                    ReadReportParameters("ReportTemplate.xml");

                    // Display appropriate tab pages and controls for test
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                    {
                        // This index is valid only because the tab order was rebuilt above.
                        TabProgram.SelectedIndex = (int)globalVar.TestTab.Harmonic;
                        SetHarmTestClassRbtn();
                    }
                    else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                    {
                        TabProgram.SelectedIndex = (int)globalVar.TestTab.Harmonic;
                        SetJisHarmTestClassRbtn();
                    }
                    else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                    {
                        // A multi-phase flicker test opens on the harmonic page rather than the
                        // flicker page.
                        if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                        {
                            TabProgram.SelectedIndex = (int)globalVar.TestTab.Flicker;
                        }
                        else
                        {
                            TabProgram.SelectedIndex = (int)globalVar.TestTab.Harmonic;
                        }

                        SetFlkTestParamsRbtn();

                        // Reset current peak hold DISPLAY and VARIABLES
                        globalVar.dCurrPkHold = 0;
                        globalVar.iCurrPkHoldIndex = 0;
                    }

                    statusStripHF.Refresh();

                    // Hold a copy in backup variable
                    globalVar.sHarmTestClass = toolStripStatusLabelTestClass.Text;

                    // Reset replay variables
                    globalVar.bReplayPauseFlag = false;

                    // Allow tab pages for the report
                    globalVar.bAddReportTabOnce = false;

                    //Check if interharmonics are to be included.
                    globalVar.bInterHarmonicChecked = checkBoxInterHarms.Checked;

                    // For both live test or replay file.  Must set for both Start and Resume buttons.
                    globalVar.iFileStartPointer = 850;

                    //Reset replay ability to terminate the FFT sum
                    globalVar.bReplayTestCompleted = false;

                    // Hide replay button bar during simulation mode
                    if (globalVar.bSimMode)
                    {
                        // In simulation the replay bar stays hidden until Pause is pressed.
                        ShowReplayBtnsBar(false);
                    }

                    // Start counting
                    if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                    {
                        // The window counter starts below zero: -50 for single phase and for
                        // harmonics, and -10 for multi-phase flicker.
                        globalVar.iTestWindow = -50;
                    }
                    else
                    {
                        if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                        {
                            globalVar.iTestWindow = -10; // Flicker
                        }
                        else
                        {
                            globalVar.iTestWindow = -50; // Harmonic
                        }

                        // For multi-phase runs, both phase selectors go back to their first entry.
                        comboBoxHarmPhase.SelectedIndex = 0;
                        comboBoxFlkPhase.SelectedIndex = 0;
                    }

                    globalVar.bFileAlreadyZipped = false;

                    // Allow display message appearance
                    globalVar.bDisplayMsgAlready = false;

                    // Run test for 24 dmax, and go back here to either begin test or quit
                    if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Flk7dmaxOnly &&
                        globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                    {
                        // Reset 24 dmax function variables
                        globalVar.bFlk24dmaxNewTest = false;
                        // The 24 x dmax counters and the terminate flag are cleared before the
                        // prompt opens. ShowDialog is modal, so the handler waits here until the
                        // dialog closes and only then reaches the final Refresh.
                        globalVar.iFlk24DmaxNumber = 0;
                        globalVar.iFlk24DmaxCntOff = 0;
                        globalVar.iFlk24DmaxCntOn = 0;
                        globalVar.bTerminate24dmaxTest = false;

                        // Display 24 dmax message
                        globalVar.bAddRemoveTabOnce = false; // Allow instantiation once only
                        promptMsg.lblTestCounts.Text = "24 dmax Test";
                        promptMsg.lblTestPromptMsg1.Text = "Ensure the EUT is OFF";
                        promptMsg.lblTestPromptMsg2.Text = "Running pre-test, please wait...";
                        promptMsg.ShowDialog();
                    }
                }
            }
            else if (btnStartProgram.Text == "Pause")
            {
                // Pause saves both the window number and the file position so Resume can continue
                // from the exact point where the replay stopped.
                globalVar.bReplayOneWindowFlag = false;
                globalVar.bReplayPauseFlag = true;

                // Save current test window number for resume according to its data's location
                globalVar.iReplayPauseWindowNumber = globalVar.iTestWindow;
                globalVar.iReplayPauseWindowIndex = globalVar.iFileStartPointer;

                // The replay button bar appears while paused.
                ShowReplayBtnsBar(true);

                btnStartProgram.Text = "Resume";
            }
            else if (btnStartProgram.Text == "Resume")
            {
                globalVar.bReplayPauseFlag = false;
                globalVar.bReplayOneWindowFlag = false;

                // Resume restores the two values saved by Pause and hides the replay bar again.
                globalVar.iTestWindow =  globalVar.iReplayPauseWindowNumber;
                globalVar.iFileStartPointer = globalVar.iReplayPauseWindowIndex;

                ShowReplayBtnsBar(false);
                btnStartProgram.Text = "Pause";
            }
            else
            {
                // Any other button text, set elsewhere, opens the report.
                ViewReport();
            }

            // The whole form is repainted so the button text and enabled states change at once.
            this.Refresh();
        }
        /// <summary>
        /// Method to resize the program status panel according to whether Test Simulation
        /// or Replay is on or off
        /// </summary>
        private void ShowReplayBtnsBar(bool state) {
            // Showing the bar sets the status, ruler and replay rows to 88, 6 and 6. Hiding it
            // sets them to 84, 6 and 0. The rows are addressed by the ProgramStart enum values.
            if (state) {
                tableLayoutPanelProgram.RowStyles[(int)globalVar.ProgramStart.PanelProgStatus].Height = 100 - 12;
                tableLayoutPanelProgram.RowStyles[(int)globalVar.ProgramStart.PanelHorRuler].Height = 12 / 2;
                tableLayoutPanelProgram.RowStyles[(int)globalVar.ProgramStart.PanelReplay].Height = 12 / 2;
            } else {
                tableLayoutPanelProgram.RowStyles[(int)globalVar.ProgramStart.PanelProgStatus].Height = 84;
                tableLayoutPanelProgram.RowStyles[(int)globalVar.ProgramStart.PanelReplay].Height = 0;
                tableLayoutPanelProgram.RowStyles[(int)globalVar.ProgramStart.PanelHorRuler].Height = 6;
            }
        }
        /// <summary>
        /// Method to read the OEM command syntax of the selected power source file,
        /// stored under "Configurations\System\Power Source".
        /// </summary>
        private void ReadCustomCommands(string file)
        {
            string sIniPath = "";

            // A new NiVisa API object is assigned to the shared vApiCall field on every call,
            // before the file is even checked.
            vApiCall = new NiVisa.DotNetApi();
            string CurrDir = AppDomain.CurrentDomain.BaseDirectory;

            // file is the absolute pathname if it contains a '\\'
            if (file.Contains('\\'))
            {
                 sIniPath = file;
            }
            else
            {
                sIniPath = CurrDir + "Configurations\\System\\Power Source\\" + file;
            }

            // Backslashes are swapped for forward slashes in the existence check only, which
            // Windows accepts. When the file is missing, nothing is read and sCustomCommands keeps
            // its earlier entries without any error.
            if (File.Exists(sIniPath.Replace('\\', '/')))
            {
                pIoTasks = new programIoTasks();
                // Each key under OEM/Syntax fills the sCustomCommands slot given by the matching
                // CustomCmds value.
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.Id] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "ID", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.Phase] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "Phase", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.VRange] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "VRange", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.Voltage] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "Voltage", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.CurrLimMax] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "CurrLimMax", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.Current] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "Current", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.Frequency] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "Frequency", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.ImpState] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "ImpState", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.ProgImpR] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "ProgImpR", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.ProgImpL] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "ProgImpL", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.Output] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "Output", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.WriteStr] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "WriteStr", sIniPath);
                globalVar.sCustomCommands[(int)globalVar.CustomCmds.SystError] = pIoTasks.ReadValueFromXML("OEM", "Syntax", "SystError", sIniPath);
            }
        }
        /// <summary>
        /// Reads the harmonic correction factors, one per line in the form "name;percent".
        /// Each factor is converted from percent and limited to the range of -5% to +5%.
        /// </summary>
        private void ReadCorrectionFactors()
        {
            string sFilePath;
            string sLine;
            string[] fields = new string[20];

            // The correction file name comes from globalVar.sCfFileName and is always resolved
            // relative to the application base directory.
            sFilePath = AppDomain.CurrentDomain.BaseDirectory + globalVar.sCfFileName;

            int iIndex = 0;
            // Read the file line by line.
            try
            {
                // FileShare.Read lets other readers open the file while it is being read here.
                using (StreamReader sr = new StreamReader(new FileStream(sFilePath, FileMode.Open, FileAccess.Read, FileShare.Read)))
                {
                    do
                    {
                        sLine = sr.ReadLine();
         
                        if (sLine != null)
                        {
                            // Only the second field is used, parsed with en-US rules so the
                            // decimal point is a dot on any system locale. For example, "a;7.5"
                            // gives 0.075, which is then clamped to 0.05, and "a;-2" gives -0.02,
                            // which stays as it is.
                            fields = sLine.Split(';');
                            globalVar.dHarmCorrectionFactor[iIndex] = double.Parse(fields[1],
                                    System.Globalization.CultureInfo.GetCultureInfo("en-us")) / 100;

                            if (globalVar.dHarmCorrectionFactor[iIndex] < -0.05)
                            {
                                globalVar.dHarmCorrectionFactor[iIndex] = -0.05;
                            }
                            if (globalVar.dHarmCorrectionFactor[iIndex] > 0.05)
                            {
                                globalVar.dHarmCorrectionFactor[iIndex] = 0.05;
                            }

                            // Line n fills slot n, counting from zero, with no header or blank
                            // lines skipped.
                            iIndex++;
                        }
                    } while (sLine != null);
                }
            }
            catch (Exception varException)
            {
                // Any failure stops the read and shows a message box instead of throwing: a
                // missing file, a line with no ';', a non-numeric value, or more lines than the
                // array holds. Factors read before the failure stay set, and later slots keep
                // their old values.
                MessageBox.Show(varException.Message, "Error Message");
            }
        }
        /// <summary>
        /// To read and store the program paramters located in the configuration file
        /// </summary>
        private void ReadMiscParameters(string file)
        {
            string sIniPath = "";

            // As in the other readers, vApiCall is replaced and a bare name resolves under the
            // Misc configuration folder.
            vApiCall = new NiVisa.DotNetApi();
            string CurrDir = AppDomain.CurrentDomain.BaseDirectory;

            // file is the absolute pathname if it contains a '\\'
            if (file.Contains('\\'))
            {
                sIniPath = file;
            }
            else
            {
                sIniPath = CurrDir + "Configurations\\System\\Misc\\" + file;
            }

            if (File.Exists(sIniPath.Replace('\\', '/')))
            {
                // Retrieve setting and display in appropriate textboxes/variables
                pIoTasks = new programIoTasks();
                // The string settings are stored as read. The numeric ones below are parsed with
                // Int32.Parse or en-US Double.Parse, which throw on non-numeric text, and this
                // method does not catch that.
                globalVar.sMaxCurrAllow = pIoTasks.ReadValueFromXML("HFa", "Params", "MaxCurrAllow", sIniPath);
                globalVar.sVoltRangePair = pIoTasks.ReadValueFromXML("HFa", "Params", "VRange", sIniPath);
                globalVar.sImpStateOn = pIoTasks.ReadValueFromXML("HFa", "Params", "ImpStateOn", sIniPath);
                globalVar.sImpStateOff = pIoTasks.ReadValueFromXML("HFa", "Params", "ImpStateOff", sIniPath);
                globalVar.iCommandDelays = Int32.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "CmdDelays", sIniPath));
                globalVar.iDebugEnable = Int32.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "DebugEnable", sIniPath));
                globalVar.iResultTmrInterval = Int32.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "ResultTmrInterval", sIniPath));
                globalVar.iAudioTmrInterval = Int32.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "AudioTmrInterval", sIniPath));
                globalVar.dVirtualImpedance = Double.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "VirtualImpedance", sIniPath),
                    System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                globalVar.iFlk24dmaxDelays = Int32.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "Delays24dmaxTest", sIniPath));
                globalVar.dFlk24dmaxThreshold = Double.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "Threshold24dmax", sIniPath),
                    System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                globalVar.iNoOfDaysFilesToBeKept = Int32.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "NoOfDaysFilesToBeKept", sIniPath));
                // Both margins are entered as percent and divided by 100. For example, 105 gives
                // 1.05, 70 gives 0.7 and is raised to 0.8 below, and 130 is cut to 1.2.
                globalVar.dFlkTestMarginPct = double.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "FlkTestMarginPct", sIniPath),
                    System.Globalization.CultureInfo.GetCultureInfo("en-us")) / 100;
                globalVar.dHarmTestMarginPct = double.Parse(pIoTasks.ReadValueFromXML("HFa", "Params", "HarmTestMarginPct", sIniPath),
                    System.Globalization.CultureInfo.GetCultureInfo("en-us")) / 100;
                globalVar.sDefaultedTestNumber = pIoTasks.ReadValueFromXML("HFa", "Params", "DefaultedTestNumber", sIniPath);

                // Limit the test margins to the range of 80% to 120%
                if (globalVar.dFlkTestMarginPct < 0.8)
                {
                    globalVar.dFlkTestMarginPct = 0.8;
                }
                else if (globalVar.dFlkTestMarginPct > 1.2)
                {
                    globalVar.dFlkTestMarginPct = 1.2;
                }
                if (globalVar.dHarmTestMarginPct < 0.8)
                {
                    globalVar.dHarmTestMarginPct = 0.8;
                }
                else if (globalVar.dHarmTestMarginPct > 1.2)
                {
                    globalVar.dHarmTestMarginPct = 1.2;
                }

                // Correlate and set the correction factor file names
                globalVar.sCorrectionFactorFileName[0] = pIoTasks.ReadValueFromXML("HFa", "Params", "CorrectionFactorFile1", sIniPath);
                // Five correction factor file names fill slots 0 to 4 in key order.
                globalVar.sCorrectionFactorFileName[1] = pIoTasks.ReadValueFromXML("HFa", "Params", "CorrectionFactorFile2", sIniPath);
                globalVar.sCorrectionFactorFileName[2] = pIoTasks.ReadValueFromXML("HFa", "Params", "CorrectionFactorFile3", sIniPath);
                globalVar.sCorrectionFactorFileName[3] = pIoTasks.ReadValueFromXML("HFa", "Params", "CorrectionFactorFile4", sIniPath);
                globalVar.sCorrectionFactorFileName[4] = pIoTasks.ReadValueFromXML("HFa", "Params", "CorrectionFactorFile5", sIniPath);
            }
        }
        /// <summary>
        /// This method is used to read parameters from ReportTemplate.xml file
        /// which is saved in "Test Reports\RTF\Templates\ReportTemplate.xml".
        /// This makes updating the report information cleaner and separates
        /// the application code from the parameter settings.
        /// </summary>
        private void ReadReportParameters(string file)
        {
            string sIniPath = "";

            // The path rules match the other readers, with bare names looked up in the report
            // templates folder.
            vApiCall = new NiVisa.DotNetApi();
            string CurrDir = AppDomain.CurrentDomain.BaseDirectory;

            // file is the absolute pathname if it contains a '\\'
            if (file.Contains('\\'))
            {
                sIniPath = file;
            }
            else
            {
                sIniPath = CurrDir + "Test Reports\\RTF\\Templates\\" + file;
            }

            if (File.Exists(sIniPath.Replace('\\', '/')))
            {
                // Update report parameters here
                pIoTasks = new programIoTasks();
                // The OEM text for the report header is always read from the template.
                globalVar.sReportOem = pIoTasks.ReadValueFromXML("HFa", "ReportTemplate", "ReportOem", sIniPath);
                globalVar.sReportOemCr = pIoTasks.ReadValueFromXML("HFa", "ReportTemplate", "ReportOemCr", sIniPath);
                // The harmonic standard text comes from the template only when the 61000 standard
                // is selected. Any other selection uses the fixed text below.
                if (globalVar.iHarmTestStandard == (int)globalVar.TestStandardHarmonic.TestStandard61000)
                {
                    globalVar.sHarmTestStandard = pIoTasks.ReadValueFromXML("HFa", "ReportTemplate", "HarmTestStandard", sIniPath);
                }
                else
                {
                    globalVar.sHarmTestStandard = "IEC 61000-3-2 Ed. 3.2 2009"; // Report standard for Part 15B
                }
                // The flicker standard follows the same rule, reading from the template only for
                // the 61000 selection.
                if (globalVar.iFlkTestStandard == (int)globalVar.TestStandardFlicker.Test61000)
                {
                    globalVar.sFlkTestStandard = pIoTasks.ReadValueFromXML("HFa", "ReportTemplate", "FlkTestStandard", sIniPath);
                }
                else
                {
                    globalVar.sFlkTestStandard = "IEC 61000-3-3 Ed. 1.2 2005"; // Report standard for Part 15B
                }
                // The JIS harmonic standard is read from the template unconditionally.
                globalVar.sJiscHarmTestStandard = pIoTasks.ReadValueFromXML("HFa", "ReportTemplate", "JiscHarmTestStandard", sIniPath);
            }
        }
    }
}
