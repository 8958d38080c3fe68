/*
 * Turns sampled voltage and current data for up to three phases into measured values, shows them
 * on the harmonic and flicker pages, and drives acquisition. StartProgram chooses live or replay
 * mode, maps the current channels from a DIO bit, loads calibration and flicker coefficients,
 * starts a continuous background scan and enables tmrAInScan. Each tick either reads the next
 * replay block or polls the scan, then calls ExecTasks once per phase. The Update methods compute
 * values into shared per-phase globalVar arrays and call the matching Display method, which only
 * formats those arrays into text boxes. InitializeSimSetup fills globals and controls from the
 * first 25 header rows of a replay file.
 */
using MccDaq;
using Ivi.Visa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ChartFX.WinForms;
using System.IO;
using System.IO.Compression;
using System.Security;

using SautinSoft.Document;

namespace Hfa
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Method for Updating flicker page for voltage harmonics 
        /// </summary>
        /// <param name="phase"></param>
        public void UpdateFlkVoltHarmGrid(int phase)
        {
            double dTestHarmValue;
            double dTestHarmAsPercent = 0;
            int i;
            hFunction = new harmFunc();

            // A phase index above 2 is replaced by the last displayed phase, so 3 or more falls
            // back to that phase; 0 to 2 are used as given, and negative values are not remapped.
            // The other methods here use the same rule.
            if(phase > 2)
            {
                phase = globalVar.iLastPhaseDisplay;
            }

            hFunction.ReadHarmLimits(0);

            // The grid must already have at least two columns and 40 rows, or the indexing below
            // throws.
            DataGridViewColumn column = dataGridViewFlicker.Columns[1];
            column.HeaderCell.Style.BackColor = Color.LightBlue;
            column.HeaderCell.Style.ForeColor = Color.Black;
            
            // All 40 rows use entry 0 of the phase's dPeakVoltHarm row as the reference. Example:
            // reference 230.0 and entry 2.3 give 2.3 / 230.0 * 100 = "1.000"; row 0 always shows
            // "100.000" when the reference is positive.
            for (i = 0; i < 40; i++)
            {
                dTestHarmValue = globalVar.dPeakVoltHarm[phase, i];

                // The reference does not change inside the loop, so when it is zero or negative
                // the percentage is never computed and all 40 rows show the initial "0.000".
                if (globalVar.dPeakVoltHarm[phase, 0] > 0)
                dTestHarmAsPercent = (dTestHarmValue / globalVar.dPeakVoltHarm[phase, 0]) * 100; 

                // Column 0 only gets its colours set; its content is left as it is.
                dataGridViewFlicker.Rows[i].Cells[1].Value = dTestHarmAsPercent.ToString("0.000");
                dataGridViewFlicker.Rows[i].Cells[0].Style.BackColor = Color.LightCyan;
                dataGridViewFlicker.Rows[i].Cells[0].Style.ForeColor = Color.Black;
             }
        }

        /// <summary>
        /// Compares the value GetRmsValue returns for one phase with a band of ±0.2% around
        /// dTestVolt and warns in a message box when it falls outside; no state is changed.
        /// </summary>
        private void ValidateVoltageWithinLimits(int phase)
        {
            double dLowVoltLimit, dHighVoltLimit, dVrms;


            hFunction = new harmFunc();

            dVrms = hFunction.GetRmsValue(phase, globalVar.dVoltData, globalVar.iThmsDataPoints);         
            //calculate 0.2% of Test Voltage.
            dLowVoltLimit = globalVar.dTestVolt - (globalVar.dTestVolt * 0.002);
            // Example: dTestVolt 230.0 gives limits 229.54 and 230.46; a value equal to either
            // limit passes because both comparisons are strict.
            dHighVoltLimit = globalVar.dTestVolt + (globalVar.dTestVolt * 0.002);
            if ((dVrms < dLowVoltLimit) || (dVrms > dHighVoltLimit))
            {
                MessageBox.Show("Supplied source is outside of tolerance", "Voltage Error", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Recomputes one phase's figures from the latest sample arrays in globalVar, stores each
        /// in that phase's slot, and refreshes the text boxes while a test window is active.
        /// </summary>
        public void UpdateMeasData(int phase)
        {
            if (phase > 2)
            {
                phase = globalVar.iLastPhaseDisplay;
            }

            // A new harmFunc instance replaces the one left in the hFunction field by earlier
            // calls.
            hFunction = new harmFunc();
            globalVar.dVoltRms[phase] = hFunction.GetRmsValue(phase, globalVar.dVoltData, globalVar.iThmsDataPoints);
            globalVar.dCurrRms[phase] = hFunction.GetRmsValue(phase, globalVar.dCurrData, globalVar.iThmsDataPoints);

            // The peak hold only rises: the new peak replaces dCurrPeakHold only when larger, and
            // only while iTestWindow is positive, so readings outside a test window neither raise
            // nor reset it.
            if (globalVar.iTestWindow > 0)
            {
                globalVar.dCurrPeak[phase] = hFunction.GetPeakValue(phase, globalVar.dCurrData, globalVar.iThmsDataPoints);

                if (globalVar.dCurrPeak[phase] > globalVar.dCurrPeakHold[phase])
                {
                    globalVar.dCurrPeakHold[phase] = globalVar.dCurrPeak[phase];
                }
            }
            // Apparent power is the product of the two values stored just above, so those must be
            // computed first; the power factor then divides real power by it. Example: 230.0 and
            // 2.0 give 460.0, and real power 414.0 gives 0.900.
            globalVar.dVaPower[phase] = globalVar.dVoltRms[phase] * globalVar.dCurrRms[phase];
            globalVar.dRealPower[phase] = hFunction.GetRealPower(phase, globalVar.dVoltData, globalVar.dCurrData, globalVar.iThmsDataPoints);
            globalVar.dPowerFactor[phase] = globalVar.dRealPower[phase] / globalVar.dVaPower[phase];
            // Both THD calls pass 40 as the count and entry 0 of the phase's harmonic row as the
            // reference value.
            globalVar.dVoltThd[phase] = hFunction.GetThdValue(phase, globalVar.dVoltHarm, 40, globalVar.dVoltHarm[phase, 0]);
            globalVar.dCurrThd[phase] = hFunction.GetThdValue(phase, globalVar.dCurrHarm, 40, globalVar.dCurrHarm[phase, 0]);
            globalVar.dCurrThc[phase] = hFunction.GetThcValue(phase, globalVar.dCurrHarm, 40);

            // The display uses iDisplayedPhase rather than the phase just computed, so the screen
            // keeps showing the selected phase while the other phases are updated without being
            // shown.
            if (globalVar.iTestWindow > 0)
            {
                DisplayMeasData(globalVar.iDisplayedPhase);
            }
        }
        /// <summary>
        /// Method for Displaying measured data 
        /// </summary>
        /// <param name="phase"></param>
        public void DisplayMeasData(int phase)
        {
            // Only formats stored globalVar values; nothing is computed here, so
            // dFilteredCurrHarm, dHarmClassAPohc and dH5InstPhase show whatever was last written
            // to them.
            if(phase > 2)
            {
                phase = globalVar.iLastPhaseDisplay;
            }

            // Precision differs by quantity: voltage and THD to 0.01, currents, power factor, THC
            // and POHC to 0.001, and the two powers to 0.1.
            txtMeasVoltRms.Text = globalVar.dVoltRms[phase].ToString("0.00");
            txtMeasCurrRms.Text = globalVar.dCurrRms[phase].ToString("0.000");
            txtMeasCurrFund.Text = globalVar.dFilteredCurrHarm[phase, 0].ToString("0.000");
            txtMeasCurrPeak.Text = globalVar.dCurrPeakHold[phase].ToString("0.000");
            txtMeasPowerVA.Text = globalVar.dVaPower[phase].ToString("0.0");
            txtMeasPowerW.Text = globalVar.dRealPower[phase].ToString("0.0");
            txtMeasPowerFactor.Text = globalVar.dPowerFactor[phase].ToString("0.000");
            txtMeasVthd.Text = globalVar.dVoltThd[phase].ToString("0.00");
            txtMeasIthd.Text = globalVar.dCurrThd[phase].ToString("0.00");
            txtMeasIthc.Text = globalVar.dCurrThc[phase].ToString("0.000");
            txtMeasPohc.Text = globalVar.dHarmClassAPohc[phase].ToString("0.000");

            // Shows entry 4 of this phase's dH5InstPhase row to one decimal place.
            txtH5Phase.Text = globalVar.dH5InstPhase[phase, 4].ToString("0.0");
        }

        /// <summary>
        /// Flicker-page counterpart of UpdateMeasData: it computes current, voltage, real power and
        /// voltage THD, but no apparent power, power factor or current THD, and it also keeps
        /// running maxima of power and current.
        /// </summary>
        public void UpdateFlkMeasData(int phase)
        {
            hFunction = new harmFunc();

            if (phase > 2)
            {
                phase = globalVar.iLastPhaseDisplay;
            }

            globalVar.dCurrRms[phase] = hFunction.GetRmsValue(phase, globalVar.dCurrData, globalVar.iThmsDataPoints);
            // Same peak-hold rule as in UpdateMeasData: it only rises, and only while a test
            // window is active.
            if (globalVar.iTestWindow > 0)
            {
                globalVar.dCurrPeak[phase] = hFunction.GetPeakValue(phase, globalVar.dCurrData, globalVar.iThmsDataPoints);
                if (globalVar.dCurrPeak[phase] > globalVar.dCurrPeakHold[phase])
                {
                    globalVar.dCurrPeakHold[phase] = globalVar.dCurrPeak[phase];
                }
            }
            globalVar.dVoltRms[phase] = hFunction.GetRmsValue(phase, globalVar.dVoltData, globalVar.iThmsDataPoints);
            globalVar.dRealPower[phase] = hFunction.GetRealPower(phase, globalVar.dVoltData, globalVar.dCurrData, globalVar.iThmsDataPoints);
            globalVar.dVoltThd[phase] = hFunction.GetThdValue(phase, globalVar.dVoltHarm, 40, globalVar.dVoltHarm[phase, 0]);

            // Unlike the peak hold, dPeakPower and dPeakCurrRms can rise on every call, with or
            // without a test window, and nothing here lowers them.
            if (globalVar.dRealPower[phase] > globalVar.dPeakPower[phase])
                globalVar.dPeakPower[phase] = globalVar.dRealPower[phase];

            if (globalVar.dCurrRms[phase] > globalVar.dPeakCurrRms[phase])
                globalVar.dPeakCurrRms[phase] = globalVar.dCurrRms[phase];

            if (globalVar.iTestWindow > 0)
            {
                DisplayFlkMeasData(globalVar.iDisplayedPhase);
            }
        }

        /// <summary>
        /// Method for Displaying measured data 
        /// </summary>
        /// <param name="phase"></param>
        public void DisplayFlkMeasData(int phase)
        {
            // Only formats stored values, after the usual phase remap.
            if(phase > 2)
            {
                phase = globalVar.iLastPhaseDisplay;
            }

            txtFlkMeasCurrRms.Text = globalVar.dCurrRms[phase].ToString("0.000");
            // The inrush box is written only for a flicker test with the inrush parameter
            // selected; otherwise it keeps its previous text.
            if ((globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush) 
                && (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk))
                txtFlkMeasInRushPeak.Text = globalVar.dInRushPeak.ToString("0.000");
            txtFlkMeasCurrPeak.Text = globalVar.dCurrPeakHold[phase].ToString("0.000");
            // dFlkSsRmsDisplay feeds two boxes, the voltage box and the steady-state box, with the
            // same format.
            txtFlkMeasVoltRms.Text = globalVar.dFlkSsRmsDisplay[phase].ToString("0.00");
            txtFlkMeasPowerW.Text = globalVar.dRealPower[phase].ToString("0.0");
            txtFlkMeasVthd.Text = globalVar.dVoltThd[phase].ToString("0.0");
            txtSteadyStateVoltage.Text = globalVar.dFlkSsRmsDisplay[phase].ToString("0.00");
            txtFlkMeasDc.Text = globalVar.dFlkDcValue[phase].ToString("0.00");
            txtFlkMeasHiDc.Text = globalVar.dFlkDcHiValue[phase].ToString("0.00");
            txtFlkMeasDmax.Text = globalVar.dFlkDmaxValue[phase].ToString("0.00");
            txtFlkMeasHiDmax.Text = globalVar.dFlkDmaxHiValue[phase].ToString("0.00");
            txtFlkMeasTmaxs.Text = globalVar.iFlkTmaxPkCounter[phase].ToString("0");

            // While replay is paused, the two Pst boxes keep their last values, while every other
            // box, including Plt, still refreshes. dTenPst is read at column iPstCount[phase], so
            // that index must stay within the array's second dimension.
            if (!globalVar.bReplayPauseFlag)
            {
                txtFlkMeasInstPst.Text = globalVar.dInstPst[phase].ToString("0.000");
                txtFlkMeasTmPst.Text = globalVar.dTenPst[phase, globalVar.iPstCount[phase]].ToString("0.000");
            }     
            txtFlkMeasPlt.Text = globalVar.dInstPlt[phase].ToString("0.000");
        }
        /// <summary>
        /// Starting Program based on the test mode.
        /// </summary>
        public void StartProgram()
        {
            // iDataFreq is a local copy passed by ref to the scan call, so any rate that call
            // writes back stays local and globalVar.iDATAFREQ is not changed. The scan covers
            // eight channels, 0 to 7.
            int iDataFreq = globalVar.iDATAFREQ;
            int iChanCount = 8;
            short[] ChanArray = new short[8];
            Range[] RangeArray = new Range[8];
            ScanOptions Options;
            // New programIoTasks and MccDaqTasks instances replace those in the fields;
            // tmrAInScan_Tick does the same on every tick.
            pIoTasks = new programIoTasks();
            hMccDT = new MccDaqTasks();

            // Display starts at the first phase.
            globalVar.iDisplayedPhase = 0;

            // Hardware is probed only when not already in replay mode. When no board ID comes
            // back, replay mode is forced: both mode labels turn red, bSimMode is set, and
            // bNewData is set so the first tick reads a block.
            if (globalVar.bSimMode == false)
            {
                globalVar.sModuleSn = hMccDT.GetBoardID();

                if (globalVar.sModuleSn == "")
                {
                    MessageBox.Show("No HFA found in system, program runs in replay mode", "No HFA detected");
                    lblHarmSimulationMode.Text = "Replay Mode";
                    lblFlkSimulationMode.Text = "Replay Mode";
                    lblHarmSimulationMode.ForeColor = Color.Red;
                    lblFlkSimulationMode.ForeColor = Color.Red;
                    globalVar.bSimMode = true;
                    globalVar.bNewData = true;

                }
                else
                {
                    // Setting iRunningAcq to 1 primes the watchdog in tmrAInScan_Tick, so the
                    // first tick does not report a communication failure.
                    globalVar.iRunningAcq = 1;
                    lblHarmSimulationMode.Text = "";
                    lblFlkSimulationMode.Text = "";
                    globalVar.bSimMode = false;

                    // Read IPTC/PAC/Neutral DIP Switch DIO Bit to determine # Channels.
                    hMccDT.ConfigureDioBitPort(0, 1);   // Port A as Input

                    // Bit 0 of port A is read only after the port is configured as input, and the
                    // result is compared as the string "1".
                    globalVar.sDIObits[0] = hMccDT.ReadDioBit(0); // read PA0 input

                    // Current channel mapping: module type 1 with bit "1" uses low 3 and high 4;
                    // module type 1 with any other bit uses low 1 and high 2; every other module
                    // type uses low 2 and high 1. InitializeSimSetup reads a low channel of 3 as
                    // single phase.
                    if (globalVar.iModuleType == 1)
                    {
                        // IPTC

                        // 1 = Standard non-PAC
                        if (globalVar.sDIObits[0] == "1") 
                        {
                            lblPacConfig.Text = "HFA Configuration :";
                            lblDioStatus.Text = "Standard - 1 Phase";
                            globalVar.iCurrChanelLow = 3;
                            globalVar.iCurrChanelHigh = 4;

                        }
                        else
                        {
                            // else = PAC (low & high currents are relative to Agilent/NO LOAD load not phase)
                            lblPacConfig.Text = "HFA Configuration :";
                            lblDioStatus.Text = "PAC - 1 Phase";
                            globalVar.iCurrChanelLow = 1;
                            globalVar.iCurrChanelHigh = 2;
                        }
                    }
                    else
                    {
                        // Neutral
                        lblPacConfig.Text = "HFA Configuration :";
                        lblDioStatus.Text = "Standard - 1/3 Phase";
                        globalVar.iCurrChanelLow = 2;
                        globalVar.iCurrChanelHigh = 1;
                    }
                }
            }

            // display ph 1, ph 2,& ph 3 buttons in Harm/Flk pages only for 3-Phase system 
            if (rBtnSinglePhase.Checked == true)
            {
                // The phase selectors on both pages follow the single-phase radio button: hidden
                // for single phase, shown otherwise.
                lblHarmPhase.Visible = false;
                comboBoxHarmPhase.Visible = false;
                lblFlkPhase.Visible = false;
                comboBoxFlkPhase.Visible = false;
            }
            else
            {
                lblHarmPhase.Visible = true;
                comboBoxHarmPhase.Visible = true;
                lblFlkPhase.Visible = true;
                comboBoxFlkPhase.Visible = true;
            }


            // Calibration loads first and flicker coefficients second, both before any
            // acquisition. A return of -1 from either calls StopProgram and leaves without
            // enabling the timer; any other value continues.
            if (LoadCalFile() == -1)
            {
                StopProgram();
                return;
            }

            if (LoadFlkCoeff() == -1)
            {
                StopProgram();
                return;
            }

            if (globalVar.bSimMode == false)
            {
                lblHarmSimulationMode.Text = "";
                lblFlkSimulationMode.Text = "";

                // A board number of -1 ends setup here, before the buffer, scan and timer setup
                // below, and without calling StopProgram.
                globalVar.iBoardNum = hMccDT.GetBoardNum(DEVICE);  
                if (globalVar.iBoardNum == -1)
                {
                    return;
                }

                // The buffer holds 256 samples per block; for example, 100 blocks give 25,600. It
                // is freed in tmrAInScan_Tick when the scan reports it has stopped, so the handle
                // in the buffer field must stay unchanged until then.
                BUFFERSIZE = 256 * globalVar.iDATANUMOFBLKS;
                buffer = MccService.WinBufAllocEx(BUFFERSIZE);
                if (buffer == IntPtr.Zero) // Check if the buffer was successfully allocated
                {
                    MessageBox.Show("Bad Handle", "Invalid Handle");
                    return;
                }

                // The channel queue lists channels 0 to 7 in order, each with range value 0.
                for (short i = 0; i < 8; i++)
                    ChanArray[i] = i;
                for (short i = 0; i < 8; i++)
                    RangeArray[i] = 0;

                // Load the Queue
                hMccDT.IsError(hMccDT.LoadQueue(ChanArray, RangeArray, iChanCount));

                // Fast sampling adds ExtTrigger and ExtClock, so the scan waits for an external
                // trigger and is paced by an external clock. Both choices scan continuously in the
                // background with block transfers, so the timer polls status instead of waiting on
                // the call.
                if (globalVar.iSamplingClock == (int)globalVar.SamplingRateSpeed.Fast)
                    Options = ScanOptions.ExtTrigger | ScanOptions.BlockIo | ScanOptions.ExtClock | ScanOptions.Continuous | ScanOptions.Background;
                else
                    Options = ScanOptions.BlockIo | ScanOptions.Continuous | ScanOptions.Background;

                // start scan
                hMccDT.IsError(hMccDT.ScanAnalogInputs(0, 7,
                                                       BUFFERSIZE, ref iDataFreq, 0, buffer,
                                                       Options));

                // create new Raw data Files
                pIoTasks.CreatIoFileObject();
                // Raw data files are created only after the scan has started, and one voltage and
                // one current FFT header is written for each phase index below iTestPhase.
                pIoTasks.CreateRawDataFileHeaders();

                for (int i = 0; i < globalVar.iTestPhase; i++)
                {
                    pIoTasks.CreateFFTVoltDataFileHeaders(i);
                    pIoTasks.CreateFFTCurrDataFileHeaders(i);
                }
            }
            else
            {
                // In replay, bNewData is set so the first tick reads a block.
                globalVar.bNewData = true;
            }

            // Tick interval in milliseconds: 500 in replay; in live harmonic tests (IEC or JIS)
            // 900 for single phase and 700 otherwise; in other live tests 1000 for single phase
            // and 900 otherwise.
            if (globalVar.bSimMode == true)
            {
                tmrAInScan.Interval = 500;
            }
            else
            {
                // real mode
                if ((globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                    || (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm))
                {
                    if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                    tmrAInScan.Interval = 900;
                    else
                    tmrAInScan.Interval = 700;
                }
                else
                {
                    if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                    tmrAInScan.Interval = 1000;
                    else
                    tmrAInScan.Interval = 900;
                }
                

            }

            // Single phase uses 3000 Pst and 36000 Plt windows, other configurations 600 and 7200;
            // in both cases the Plt count is 12 times the Pst count.
            if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
            {
                globalVar.iPstNoOfWindows = 3000;
                globalVar.iPltNoOfWindows = 36000;
            }
            else
            {
                globalVar.iPstNoOfWindows = 600;
                globalVar.iPltNoOfWindows = 7200;
            }
            
            globalVar.bUpdateFlkWindow = false;

            // The scan timer is enabled last, after every global it reads has been set, and the
            // zip timer is turned off.
            tmrAInScan.Enabled = true;
            tmrZipFile.Enabled = false;
        }
        /// <summary>
        /// Initializing all Setup
        /// </summary>
        private void InitializeSimSetup()
        {
            // Reads the first 25 lines of the file named by sReplayFilePathFname; each line is
            // split on tabs, and field 1 holds the value. The file must have at least 25 lines and
            // each line at least two fields, or a null line or a short array throws.
            // FileShare.ReadWrite lets another process keep the file open for writing.
            string strBuffer = "";
            string[] sHeaderFields = new string[10];
            string[] sDocInfoNameValue = new string[30];
            string[] sDocInfoFields = new string[30];
            bool IsParsable = false;

            using (StreamReader rReader = new StreamReader(new FileStream(globalVar.sReplayFilePathFname, FileMode.Open,
                                                    FileAccess.Read, FileShare.ReadWrite)))
            {
                for (int i = 0; i < 25; i++)
                {
                    strBuffer = rReader.ReadLine();

                    // split each line based on Tab delimiter.
                    sHeaderFields = strBuffer.Split('\t');

                    // A line containing "Intentionally" clears IsParsable, which skips only header
                    // rows with index 13 to 23; rows 0 to 12 are parsed whatever their text.
                    if (strBuffer.IndexOf("Intentionally") > -1)
                        IsParsable = false;
                    else
                        IsParsable = true;

                    switch (i)
                    {
                        case 0: // Date&Time
                            lblDateTimeNow.Text = sHeaderFields[1];
                            break;
                        case 1: // Test Voltage
                            // Numbers are parsed with en-US culture, so a '.' decimal separator
                            // reads the same on any machine locale; text in another format throws
                            // FormatException.
                            globalVar.dTestVolt = Double.Parse(sHeaderFields[1],
                                                               System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            break;
                        case 2: // Test Frequency
                            globalVar.dTestFreq = Double.Parse(sHeaderFields[1],
                                                               System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            break;
                        case 3: // Test Time
                            globalVar.dTestTime = Double.Parse(sHeaderFields[1], 
                                                               System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            break;
                        case 4: // HarmTestNumber/FlkTestNumber
                            globalVar.sHarmFlkTestNumber = sHeaderFields[1];
                            break;
                        case 5: // IEC/JIS/Flkr 
                            globalVar.iHfaTestSelected = Int32.Parse(sHeaderFields[1],
                                                                System.Globalization.CultureInfo.GetCultureInfo("en-us"));

                            // The test type sets radio buttons, group boxes and colours for IEC
                            // harmonic, JIS harmonic or flicker; any other value changes no
                            // control.
                            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                            {
                                rbtnHarmIec.Checked = true;
                                grpBoxHarmIec.Enabled = true;
                                grpBoxHarmJis.Enabled = false;
                                grpBoxHarmIec.BackColor = Color.Gray;
                                grpBoxHarmJis.BackColor = Color.Transparent;
                                rbtnHarmIec.ForeColor = Color.OrangeRed;
                                rbtnHarmJis.ForeColor = Color.White;
                                rbtnFlickIec.ForeColor = Color.White;
                                grpBoxFlickIec.BackColor = Color.Gray;
                                rBtnProgImp.Text = "Bypass";

                            }
                            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                            {
                                rbtnHarmJis.Checked = true;
                                grpBoxHarmIec.Enabled = false;
                                grpBoxHarmJis.Enabled = true;
                                grpBoxHarmJis.BackColor = Color.Gray;
                                grpBoxHarmIec.BackColor = Color.Transparent;
                                rbtnHarmJis.ForeColor = Color.OrangeRed;
                                rbtnHarmIec.ForeColor = Color.White;
                                rbtnFlickIec.ForeColor = Color.White;
                                grpBoxFlickIec.BackColor = Color.Gray;
                                rBtnProgImp.Text = "Bypass";

                            }
                            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                            {
                                rbtnFlickIec.Checked = true;
                                grpBoxHarmIec.Enabled = false;
                                grpBoxHarmJis.Enabled = false;
                                grpBoxFlickIec.Enabled = true;
                                rBtnRefImp.Checked = true;
                                rbtnFlickIec.ForeColor = Color.OrangeRed;
                                rbtnHarmIec.ForeColor = Color.Transparent;
                                rbtnHarmJis.ForeColor = Color.Transparent;
                                grpBoxFlickIec.BackColor = Color.Gray;

                                // The dmax button follows whatever iFlk24dmaxLimits holds at this
                                // point; no header row read here sets that field, since row 12
                                // sets iDmaxTestLimit instead.
                                if (globalVar.iFlk24dmaxLimits == (int)globalVar.FlkDmaxTestLimit.Dmax4Pst650ms)
                                    rBtnFlkDmax4pct.Checked = true;
                                else if (globalVar.iFlk24dmaxLimits == (int)globalVar.FlkDmaxTestLimit.Dmax6Pst120ms)
                                    rBtnFlkDmax6pct.Checked = true;
                                else if (globalVar.iFlk24dmaxLimits == (int)globalVar.FlkDmaxTestLimit.Dmax7Pst65ms)
                                    rBtnFlkDmax7pct.Checked = true;

                                rBtnProgImp.Text = "Programmable";
                            }
                            break;
                        case 6: // Module Serial Number
                            globalVar.sModuleSn = sHeaderFields[1];
                            break;
                        case 7: // EUT
                            globalVar.sEut = sHeaderFields[1];
                            break;
                        case 8: // Current Channel Low
                            globalVar.iCurrChanelLow = Int32.Parse(sHeaderFields[1],
                                                              System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            // A low channel of 3 forces single phase and module type 1, the same
                            // mapping StartProgram uses. When they are parsable, rows 13 and 21
                            // can still override these values later in the loop.
                            if (globalVar.iCurrChanelLow == 3)
                            {
                                globalVar.iTestPhase = (int)globalVar.PHASE.SINGLE;
                                rBtnThreePhase.Checked = false;
                                rBtnSinglePhase.Checked = true;
                                globalVar.iModuleType = 1;
                            }
                            break;
                        case 9: // Current Channel High
                            globalVar.iCurrChanelHigh = Int32.Parse(sHeaderFields[1],
                                                               System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            break;
                        case 10: // Harm Test Class Selected
                            globalVar.iTestClassLimitsSelected = Int32.Parse(sHeaderFields[1],
                                                              System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            break;
                        case 11: // Flk Test Parameters
                            globalVar.iFlkTestParams = Int32.Parse(sHeaderFields[1],
                                                              System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            break;
                        case 12: // dmax Test limit
                            globalVar.iDmaxTestLimit = Int32.Parse(sHeaderFields[1],
                                                              System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                            break;
                    }
                    
                    if (IsParsable == true)
                    {
                        switch (i)
                        {
                            case 13: // Number of Phases
                                globalVar.iTestPhase = Int32.Parse(sHeaderFields[1],
                                                                   System.Globalization.CultureInfo.GetCultureInfo("en-us"));

                                // Only the value matching PHASE.SINGLE selects single phase; any
                                // other number selects the three-phase button.
                                if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                                {
                                    rBtnThreePhase.Checked = false;
                                    rBtnSinglePhase.Checked = true;
                                }
                                else
                                {
                                    rBtnSinglePhase.Checked = false;
                                    rBtnThreePhase.Checked = true;
                                }
                                break;
                            case 14: // Rated Current
                                globalVar.dRatedIfund = Double.Parse(sHeaderFields[1],
                                                                 System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                                txtRatedIfund.Text = globalVar.dRatedIfund.ToString("0.000");
                                break;
                            case 15: // Rated Power factor
                                globalVar.dRatedPf = Double.Parse(sHeaderFields[1],
                                                                  System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                                txtRatedPf.Text = globalVar.dRatedPf.ToString("0.000");
                                break;
                            case 16: // Dimmer current
                                globalVar.dDimmerCurr = Double.Parse(sHeaderFields[1],
                                                                 System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                                txtDimmerCurr.Text = globalVar.dDimmerCurr.ToString("0.000");
                                break;
                            case 17: // Rated Power
                                globalVar.dRatedPower = Double.Parse(sHeaderFields[1],
                                                                  System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                                txtRatedPower.Text = globalVar.dRatedPower.ToString();
                                break;
                            case 18: // VSCD Coefficient
                                globalVar.dRatedVSD = Double.Parse(sHeaderFields[1],
                                                                  System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                                txtRatedVSD.Text = globalVar.dRatedVSD.ToString();
                                break;
                            case 21: // Module Type IPTC or Neutral
                                globalVar.iModuleType = Int32.Parse(sHeaderFields[1],
                                                                  System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                                break;
                            case 22: // Flicker by V or I.
                                // Boolean.Parse accepts "True" or "False" in any letter case and
                                // throws on anything else. Flicker by current selects the
                                // virtual-impedance button; otherwise the reference one is
                                // selected.
                                globalVar.bFlickerByCurrent = Boolean.Parse(sHeaderFields[1]);
                                if(globalVar.bFlickerByCurrent == true)
                                {
                                    rBtnRefImp.Checked = false;
                                    rBtnVirtualImp.Checked = true;
                                }
                                else
                                {
                                    rBtnVirtualImp.Checked = false;
                                    rBtnRefImp.Checked = true;
                                }
                                break;
                            case 23: // Test doc info.
                                // The doc-info fields are split on ';' and handled after the loop.
                                // Rows 19, 20 and 24 have no case, so they are read only to move
                                // through the file.
                                sDocInfoFields = sHeaderFields[1].Split(';');
                                break;
                        }
                    }

                }    // end for (int i = 0; i < 25; i++)


                txtTestVolt.Text = globalVar.dTestVolt.ToString("0.0");
                txtTestFreq.Text = globalVar.dTestFreq.ToString("0.00");
                txtTestTime.Text = globalVar.dTestTime.ToString("0.0");

                // sDocInfoFields starts as 30 nulls, so element 0 is null only when row 23 was
                // skipped, and then the text boxes keep their contents. Each field keeps only the
                // text between its first and second ':'.
                if (sDocInfoFields[0] != null)
                {
                    // At least seven ';' fields, each containing a ':', are needed; fewer throw
                    // IndexOutOfRangeException.
                    sDocInfoNameValue = sDocInfoFields[0].Split(':');
                    txtTemperature.Text = sDocInfoNameValue[1];

                    sDocInfoNameValue = sDocInfoFields[1].Split(':');
                    txtHumidity.Text = sDocInfoNameValue[1];

                    sDocInfoNameValue = sDocInfoFields[2].Split(':');
                    txtEquipment.Text = sDocInfoNameValue[1];

                    sDocInfoNameValue = sDocInfoFields[3].Split(':');
                    txtTcOptFileName.Text = sDocInfoNameValue[1];

                    sDocInfoNameValue = sDocInfoFields[4].Split(':');
                    txtCustomer.Text = sDocInfoNameValue[1];

                    sDocInfoNameValue = sDocInfoFields[5].Split(':');
                    txtTestOperator.Text = sDocInfoNameValue[1];

                    sDocInfoNameValue = sDocInfoFields[6].Split(':');
                    txtTcComments.Text = sDocInfoNameValue[1];
                }
                
                lblBoardSn.Text = globalVar.sModuleSn;
                lblHarmTestNumber.Text = globalVar.sHarmFlkTestNumber;
                lblFlkTestNumber.Text = globalVar.sHarmFlkTestNumber;

                // These helpers run after every header global has been set, so they see the file's
                // values rather than earlier ones.
                SetHarmTestClassRbtn();
                SetFlkTestParamsRbtn();

                // Both harmonic test types open the harmonic tab; any other type opens the flicker
                // tab.
                if ((globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm) ||
                        (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm))
                    TabProgram.SelectedIndex = (int)globalVar.TestTab.Harmonic;
                else
                    TabProgram.SelectedIndex = (int)globalVar.TestTab.Flicker;

                SetFlkDmaxLimitRbtn();
                InitializeHarmChart();
                InitializeFlkChart();

                rReader.Close();
            }
        }

        // <summary>
        // In replay mode, reads and processes the next block of recorded data.
        // Otherwise, checks the status of the background scan and processes the
        // newly acquired data, or stops acquisition when the scan has stopped.
        // </summary>
        private void tmrAInScan_Tick(object sender, EventArgs e)
        {
            // Runs on each tmrAInScan interval, in replay or live mode.
            pIoTasks = new programIoTasks();
            hMccDT = new MccDaqTasks();

            if (globalVar.bSimMode == true)
            {
                // In replay, a block is processed only while bNewData is set. It is cleared first
                // and stays cleared on the unpaused path, so later ticks do nothing until it is
                // set again. ReadLines reads iDATAFREQ lines starting at iStartRdLineFrom. The
                // start advances only if ReadLines left the pause flag clear, so a pause raised
                // during the read keeps the position where it was.
                if (globalVar.bNewData == true)
                {
                    globalVar.bNewData = false;

                    if (globalVar.bReplayPauseFlag == false)
                    {
                        ReadLines(globalVar.iStartRdLineFrom, globalVar.iDATAFREQ);

                        if (globalVar.bReplayPauseFlag == false)
                        {
                            globalVar.iStartRdLineFrom = globalVar.iStartRdLineFrom + globalVar.iDATAFREQ;

                            for (int i = 0; i < globalVar.iTestPhase; i++)
                            {
                                ExecTasks(i);
                            }
                            return;
                        }
                    }         
                    else 
                    {
                        // While paused, bNewData is set again so every tick keeps checking. A
                        // one-window request rereads the block at the current start without
                        // advancing it and runs ReplayOneWindowTasks instead of ExecTasks.
                        globalVar.bNewData = true;

                        if (globalVar.bReplayOneWindowFlag == true)
                        {
                            globalVar.bReplayOneWindowFlag = false;
                            ReadLines(globalVar.iStartRdLineFrom, globalVar.iDATAFREQ);

                            for (int j = 0; j < globalVar.iTestPhase; j++)
                            {
                                ReplayOneWindowTasks(j, globalVar.iSpecificReplayWindow);
                            }
                            return;
                        }
                    }
                }
            }
            else
            {
                // Watchdog: each live tick clears iRunningAcq, and only a Status of 1 sets it
                // again. Example: tick A clears it, gets Status 1 and sets it back; if tick B gets
                // any other status, tick C finds 0, disables tmrAInScan, shows the failure
                // message, then stops timerPlot and closes the raw file. Setting it back to 1
                // skips the status poll on that tick.
                if (globalVar.iRunningAcq == 1)
                {
                    globalVar.iRunningAcq = 0;
                }
                else
                {
                    tmrAInScan.Enabled = false;
                    MessageBox.Show("HFa module is not communicating, please check connection to HFa module ...", "Module Communication Failed",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    timerPlot.Enabled = false;
                    pIoTasks.CloseRawDataFile();
                    globalVar.iRunningAcq = 1;
                }

                if (globalVar.iRunningAcq == 0)
                {
                    // get the status of the background operation
                    ErrorInfo err = hMccDT.GetStatus(out Status, out int CurCount, out int CurIndex, FunctionType.AiFunction);
                    hMccDT.IsError(err);

                    // Status 1 reads the newly acquired data, then runs ExecTasks once per phase.
                    if (Status == 1)
                    {
                        globalVar.iRunningAcq = 1;
                        AcquireData();

                        for (int i = 0; i < globalVar.iTestPhase; i++)
                        {
                            ExecTasks(i);
                        }
                    }

                    // the background operation has stopped
                    if (Status == 0)
                    {
                        // Status 0 ends acquisition in this order: both timers stop, the raw file
                        // closes, background analog input is stopped, and the buffer allocated in
                        // StartProgram is freed.
                        tmrAInScan.Enabled = false;
                        timerPlot.Enabled = false;
                        pIoTasks.CloseRawDataFile();
                        err = hMccDT.StopBackGroundTasks(FunctionType.AiFunction);
                        MccService.WinBufFreeEx(buffer);
                    }
                }
            }
        }
    }
}
