/*
 * Loads one second of samples into the shared globalVar arrays, either from a recorded
 * tab-separated replay file or from the interleaved halves of a MccDaq acquisition buffer, and
 * then scales them and checks them for harmonic and flicker tests. ReadLines parses the replay
 * file's 25-row header into globalVar and the form controls on its first call only; on each call
 * it seeks to a stored byte offset and fills the simulated voltage and current arrays, and it
 * stops the run at end of file. AcquireData copies whichever half of the device buffer is ready
 * and passes it to SaveRawData. ParseAquiredData turns either source into offset-corrected,
 * calibrated one-second arrays plus one segment slice, which PerformHarmTasks runs through an FFT
 * and reports on, while Close24dmaxTest sets the final flicker verdict. These methods share state
 * only through globalVar fields and form members such as ReadLower and sReplayFilePath.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Globalization;
using ChartFX.WinForms;
using NationalInstruments.Visa;
using MccDaq;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Reads readLines data rows of the replay file into the dOneSecDataSim arrays, one column
        /// per sample index n, resuming at globalVar.iFileStartPointer. The skipLines parameter is
        /// not used; the position comes only from that pointer. On its first call
        /// (iReadRawDataHeader == 0) it also parses the header and sets up the form. Any exception
        /// inside the file block is caught and only sets bNewData to true, so a bad number in a row
        /// ends the batch without a message.
        /// </summary>
        public void ReadLines(long skipLines, Int32 readLines) //Read Demo file
        {
            string strData = "";
            // Sized for up to ten tab-separated columns; a successful Split replaces this array
            // with one whose length matches the row.
            string[] Datafields = new string[10];
            Array.Clear(Datafields, 0, Datafields.Length);

            string[] PreFields = new string[20];
            Array.Clear(PreFields, 0, PreFields.Length);

            string[] InfoFields = new string[20];

            bool bResistiveLoad = false;
            int iRetLength;
            int i;
            string sPath = AppDomain.CurrentDomain.BaseDirectory;

            // The replay path is chosen only before the header has been read. Later calls reuse
            // sReplayFilePath as it stands, so the same file keeps being read across calls.
            if (globalVar.iReadRawDataHeader == 0)
            {
                // When either global path is null, the bundled demo file under the application's
                // RawData folder is used.
                if (globalVar.sReplayFilePath is null)
                    sReplayFilePath = sPath + "RawData\\Demo Files\\HFa16-Harm-1p-CLASS A FAIL-20190702_634.Asc";
                else if (globalVar.sReplayFilePathFname is null)
                    sReplayFilePath = sPath + "RawData\\Demo Files\\HFa16-Harm-1p-CLASS A FAIL-20190702_634.Asc";
                else
                    sReplayFilePath = globalVar.sReplayFilePathFname;
            }

            // Existence is checked with forward slashes. On a missing file the run is stopped and
            // no globals are changed.
            if (!System.IO.File.Exists(sReplayFilePath.Replace('\\', '/')))
            {
                MessageBox.Show("There is no file in folder, please check and try again.", "Demo file not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                StopProgram();
                return;
            }

            try
            {
                // FileShare.Read allows other readers of the file while this method holds it open.
                using (FileStream fs = new FileStream(sReplayFilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (StreamReader sr = new StreamReader(fs))
                {
                    if (globalVar.iReadRawDataHeader == 0)
                    {
                        // Header values sit at fixed row positions; field 1 of each tab-split row
                        // holds the value.
                        // The rows start right after the header, whose bytes are counted here.
                        globalVar.iFileStartPointer = 0;
                        // The header is always taken as exactly 25 lines; a shorter file makes
                        // ReadLine return null and the Split throws, which the catch below
                        // absorbs.
                        for (int j = 0; j < 25; j++)  //Header information
                        {
                            strData = sr.ReadLine();
                            // Adds the line's encoded byte length plus 2, so the pointer covers a
                            // two-byte line ending per header row. It then holds the byte offset
                            // of the first data row.
                            globalVar.iFileStartPointer += sr.CurrentEncoding.GetByteCount(strData) + 2;
                            InfoFields = strData.Split('\t');
                            // Reset on every header row, so rows 13, 19 and 20 are only used if
                            // that row lacks "Intentionally", and after the loop the flag reflects
                            // row 24 alone.
                            if (strData.IndexOf("Intentionally") > -1) bResistiveLoad = false;
                            else bResistiveLoad = true;  // if true does not include PF and Ifund

                            if (j == 0)
                            {
                                // Row 0, field 1 holds "date time" separated by a space; the date
                                // and the time are stored separately, and the time also seeds the
                                // stop-time estimate used at end of file.
                                lblDateTimeNow.Text = InfoFields[1];
                                string[] dateTime = lblDateTimeNow.Text.Trim().Split(' ');
                                globalVar.sReplayDate = dateTime[0];
                                globalVar.sReplayStartTime = dateTime[1];
                                globalVar.sStartTime = dateTime[1];
                            }
                            else if (j == 3)
                            {
                                // Test time in minutes, parsed with en-US number format so a
                                // decimal point is read the same on any system locale.
                                globalVar.dTestTime = double.Parse(InfoFields[1], CultureInfo.GetCultureInfo("en-us").NumberFormat); ;
                            }
                            else if (j == 4)
                            {
                                globalVar.sHarmFlkTestNumber = InfoFields[1];
                            }
                            else if (j == 6)
                            {
                                globalVar.sModuleSn = InfoFields[1];
                            }
                            else if (j == 7)
                            {
                                globalVar.sEut = InfoFields[1].Trim();
                            }
                            else if (j == 8)
                            {
                                // Row 8 gives the column index of the low-current channel in the
                                // data rows. A value of 3 switches the form to single-phase mode
                                // and sets iModuleType to 1.
                                globalVar.iCurrChanelLow = Int32.Parse(InfoFields[1], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                if (globalVar.iCurrChanelLow == 3)  // means that it was tested in single phase mode
                                {
                                    globalVar.iTestPhase = (int)globalVar.PHASE.SINGLE;
                                    rBtnThreePhase.Checked = false;
                                    rBtnSinglePhase.Checked = true;
                                    globalVar.iModuleType = 1;
                                }
                            }
                            else if (j == 9)
                            {
                                globalVar.iCurrChanelHigh = Int32.Parse(InfoFields[1], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                            }
                            else if (bResistiveLoad)  // only valid if resistive load, including dimmer bypassed test
                            {
                                // Row 13 uses iTestPhase as already set from row 8 to set the
                                // phase radio buttons. In three-phase mode it removes the tab that
                                // does not belong to the recorded test type.
                                if (j == 13)
                                {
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
                                    if (globalVar.iHfaTestSelected == (int)globalVar.testType.harmA || globalVar.iHfaTestSelected == (int)globalVar.testType.harmB)
                                    {
                                        if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE) TabProgram.Controls.Remove(TabFlicker);
                                    }
                                    else
                                    {
                                        if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE) TabProgram.Controls.Remove(TabHarmonic);
                                    }
                                }
                                else if (j == 19)
                                {
                                    globalVar.sProgVersion = InfoFields[1];
                                }
                                else if (j == 20)
                                {
                                    // Row 20, field 1 is a comma list of 14 calibration values.
                                    // Phase 0 takes six (volt coeff, low coeff, high coeff, volt
                                    // offset, low offset, high offset); phases 1 and 2 take four
                                    // each, with no high-current values.
                                    PreFields = InfoFields[1].Split(',');
                                    globalVar.dVoltCoeff[0] = double.Parse(PreFields[0], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrLCoeff[0] = double.Parse(PreFields[1], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrHCoeff[0] = double.Parse(PreFields[2], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dVoltDcOffset[0] = double.Parse(PreFields[3], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrLDcOffset[0] = double.Parse(PreFields[4], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrHDcOffset[0] = double.Parse(PreFields[5], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dVoltCoeff[1] = double.Parse(PreFields[6], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrLCoeff[1] = double.Parse(PreFields[7], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dVoltDcOffset[1] = double.Parse(PreFields[8], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrLDcOffset[1] = double.Parse(PreFields[9], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dVoltCoeff[2] = double.Parse(PreFields[10], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrLCoeff[2] = double.Parse(PreFields[11], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dVoltDcOffset[2] = double.Parse(PreFields[12], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    globalVar.dCurrLDcOffset[2] = double.Parse(PreFields[13], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                }
                            }
                        }
                        // Voltage and frequency are shown from globalVar values this header loop
                        // does not set, so they keep whatever they held before.
                        txtTestVolt.Text = globalVar.dTestVolt.ToString("0.0");
                        txtTestFreq.Text = globalVar.dTestFreq.ToString("0.00");
                        txtTestTime.Text = globalVar.dTestTime.ToString("0.0");

                        if (bResistiveLoad)
                        {
                            txtRatedIfund.Text = globalVar.dRatedIfund.ToString("0.000");
                            txtRatedPf.Text = globalVar.dRatedPf.ToString("0.000");
                            txtDimmerCurr.Text = globalVar.dDimmerCurr.ToString("0.000");
                            txtRatedPower.Text = globalVar.dRatedPower.ToString("0.0");
                            txtRatedVSD.Text = globalVar.dRatedVSD.ToString("0.0");
                        }
                        lblBoardSn.Text = globalVar.sModuleSn;
                        lblHarmTestNumber.Text = globalVar.sHarmFlkTestNumber;
                        lblFlkTestNumber.Text = globalVar.sHarmFlkTestNumber;

                        // Test-class or flicker-parameter radio buttons are set for whichever tab
                        // is selected before the tab switch below.
                        if (TabProgram.SelectedTab.Name == "TabHarmonic") SetHarmTestClassRbtn();
                        else SetFlkTestParamsRbtn();
                        // Index 2 is the harmonics tab; the flicker tab is chosen by page, as a
                        // three-phase flicker replay has removed the harmonics tab.
                        if (globalVar.iHfaTestSelected == (int)globalVar.testType.harmA || globalVar.iHfaTestSelected == (int)globalVar.testType.harmB) TabProgram.SelectedIndex = (int)globalVar.TestTab.Harmonic;
                        else TabProgram.SelectedTab = TabFlicker;

                        SetFlkDmaxLimitRbtn();
                        InitializeHarmChart();
                        InitializeFlkChart();
                        // Marks the header as read, so later calls skip straight to the data rows
                        // and keep the chosen file path.
                        globalVar.iReadRawDataHeader = 1;
                    }

                    // Stores the byte offset at which the current test window's rows begin,
                    // indexed by window number; negative pre-test windows are not stored.
                    if (globalVar.iTestWindow >= 0) globalVar.dReplayWindowIndex[globalVar.iTestWindow] = globalVar.iFileStartPointer;
                    // The pointer is an offset from the start of the file; what the reader had
                    // buffered past the header is dropped.
                    fs.Seek(globalVar.iFileStartPointer, SeekOrigin.Begin);
                    sr.DiscardBufferedData();
                    // Each pass fills sample column n, so column n of the simulated arrays
                    // corresponds to the nth row read in this call.
                    for (int n = 0; n < readLines; n++)
                    {
                        if (!sr.EndOfStream)
                        {
                            // Clears the first eight entries before reading; they only matter for
                            // an empty row, where no Split replaces the array and the parse below
                            // reads zeros.
                            for (i = 0; i < 8; i++)  // 8 is number of Acd channels
                                Datafields[i] = "0";
                            strData = sr.ReadLine();
                            iRetLength = strData.Length;
                            // Adds the character count without the line ending; the two bytes per
                            // line are added after the loop.
                            globalVar.iFileStartPointer += iRetLength;
                            if (strData != "")
                            {
                                Datafields = strData.Split('\t');
                            }
                            int iLength = Datafields.Length;

                            // A "Stop Time" row takes the time part of field 1 as the stop time
                            // and writes no samples for this n.
                            if (strData.IndexOf("Stop Time") > -1)
                            {
                                globalVar.sStopTime = Datafields[1].Trim().Split(' ')[1];
                            }
                            else
                            {
                                // Three-phase column map: 0 is phase A voltage, the header's low
                                // and high channel columns are phase A currents, 3 and 4 are phase
                                // B voltage and high current, and 5 and 6 are phase C voltage and
                                // high current. Each value is read only if the row has enough
                                // fields and the field is not empty.
                                if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
                                {
                                    if (iLength > 1 && Datafields[0] != "") globalVar.dOneSecDataSimVolt[0, n] = Convert.ToDouble(Datafields[0], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    if (iLength > 2 && Datafields[globalVar.iCurrChanelLow] != "") globalVar.dOneSecDataSimIlow[0, n] = Convert.ToDouble(Datafields[globalVar.iCurrChanelLow], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    if (iLength > 3 && Datafields[globalVar.iCurrChanelHigh] != "") globalVar.dOneSecDataSimIhigh[0, n] = Convert.ToDouble(Datafields[globalVar.iCurrChanelHigh], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    if (iLength > 4 && Datafields[3] != "") globalVar.dOneSecDataSimVolt[1, n] = Convert.ToDouble(Datafields[3], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    if (iLength > 5 && Datafields[4] != "") globalVar.dOneSecDataSimIhigh[1, n] = Convert.ToDouble(Datafields[4], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    if (iLength > 6 && Datafields[5] != "") globalVar.dOneSecDataSimVolt[2, n] = Convert.ToDouble(Datafields[5], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    if (iLength > 7 && Datafields[6] != "") globalVar.dOneSecDataSimIhigh[2, n] = Convert.ToDouble(Datafields[6], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                }
                                else
                                {
                                    // Single-phase rows are used only when they have more than
                                    // five fields, and only phase 0 voltage, low current and high
                                    // current are filled.
                                    if (iLength > 5)
                                    {
                                        globalVar.dOneSecDataSimVolt[0, n] = Convert.ToDouble(Datafields[0], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                        globalVar.dOneSecDataSimIlow[0, n] = Convert.ToDouble(Datafields[globalVar.iCurrChanelLow], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                        globalVar.dOneSecDataSimIhigh[0, n] = Convert.ToDouble(Datafields[globalVar.iCurrChanelHigh], CultureInfo.GetCultureInfo("en-us").NumberFormat);
                                    }
                                }
                                // Signals to the rest of the program that a row of simulated data
                                // is ready.
                                globalVar.bNewData = true;
                            }
                        }
                        else
                        {
                            // With no "Stop Time" row, the stop time is estimated as start time
                            // plus test minutes, and 10 is added to the seconds, carried into the
                            // minutes. For example, start 13:55:20 with dTestTime 10 gives 65
                            // minutes, so "14:05:30"; start 13:55:55 gives "14:06:05".
                            if (globalVar.sStopTime == null)
                            {
                                // Assumes sReplayStartTime is "h:m:s", as split from header row 0.
                                string[] Start = globalVar.sReplayStartTime.Split(':');
                                int iStartHours = Convert.ToInt32(Start[0]);
                                int iStartMinutes = Convert.ToInt32(Start[1]) + (Convert.ToInt32(Start[2]) + 10) / 60;
                                int iStartSec = (Convert.ToInt32(Start[2]) + 10) % 60;

                                int iModStopMinutes = (iStartMinutes + Convert.ToInt32(globalVar.dTestTime)) % 60;
                                int iModStopHours = ((iStartMinutes + Convert.ToInt32(globalVar.dTestTime)) / 60 + iStartHours) % 24;

                                globalVar.sStopTime = string.Format("{0}:{1}:{2}", iModStopHours.ToString(), iModStopMinutes.ToString("D2"), iStartSec.ToString("D2"));
                            }
                            // End of file ends the replay: no new data is flagged, the plot timer
                            // stops, and StopProgram runs after n is pushed to the loop limit.
                            globalVar.bNewData = false;
                            sr.Close();
                            timerPlot.Enabled = false;
                            n = readLines; // end the loop
                            StopProgram();
                        }
                    }
                    // Adds two bytes per requested line for the line endings that the per-row
                    // character count left out; this runs for the full readLines even when fewer
                    // rows were read.
                    globalVar.iFileStartPointer += readLines * 2;  //read at 2 is string
                    sr.Close();
                }
            }
            catch (Exception)
            {
                globalVar.bNewData = true;
            }
        }
        /// <summary>
        /// While the silent flag is off, each tick starts the player again, so the sound keeps
        /// repeating. Once the flag is set, the next tick stops playback and disables the timer.
        /// </summary>
        private void tmrAudio_Tick(object sender, EventArgs e)  // turn off audio if enabled
        {
            if (globalVar.bSilentAudio == true)
            {
                globalVar.audioPlayer.Stop();
                tmrAudio.Enabled = false;
            }
            else globalVar.audioPlayer.Play();
        }
        /// <summary>
        /// Polls the MccDaq background scan and copies out whichever half of the double buffer was
        /// just filled. ReadLower records which half is expected next, so the same half is not
        /// copied twice. New programIoTasks and MccDaqTasks objects are created on every call.
        /// </summary>
        public void AcquireData()
        {
            pIoTasks = new programIoTasks();
            hMccDT = new MccDaqTasks();
            // The buffer is split into two halves: one is copied while the device writes the
            // other.
            HALFBUFFSIZE = BUFFERSIZE / 2;

            MccDaq.ErrorInfo hErr = hMccDT.GetStatus(out daqStatus, out Count, out Index, FunctionType.AiFunction);

            //if Index == -1, none of data was acquired, no data transfer has been in process

            if (Index == -1)  // largest and lowest valid buffer assigned in A/D buffer is (BUFFERSIZE/2), if status = 1 data transfer is complete
            {
                toolStripStatusLabelTestClass.Visible = false;
                toolStripStatusLabelHF.Text = "   Signal is too low, please check power source connection.";
                toolStripStatusLabelHF.ForeColor = Color.Red;
                toolStripStatusLabelHF.Font = new Font("Arial", (float)9.0, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
                // Toggling visibility on each call with no data makes the warning blink for as
                // long as polling continues.
                if (toolStripStatusLabelHF.Visible) toolStripStatusLabelHF.Visible = false;
                else toolStripStatusLabelHF.Visible = true;
                // Nothing was acquired, so no half of the buffer is taken or saved.
                return;
            }

            // Index in the upper half means the device is writing there, so the lower half (offset
            // 0) is ready. It is skipped when ReadLower is false and Status is 1. Otherwise
            // ReadLower becomes false, so the next copy must come from the upper half.
            if (Index >= HALFBUFFSIZE)
            {
                if (!ReadLower && Status == 1) return;  // we are waiting for upper part of buffer
                ReadLower = false;
                hErr = MccDaq.MccService.WinBufToArray(buffer, acquiredArray, 0, HALFBUFFSIZE); // zero-offset lower half
                globalVar.bNewData = true;
            }
            else
            {
                // Mirror case: Index in the lower half makes the upper half (offset HALFBUFFSIZE)
                // ready, and ReadLower becomes true for the next pass.
                if (ReadLower && Status == 1) return; // we are waiting for lower part of buffer
                ReadLower = true;
                hErr = MccDaq.MccService.WinBufToArray(buffer, acquiredArray, HALFBUFFSIZE, HALFBUFFSIZE); // zero-offset upper half
                globalVar.bNewData = true;
            }

            // Copies into ushortArray, which is passed to SaveRawData; the error from
            // WinBufToArray is checked only after this copy.
            for (int i = 0; i < HALFBUFFSIZE; i++) ushortArray[i] = acquiredArray[i];

            hMccDT.IsError(hErr);

            // HALFBUFFSIZE / 8 is the number of eight-channel scans in the half; for example,
            // BUFFERSIZE 16000 gives a half of 8000 samples and 1000 scans.
            pIoTasks.SaveRawData(ushortArray, HALFBUFFSIZE / 8);

        }
        /// <summary>
        /// Turns one second of samples for one phase into scaled voltage and current arrays, from
        /// datArray in hardware mode or from the dOneSecDataSim arrays in simulation. It also fills
        /// the slice for segmentNumber used by the FFT. When calibration mode is on, the mean of
        /// each channel replaces that channel's DC offset. currRef decides whether phase 0 also
        /// reads the second current channel.
        /// </summary>
        public void ParseAquiredData(ushort[] datArray, int phase, int voltChannel, int currChannel1, int currChannel2, double currRef, int segmentNumber)
        {
            float offSetVoltage;
            float offSetCurrent = 0F;
            int dataPointer;
            int n1;
            int sampleIndex;
            float sampleSum = 0F;

            SeriesAttributes voltSeries = ViChart.Series[1];
            SeriesAttributes fbcVoltSeries = FlkViCharts.Series[1];
            SeriesAttributes izVoltSeries = FlkVoltCurrChart.Series[1];

            // A new MccDaqTasks is created on every call and used only for count-to-volt
            // conversion.
            hMccDT = new MccDaqTasks();

            if (!globalVar.bSimMode)
            {
                #region voltageData
                int channel = voltChannel;
                n1 = 0;
                // Samples are interleaved across eight channels, so a channel's samples start at
                // its own index and step by 8; channel 2 reads datArray[2], [10], [18] and so on.
                // The k bounds only count iDATAFREQ iterations.
                sampleIndex = channel;
                for (int k = channel * globalVar.iDATAFREQ; k < channel * globalVar.iDATAFREQ + globalVar.iDATAFREQ; k++)
                {
                    hMccDT.ConvertToEngUnits(MccDaq.Range.Bip5Volts, datArray[sampleIndex], out offSetVoltage);
                    globalVar.dOneSecDataV[phase, n1] = offSetVoltage;
                    if (globalVar.bCalModeEnabled) sampleSum += offSetVoltage;
                    sampleIndex += 8;
                    n1++;
                }
                // In calibration mode the voltage channel's mean becomes that phase's DC offset
                // before the subtraction below, so the calibration second itself is centred on
                // zero.
                if (globalVar.bCalModeEnabled) globalVar.dVoltDcOffset[phase] = sampleSum / n1;
                #endregion voltageData
            }
            else
            {
                n1 = 0;
                for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
                {
                    globalVar.dOneSecDataV[phase, n1] = globalVar.dOneSecDataSimVolt[phase, n1];
                    offSetVoltage = (float)globalVar.dOneSecDataSimVolt[phase, n1];
                    if (globalVar.bCalModeEnabled) sampleSum += offSetVoltage;
                    n1++;
                }
                if (globalVar.bCalModeEnabled) globalVar.dVoltDcOffset[phase] = sampleSum / n1;
            }

            n1 = 0;
            for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
            {
                globalVar.dOneSecDataV[phase, n1] = globalVar.dOneSecDataV[phase, n1] - globalVar.dVoltDcOffset[0];  // same DC offset for all phases
                n1++;
            }

            n1 = 0;
            // Copies segment segmentNumber of the second into positions 0 onward; with
            // iThmsDataPoints N and segment 2, samples 2N to 3N-1 become dVoltData[phase, 0..N-1].
            for (dataPointer = segmentNumber * globalVar.iThmsDataPoints; dataPointer < segmentNumber * globalVar.iThmsDataPoints + globalVar.iThmsDataPoints; dataPointer++)
            {
                // Scales by 100 and the phase's voltage coefficient; for example, 1.15 V with
                // coefficient 2.0 becomes 230.
                globalVar.dVoltData[phase, n1] = globalVar.dOneSecDataV[phase, dataPointer] * 100.0 * globalVar.dVoltCoeff[phase];
                n1++;
            }

            #region currentLowData
            sampleSum = 0F;
            if (!globalVar.bSimMode)
            {
                int channel = currChannel1;
                n1 = 0;
                sampleIndex = channel;
                for (int k = channel * globalVar.iDATAFREQ; k < channel * globalVar.iDATAFREQ + globalVar.iDATAFREQ; k++)
                {
                    hMccDT.ConvertToEngUnits(MccDaq.Range.Bip5Volts, datArray[sampleIndex], out offSetCurrent);
                    globalVar.dImgOfOneSecDataI[phase, n1] = offSetCurrent;
                    if (globalVar.bCalModeEnabled) sampleSum += offSetCurrent;
                    sampleIndex += 8;
                    // The peak is replaced only by a sample above the stored peak's magnitude, so
                    // only positive samples can become the peak. dPeakCurr is not cleared here, so
                    // it and its index carry over from earlier calls. For example, starting at 0,
                    // samples 0.5, -0.8, 0.6 leave 0.6 at index 2.
                    if (Math.Abs(globalVar.dPeakCurr[phase]) < globalVar.dImgOfOneSecDataI[phase, n1])
                    {
                        globalVar.dPeakCurr[phase] = globalVar.dImgOfOneSecDataI[phase, n1];
                        globalVar.dPeakCurrIndex[phase] = Convert.ToDouble(n1);
                    }
                    n1++;
                }
                if (globalVar.bCalModeEnabled) globalVar.dCurrLDcOffset[phase] = sampleSum / n1;
            }
            else
            {
                n1 = 0;
                for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
                {
                    // In three-phase simulation only phase 0 has a low-current column; phases 1
                    // and 2 take their high-current data as the low-current image.
                    if (globalVar.iTestPhase == (int)globalVar.globalTestPhase.singlePhase) globalVar.dImgOfOneSecDataI[phase, n1] = globalVar.dOneSecDataSimIlow[phase, n1];
                    else
                    {
                        if (phase == 0) globalVar.dImgOfOneSecDataI[phase, n1] = globalVar.dOneSecDataSimIlow[phase, n1];
                        else globalVar.dImgOfOneSecDataI[phase, n1] = globalVar.dOneSecDataSimIhigh[phase, n1];
                    }
                    offSetCurrent = (float)globalVar.dImgOfOneSecDataI[phase, n1];
                    if (globalVar.bCalModeEnabled) sampleSum += offSetCurrent;
                    if (Math.Abs(globalVar.dPeakCurr[phase]) < globalVar.dImgOfOneSecDataI[phase, n1])
                    {
                        globalVar.dPeakCurr[phase] = globalVar.dImgOfOneSecDataI[phase, n1];
                        globalVar.dPeakCurrIndex[phase] = Convert.ToDouble(n1);
                    }
                    n1++;
                }
                if (globalVar.bCalModeEnabled) globalVar.dCurrLDcOffset[phase] = sampleSum / n1;
            }

            // For module type 1 the low channel number picks a scale factor, for example channel 2
            // gives 6.667; a channel outside 1 to 4 keeps the factor from the previous call. Other
            // module types use 1.0.
            if (globalVar.iModuleType == 1)
            {
                if (currChannel1 == 1) globalVar.dCurrConstFactor = 1.667;
                else if (currChannel1 == 2) globalVar.dCurrConstFactor = 6.667;
                else if (currChannel1 == 3) globalVar.dCurrConstFactor = 1.0;
                else if (currChannel1 == 4) globalVar.dCurrConstFactor = 10.0;
            }
            else globalVar.dCurrConstFactor = 1.0;  // COU tests

            n1 = 0;
            for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
            {
                globalVar.dImgOfOneSecDataI[phase, n1] = globalVar.dImgOfOneSecDataI[phase, n1] - globalVar.dCurrLDcOffset[0];  // same DC offset for all phases
                // The result is offset-corrected raw current times the channel factor times the
                // phase's low-current coefficient.
                globalVar.dImgOfOneSecDataI[phase, n1] = globalVar.dImgOfOneSecDataI[phase, n1] * globalVar.dCurrConstFactor * globalVar.dCurrLCoeff[phase];
                n1++;
            }

            n1 = 0;
            for (dataPointer = segmentNumber * globalVar.iThmsDataPoints; dataPointer < segmentNumber * globalVar.iThmsDataPoints + globalVar.iThmsDataPoints; dataPointer++)
            {
                globalVar.dImgOfCurrData[phase, n1] = globalVar.dImgOfOneSecDataI[phase, dataPointer];
                n1++;
            }
            #endregion currentLowData

            #region phaseChecking
            // Phase 0 reads the second current channel only when its low-channel peak exceeds
            // currRef; every other phase always reads it.
            if (phase == 0)  // evaluate only HarmPhase A first
            {
                if (Math.Abs(globalVar.dPeakCurr[phase]) > currRef)
                {
                    globalVar.iUsedOtherCurrChannel = 1;
                }
                else globalVar.iUsedOtherCurrChannel = 0;
            }
            else globalVar.iUsedOtherCurrChannel = 1;
            #endregion phaseChecking

            #region currentHighData
            if (globalVar.iUsedOtherCurrChannel == 1)
            {
                sampleSum = 0F;
                if (!globalVar.bSimMode)
                {
                    int channel = currChannel2;
                    n1 = 0;
                    sampleIndex = channel;
                    for (int k = channel * globalVar.iDATAFREQ; k < channel * globalVar.iDATAFREQ + globalVar.iDATAFREQ; k++)
                    {
                        hMccDT.ConvertToEngUnits(MccDaq.Range.Bip5Volts, datArray[sampleIndex], out offSetCurrent);
                        globalVar.dOneSecDataI[phase, n1] = offSetCurrent;
                        if (globalVar.bCalModeEnabled) sampleSum += offSetCurrent;
                        sampleIndex += 8;
                        n1++;
                    }
                    if (globalVar.bCalModeEnabled) globalVar.dCurrHDcOffset[phase] = sampleSum / n1;
                }
                else
                {
                    n1 = 0;
                    for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
                    {
                        globalVar.dOneSecDataI[phase, n1] = globalVar.dOneSecDataSimIhigh[phase, n1];
                        offSetCurrent = (float)globalVar.dOneSecDataI[phase, n1];
                        // In simulation the sum is always accumulated, but it only becomes an
                        // offset in calibration mode.
                        sampleSum += offSetCurrent;
                        n1++;
                    }
                    if (globalVar.bCalModeEnabled) globalVar.dCurrHDcOffset[phase] = sampleSum / n1;
                }

                // Same channel-to-factor map as the low channel, but module types other than 1 use
                // 10.0 here rather than 1.0.
                if (globalVar.iModuleType == 1)
                {
                    if (currChannel2 == 1) globalVar.dCurrConstFactor = 1.667;
                    else if (currChannel2 == 2) globalVar.dCurrConstFactor = 6.667;
                    else if (currChannel2 == 3) globalVar.dCurrConstFactor = 1.0;
                    else if (currChannel2 == 4) globalVar.dCurrConstFactor = 10.0;
                }
                else
                {
                    globalVar.dCurrConstFactor = 10.0; // COU tests
                }

                n1 = 0;
                for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
                {
                    // Unlike the voltage and low-current paths, the high-current offset is taken
                    // per phase.
                    globalVar.dOneSecDataI[phase, n1] = globalVar.dOneSecDataI[phase, n1] - globalVar.dCurrHDcOffset[phase];
                    globalVar.dOneSecDataI[phase, n1] = globalVar.dOneSecDataI[phase, n1] * globalVar.dCurrConstFactor * globalVar.dCurrHCoeff[phase];
                    n1++;
                }

                n1 = 0;
                for (dataPointer = segmentNumber * globalVar.iThmsDataPoints; dataPointer < segmentNumber * globalVar.iThmsDataPoints + globalVar.iThmsDataPoints; dataPointer++)
                {
                    globalVar.dCurrData[phase, n1] = globalVar.dOneSecDataI[phase, dataPointer];
                    n1++;
                }
            }
            else  // only first phase was selected for imaging evaluation and using Test Class Limit
            {
                // Without the second channel, the full second and the segment slice are copied
                // from the low-current image, so later code can read dOneSecDataI and dCurrData in
                // either case.
                n1 = 0;
                for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
                {
                    globalVar.dOneSecDataI[phase, n1] = globalVar.dImgOfOneSecDataI[phase, n1];
                    n1++;
                }
                n1 = 0;
                for (dataPointer = 0; dataPointer < globalVar.iThmsDataPoints; dataPointer++)
                {
                    globalVar.dCurrData[phase, n1] = globalVar.dImgOfCurrData[phase, n1];
                    n1++;
                }
            }
            #endregion currentHighData

            #region  IZdataSetup
            if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)											//single phase
            {
                // Only single-phase runs build the impedance-derived voltage, here current times
                // dVirtualImpedance, and they also keep a copy of the measured voltage. This runs
                // when flicker-by-current is on or the test is not flkB.
                if (globalVar.bFlickerByCurrent || globalVar.iHfaTestSelected != (int)globalVar.testType.flkB)
                {
                    for (dataPointer = 0; dataPointer < globalVar.iDATAFREQ; dataPointer++)
                    {
                        globalVar.dFlkIzOneSecDataV[phase, dataPointer] = globalVar.dOneSecDataI[phase, dataPointer] * globalVar.dVirtualImpedance;
                        globalVar.dFbcTempOneSecDataV[phase, dataPointer] = globalVar.dOneSecDataV[phase, dataPointer];
                    }
                }
            }
            #endregion IZdataSetup
		}
		/// <summary>
		/// Ends a flicker run and sets the overall verdict from the latched per-phase results. The
		/// pass or fail sound is chosen from bOverAllFlkPass before it is recomputed below, so the
		/// sound follows the value held on entry. A modal banner then blocks until it is closed.
		/// </summary>
		private void Close24dmaxTest(int phase)
		{
			StopProgram();
			toolStripStatusLabelHF.Text = "  Completed test at window #" + globalVar.iTestWindow.ToString();
			statusStripHF.Refresh();
			promptMsg.Hide();
			if (globalVar.bOverAllFlkPass) PlayAudio(globalVar.sTestPassWave);
			else PlayAudio(globalVar.sTestFailWave);

			if (globalVar.iTestPhase == (int)globalVar.globalTestPhase.singlePhase)
			{
				if (globalVar.iFlkTestResultLatched[phase] == 1)
				{
					txtFlkTestResult.Text = "FAIL";
					txtFlkTestResult.ForeColor = System.Drawing.Color.Red;
					globalVar.bOverAllFlkPass = false;
				}
				else
				{
					txtFlkTestResult.Text = "PASS";
					txtFlkTestResult.ForeColor = Color.Chartreuse;  // Chartreuse
					globalVar.bOverAllFlkPass = true;
				}
			}
			else  // three phase
			{
				// Three-phase passes only when all three phases have a latched result of 0.
				if (globalVar.iFlkTestResultLatched[0] == 0 && globalVar.iFlkTestResultLatched[1] == 0 && globalVar.iFlkTestResultLatched[2] == 0)
				{
					txtFlkTestResult.Text = "PASS";
					txtFlkTestResult.ForeColor = Color.Chartreuse;  // Chartreuse
					globalVar.bOverAllFlkPass = true;
				}
				else
				{
					txtFlkTestResult.Text = "FAIL";
					txtFlkTestResult.ForeColor = System.Drawing.Color.Red;
					globalVar.bOverAllFlkPass = false;
				}
			}
			frmBanner dlgBanner = new frmBanner();
			dlgBanner.ShowDialog();
			dlgBanner.Dispose();
		}
		/// <summary>
		/// Double-clicking the status text switches progress display between window number and time
		/// remaining, keeping the two menu checks opposite to each other.
		/// </summary>
		private void ToolStripStatusLabelHF_DoubleClick(object sender, EventArgs e)
        {
            if (globalVar.bWinVsTime) globalVar.bWinVsTime = false;
            else globalVar.bWinVsTime = true;
            inWindowsToolStripMenuItem.Checked = globalVar.bWinVsTime;
            inTimeDomainToolStripMenuItem.Checked = !globalVar.bWinVsTime;
        }
		/// <summary>
		/// Runs an FFT on the current segment's voltage and then its current for one phase,
		/// extracting harmonics into slot 0 and harmonics or interharmonics into slot 1. Windows 1
		/// and up are evaluated and shown; windows 0 and below are pre-test windows, which only
		/// check voltage and, after window -30, frequency.
		/// </summary>
		public void PerformHarmTasks(int phase, int charting) // inside is sent the phase variable
		{
			double[] spec;
			double[] dataIn = new double[globalVar.iThmsDataPoints];
			double totalWindows;
			double decMinutes;
			double minutesLeft;

			for (int j = 0; j < globalVar.iThmsDataPoints; j++) // real time FFT
			{
				dataIn[j] = globalVar.dVoltData[phase, j];
			}
			spec = Fft(dataIn, true);
			GetHarmonics(phase, spec, 0);

			for (int j = 0; j < globalVar.iThmsDataPoints; j++) // real time FFT
			{
				dataIn[j] = globalVar.dCurrData[phase, j];
			}

			spec = Fft(dataIn, true);
			if (globalVar.bInterHarmonicChecked) GetInterHarmonics(phase, spec, 1);
			else GetHarmonics(phase, spec, 1);

			// Only windows from 1 upward feed measurement, evaluation and grid display.
			if (globalVar.iTestWindow >= 1)
			{
				UpdateMeasData(phase);
				EvaluateCurrHarms(phase);

				// Display indices above 2 are shifted down by one before being passed to the
				// display and grid methods; indices 0 to 2 are passed unchanged.
				if (globalVar.iDisplayedPhase > 2)	// use for 3 phase mode
				{
					if (globalVar.iTestWindow > 0)
					{
						DisplayMeasData(globalVar.iDisplayedPhase - 1);
					}
					// While replay is paused, this phase's replay peaks are reset, with the
					// minimum power reset to 5000, and the single-window grid is shown instead of
					// the running one.
					if (globalVar.bReplayPauseFlag)
					{
						globalVar.dPeakIfundRply[phase] = 0; globalVar.dPeakPowerFactorRply[phase] = 0; globalVar.dPeakPowerRply[phase] = 0;
						globalVar.dMinPowerRply[phase] = 5000; UpdateCurrHarmGridOneWindow(globalVar.iDisplayedPhase - 1);
					}
					else UpdateCurrHarmGrid(globalVar.iDisplayedPhase - 1, charting);
					UpdateVoltHarmGrid(globalVar.iDisplayedPhase - 1);
				}
				else
				{
					if (globalVar.iTestWindow > 0)
					{
						DisplayMeasData(globalVar.iDisplayedPhase);
					}

					if (globalVar.bReplayPauseFlag)
					{
						globalVar.dPeakIfundRply[phase] = 0; globalVar.dPeakPowerFactorRply[phase] = 0; globalVar.dPeakPowerRply[phase] = 0;
						globalVar.dMinPowerRply[phase] = 5000; UpdateCurrHarmGridOneWindow(globalVar.iDisplayedPhase);
					}
					else UpdateCurrHarmGrid(globalVar.iDisplayedPhase, charting);
					UpdateVoltHarmGrid(globalVar.iDisplayedPhase);
				}

				if (!globalVar.bTestAborted)
				{
					toolStripStatusLabelHF.Visible = true;
					toolStripStatusLabelHF.ForeColor = Color.Blue;
					if (globalVar.bWinVsTime) // if checked, display window number, if not display time left
					{
						if (globalVar.iTestWindow <= globalVar.iTotalTestWindows)
						{
							toolStripStatusLabelHF.Text = "  Running test window #" + globalVar.iTestWindow.ToString();
						}
					}
					else
					{
						// With 300 windows per test minute, elapsed minutes reduce to iTestWindow
						// / 300; for example, dTestTime 2.5 and window 150 give 750 windows, 0.5
						// minutes elapsed and "2.00" remaining.
						totalWindows = globalVar.dTestTime * 300.0;
						decMinutes = globalVar.dTestTime * globalVar.iTestWindow / totalWindows;
						minutesLeft = globalVar.dTestTime - decMinutes;
						toolStripStatusLabelHF.Text = "  Time remaining " + minutesLeft.ToString("0.00") + " minute(s)";
					}

					// For these five limit standards the status bar shows whether the measured or
					// rated value is in use, from iMeasRatedUsed for this phase.
					if (globalVar.iTestClassLimitsSelected == (int)testStandard.Iec61000GtStd ||
						globalVar.iTestClassLimitsSelected == (int)testStandard.Iec555BlankingStd ||
						globalVar.iTestClassLimitsSelected == (int)testStandard.Iec555Blanking2MinStd ||
						globalVar.iTestClassLimitsSelected == (int)testStandard.X14110L ||
						globalVar.iTestClassLimitsSelected == (int)testStandard.X14110x2)
					{
						toolStripStatusLabelTesting.Font = new Font("Arial", (float)9, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
						toolStripStatusLabelTesting.ForeColor = Color.Blue;
						toolStripStatusLabelTesting.Visible = true;
						if (globalVar.iMeasRatedUsed[phase] == 0)
						{
							toolStripStatusLabelTesting.ForeColor = Color.Brown;
							toolStripStatusLabelTesting.Text = "Measured value is used...";
						}
						else
						{
							toolStripStatusLabelTesting.ForeColor = Color.DarkGreen;
							toolStripStatusLabelTesting.Text = "Rated value is used...";
						}
					}

				}

				statusStripHF.Refresh();
			}
			else
			{
				if (!globalVar.bReplayTestCompleted) // do not overwrite message from stopProgram
				{

					hFunction = new harmFunc();
					toolStripStatusLabelHF.Visible = true;
					toolStripStatusLabelHF.ForeColor = Color.Blue;
					// Pre-test windows are numbered with an added 50, so window -50 shows as 0 and
					// window -1 as 49.
					toolStripStatusLabelHF.Text = "  Performing pre-test window #" + (globalVar.iTestWindow + 50).ToString();
					ValidateVoltageWithinLimits(phase);
					toolStripStatusLabelTesting.Text = " ";
					statusStripHF.Refresh();

					// The frequency check starts only after window -30. A measured frequency more
					// than 5 Hz from the test setting stops the run; for example, a 50 Hz setting
					// with 60 Hz measured gives 10 and stops.
					if (globalVar.iTestWindow > -30)
					{
						double dFreq;
						dFreq = hFunction.GetFreq(phase, globalVar.iThmsDataPoints, globalVar.dVoltData);
						if (Math.Abs(dFreq - globalVar.dTestFreq) > 5)
						{
							StopProgram();
							// A measured frequency of 0 or less is reported as no signal rather
							// than a mismatch.
							if (dFreq > 0)  // test frequency is set at 50 Hz, while actual measured frequency is 60 Hz
							{
								MessageBox.Show("Test frequency does not match actual waveform frequency, test frequency is set at " + globalVar.dTestFreq.ToString() + "Hz  and actual waveform is " + dFreq.ToString("0.00") + "Hz. Please select proper test frequency and try again.", "Incorrect Test Frequency", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							else
							{
								MessageBox.Show("Signal is too low, please make sure power source is turned on", "No signal detected", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							// The ready message differs between replay (simulation) and live mode.
							if (globalVar.bSimMode)
								toolStripStatusLabelHF.Text = "  Ready for a replay test ...";
							else
								toolStripStatusLabelHF.Text = "  Ready for a new test ...";
							statusStripHF.Refresh();
						}
					}
				}
			}
        }
    }
}
