/*
 * Loads per-phase calibration coefficients and license data, resets the form for a new or replay
 * test, and clears the shared measurement state held in globalVar before a run. LoadCalFile parses
 * the calibration file, checks its module serial and license serial against the A/D module serial,
 * and either continues, falls back to simulation (replay) mode, or calls ResetProgram and returns
 * -1. InitializeGlobalVariables sets unity coefficients, reads rated values from the form and
 * calls ResetVariables once for each of the three phases. InitializeFlkTasks builds the flicker
 * percentile class table and runs the cascaded filters over one second of pst_data for one phase.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using ChartFX.WinForms;
using MccDaq;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Returns 0 when the caller may go on, including after a forced switch into simulation
        /// mode, and -1 when the user declines or the license text cannot be read. A number that
        /// fails to parse, or an absent element, is not caught here and propagates out of this
        /// method.
        /// </summary>
        public int LoadCalFile()
        {
            string strReturnFilePath = "";
            string sFileName = "HFa16Calibration.xml";
            string s;
            string sFilePath = AppDomain.CurrentDomain.BaseDirectory;
            // sFileName is a constant with no backslash, so the path is always the application
            // base directory joined with the file name.
            if (sFileName.Contains(@"\"))
            {
                strReturnFilePath = sFileName;
            }
            else
            {
                strReturnFilePath = sFilePath + sFileName;
            }

            if (File.Exists(strReturnFilePath))
            {
                // Reads receive the bare file name rather than strReturnFilePath, so lookup
                // depends on how ReadValueFromXML resolves names. The fixed "en-us" culture makes
                // a decimal point parse the same on any machine locale.
                pIoTasks = new programIoTasks();
                globalVar.dVoltCoeff[0] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseA", "VoltageCoeff", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                // Only phase A reads the low-current coefficient and offset; phases B and C keep
                // whatever low-current values they already hold.
                globalVar.dCurrLCoeff[0] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseA", "LowCurrentCoeff", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dCurrHCoeff[0] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseA", "HighCurrentCoeff", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dVoltDcOffset[0] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseA", "VoltageOffset", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dCurrLDcOffset[0] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseA", "LowCurrentOffset", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dCurrHDcOffset[0] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseA", "HighCurrentOffset", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dVoltCoeff[1] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseB", "VoltageCoeff", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dCurrHCoeff[1] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseB", "HighCurrentCoeff", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dVoltDcOffset[1] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseB", "VoltageOffset", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dCurrHDcOffset[1] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseB", "HighCurrentOffset", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dVoltCoeff[2] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseC", "VoltageCoeff", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dCurrHCoeff[2] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseC", "HighCurrentCoeff", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dVoltDcOffset[2] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseC", "VoltageOffset", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                globalVar.dCurrHDcOffset[2] = double.Parse(pIoTasks.ReadValueFromXML("Calibration", "PhaseC", "HighCurrentOffset", "HFa16Calibration.xml"), CultureInfo.GetCultureInfo("en-us"));
                // Held so it can be compared with the A/D module serial below.
                globalVar.sCalFileModuleSn = pIoTasks.ReadValueFromXML("Calibration", "Information", "ModuleID", "HFa16Calibration.xml");
                // License and serial checks run only for live hardware; in simulation mode the
                // coefficients are loaded and the method returns 0.
                if ( globalVar.bSimMode == false )
                {
                    try
                    {
                        globalVar.sHFaLicense = pIoTasks.ReadValueFromXML("Calibration", "Information", "License", "HFa16Calibration.xml");
                        s = globalVar.sHFaLicense.ToUpper();
                        // Drops the first six characters and the last two after upper-casing; for
                        // example a 14-character license yields the 6 characters at positions 6 to
                        // 11. Text shorter than 8 characters gives a negative length and throws,
                        // as does a null license, and both land in the catch.
                        globalVar.sHFaLicenseSn = s.Substring(6, s.Length - 8) ; //extract the license SN within the string
                    }
                    catch
                    {
                        MessageBox.Show("Error registering valid license.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return -1;
                    }
                
                    // On a mismatch the user chooses: Yes continues with the loaded coefficients,
                    // No resets the form and aborts.
                    if (globalVar.sModuleSn != globalVar.sCalFileModuleSn) // program calibration serial number mismatch
                    {
                        DialogResult dResult3 = MessageBox.Show("Existing calibration file does not match A/D module serial number, measurement might not be accurate. Do you want to continue?", "Invalid Calibration File", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                        if (dResult3 != DialogResult.Yes && dResult3 == DialogResult.No)
                        {
                            ResetProgram();
                            return -1;
                        }

                    }
                    // This check runs even after the user accepted a calibration mismatch; a
                    // license mismatch does not abort, it downgrades to replay-only simulation
                    // mode and still returns 0.
                    if (globalVar.sModuleSn != globalVar.sHFaLicenseSn) // license serial number mismatch
                    {
                        MessageBox.Show("Invalid HFa Software license, please contact TELDARA, Inc. for valid license to run test. Only replay demo file is allowed.", "Invalid License", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        globalVar.bSimMode = true;
                   }
                }

                
            }
            else // cal file cannot be found or missing
            {
                // Without a file the coefficients keep their earlier values, which
                // InitializeGlobalVariables sets to 1 for voltage and both current ranges.
                DialogResult dResult2 = MessageBox.Show("Calibration file does not exist, measurement might not be accurate. Do you want to continue?", "Missing Calibration File", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (dResult2 == DialogResult.Yes)
                {
                    // Continuing without a file on live hardware forces simulation mode, since no
                    // license can be checked.
                    if (globalVar.bSimMode == false)
                    { 
                        MessageBox.Show("No HFa license found, please contact TELDARA, Inc. for valid license to run test. Only replay demo file is allowed.", "Missing Valid License", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        globalVar.bSimMode = true;
                    }
                }
                else if (dResult2 == DialogResult.No)
                {
                    ResetProgram();
                    return -1;
                }

            }
            return 0;
        }

        /// <summary>
        /// Returns the form to its idle state: settings editable, Start enabled, Stop disabled and
        /// both the acquisition and plot timers stopped, so no scan or redraw fires after a reset.
        /// </summary>
        public void ResetProgram()
        {
            grpBoxTestSettings.Enabled = true;
            grpBoxHarmIec.Enabled = true;
            grpBoxHarmJis.Enabled = true;
            grpBoxFlickIec.Enabled = true;
            txtTestVolt.Enabled = true;
            txtTestFreq.Enabled = true;
            txtTestTime.Enabled = true;

            // Enable controls as needed
            btnStartProgram.Enabled = true;
            btnStopProgram.Enabled = false;
            tmrAInScan.Enabled = false;
            timerPlot.Enabled = false;

            // The status wording tells the user whether the next run will be a replay (simulation
            // mode) or a live test.
            if (globalVar.bSimMode)
            {
                toolStripStatusLabelHF.Text = "  Ready for a replay test ...";
            }
            else
            {
                toolStripStatusLabelHF.Text = "  Ready for a new test ...";
            }

            // Repaints the status strip immediately so the new text shows even if the UI thread
            // stays busy afterwards.
            statusStripHF.Refresh();
        }

        /// <summary>
        /// Must run before a test so coefficient, peak and per-phase arrays start from known
        /// values; it does not reset the DC offsets.
        /// </summary>
        public void InitializeGlobalVariables()
        {
            for (int p = 0; p < 3; p++)
            {
                // A coefficient of 1 leaves raw readings unscaled until LoadCalFile overwrites
                // them.
                globalVar.dVoltCoeff[p] = 1;
                globalVar.dCurrHCoeff[p] = 1;
                globalVar.dCurrLCoeff[p] = 1;

                // Clears 50 harmonic slots for each of the three phases, so the dH5 arrays need at
                // least 3 by 50 elements.
                for (int i = 0; i < 50; i++)
                {
                    globalVar.dH5InstPhase[p, i] = 0;
                    globalVar.dH5PhaseMin[p, i] = 0;
                    globalVar.dH5PhaseMax[p, i] = 0;
                    globalVar.dH5PhaseAve[p, i] = 0;
                    globalVar.dH5PhaseMag[p, i] = 0;
                }

                globalVar.dPeakIfund[p] = 0;
                globalVar.dPeakPowerFactor[p] = 0;
            }

            // An empty box gives 0; any other text is parsed with the current culture and throws
            // FormatException if it is not a number.
            globalVar.dRatedIfund = txtRatedIfund.Text == "" ? 0 : Convert.ToDouble(txtRatedIfund.Text);
            globalVar.dRatedPf = txtRatedPf.Text == "" ? 0 : Convert.ToDouble(txtRatedPf.Text);
            globalVar.dDimmerCurr = txtDimmerCurr.Text == "" ? 0 : Convert.ToDouble(txtDimmerCurr.Text);
            globalVar.dRatedPower = txtRatedPower.Text == "" ? 0 : Convert.ToDouble(txtRatedPower.Text);
            globalVar.dRatedVSD = txtRatedVSD.Text == "" ? 0 : Convert.ToDouble(txtRatedVSD.Text);

            // Runs after the rated values are read; ResetVariables does not touch them.
            for (int p = 0; p < 3; p++)
            {
                ResetVariables(p);
            }
        }


        /// <summary>
        /// Resets the flicker counters for phase ph, fills the percentile class table and runs the
        /// filter chain over iDATAFREQ samples of pst_data for that phase.
        /// </summary>
        public void InitializeFlkTasks(int ph)
        {
            globalVar.iPstCount[ph] = 0;
            // Precomputes the complement once, e.g. a filterConstant of 0.2 gives 0.8.
            globalVar.oneMinusFC = 1 - globalVar.filterConstant;

            globalVar.P0_1[ph] = 0;
            globalVar.P0_7[ph] = 0;
            globalVar.P01[ph] = 0;
            globalVar.P1_5[ph] = 0;
            globalVar.P2_2[ph] = 0;
            globalVar.P03[ph] = 0;
            globalVar.P04[ph] = 0;
            globalVar.P06[ph] = 0;
            globalVar.P08[ph] = 0;
            globalVar.P10[ph] = 0;
            globalVar.P13[ph] = 0;
            globalVar.P17[ph] = 0;
            globalVar.P30[ph] = 0;
            globalVar.P50[ph] = 0;
            globalVar.P80[ph] = 0;

            // FFTcounter and calP are shared by all phases, so initializing any single phase also
            // resets them.
            globalVar.FFTcounter = 0;
            globalVar.preCalP[ph] = 0;
            globalVar.calP = 0;
            globalVar.pstTTCounter[ph] = 0;

            globalVar.iFlkTestResultLatched[ph] = 0;
            // Special for Tmax
            globalVar.iFlkTmaxCounter[ph] = 0;
            globalVar.iFlkActualTmaxCounter[ph] = 0;

            // Clears 151 class counters, indices 0 to 150 inclusive, one per entry of pstPValues.
            for (int i = 0; i <= 150; i++)
                globalVar.pstPCounter[ph, i] = 0; // initializing the PST count values

            // Clears these entries for all three phases, not just ph, so calling this for one
            // phase in the middle of a run also wipes the others.
            for (int i = 0; i < 3; i++)
            {
                globalVar.dSigmaPsti[i] = 0;
                globalVar.iFlkTmaxPkCounter[i] = 0;
            }

            // The two lowest class bounds are fixed; the loop below fills indices 2 to 150 in
            // ascending order with no gaps or overlaps between ranges.
            globalVar.pstPValues[0] = 0.003;
            globalVar.pstPValues[1] = 0.05;

            for (int i = 2; i <= 150; i++)
            {
                if (i >= 2 && i <= 31)
                {
                    // Steps of 0.1: index 2 gives 0.1 and index 31 gives 3.0.
                    globalVar.pstPValues[i] = (i - 1) / 10.0;
                }

                if (i >= 32 && i <= 51)
                {
                    // Steps of 0.2: index 32 gives (1*2+30)/10 = 3.2 and index 51 gives 7.0.
                    globalVar.pstPValues[i] = ((i - 31) * 2 + 30) / 10.0;
                }

                if (i >= 52 && i <= 57)
                {
                    // Steps of 0.5: index 52 gives 7.5 and index 57 gives 10.0.
                    globalVar.pstPValues[i] = (i - 51) / 2.0 + 7.0;
                }

                if (i >= 58 && i <= 67)
                {
                    // Steps of 1: index 58 gives 11 and index 67 gives 20.
                    globalVar.pstPValues[i] = (i - 57) + 10.0;
                }

                if (i >= 68 && i <= 77)
                {
                    // Steps of 2: index 68 gives (10*2)+2 = 22 and index 77 gives 40.
                    globalVar.pstPValues[i] = (i - 58) * 2 + 2.0;
                }

                if (i >= 78 && i <= 89)
                {
                    // Steps of 5: index 78 gives 0.5*10+40 = 45 and index 89 gives 100.
                    globalVar.pstPValues[i] = (i - 77) / 2.0 * 10.0 + 40.0;
                }

                if (i >= 90 && i <= 109)
                {
                    // Steps of 10: index 90 gives 110 and index 109 gives 300.
                    globalVar.pstPValues[i] = ((i - 90 + 1) * 10.0 + 100.0);
                }

                if (i >= 110 && i <= 119)
                {
                    // Steps of 20: index 110 gives 320 and index 119 gives 500.
                    globalVar.pstPValues[i] = ((i - 110 + 1) * 20.0 + 300.0);
                }

                if (i >= 120 && i <= 129)
                {
                    // Steps of 50: index 120 gives 550 and index 129 gives 1000.
                    globalVar.pstPValues[i] = ((i - 120 + 1) * 50.0 + 500.0);
                }

                if (i >= 130 && i <= 139)
                {
                    // Steps of 100: index 130 gives 1100 and index 139 gives 2000.
                    globalVar.pstPValues[i] = ((i - 130 + 1) * 100.0 + 1000.0);
                }

                if (i >= 140 && i <= 143)
                {
                    // Steps of 500: index 140 gives 2500 and index 143 gives 4000.
                    globalVar.pstPValues[i] = ((i - 140 + 1) * 500.0 + 2000.0);
                }

                if (i >= 144 && i <= 149)
                {
                    // Steps of 1000: index 144 gives 5000 and index 149 gives 10000.
                    globalVar.pstPValues[i] = ((i - 144 + 1) * 1000.0 + 4000.0);
                }

                if (i == 150)
                {
                    // The top class bound is 20000, so every entry is strictly greater than the
                    // one before it.
                    globalVar.pstPValues[i] = (20000.0);
                }
            }

            // The second-order recurrences reach back two samples, so samples 0 and 1 pass
            // straight through every stage to seed that history.
            for (int i = 0; i < globalVar.iDATAFREQ; i++)
            {
                if (i == 0)
                {
                    globalVar.Out1[ph, i] = globalVar.pst_data[ph, i];
                    globalVar.Out2[ph, i] = globalVar.Out1[ph, i];
                    globalVar.Out3[ph, i] = globalVar.Out2[ph, i];
                    globalVar.W1[ph, i] = globalVar.Out3[ph, i];
                    globalVar.Y1[ph, i] = globalVar.W1[ph, i];
                    globalVar.W2[ph, i] = globalVar.Y1[ph, i];
                    globalVar.Y2[ph, i] = globalVar.W2[ph, i];
                }
                else if (i == 1)
                {
                    globalVar.Out1[ph, i] = globalVar.pst_data[ph, i];
                    globalVar.Out2[ph, i] = globalVar.Out1[ph, i];
                    globalVar.Out3[ph, i] = globalVar.Out2[ph, i];
                    globalVar.W1[ph, i] = globalVar.Out3[ph, i];
                    globalVar.Y1[ph, i] = globalVar.W1[ph, i];
                    globalVar.W2[ph, i] = globalVar.Y1[ph, i];
                    globalVar.Y2[ph, i] = globalVar.W2[ph, i];
                }
                else
                {
                    // Three identical second-order sections in cascade, each using the same a0,
                    // a1, a2, b1 and b2; the feedback terms are added, so the b coefficients carry
                    // their own sign.
                    globalVar.Out1[ph, i] = globalVar.a0 * globalVar.pst_data[ph, i] + globalVar.a1 * globalVar.pst_data[ph, i - 1] + globalVar.a2 * globalVar.pst_data[ph, i - 2] + globalVar.b1 * globalVar.Out1[ph, i - 1] + globalVar.b2 * globalVar.Out1[ph, i - 2];
                    globalVar.Out2[ph, i] = globalVar.a0 * globalVar.Out1[ph, i] + globalVar.a1 * globalVar.Out1[ph, i - 1] + globalVar.a2 * globalVar.Out1[ph, i - 2] + globalVar.b1 * globalVar.Out2[ph, i - 1] + globalVar.b2 * globalVar.Out2[ph, i - 2];
                    globalVar.Out3[ph, i] = globalVar.a0 * globalVar.Out2[ph, i] + globalVar.a1 * globalVar.Out2[ph, i - 1] + globalVar.a2 * globalVar.Out2[ph, i - 2] + globalVar.b1 * globalVar.Out3[ph, i - 1] + globalVar.b2 * globalVar.Out3[ph, i - 2];

                    // Two more sections in direct form II: W holds the internal state with
                    // feedback subtracted, and Y adds the feedforward terms; only the first
                    // section is scaled, by CwFilter.
                    globalVar.W1[ph, i] = globalVar.CwFilter * globalVar.Out3[ph, i] - globalVar.b11 * globalVar.W1[ph, i - 1] - globalVar.b21 * globalVar.W1[ph, i - 2];
                    globalVar.Y1[ph, i] = globalVar.W1[ph, i] + globalVar.a11 * globalVar.W1[ph, i - 1] + globalVar.a21 * globalVar.W1[ph, i - 2];
                    globalVar.W2[ph, i] = globalVar.Y1[ph, i] - globalVar.b12 * globalVar.W2[ph, i - 1] - globalVar.b22 * globalVar.W2[ph, i - 2];
                    globalVar.Y2[ph, i] = globalVar.W2[ph, i] + globalVar.a12 * globalVar.W2[ph, i - 1] + globalVar.a22 * globalVar.W2[ph, i - 2];

                    // Previous values for Out, Input and W filters
                    globalVar.preOut1[ph, 0] = globalVar.Out1[ph, i - 1];
                    // Overwritten on every pass, so after the loop each pre array holds the last
                    // two samples of its stage; if iDATAFREQ is 2 or less these arrays are left
                    // unchanged.
                    globalVar.preOut1[ph, 1] = globalVar.Out1[ph, i];
                    globalVar.preOut2[ph, 0] = globalVar.Out2[ph, i - 1];
                    globalVar.preOut2[ph, 1] = globalVar.Out2[ph, i];
                    globalVar.preOut3[ph, 0] = globalVar.Out3[ph, i - 1];
                    globalVar.preOut3[ph, 1] = globalVar.Out3[ph, i];
                    globalVar.preInput[ph, 0] = globalVar.pst_data[ph, i - 1];
                    globalVar.preInput[ph, 1] = globalVar.pst_data[ph, i];
                    globalVar.preW1[ph, 0] = globalVar.W1[ph, i - 1];
                    globalVar.preW1[ph, 1] = globalVar.W1[ph, i];
                    globalVar.preY1[ph, 0] = globalVar.Y1[ph, i - 1];
                    globalVar.preY1[ph, 1] = globalVar.Y1[ph, i];
                    globalVar.preW2[ph, 0] = globalVar.W2[ph, i - 1];
                    globalVar.preW2[ph, 1] = globalVar.W2[ph, i];
                    globalVar.preY2[ph, 0] = globalVar.Y2[ph, i - 1];
                    globalVar.preY2[ph, 1] = globalVar.Y2[ph, i];
                }
            }
        }


        /// <summary>
        /// Clears per-phase harmonic, waveform, flicker and limit-check data and resets shared test
        /// flags; loop bounds assume the arrays are at least 40, iThmsDataPoints,
        /// 3*iSegTotalPoints, 120, 15, 256 and iDATAFREQ long.
        /// </summary>
        public void ResetVariables(int phase)
        {
            for (int i = 0; i < 40; i++)
            {
                globalVar.iSumOfRunningAveHarmCount[phase, i] = 0;
                globalVar.dSumOfRunningAveHarm[phase, i] = 0;
                globalVar.runningAveHarm[phase, i] = 0;
                globalVar.dFilteredCurrHarm[phase, i] = 0;
                globalVar.dPkHoldFilteredCurrHarm[phase, i] = 0;
                globalVar.dCurrHarmLimits[phase, i] = 0;
                globalVar.dPctOfLimitsAve[phase, i] = 0;
                globalVar.dPctOfLimitsMax[phase, i] = 0;
                globalVar.iAvePfFlag[phase, i] = 0;
                globalVar.iMaxPfFlag[phase, i] = 0;
            }

            for (int i = 0; i < globalVar.iThmsDataPoints; i++)
            {
                globalVar.dVoltData[phase, i] = 0;
                globalVar.dCurrData[phase, i] = 0;
            }

            for (int i = 0; i < 40; i++)
            {
                globalVar.dVoltHarm[phase, i] = 0;
                globalVar.dPeakVoltHarm[phase, i] = 0;
                globalVar.dCurrHarm[phase, i] = 0;
            }

            for (int i = 0; i < globalVar.iSegTotalPoints * 3; i++)
            {
                globalVar.dFlkVoltData[phase, i] = 0;
                globalVar.dFlkCurrData[phase, i] = 0;
            }

            for (int i = 0; i < 120; i++)
            {
                globalVar.dFlkHcCurrData[phase, i] = 0;
                globalVar.dFlkHcVoltData[phase, i] = 0;
            }

            globalVar.dHarmClassAPohc[phase] = 0; // For EN Class A
            globalVar.iClassAPfCounter[phase] = 0;
            // RMS values
            globalVar.dFlkSsRmsDisplay[phase] = 0;
            globalVar.dFlkSsRmsValue[phase] = 0;
            globalVar.dFlkDcValue[phase] = 0;
            globalVar.dFlkDcHiValue[phase] = 0;
            globalVar.dFlkDmaxValue[phase] = 0;
            globalVar.dFlkDmaxHiValue[phase] = 0;

            intermDmax[phase] = 0.0;
            pkIntermDmax[phase] = 0.0;
            intermDc[phase] = 0.0;
            pkIntermDc[phase] = 0.0;
            intermTmax[phase] = 0.0;

            globalVar.dInstPst[phase] = 0;

            for (int i = 0; i < 15; i++)
            {
                globalVar.dTenPst[phase, i] = 0;
            }

            // The test window starts at -50 except for a flicker test on more than a single phase,
            // which starts at -10.
            if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
            {
                globalVar.iTestWindow = -50;
            }
            else
            {
                if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                {
                    globalVar.iTestWindow = -10;
                }
                else
                {
                    globalVar.iTestWindow = -50;
                }
            }

            // Flags and counters not indexed by phase are reset on every call, so clearing any one
            // phase also resets them for all phases.
            globalVar.iStartRdLineFrom = 0;
            globalVar.iReadRawDataHeader = 0;
            globalVar.bClassA90pctFailLatched = false;
            globalVar.bClassA200pctFailLatched = false;
            globalVar.bClassACounterFailLatched = false;
            globalVar.b150pctFailLatched[phase] = false;
            globalVar.b150pctFailParseReport = false;
            globalVar.bUsedPohcToPass = false;

            // All 256 slots of both failure-text tables are emptied first, so the marker written
            // to slot 241 below must follow these loops or it would be erased.
            for (int i = 0; i < 256; i++)
            {
                globalVar.s150pctFailedData[phase, i] = "";
            }

            for (int i = 0; i < 256; i++)
            {
                globalVar.s200pctFailedData[phase, i] = "";
            }

            globalVar.s150pctFailedData[phase, 241] = "false";
            globalVar.s200pctFailedData[phase, 241] = "false";
            globalVar.b100pctFailed = false;

            globalVar.iPhaseAnglePf = 0;
            globalVar.iStartCurrPf = 0;
            globalVar.iStopCurrPf = 0;

            globalVar.iL25WattsClassDPf = 0;
            globalVar.iL25WattsWaveformPf = 0;
            globalVar.iL25WattsThdHarmPf = 0;
            globalVar.iResetGridFlag = 0;
            globalVar.dMaxCurrDegree = 0;
            globalVar.dStartCurrFlowMin = 0.0;
            globalVar.dStopCurrFlowMin = 0.0;
            // Seeded at 4000 rather than zero, unlike the peak values beside it.
            globalVar.dMinPower[phase] = 4000;
            globalVar.dPeakPower[phase] = 0.0;
            globalVar.dCurrHarmLimitsPeak[phase] = 0.0;
            globalVar.dPeakCurrRms[phase] = 0.0;
            globalVar.iMeasRatedUsed[phase] = 0;

            // Clears one second (iDATAFREQ samples) of simulated voltage and both current ranges
            // for this phase.
            for (int i = 0; i < globalVar.iDATAFREQ; i++)
            {
                globalVar.dOneSecDataSimVolt[phase, i] = 0;
                globalVar.dOneSecDataSimIlow[phase, i] = 0;
                globalVar.dOneSecDataSimIhigh[phase, i] = 0;
            }
        }
    }
}
