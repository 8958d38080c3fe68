/*
 * Programs an AC power source with the test settings and returns the harmonic and flicker analyzer
 * form to its idle state around a test. ProgramSource writes VISA commands taken from
 * globalVar.sCustomCommands in a fixed order: phase mode, range, voltage, current limit,
 * frequency, impedance, output on and trigger. The reset methods clear meters, grids and flags on
 * the harmonic and flicker tabs. The Stop button either aborts through StopProgram or builds a
 * report. StopProgram restores the panel, closes data files, stops the DAQ background scan, zips
 * raw ASCII data and, in replay mode, records a pause point. All of these methods share state
 * through globalVar fields, and the two chart methods fill ChartFX charts from globalVar arrays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Globalization;
using System.IO.Compression;
using Microsoft.Win32;
using ChartFX.WinForms.Adornments;
using MccDaq;
using NationalInstruments.Visa;
using ChartFX.WinForms;
using System.Drawing.Printing;
using SautinSoft;
using System.Linq;

namespace Hfa
{
    // Summary description for MainForm.
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sends the settings in the order phase mode, range, voltage, current limit, frequency,
        /// impedance, output on, trigger, then a final error query. Each step runs only when its
        /// custom command string is not empty, so a source profile leaves out a step by leaving
        /// that command blank. When the user declines a dialog, only that one change is skipped and
        /// the later steps still run. Nothing is returned.
        /// </summary>
        public void ProgramSource()
        {
            string sSourceCommand = "";
            string sQueryReply = "1";
            // sOutpMode keeps "SINGLE" when the phase command has no space and iTestPhase matches
            // neither SINGLE nor THREE; it only labels the dialog text.
            string sOutpMode = "SINGLE";
            string sRange = "1";
            string[] sPhaseCmdParts = new string[20];

            // A new VISA helper is created on each call, and every write and query below goes
            // through it.
            vApiCall = new NiVisa.DotNetApi();

            // When the first power source radio button is checked, the method does nothing at all;
            // otherwise the source is driven through its programmable command set.
            if (rBtnPowerSource0.Checked == false)
            {
                //Use power source programmable interface commands.
                if (globalVar.bSourceControlFlag == false)
                {
                    // If no source is connected yet, auto connect is tried. Otherwise the first
                    // tab is shown and the configure button is pressed in code, and the method
                    // returns if that still leaves the source unconnected.
                    if (globalVar.bAutoConnect == true)
                        AutoConnectSource();
                    else
                    {
                        TabProgram.SelectedIndex = 0;

                        btnConfigurePs.PerformClick();
                        if (globalVar.bSourceControlFlag == false)
                            return;
                    }
                }

                // The flag is checked again because AutoConnectSource may leave it false; in that
                // case every command below is skipped with no message.
                if (globalVar.bSourceControlFlag == true)
                {
                    //Configure Output Mode.
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.OutputPhase] != "")
                    {
                        sPhaseCmdParts = globalVar.sCustomCommands[(int)initDevice.Commands.OutputPhase].Split(' ');
                        // When the phase command contains a space, the query uses only its first
                        // word plus "?", so anything after the first space is left out of the
                        // query.
                        if (globalVar.sCustomCommands[(int)initDevice.Commands.OutputPhase].IndexOf(" ") > -1)
                        {
                            //Using split phase in phase part of the output command.
                            sSourceCommand = sPhaseCmdParts[0] + "?";
                        }
                        else
                        {
                            sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.OutputPhase] + "?";
                        }
                        // sQueryReply holds the phase reply here. The reply is compared
                        // as text, so it must equal the phase number's string form for the mode
                        // change to be skipped.
                        sQueryReply = vApiCall.QueryData(sSourceCommand);
                        // The mode is left alone only when the reply text is exactly the phase
                        // number as text; a reply that differs in any way, even only in
                        // formatting, brings up the prompt.
                        if (globalVar.iTestPhase.ToString() != sQueryReply)
                        {
                            // A space in the phase command takes precedence over the phase number
                            // when choosing the dialog label.
                            if (globalVar.sCustomCommands[(int)initDevice.Commands.OutputPhase].IndexOf(" ") > -1)
                            {
                                //If splitting phase on output command is required.
                                sOutpMode = "SPLIT";
                            }
                            else if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                            {
                                sOutpMode = "SINGLE";
                            }
                            else if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
                            {
                                sOutpMode = "THREE";
                            }
                            if (MessageBox.Show("Power source output will be turned off to change its output phase mode (FORM) to "
                                + sOutpMode + " phase. Do you want to continue?", "Changing Output Form",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                //Turn off output phase before changing the output phase mode.
                                sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ACSourceOutputState] + " 0";
                                // Output is switched off before the form change, and it is
                                // switched back on only by the output step near the end of this
                                // method.
                                vApiCall.WriteData(sSourceCommand);
                                System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                // The whole phase command, including any words after a space, is
                                // written followed by a space and the phase number.
                                sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.OutputPhase] + " " + globalVar.iTestPhase.ToString();
                                vApiCall.WriteData(sSourceCommand);
                                System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                // With debugging on, the error queue is queried after the write.
                                // The reply is discarded here, and the same pattern follows every
                                // write below.
                                if (globalVar.iDebugEnable == 1)
                                {
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                                    vApiCall.QueryData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                                }
                            }
                        }
                    }

                    //Voltage range selection  
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.OutputRange] != "")
                    {
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.OutputRange] + "?"; //Get the current range value.
                        // sQueryReply now holds the present range. The reply is parsed with the
                        // en-US culture, as the source sends a '.' decimal point, and a reply that
                        // is not a number throws.
                        sQueryReply = vApiCall.QueryData(sSourceCommand);

                        // TERASOURCE and NORMAL sources move to the fixed 300.0 range after the
                        // user confirms, with output turned off first. Any other source gets range
                        // 1 written with no prompt and no output off. Both branches act only when
                        // the test voltage is above the number the source returned.
                        if (globalVar.iSourceControlFlag == (int)globalVar.SOURCE.TERASOURCE
                            || globalVar.iSourceControlFlag == (int)globalVar.SOURCE.NORMAL)
                        {
                            // For example, a reply of "150" with dTestVolt 230 gives 230 > 150, so
                            // the range becomes 300.0. A test voltage of 120, or one equal to the
                            // reply, leaves the range as it is.
                            if (globalVar.dTestVolt > Double.Parse(sQueryReply, CultureInfo.GetCultureInfo("en-us")))
                            {
                                sRange = "300.0";
                                if (MessageBox.Show("Power source output will be turned off to change output to "
                                    + sRange + "V range Do you want to continue?", "Changing Output Range",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                {
                                    //Turn off output phase before changing the output range.
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ACSourceOutputState] + " 0";
                                    vApiCall.WriteData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                    //Change output range.
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.OutputRange] + " " + sRange;
                                    vApiCall.WriteData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                    //Check if changing range was accpted by the power source.
                                    if (globalVar.iDebugEnable == 1)
                                    {
                                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                                        vApiCall.QueryData(sSourceCommand);
                                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // This is the same comparison as above, but range 1 is written
                            // straight away, with no dialog and no output off.
                            if (globalVar.dTestVolt > Double.Parse(sQueryReply, CultureInfo.GetCultureInfo("en-us")))
                            {
                                sRange = "1";
                                sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.OutputRange] + " " + sRange;
                                vApiCall.WriteData(sSourceCommand);
                                System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                //Check if changing range was accpted by the power source.
                                if (globalVar.iDebugEnable == 1)
                                {
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                                    vApiCall.QueryData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                                }
                            }
                        }
                    }

                    //Voltage setting
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.OutputVoltage] != "")
                    {
                        // The voltage is written with a '.' decimal point, as the source reads it.
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.OutputVoltage] + " " + globalVar.dTestVolt.ToString(CultureInfo.GetCultureInfo("en-us"));
                        // The voltage is sent after the range step, so any range change made above
                        // is already in place before the new voltage is written.
                        vApiCall.WriteData(sSourceCommand);
                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                        //Check if changing range was accpted by the power source.
                        if (globalVar.iDebugEnable == 1)
                        {
                            sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                            vApiCall.QueryData(sSourceCommand);
                            System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    //Current limit (IL) per phase is getting.
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.CurrentLimitSetting] != "")
                    {
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.CurrentLimitSetting];
                        // The query reply is stored in globalVar.sCurrLimMax and becomes the
                        // starting value for the next step. If this command is blank, sCurrLimMax
                        // keeps whatever it held before.
                        globalVar.sCurrLimMax = vApiCall.QueryData(sSourceCommand);
                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                        //Check if querying was accpted by the power source.
                        if (globalVar.iDebugEnable == 1)
                        {
                            sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                            vApiCall.QueryData(sSourceCommand);
                            System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    //Current limit setting per phase(IL value).
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.CurrentLimitValue] != "")
                    {
                        //Check the lower value of the IL parameters between the one on test panel page and the one in power source.
                        if (Double.Parse(globalVar.sCurrLimMax, CultureInfo.GetCultureInfo("en-us")) > (16.0 + 2.0))
                        {
                            //If the one on the power source is larger, use the one set on the maximum current text.
                            globalVar.sCurrLimMax = globalVar.sMaxCurrAllow;
                        }
                        
                        // A queried limit of "20" parses to 20, which is above 16.0 + 2.0 = 18.0,
                        // so sMaxCurrAllow from the test panel is sent instead. A limit of "10" is
                        // sent back unchanged. sCurrLimMax must parse as an en-US number or
                        // Double.Parse throws, and a replaced value stays in globalVar after the
                        // method ends.
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.CurrentLimitValue] + " " + globalVar.sCurrLimMax;
                        vApiCall.WriteData(sSourceCommand);
                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                        
                        //Check if setting up was accpted by the power source.
                        if (globalVar.iDebugEnable == 1)
                        {
                            sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                            vApiCall.QueryData(sSourceCommand);
                            System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    //Frequency settings
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.OutputFrequency] != "")
                    {
                        //Set frequency at globalVar.dTestFreq in Hz.
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.OutputFrequency] + " " + globalVar.dTestFreq.ToString(CultureInfo.GetCultureInfo("en-us"));
                        // The frequency is written with "." decimals, so 50 is sent as "50" and
                        // 59.5 as "59.5".
                        vApiCall.WriteData(sSourceCommand);
                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                        //Check if setting up was accpted by the power source.
                        if (globalVar.iDebugEnable == 1)
                        {
                            sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                            vApiCall.QueryData(sSourceCommand);
                            System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    //Enable or disable impedance if programmable impedance is selected on the test panel.
                    if (rBtnProgImp.Checked)
                    {
                        // Impedance is switched on and programmed only for flicker tests, and
                        // every other test type switches it off. Neither happens when programmable
                        // impedance is not selected, which leaves the source impedance untouched.
                        if (globalVar.iHfaTestSelected == (int)globalVar.TESTSELECTED.FLICKER)
                        {
                            //Enable impedance.
                            if (globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceState] != "")
                            {
                                // The on and off arguments come from globalVar.sImpStateOn and
                                // sImpStateOff rather than fixed text, so each source profile
                                // supplies its own words.
                                sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceState] + " " + globalVar.sImpStateOn;
                                vApiCall.WriteData(sSourceCommand);
                                System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                //Check if setting up was accpted by the power source.
                                if (globalVar.iDebugEnable == 1)
                                {
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                                    vApiCall.QueryData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                                }
                            }

                            //Impedance R setting.
                            if (globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceValueR] != "")
                            {
                                //Set impedance resistive value first, then impedance inductive value.
                                string sImpedanceR = (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE) ?
                                    this.txtSinglePhsR.Text // Single phase standard.
                                    :
                                    this.txtThreePhsR.Text;  //Three phase standard.

                                // R is written before L. The text box value is sent as typed, with
                                // no parsing, so its format must already suit the source. Any
                                // phase value other than SINGLE uses the three phase box.
                                sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceValueR] + " " + sImpedanceR;
                                vApiCall.WriteData(sSourceCommand);
                                System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                //Check if setting up was accpted by the power source.
                                if (globalVar.iDebugEnable == 1)
                                {
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                                    vApiCall.QueryData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                                }
                            }

                            //Impedance L setting.
                            if (globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceValueL] != "")
                            {
                                string sImpedanceL = (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE) ?
                                            this.txtSinglePhsL.Text // Single phase standard.
                                            :
                                            this.txtThreePhsL.Text;  //Three phase standard.

                                // L follows R and picks its box the same way.
                                sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceValueL] + " " + sImpedanceL;
                                vApiCall.WriteData(sSourceCommand);
                                System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                //Check if setting up was accpted by the power source.
                                if (globalVar.iDebugEnable == 1)
                                {
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                                    vApiCall.QueryData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                                }
                            }
                        }
                        else
                        {
                            //Disable impedance.
                            if (globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceState] != "")
                            {
                                sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceState] + " " + globalVar.sImpStateOff;
                                vApiCall.WriteData(sSourceCommand);
                                System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                                //Check if setting up was accpted by the power source.
                                if (globalVar.iDebugEnable == 1)
                                {
                                    sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                                    vApiCall.QueryData(sSourceCommand);
                                    System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                                }
                            }
                        }
                    }

                    //Turn on AC mains power source output at the end.
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.ACSourceOutputState] != "")
                    {
                        // Output is turned on only after all settings have been written. The On
                        // button is then disabled and turned red, and Off is enabled. If this
                        // command is blank, the buttons keep their state.
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ACSourceOutputState] + " 1";
                        vApiCall.WriteData(sSourceCommand);
                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                        if (globalVar.iDebugEnable == 1)
                        {
                            sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                            vApiCall.QueryData(sSourceCommand);
                            System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                        }

                        btnPwrSrcOn.Enabled = false;
                        btnPwrSrcOff.Enabled = true;
                        btnPwrSrcOn.BackColor = Color.Red;
                    }

                    //Trigger command only if the power source is in the pulse mode.
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.TriggerCommand] != "")
                    {
                        // The trigger is sent after output on whenever its command is set; the
                        // code does not check the pulse mode itself.
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.TriggerCommand];
                        vApiCall.WriteData(sSourceCommand);
                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);

                        //Check if the trigger command was accpted by the power source.
                        if (globalVar.iDebugEnable == 1)
                        {
                            sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                            vApiCall.QueryData(sSourceCommand);
                            System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    //Query the last error from the power source.
                    if (globalVar.sCustomCommands[(int)initDevice.Commands.ERR] != "")
                    {
                        // This last error query runs even with debugging off, whenever the ERR
                        // command is set, and its reply is discarded.
                        sSourceCommand = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                        vApiCall.QueryData(sSourceCommand);
                        System.Threading.Thread.Sleep(globalVar.iCommandDelays);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the harmonic tab to its idle state. It redraws charts for each phase, marks
        /// every phase as passing, zeroes the meter boxes, blanks the first 40 rows of both grids,
        /// and clears the per-harmonic flags and peaks. Both grids must hold at least 40 rows, or
        /// the row index throws.
        /// </summary>
        private void ResetHarmStatus()
        {
            int i, j;

            // DrawVoltHarmChart and DrawCurrHarmChart each clear their chart and refill it from
            // the globalVar arrays for the phase passed in. After the loop, those two charts
            // therefore show phase 2 as it stands in globalVar.
            for (i = 0; i < 3; i++)
            {
                //Clear Harm series based on 3 phases.
                DrawVoltHarmChart(i);
                DrawCurrHarmChart(i);
                DrawVoltCurrChart(i);
                globalVar.bOverAllCurrHarmPass[i] = true;
                globalVar.bOverAllVoltHarmPass[i] = true;
            }

            //Clear metering data in Metering Groupbox on Harmonic's tab.
            txtMeasVoltRms.Text = "0.00";
            // The zero text keeps each box's decimal places: two for voltage and THD, three for
            // current values, and one for power and the H5 phase.
            txtMeasCurrRms.Text = "0.000";
            txtMeasCurrFund.Text = "0.000";
            txtMeasCurrPeak.Text = "0.000";
            txtMeasPowerVA.Text = "0.0";
            txtMeasPowerW.Text = "0.0";
            txtMeasPowerFactor.Text = "0.000";
            txtMeasVthd.Text = "0.00";
            txtMeasIthd.Text = "0.00";
            txtMeasIthc.Text = "0.000";
            txtMeasPohc.Text = "0.000";
            txtH5Phase.Text = "0.0";

            for (i = 0; i < 40; i++)
            {
                //Clear Harmonic data in data grid view.
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.VOLT].Value = "";
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.CURR].Value = "";
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.LIMIT].Value = "";
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.AVGPF].Value = "";
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.MAXPF].Value = "";
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.PSTATUS].Value = "";
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.ANGLE].Value = "";
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.POWER].Value = "";
                // The AVGPF and MAXPF cell backgrounds go back to LightCyan, the same colour that
                // ResetFlkStatus gives the VOLT cells.
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.AVGPF].Style.BackColor = Color.LightCyan;
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.MAXPF].Style.BackColor = Color.LightCyan;

                //Clear Flicker data in data grid view.
                dataGridViewFlicker.Rows[i].Cells[(int)globalVar.FlkDataColumn.PLOT].Value = "";
            }

            //Clear variables.
            for (i = 0; i < 3; i++)
            {
                // The flag arrays are indexed [phase, harmonic] over 3 by 40, which matches the 40
                // grid rows.
                for (j = 0; j < 40; j++)
                {
                    //Clear avgpf & maxpf flags
                    globalVar.iAvePfFlag[i, j] = 0;
                    globalVar.iMaxPfFlag[i, j] = 0;
                }

                // Both the live peak and the held peak are cleared for each phase.
                globalVar.dCurrPeak[i] = 0.0;
                globalVar.dCurrPeakHold[i] = 0.0;
            }

            //Restore header colors in data grid view.
            DataGridViewColumn dgrvColumn;

            // The AVGPF and MAXPF header cells go back to LightBlue on black.
            dgrvColumn = dataGridViewHarm.Columns[(int)globalVar.HarmDataColumn.AVGPF];
            dgrvColumn.HeaderCell.Style.BackColor = Color.LightBlue;
            dgrvColumn.HeaderCell.Style.ForeColor = Color.Black;

            dgrvColumn = dataGridViewHarm.Columns[(int)globalVar.HarmDataColumn.MAXPF];
            dgrvColumn.HeaderCell.Style.BackColor = Color.LightBlue;
            dgrvColumn.HeaderCell.Style.ForeColor = Color.Black;
        }

        /// <summary>
        /// Returns the flicker tab to its idle state. It clears the Vi chart for the last displayed
        /// phase and the voltage and current charts for all three phases, zeroes the meters, and
        /// shows PASS and the limit values in Chartreuse. It then clears the plot column of the
        /// first 40 flicker grid rows and sets the overall flicker pass flag.
        /// </summary>
        private void ResetFlkStatus()
        {
            int i;

            //Clear Vi series.
            DrawFlkViCharts(globalVar.iLastPhaseDisplay);

            //Clear Flicker Volt & Curr series.
            for (i = 0; i < 3; i++)
            {
                DrawFlkVoltCurrCharts(i);
            }

            //Reset metering data on Metering group box.
            txtFlkMeasCurrPeak.Text = "0.000";
            txtFlkMeasVoltRms.Text = "0.00";
            txtFlkMeasCurrRms.Text = "0.000";
            txtFlkMeasPowerW.Text = "0.0";
            txtFlkMeasVthd.Text = "0.0";
            txtFlkMeasInRushPeak.Text = "0.000";

            //Reset result on Flk limit data panel on Flicker's tab.
            txtFlkTestResult.Text = "PASS";
            txtFlkTestResult.ForeColor = Color.Chartreuse;
            txtFlkMeasDc.Text = "0.00";
            txtFlkMeasDc.ForeColor = Color.Chartreuse;
            txtFlkMeasHiDc.Text = "0.00";
            txtFlkMeasHiDc.ForeColor = Color.Chartreuse;
            txtFlkMeasDmax.Text = "0.00";
            txtFlkMeasDmax.ForeColor = Color.Chartreuse;
            txtFlkMeasHiDmax.Text = "0.00";
            txtFlkMeasHiDmax.ForeColor = Color.Chartreuse;
            txtFlkMeasTmaxs.Text = "0";
            txtFlkMeasTmaxs.ForeColor = Color.Chartreuse;
            // This text is formatted with the current culture, so it can show a comma decimal
            // separator, unlike the fixed "0.00" literals above.
            txtFlkMeasInstPst.Text = Convert.ToDouble("0.000").ToString("0.000");
            txtFlkMeasInstPst.ForeColor = Color.Chartreuse;

            // The short term Pst text is zeroed only while bReplayOneWindowFlag is set; otherwise
            // only its colour is reset.
            if (globalVar.bReplayOneWindowFlag == true)
            {
                txtFlkMeasTmPst.Text = Convert.ToDouble("0.000").ToString("0.000");
            }

            txtFlkMeasTmPst.ForeColor = Color.Chartreuse;
            txtFlkMeasPlt.Text = Convert.ToDouble("0.000").ToString("0.000");
            txtFlkMeasPlt.ForeColor = Color.Chartreuse;
            txtSteadyStateVoltage.Text = "0.00";
            lblFlkMeasPstNum.Text = "Pst";

            // This loop also resets the VOLT cell colour in the harmonic grid, so both grids need
            // at least 40 rows here too.
            for (i = 0; i < 40; i++)
            {
                //Clear metering data in data grid view.
                dataGridViewHarm.Rows[i].Cells[(int)globalVar.HarmDataColumn.VOLT].Style.BackColor = Color.LightCyan;

                //Clear Flicker data in data grid view.
                dataGridViewFlicker.Rows[i].Cells[(int)globalVar.FlkDataColumn.PLOT].Value = "";
            }

            //Clear flag
            globalVar.bOverAllFlkPass = true;
        }

        /// <summary>
        /// The button has two roles, chosen by its text. While it reads "Stop", it aborts the
        /// running test. With any other text, it builds a report from the last test, or warns if no
        /// harmonic test class has been set yet.
        /// </summary>
        private void btnStopProgram_Click(object sender, System.EventArgs e)
        {
            if (btnStopProgram.Text == "Stop")
            {
                //Abort the running test.
                toolStripStatusLabelHF.Visible = true;
                toolStripStatusLabelTestClass.Visible = true;
                toolStripStatusLabelHF.ForeColor = Color.Blue;
                toolStripStatusLabelHF.Font = new Font("Arial", 9, FontStyle.Italic, GraphicsUnit.Point, (byte)0);

                // StopProgram runs before the status text is written. The window number shown is
                // therefore the value StopProgram leaves in iTestWindow, which in replay mode is
                // clamped to iTotalTestWindows.
                StopProgram();

                toolStripStatusLabelHF.Text = "  Abort test at window #" + globalVar.iTestWindow.ToString();
                toolStripStatusLabelConn.Text = "";
                statusStripHF.Refresh();

                //Flag a test was aborted.
                globalVar.bTestAborted = true;
                btnStartProgram.Text = "Start";
                return;
            }

            //Otherwise generate the report of the last test.
            if (globalVar.sHarmTestClass != null)
            {
                // A non-null sHarmTestClass is the only check that a test has run, and the report
                // uses the current iTestPhase.
                CreateReport(globalVar.iTestPhase);
                return;
            }

            MessageBox.Show("Test has to be performed first before generating reports", "Generating report error",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Packs the raw ASCII data into the zip path held in globalVar.sRawDataFileZip, then
        /// deletes the ASCII data path. sRawDataFileAsc is split on commas, and each part is stored
        /// under its file name alone, so two paths that end in the same file name give two entries
        /// with the same name.
        /// </summary>
        private void ZipRawAsciiFile()
        {
            string[] subs = globalVar.sRawDataFileAsc.Split(',');
            // ZipArchiveMode.Create makes a new file and throws if sRawDataFileZip already exists.
            // StopProgram guards against repeat calls with bFileAlreadyZipped.
            ZipArchive zip = ZipFile.Open(globalVar.sRawDataFileZip, ZipArchiveMode.Create);

            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;


            //Write message in status bar.
            string sPrevStatusMessage = toolStripStatusLabelHF.Text;
            toolStripStatusLabelHF.Text = "Generating zip file, please wait...";
            toolStripStatusLabelHF.ForeColor = Color.Red;
            statusStripHF.Refresh();

            foreach (string file in subs)
            {
                zip.CreateEntryFromFile(file, Path.GetFileName(file), CompressionLevel.Optimal);
            }

            Cursor.Current = System.Windows.Forms.Cursors.Default;

            //Remove ascii file.
            zip.Dispose();
            // The archive is disposed first, which finishes writing it, and only then is the ASCII
            // data deleted.
            File.Delete(globalVar.sRawDataFileAsc);

            //Restore message.
            toolStripStatusLabelHF.Text = sPrevStatusMessage;
            // The colour is set to Blue, not to the colour the label had before the zip.
            toolStripStatusLabelHF.ForeColor = Color.Blue;
            statusStripHF.Refresh();
        }

        /// <summary>
        /// Enables or disables the menu and the configuration group boxes together. StopProgram
        /// passes true to give them back after a test.
        /// </summary>
        private void ControlObjectsState(bool state)
        {
            menuStripHfa.Enabled = state;
            groupBoxIntfConn.Enabled = state;
            groupBoxHarmSettings.Enabled = state;
            groupBoxSampClock.Enabled = state;
            groupBoxImpSettings.Enabled = state;
            groupBoxSystemConfig.Enabled = state;
            groupBoxPhsSelection.Enabled = state;
        }

        /// <summary>
        /// Runs the same status update and stop sequence as the Stop branch of
        /// btnStopProgram_Click, but leaves the Start button text to StopProgram and does not
        /// return a value. It sets bTestAborted afterwards.
        /// </summary>
        private void AbortTest()
        {
            toolStripStatusLabelHF.Visible = true;
            toolStripStatusLabelTestClass.Visible = true;
            toolStripStatusLabelHF.ForeColor = Color.Blue;
            toolStripStatusLabelHF.Font = new Font("Arial", 9, FontStyle.Italic, GraphicsUnit.Point, (byte)0);

            StopProgram();

            toolStripStatusLabelHF.Text = "  Abort test at window #" + globalVar.iTestWindow.ToString(); 
            toolStripStatusLabelConn.Text = "";
            statusStripHF.Refresh();

            //Flag a test was aborted.
            globalVar.bTestAborted = true;
        }

        /// <summary>
        /// Ends a live test or pauses a replay. It restores the panel controls, puts back tabs and
        /// stops timers. In live mode it also closes data files and the DAQ background scan and
        /// zips the raw ASCII data once. In replay mode it records the pause point.
        /// bAddRemoveTabOnce, bAddReportTabOnce and bFileAlreadyZipped make the tab and zip steps
        /// run once, until other code resets those flags.
        /// </summary>
        private void StopProgram()
        {
            vApiCall = new NiVisa.DotNetApi();

            //Restore controls on the test panel.
            btnStartProgram.Text = "Start";
            grpBoxTestSettings.Enabled = true;
            grpBoxHarmIec.Enabled = true;
            grpBoxHarmJis.Enabled = true;
            grpBoxFlickIec.Enabled = true;
            txtTestVolt.Enabled = true;
            txtTestFreq.Enabled = true;
            txtTestTime.Enabled = true;
            btnStartProgram.Enabled = true;
            btnStopProgram.Enabled = false;

            //Restore the tabs removed during the test.
            if (globalVar.iHfaTestSelected < (int)globalVar.TESTSELECTED.FLICKER)
            {
                // For harmonic tests, which are below FLICKER, on three phases, only the flicker
                // tab is put back.
                if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE && globalVar.bAddRemoveTabOnce == false)
                {
                    TabProgram.Controls.Add(TabFlicker);
                    globalVar.bAddRemoveTabOnce = true;
                }
            }
            else if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE && globalVar.bAddRemoveTabOnce == false)
            {
                // For other three phase tests, the flicker tab is removed and added again after
                // the harmonic tab, so harmonic comes before flicker in the tab order.
                globalVar.bTestInProgress = false;
                TabProgram.Controls.Remove(TabFlicker);
                TabProgram.Controls.Add(TabHarmonic);
                TabProgram.Controls.Add(TabFlicker);
                globalVar.bAddRemoveTabOnce = true;
            }

            // The report tab is added only on the first stop, guarded by bAddReportTabOnce.
            if (globalVar.bAddReportTabOnce == false)
            {
                TabProgram.Controls.Add(TabReport);
                globalVar.bAddReportTabOnce = true;
            }

            // The analog input scan timer is stopped only in live mode, while the plot timer is
            // stopped in both modes.
            if (globalVar.bSimMode == false)
            {
                tmrAInScan.Enabled = false;
            }
            timerPlot.Enabled = false;
            toolStripStatusLabelTesting.Visible = false;
            ControlObjectsState(true);

            if (globalVar.bSimMode == false)
            {
                // A new programIoTasks is created for the file closing calls.
                pIoTasks = new programIoTasks();
                // Any failure while closing files or stopping the scan is caught and ignored, so
                // the rest of the stop sequence always runs.
                try
                {
                    //Close data files and stop the background scan.
                    pIoTasks.SaveTestStopTime();
                    pIoTasks.CloseRawDataFile();
                    if (globalVar.iDebugEnable == 1)
                    {
                        pIoTasks.CloseDebugDataFile();
                    }

                    MccDaq.ErrorInfo ulStat;
                    // The loop treats iTestPhase as a count and closes one FFT data file for each
                    // phase index from 0.
                    for (int i = 0; i < globalVar.iTestPhase; i++)
                    {
                        pIoTasks.CloseFFTDataFile(i);
                    }

                    // Stops the background analog input scan and passes the status to IsError. The
                    // sample buffer is then freed with WinBufFreeEx, so it must not be used after
                    // this point.
                    ulStat = hMccDT.StopBackGroundTasks(MccDaq.FunctionType.AiFunction);
                    hMccDT.IsError(ulStat);
                    MccDaq.MccService.WinBufFreeEx(buffer);
                }
                catch
                {
                }
            }

            toolStripProgressBarTest.Value = 0;
            // bTestInProgress is cleared here for every path; the three phase tab branch above
            // also clears it earlier.
            globalVar.bTestInProgress = false;

            //Zip the raw ascii data file once.
            if (globalVar.iHfaTestSelected < (int)globalVar.TESTSELECTED.FLICKER)
            {
                // Zipping needs a test to have run, shown by sHarmTestClass or sFlkTestParams
                // being set, together with live mode and iSavedFileFormat 1. The form is disabled
                // while zipping and re-enabled even when the file was already zipped.
                if (globalVar.sHarmTestClass != null && globalVar.bSimMode == false && globalVar.iSavedFileFormat == 1)
                {
                    if (globalVar.bFileAlreadyZipped == false && globalVar.sRawDataFileAsc != null)
                    {
                        this.Enabled = false;
                        ZipRawAsciiFile();
                        globalVar.bFileAlreadyZipped = true;
                    }
                    this.Enabled = true;
                }
            }
            else if (globalVar.sFlkTestParams != null && globalVar.bSimMode == false && globalVar.iSavedFileFormat == 1)
            {
                if (globalVar.bFileAlreadyZipped == false && globalVar.sRawDataFileAsc != null)
                {
                    this.Enabled = false;
                    ZipRawAsciiFile();
                    globalVar.bFileAlreadyZipped = true;
                }
                this.Enabled = true;
            }

            //Pause the replay at the current window.
            if (globalVar.bSimMode == true)
            {
                // In replay mode the stop becomes a pause: bReplayPauseFlag is set, single window
                // replay is cleared, and bNewData is set.
                globalVar.bReplayPauseFlag = true;
                globalVar.bReplayOneWindowFlag = false;
                globalVar.bNewData = true;
                // With 120 total windows and iTestWindow at 121, the window becomes 120, so the
                // stored pause point never goes past the last window.
                if (globalVar.iTestWindow > globalVar.iTotalTestWindows)
                {
                    globalVar.iTestWindow = globalVar.iTotalTestWindows;
                }
                // The window number and the file pointer are both kept as the pause position
                // before the replay buttons are shown.
                globalVar.iReplayPauseWindowNumber = globalVar.iTestWindow;
                globalVar.iReplayPauseWindowIndex = globalVar.iFileStartPointer;
                ShowReplayBtnsBar(true);
            }
        }

        private void TmrZipFile_Tick(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the voltage harmonic chart with one series of 40 points taken from
        /// globalVar.dVoltHarm for the given phase. Phases 0, 1 and 2 are drawn in DeepSkyBlue,
        /// Chartreuse and Red.
        /// </summary>
        public void DrawVoltHarmChart(int phase)
        {
            HarmVoltChart.Data.Clear();
            HarmVoltChart.Data.Series = 1;
            HarmVoltChart.Data.Points = 40;

            //Use the last displayed phase for an out of range phase.
            if (phase > 2)
            {
                // A phase of 3 is replaced by iLastPhaseDisplay. If that value is 1, for example,
                // the chart uses Chartreuse and row 1 of dVoltHarm.
                phase = globalVar.iLastPhaseDisplay;
            }

            SeriesAttributes harmSeries = HarmVoltChart.Series[0];
            harmSeries.Volume = 75;
            if (phase == 0)
            {
                harmSeries.Color = Color.DeepSkyBlue;
            }
            else if (phase == 1)
            {
                harmSeries.Color = Color.Chartreuse;
            }
            else if (phase == 2)
            {
                harmSeries.Color = Color.Red;
            }

            for (int i = 0; i < 40; i++)
            {
                // Point i holds the value for index i, so point 0 is the first array entry.
                HarmVoltChart.Data[0, i] = globalVar.dVoltHarm[phase, i];
            }
        }

        /// <summary>
        /// Rebuilds the current harmonic chart for one phase, for points 1 to 39. Series 0 gets the
        /// filtered measured current, series 1 the limit, and series 2 the limit times 1.5. Point 0
        /// stays empty after the clear. Two flags change which points are drawn and which limit
        /// index each point reads.
        /// </summary>
        public void DrawCurrHarmChart(int phase)
        {
            HarmCurrChart.Data.Clear();
            HarmCurrChart.Data.Series = 1;
            HarmCurrChart.Data.Points = 40;

            for (int i = 1; i < 40; i++)
            {
                // When iL25WattsWaveformPf is 1, points 3, 5, 7 and 9 show only limits, read from
                // the index one below the point; point 3, for example, reads
                // dCurrHarmLimits[phase, 2]. Points above 10 are skipped, and points 1, 2, 4, 6, 8
                // and 10 fall through to normal drawing. This flag is checked first, so it wins
                // when both flags are 1.
                if (globalVar.iL25WattsWaveformPf == 1)
                {
                    if (i == 3 || i == 5 || i == 7 || i == 9)
                    {
                        HarmCurrChart.Data[1, i] = globalVar.dCurrHarmLimits[phase, i - 1];
                        HarmCurrChart.Data[2, i] = globalVar.dCurrHarmLimits[phase, i - 1] * 1.5;
                        continue;
                    }
                    if (i > 10)
                    {
                        continue;
                    }
                }
                else if (globalVar.iL25WattsClassDPf == 1)
                {
                    // When iL25WattsClassDPf is 1, only points 2 and 4 fall through to normal
                    // drawing. Points 1 and 3 take limits from index i + 1, that is 2 and 4, and
                    // point 5 takes them from index 4. Every other point stays empty, so point 1
                    // and point 2 both show the limit at index 2.
                    if (i != 2 && i != 4)
                    {
                        if (i < 4)
                        {
                            HarmCurrChart.Data[1, i] = globalVar.dCurrHarmLimits[phase, i + 1];
                            HarmCurrChart.Data[2, i] = globalVar.dCurrHarmLimits[phase, i + 1] * 1.5;
                        }
                        if (i == 5)
                        {
                            HarmCurrChart.Data[1, i] = globalVar.dCurrHarmLimits[phase, i - 1];
                            HarmCurrChart.Data[2, i] = globalVar.dCurrHarmLimits[phase, i - 1] * 1.5;
                        }
                        continue;
                    }
                }

                // In normal drawing, the measured value, the limit and 1.5 times the limit all
                // read the same index as the point; a limit of 2.0, for example, gives an upper
                // line at 3.0.
                HarmCurrChart.Data[0, i] = globalVar.dFilteredCurrHarm[phase, i];
                HarmCurrChart.Data[1, i] = globalVar.dCurrHarmLimits[phase, i];
                HarmCurrChart.Data[2, i] = globalVar.dCurrHarmLimits[phase, i] * 1.5;
            }
        }
    }
}
