/*
 * Refreshes the main form's harmonic results grid, the axis ranges of its charts and a set of
 * pass/fail flags, all from measurement arrays held in globalVar. The current-harmonic path
 * recomputes Class A limits and percentages row by row, sets failure latches that this code never
 * clears, and colours the Result cells and their column headers. The waveform evaluation scans one
 * phase's voltage for zero crossings, measures where the current peaks and how much current flows
 * at fixed angles after each crossing, and may set iL25WattsWaveformPf; the current grid reads
 * that flag to decide which rows it refreshes. The voltage-harmonic path compares peak voltage
 * harmonics with per-row limits and writes cells only while the voltage chart tab is selected. The
 * grid's columns change meaning with that tab, and UpdateCurrHarmGrid sets their headers and
 * visibility whenever the harmonic tab is showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        #region CurrHarm Functions
        /// <summary>
        /// Rescales the charts, sets the grid layout for the selected chart tab and then updates up
        /// to 40 grid rows with averaged and peak-hold current harmonics and their pass/fail state.
        /// charting == 1 also redraws the charts. The row loop runs whichever tab is selected.
        /// </summary>
        public void UpdateCurrHarmGrid(int phase, int charting)
        {
            // Starts at 0, so when the maximum is taken over the three phases, a negative peak
            // never wins.
            double currPeak = 0;
            // Once a row in this call shows a failing Result (Ave.), later passing rows can no
            // longer turn the column 4 header back to light blue.
            bool flagClasaAHighAve = false;
            // Set by every row that takes the flagged branch below. After that, passing rows
            // cannot restore the column 5 header colour.
            bool flagClasaAHighMax = false;
            // The two columns whose header cells are recoloured to summarise the rows.
            DataGridViewColumn columnRow4 = dataGridViewHarm.Columns[4];
            DataGridViewColumn columnRow5 = dataGridViewHarm.Columns[5];

            // Phase indexes 0 to 2. Any larger value is replaced, so the arrays below are never
            // indexed past the third phase.
            if (phase > 2)
            {
                phase = globalVar.iLastPhaseDisplay;
            }

            if (TabProgram.SelectedTab.Name == "TabHarmonic")
            {
                if (charting == 1)
                {
                    // A displayed phase of 3 scales the axis to the largest peak of all three
                    // phases. For example, peaks of 2.1, 3.7 and 0.8 give 3.7.
                    if (globalVar.iDisplayedPhase == 3)
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            if (globalVar.dCurrPeak[j] > currPeak)
                                currPeak = globalVar.dCurrPeak[j];
                        }
                    }
                    else
                        currPeak = globalVar.dCurrPeak[phase];
                    ViChart.AxisY2.LabelsFormat.Decimals = 1;
                    ViChart.AxisY2.Step = 0;
                    // The peak is fitted to a fixed symmetric range. For example, 3.7 falls in (1,
                    // 4] and gives ±5, and 25 gives ±40. A peak above 60 matches no branch, so the
                    // axis keeps its previous range.
                    if (currPeak <= 1.0)
                    {
                        ViChart.AxisY2.Max = 1;
                        ViChart.AxisY2.Min = -1;
                    }
                    else if (currPeak > 1.0 && currPeak <= 4.0)
                    {
                        ViChart.AxisY2.Max = 5;
                        ViChart.AxisY2.Min = -5;
                    }
                    else if (currPeak > 4.0 && currPeak <= 20.0)
                    {
                        ViChart.AxisY2.Max = 20;
                        ViChart.AxisY2.Min = -20;
                    }
                    else if (currPeak > 20.0 && currPeak <= 40.0)
                    {
                        ViChart.AxisY2.Max = 40;
                        ViChart.AxisY2.Min = -40;
                    }
                    else if (currPeak > 40.0 && currPeak <= 60.0)
                    {
                        ViChart.AxisY2.Max = 60;
                        ViChart.AxisY2.Min = -60;
                    }

                    // Receives iDisplayedPhase unchanged, including 3, unlike the harmonic chart
                    // calls below.
                    DrawVoltCurrChart(globalVar.iDisplayedPhase);
                }

                // The tab choice decides what columns 1, 4 and 5 mean and whether the peak-hold
                // columns are shown.
                if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
                {
                    globalVar.iViHarmChartSelected = 0;
                    HarmVoltChart.AxisY.Step = 0;
                    // The comparison is exact, so only a test voltage of exactly 120.0 gets the
                    // 0–150 scale; every other value gets 0–250.
                    if (globalVar.dTestVolt == 120.0)
                    {
                        HarmVoltChart.AxisY.Max = 150;
                        HarmVoltChart.AxisY.Min = 0;
                    }
                    else
                    {
                        HarmVoltChart.AxisY.Max = 250;
                        HarmVoltChart.AxisY.Min = 0;
                    }

                    if (charting == 1)
                    {
                        // A displayed phase above 2 is passed as one less, so 3 becomes 2.
                        if (globalVar.iDisplayedPhase > 2)
                        {
                            DrawVoltHarmChart(globalVar.iDisplayedPhase - 1);
                        }
                        else
                            DrawVoltHarmChart(globalVar.iDisplayedPhase);
                    }

                    // The voltage layout has no peak-hold columns, so 6 to 8 are hidden. Column 5
                    // stays visible.
                    dataGridViewHarm.Columns[6].Visible = false;
                    dataGridViewHarm.Columns[7].Visible = false;
                    dataGridViewHarm.Columns[8].Visible = false;

                    dataGridViewHarm.Columns[1].HeaderText = "Harm. Value";
                    dataGridViewHarm.Columns[4].HeaderText = "% Of V-Fund";
                    dataGridViewHarm.Columns[5].HeaderText = "Result";
                }
                else
                {
                    globalVar.iViHarmChartSelected = 1;
                    // The axis peak is built from the limits as they stand before this call's row
                    // loop refreshes them. Index 0 is skipped by the j > 0 test, so the first
                    // row's limit never sets the scale.
                    globalVar.dCurrHarmLimitsPeak[phase] = 0;
                    for (int j = 0; j < 40; j++)
                    {
                        if (j > 0 && globalVar.dCurrHarmLimits[phase, j] > globalVar.dCurrHarmLimitsPeak[phase])
                            globalVar.dCurrHarmLimitsPeak[phase] = globalVar.dCurrHarmLimits[phase, j];  
                    }

                    HarmCurrChart.AxisY.LabelsFormat.Decimals = 3;
                    // Leaves 50% headroom above the largest limit. For example, limits of 0.20 and
                    // 0.60 give a peak of 0.60 and an axis maximum of 0.90.
                    HarmCurrChart.AxisY.Max = globalVar.dCurrHarmLimitsPeak[phase] * 1.5;
                    HarmCurrChart.AxisY.Min = 0;
                    HarmCurrChart.AxisY.Step = 0;

                    if (charting == 1)
                    {
                        if (globalVar.iDisplayedPhase > 2)
                        {
                            DrawCurrHarmChart(globalVar.iDisplayedPhase - 1);
                        }
                        else
                            DrawCurrHarmChart(globalVar.iDisplayedPhase);
                    }

                    // Column 5 becomes the maximum result, and 6 to 8 show the peak-hold value,
                    // its limit and its percentage.
                    dataGridViewHarm.Columns[5].Visible = true;
                    dataGridViewHarm.Columns[6].Visible = true;
                    dataGridViewHarm.Columns[7].Visible = true;
                    dataGridViewHarm.Columns[8].Visible = true;

                    dataGridViewHarm.Columns[1].HeaderText = "Harm. Ave.";
                    dataGridViewHarm.Columns[4].HeaderText = "Result (Ave.)";
                    dataGridViewHarm.Columns[5].HeaderText = "Result (Max.)";
                }
            }
            // Rows are matched to index j of the per-phase arrays. A skipped row is not touched at
            // all, so its cells keep whatever they showed before.
            for (int j = 0; j < 40; j++)
            {
                // With the waveform flag set, only indexes 0, 1, 2, 4, 6, 8 and 10 are evaluated.
                // The class D filter applies only when the waveform flag is not 1, and it keeps
                // just 2 and 4.
                if (globalVar.iL25WattsWaveformPf == 1)
                {
                    if (j == 3 || j == 5 || j == 7 || j == 9 || j > 10)
                        continue;
                }
                else if (globalVar.iL25WattsClassDPf == 1 && (j == 0 || j == 1 || j == 3 || j > 4))
                    continue;
                
                // A row is re-evaluated against its limits only if its maximum flag is already set
                // or this phase's counter is above zero. Otherwise it goes straight to the plain
                // PASS branch.
                if (globalVar.iMaxPfFlag[phase,j] == 1 || globalVar.iClassAPfCounter[phase] > 0)
                {
                    if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                    {
                        //Class A - Ave
                        globalVar.dCurrHarmLimits[phase,j] = globalVar.dXmlCurrHarmLimits[j] * 0.9;
                        // The average limit is 90% of the configured limit. For example, a
                        // configured 0.5 gives 0.45, and an average of 0.36 is then 80.0%.
                        globalVar.dPctOfLimitsAve[phase,j] = globalVar.runningAveHarm[phase,j] * 100 / globalVar.dCurrHarmLimits[phase,j];
                        dataGridViewHarm.Rows[j].Cells[1].Value = globalVar.runningAveHarm[phase,j].ToString("0.0000");
                        dataGridViewHarm.Rows[j].Cells[2].Value = globalVar.dCurrHarmLimits[phase,j].ToString("0.0000");
                        dataGridViewHarm.Rows[j].Cells[3].Value = globalVar.dPctOfLimitsAve[phase,j].ToString("0.0");

                        // Only a value strictly above 100 fails. The 90% latch is global, so one
                        // failing row marks the whole test.
                        if (globalVar.dPctOfLimitsAve[phase,j] > 100)
                        {
                            globalVar.bClassA90pctFailLatched = true;
                            globalVar.iAvePfFlag[phase,j] = 1;
                        }
                        else
                        {
                            globalVar.iAvePfFlag[phase,j] = 0;
                        }

                        //Class A - Max
                        double dCurrHarmLimitsMax = globalVar.dXmlCurrHarmLimits[j] * 2;

                        // The maximum limit is twice the configured limit. For example, a
                        // configured 0.5 gives 1.0, and a peak-hold of 1.2 gives 120.0%, which
                        // sets the 200% latch.
                        globalVar.dPctOfLimitsMax[phase,j] = globalVar.dPkHoldFilteredCurrHarm[phase,j] * 100 / dCurrHarmLimitsMax;
                        dataGridViewHarm.Rows[j].Cells[6].Value = globalVar.dPkHoldFilteredCurrHarm[phase,j].ToString("0.0000");
                        dataGridViewHarm.Rows[j].Cells[7].Value = dCurrHarmLimitsMax.ToString("0.0000");
                        dataGridViewHarm.Rows[j].Cells[8].Value = globalVar.dPctOfLimitsMax[phase,j].ToString("0.0");

                        if (globalVar.dPctOfLimitsMax[phase,j] > 100)
                        {
                            globalVar.bClassA200pctFailLatched = true;
                            // This rewrites the flag that gated entry to this branch, so a row
                            // whose peak falls back within the limit can leave the branch on a
                            // later call once the counter is 0.
                            globalVar.iMaxPfFlag[phase,j] = 1;

                        }
                        else
                        {
                            globalVar.iMaxPfFlag[phase,j] = 0;
                        }

                        //Class A - 10% of Windows
                        if (globalVar.iClassAPfCounter[phase] > globalVar.iTotalTestWindows * 0.1 )
                        {
                            // Reached only when the counter exceeds a tenth of the windows. With
                            // 100 windows, 11 or more are needed; 10 is not enough.
                            globalVar.bClassACounterFailLatched = true;
                        }
                        
                        //PF
                        if (globalVar.iTestWindow == globalVar.iTotalTestWindows)
                        {
                            // On the final window, any of the 200%, counter or 90% latches shows
                            // FAIL; with none set the row shows PASS.
                            if (!globalVar.bClassA200pctFailLatched && !globalVar.bClassACounterFailLatched
                                && !globalVar.bClassA90pctFailLatched)
                            {
                                dataGridViewHarm.Rows[j].Cells[5].Value = "PASS";
                                dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Green;
                                dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.White;
                                dataGridViewHarm.Rows[j].Cells[6].Style.ForeColor = Color.Black;
                                dataGridViewHarm.Rows[j].Cells[8].Style.ForeColor = Color.Black;
                                columnRow5.HeaderCell.Style.BackColor = Color.LightBlue;
                                columnRow5.HeaderCell.Style.ForeColor = Color.Black;
                            }
                            else
                            {
                                dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Red;
                                dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.Yellow;
                                dataGridViewHarm.Rows[j].Cells[5].Value = "FAIL";
                                dataGridViewHarm.Rows[j].Cells[6].Style.ForeColor = Color.Red;
                                dataGridViewHarm.Rows[j].Cells[8].Style.ForeColor = Color.Red;
                                columnRow5.HeaderCell.Style.BackColor = Color.Red;
                                columnRow5.HeaderCell.Style.ForeColor = Color.Yellow;
                            }
                        }
                        else
                        {
                            // Before the final window, Result (Max.) reflects only this row's
                            // current maximum flag. The average and counter results do not turn it
                            // to HIGH.
                            if (globalVar.iMaxPfFlag[phase,j] == 1)
                            {
                                dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Red;
                                dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.Yellow;
                                dataGridViewHarm.Rows[j].Cells[5].Value = "HIGH";
                                dataGridViewHarm.Rows[j].Cells[6].Style.ForeColor = Color.Red;
                                dataGridViewHarm.Rows[j].Cells[8].Style.ForeColor = Color.Red;
                                columnRow5.HeaderCell.Style.BackColor = Color.Red;
                                columnRow5.HeaderCell.Style.ForeColor = Color.Yellow;
                            }
                            else
                            {
                                dataGridViewHarm.Rows[j].Cells[5].Value = "PASS";
                                dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Green;
                                dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.White;
                                dataGridViewHarm.Rows[j].Cells[6].Style.ForeColor = Color.Black;
                                dataGridViewHarm.Rows[j].Cells[8].Style.ForeColor = Color.Black;
                                // The header goes back to light blue only while the 200% and
                                // counter latches are clear; the 90% latch is not checked here.
                                if (!globalVar.bClassA200pctFailLatched && !globalVar.bClassACounterFailLatched)
                                {
                                    columnRow5.HeaderCell.Style.BackColor = Color.LightBlue;
                                    columnRow5.HeaderCell.Style.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    else
                    {
                        // For any class other than A, a row that reaches this branch is shown as
                        // FAIL. Its limits and flags are not recomputed.
                        dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Red;
                        dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.Yellow;
                        dataGridViewHarm.Rows[j].Cells[5].Value = "FAIL";
                        dataGridViewHarm.Rows[j].Cells[6].Style.ForeColor = Color.Red;
                        dataGridViewHarm.Rows[j].Cells[8].Style.ForeColor = Color.Red;
                        columnRow5.HeaderCell.Style.BackColor = Color.Red;
                        columnRow5.HeaderCell.Style.ForeColor = Color.Yellow;
                    }
                    // Set even when the row above ended as PASS, so from here on no later passing
                    // row recolours the column 5 header.
                    flagClasaAHighMax = true;
                }
                else
                {
                    dataGridViewHarm.Rows[j].Cells[5].Value = "PASS";
                    dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Green;
                    dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.White;
                    dataGridViewHarm.Rows[j].Cells[6].Style.ForeColor = Color.Black;
                    dataGridViewHarm.Rows[j].Cells[8].Style.ForeColor = Color.Black;
                    // The header goes back to light blue only if no earlier row in this call took
                    // the flagged branch. The header colour therefore follows the first flagged
                    // row, not the last row.
                    if (!flagClasaAHighMax)
                    {
                        columnRow5.HeaderCell.Style.BackColor = Color.LightBlue;
                        columnRow5.HeaderCell.Style.ForeColor = Color.Black;
                    }
                }

                // With a zero counter, the cells are rewritten from the stored arrays, replacing
                // what the Class A branch wrote. Column 7 then shows dCurrHarmLimits × 1.5; for
                // example, 0.45 becomes 0.6750.
                if (globalVar.iClassAPfCounter[phase] == 0)
                {
                    dataGridViewHarm.Rows[j].Cells[1].Value = globalVar.runningAveHarm[phase,j].ToString("0.0000");
                    dataGridViewHarm.Rows[j].Cells[2].Value = globalVar.dCurrHarmLimits[phase,j].ToString("0.0000");
                    dataGridViewHarm.Rows[j].Cells[3].Value = globalVar.dPctOfLimitsAve[phase,j].ToString("0.0");


                    dataGridViewHarm.Rows[j].Cells[6].Value = globalVar.dPkHoldFilteredCurrHarm[phase,j].ToString("0.0000");
                    dataGridViewHarm.Rows[j].Cells[7].Value = (globalVar.dCurrHarmLimits[phase,j] * 1.5).ToString("0.0000");
                    dataGridViewHarm.Rows[j].Cells[8].Value = globalVar.dPctOfLimitsMax[phase,j].ToString("0.0");
                }
                // iAvePfFlag is recomputed above only for Class A rows. For other classes it holds
                // whatever value it had on entry.
                if (globalVar.iAvePfFlag[phase,j] == 1)
                {
                    if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                    {
                        // On the final window an average failure is reported as FAIL; before that
                        // it shows as HIGH.
                        if (globalVar.iTestWindow == globalVar.iTotalTestWindows)
                        {
                            dataGridViewHarm.Rows[j].Cells[4].Style.BackColor = Color.Red;
                            dataGridViewHarm.Rows[j].Cells[4].Style.ForeColor = Color.Yellow;
                            dataGridViewHarm.Rows[j].Cells[4].Value = "FAIL";
                            dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Red;
                            dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                            columnRow4.HeaderCell.Style.BackColor = Color.Red;
                            columnRow4.HeaderCell.Style.ForeColor = Color.Yellow;
                        }
                        else
                        {
                            dataGridViewHarm.Rows[j].Cells[4].Style.BackColor = Color.Red;
                            dataGridViewHarm.Rows[j].Cells[4].Style.ForeColor = Color.Yellow;
                            dataGridViewHarm.Rows[j].Cells[4].Value = "HIGH";
                            dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Red;
                            dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                            columnRow4.HeaderCell.Style.BackColor = Color.Red;
                            columnRow4.HeaderCell.Style.ForeColor = Color.Yellow;
                        }
                    }
                    else
                    {
                        // Outside Class A, a set average flag is always a FAIL, whatever the
                        // window.
                        dataGridViewHarm.Rows[j].Cells[4].Style.BackColor = Color.Red;
                        dataGridViewHarm.Rows[j].Cells[4].Style.ForeColor = Color.Yellow;
                        dataGridViewHarm.Rows[j].Cells[4].Value = "FAIL";
                        dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Red;
                        dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                        columnRow4.HeaderCell.Style.BackColor = Color.Red;
                        columnRow4.HeaderCell.Style.ForeColor = Color.Yellow;
                    }
                    // Blocks later passing rows in this call from restoring the column 4 header
                    // colour.
                    flagClasaAHighAve = true;
                }
                else
                {
                    dataGridViewHarm.Rows[j].Cells[4].Value = "PASS";
                    dataGridViewHarm.Rows[j].Cells[4].Style.BackColor = Color.Green;
                    dataGridViewHarm.Rows[j].Cells[4].Style.ForeColor = Color.White;
                    dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                    dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                    // Same first-failure rule as for column 5: the header stays red once any
                    // earlier row in this call failed its average.
                    if (!flagClasaAHighAve)
                    {
                        columnRow4.HeaderCell.Style.BackColor = Color.LightBlue;
                        columnRow4.HeaderCell.Style.ForeColor = Color.Black;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Walks one phase's voltage record, pairing each zero crossing with the one before it. At
        /// every pairing it measures the angle of the current peak and samples the current at 60°
        /// and 90° after the earlier crossing, then checks the third and fifth harmonics. The flags
        /// here are only ever set to 1, except iThirdFifthHarmPf, so any failure seen in a call
        /// stays set.
        /// </summary>
        private void EvaluateLessThan25WWaveform(int phase)
        {
            double upCrossIndex, downCrossIndex;
            double dataPointsAtFindingDegreeShift;
            double voltSum, nextVoltSum, currPeakAngle = 0;
            double startSample = 0, stopSample = 0;
            double currPeakIndex = 0, zeroCrossCurrentPeak = 0, degreeShift;
            // 0 means no crossing seen yet, 1 means the last crossing was upward and 2 means
            // downward. A measurement is made only when the direction alternates.
            int lastCrossing = 0;
            int currIndex;
            
            upCrossIndex = 0;
            downCrossIndex = 0;
   
            // Stopping 6 short keeps the highest index read, i + 5, inside the record.
            for (int i = 0; i < globalVar.iThmsDataPoints - 6; i++)
            {
                // A five-sample running sum of voltage is used instead of raw samples, so one
                // noisy sample near zero cannot register as a crossing. voltSum covers
                // samples i to i+4 and nextVoltSum the same window shifted by one, i+1 to
                // i+5.
                voltSum = globalVar.dVoltData[phase, i] + globalVar.dVoltData[phase, i + 1] + globalVar.dVoltData[phase, i + 2] + globalVar.dVoltData[phase, i + 3] + globalVar.dVoltData[phase, i + 4];
                // Drops the oldest sample and adds the next, giving the sum one sample later
                // without adding all five again.
                nextVoltSum = voltSum - globalVar.dVoltData[phase, i] + globalVar.dVoltData[phase, i + 5];

                // Upward crossing: the summed voltage moves from zero or below to above zero
                // between the two windows.
                if (nextVoltSum > 0 && voltSum <= 0)
                {
                    if (lastCrossing == 2)
                    {
                        // i + 2 is the middle of the five-sample window, taken as the crossing
                        // point.
                        upCrossIndex = i + 2;
                        if (globalVar.dTestFreq == 50)
                        {
                            // At 50 Hz the record is treated as 10 cycles, at 60 Hz as 12. So
                            // iThmsDataPoints / cycles / 2 is samples per half-cycle, and 180 over
                            // that is degrees per sample. Only exactly 50 or 60 is handled; any
                            // other dTestFreq leaves currPeakAngle and the sampling indices
                            // below at their previous values, which start at 0.
                            degreeShift = 180.0 / (globalVar.iThmsDataPoints / 10.0 / 2.0);
                            // The angle runs from the previous downward crossing to the current
                            // peak. For example, with 2000 points at 50 Hz there are 100 samples
                            // per half-cycle and 1.8° per sample, so a peak 50 samples after the
                            // crossing gives 90°.
                            currPeakAngle = (currPeakIndex - downCrossIndex) * degreeShift;
                        }
                        else if (globalVar.dTestFreq == 60)
                        {
                            degreeShift = 180.0 / (globalVar.iThmsDataPoints / 12.0 / 2.0);
                            currPeakAngle = (currPeakIndex - downCrossIndex) * degreeShift;
                        }

                        // dMaxCurrDegree is not reset in this method, so it keeps the angle of
                        // largest magnitude seen, with its sign, across every call.
                        if (Math.Abs(currPeakAngle) > Math.Abs(globalVar.dMaxCurrDegree))
                        {
                            globalVar.dMaxCurrDegree = currPeakAngle;


                            // The phase-angle flag is set once the largest peak angle exceeds 65°
                            // in either direction.
                            if (Math.Abs(globalVar.dMaxCurrDegree) > 65)
                            {
                                globalVar.iPhaseAnglePf = 1;
                            }
                        }


                        if (globalVar.dTestFreq == 50)
                        {
                            // One third of a half-cycle is 60° after the crossing. For 2000 points
                            // at 50 Hz this is 33.33 samples, so a crossing at 100 gives a start
                            // sample of 133.33.
                            dataPointsAtFindingDegreeShift = 0.3333333333333333 * (globalVar.iThmsDataPoints / 10.0 / 2.0);
                            startSample = downCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        else if (globalVar.dTestFreq == 60)
                        {
                            dataPointsAtFindingDegreeShift = 0.3333333333333333 * (globalVar.iThmsDataPoints / 12.0 / 2.0);
                            startSample = downCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        // Convert.ToInt32 rounds to the nearest integer, with halves going to the
                        // even number, so 133.33 reads sample 133.
                        currIndex = Convert.ToInt32(startSample);
                        globalVar.dStartCurrFlow = globalVar.dCurrData[phase, currIndex];

                        // The flag is set only when the current is at most 0.005 and also at most
                        // 5% of dPeakCurr[0]; index 0 is used whatever the phase. Because the
                        // tests are written as negated greater-than comparisons, a NaN sample also
                        // sets the flag.
                        if (!(Math.Abs(globalVar.dStartCurrFlow) > 0.005) && !(Math.Abs(globalVar.dStartCurrFlow) > 0.05 * Math.Abs(globalVar.dPeakCurr[0])))
                        {
                            globalVar.iStartCurrPf = 1;
                        }

                        
                        if (globalVar.dTestFreq == 50)
                        {
                            // Half of a half-cycle is 90° after the crossing. For 2000 points at
                            // 50 Hz, a crossing at 100 gives sample 150.
                            dataPointsAtFindingDegreeShift = 0.5 * (globalVar.iThmsDataPoints / 10.0 / 2.0);
                            stopSample = downCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        else if (globalVar.dTestFreq == 60)
                        {
                            dataPointsAtFindingDegreeShift = 0.5 * (globalVar.iThmsDataPoints / 12.0 / 2.0);
                            stopSample = downCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        currIndex = Convert.ToInt32(stopSample);
                        globalVar.dStopCurrFlow = globalVar.dCurrData[phase, currIndex];

                        if (!(Math.Abs(globalVar.dStopCurrFlow) > 0.005) && !(Math.Abs(globalVar.dStopCurrFlow) > 0.05 * Math.Abs(globalVar.dPeakCurr[0])))
                        {
                            globalVar.iStopCurrPf = 1;
                        }

                        // The pair is classed as rising when the 90° current is larger in
                        // magnitude than the 60° current. The stored pair and the polarity are
                        // replaced only when this crossing's deciding value is larger in magnitude
                        // than the stored one.
                        if (Math.Abs(globalVar.dStartCurrFlow) < Math.Abs(globalVar.dStopCurrFlow))
                        {
                            if (Math.Abs(globalVar.dStartCurrFlow) > Math.Abs(globalVar.dStartCurrFlowMin))
                            {
                                globalVar.dStartCurrFlowMin = globalVar.dStartCurrFlow;
                                globalVar.dStopCurrFlowMin = globalVar.dStopCurrFlow;
                                globalVar.iStartStopCurrPol = 1;                         //rising
                            }
                        }
                        else
                        {
                            if (Math.Abs(globalVar.dStopCurrFlow) > Math.Abs(globalVar.dStopCurrFlowMin))
                            {
                                globalVar.dStartCurrFlowMin = globalVar.dStartCurrFlow;
                                globalVar.dStopCurrFlowMin = globalVar.dStopCurrFlow;
                                globalVar.iStartStopCurrPol = 0;                         //falling
                            }
                        }
                    }
					
                    else
                    {
                    // First crossing, or a repeat in the same direction: the index is only
                    // recorded, because there is no earlier opposite crossing to measure from.
                    upCrossIndex = i + 2;
                    }
            
                    // The peak is reset so that currPeakIndex tracks the peak of the
                    // half-cycle now starting.
                    lastCrossing = 1;
                    // Only the magnitude is cleared; currPeakIndex keeps its old value until a
                    // sample of the new half-cycle with any nonzero current replaces it.
                    zeroCrossCurrentPeak = 0;


                }
                else if (nextVoltSum <= 0 && voltSum > 0)
                {   
                    // This mirrors the upward case: a downward crossing is measured only after an
                    // upward one, against upCrossIndex, and the start and stop indices count from that
                    // upward crossing.
                    if(lastCrossing == 1)
                    {
                        // The angle and the 60°/90° samples are now measured from the previous
                        // upward crossing.
                        downCrossIndex = i + 2;
                        if (globalVar.dTestFreq == 50)
                        {
                            degreeShift = 180.0 / (globalVar.iThmsDataPoints / 10.0 / 2.0);
                            // For example, an upward crossing at 300 with the peak at 340, at 1.8°
                            // per sample, gives 72°. That is above 65° and sets the phase-angle
                            // flag if it is a new maximum.
                            currPeakAngle = (currPeakIndex - upCrossIndex) * degreeShift;

                        }
                        else if (globalVar.dTestFreq == 60)
                        {
                            degreeShift = 180.0 / (globalVar.iThmsDataPoints / 12.0 / 2.0);
                            currPeakAngle = (currPeakIndex - upCrossIndex) * degreeShift;
                        }

                        if (Math.Abs(currPeakAngle) > Math.Abs(globalVar.dMaxCurrDegree))
                        {
                            globalVar.dMaxCurrDegree = currPeakAngle;

                            if (Math.Abs(globalVar.dMaxCurrDegree) > 65)
                            {
                                globalVar.iPhaseAnglePf = 1;
                            }
                        }


                        if (globalVar.dTestFreq == 50)
                        {
                            dataPointsAtFindingDegreeShift = 0.3333333333333333 * (globalVar.iThmsDataPoints / 10.0 / 2.0);
                            // 60° after the upward crossing. For 2000 points at 60 Hz, that is
                            // 83.33 / 3 = 27.78 samples.
                            startSample = upCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        else if (globalVar.dTestFreq == 60)
                        {
                            dataPointsAtFindingDegreeShift = 0.3333333333333333 * (globalVar.iThmsDataPoints / 12.0 / 2.0);
                            startSample = upCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        currIndex = Convert.ToInt32(startSample);
                        globalVar.dStartCurrFlow = globalVar.dCurrData[phase, currIndex];
                        
                        if (!(Math.Abs(globalVar.dStartCurrFlow) > 0.005) && !(Math.Abs(globalVar.dStartCurrFlow) > 0.05 * Math.Abs(globalVar.dPeakCurr[0])))
                        {
                            globalVar.iStartCurrPf = 1;
                        }

                        if (globalVar.dTestFreq == 50)
                        {
                            dataPointsAtFindingDegreeShift = 0.5 * (globalVar.iThmsDataPoints / 10.0 / 2.0);
                            stopSample = upCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        else if (globalVar.dTestFreq == 60)
                        {
                            dataPointsAtFindingDegreeShift = 0.5 * (globalVar.iThmsDataPoints / 12.0 / 2.0);
                            stopSample = upCrossIndex + dataPointsAtFindingDegreeShift;
                        }
                        currIndex = Convert.ToInt32(stopSample);
                        globalVar.dStopCurrFlow = globalVar.dCurrData[phase, currIndex];

                        if (!(Math.Abs(globalVar.dStopCurrFlow) > 0.005) && !(Math.Abs(globalVar.dStopCurrFlow) > 0.05 * Math.Abs(globalVar.dPeakCurr[0])))
                        {
                            globalVar.iStopCurrPf = 1;
                        }

                        if (Math.Abs(globalVar.dStartCurrFlow) < Math.Abs(globalVar.dStopCurrFlow))
                        {
                            if (Math.Abs(globalVar.dStartCurrFlow) > Math.Abs(globalVar.dStartCurrFlowMin))
                            {
                                globalVar.dStartCurrFlowMin = globalVar.dStartCurrFlow;
                                globalVar.dStopCurrFlowMin = globalVar.dStopCurrFlow;
                                globalVar.iStartStopCurrPol = 1;                         //rising
                            }
                        }
                        else
                        {
                            if (Math.Abs(globalVar.dStopCurrFlow) > Math.Abs(globalVar.dStopCurrFlowMin))
                            {
                                globalVar.dStartCurrFlowMin = globalVar.dStartCurrFlow;
                                globalVar.dStopCurrFlowMin = globalVar.dStopCurrFlow;
                                globalVar.iStartStopCurrPol = 0;                         //falling
                            }
                        }
                    }
                    else
                    {
                        // Without a previous upward crossing, this downward crossing is only
                        // recorded, as a base for the next upward one.
                        downCrossIndex = i + 2;
                    }
                    

                    // Recording the direction lets the next upward crossing measure from this one.
                    lastCrossing = 2;
                    zeroCrossCurrentPeak = 0;

                }

                else
                {
                    currIndex = Convert.ToInt32(stopSample);
                    globalVar.dStopCurrFlow = globalVar.dCurrData[phase, i];
                    // Between crossings, track the largest |current| and its index. The crossing
                    // branches read that index as currPeakIndex.
                    if (Math.Abs(globalVar.dCurrData[phase, i]) > zeroCrossCurrentPeak)
                    {
                        // Crossing samples are excluded from the peak search, since only the
                        // no-crossing branch updates the peak.
                        zeroCrossCurrentPeak = Math.Abs(globalVar.dCurrData[phase, i]);  
                        currPeakIndex = i;
                    }
                }
            }

            // Both values are percentages of index 0 of the filtered current. If that divisor is
            // 0, the double division gives infinity or NaN, and either one fails the check below.
            globalVar.dThirdHarm = globalVar.runningAveHarm[phase, 2] * 100 / globalVar.dFilteredCurrHarm[phase, 0];
            globalVar.dFifthHarm = globalVar.runningAveHarm[phase, 4] * 100 / globalVar.dFilteredCurrHarm[phase, 0];

            // Both conditions must hold to pass. For example, 0.43 against 0.50 gives exactly 86,
            // which is not below 86, so the flag is set.
            if (globalVar.dThirdHarm < 86 && globalVar.dFifthHarm < 61)
            {
                globalVar.iThirdFifthHarmPf = 0;
            }
            else
            {
                globalVar.iThirdFifthHarmPf = 1;
            }

            // The overall waveform flag is set here but never cleared. Once it is set,
            // UpdateCurrHarmGrid refreshes only the reduced set of rows.
            if (globalVar.iPhaseAnglePf == 1 || globalVar.iStartCurrPf == 1 || globalVar.iStopCurrPf == 1 || globalVar.iThirdFifthHarmPf == 1)
            {
                globalVar.iL25WattsWaveformPf = 1;
            }
        }

        #region VoltHarm Functions
        /// <summary>
        /// Compares each peak voltage harmonic with its limit, stores a per-row flag whatever tab
        /// is selected, and writes grid cells and header colours only while the voltage chart tab
        /// is selected.
        /// </summary>
        public void UpdateVoltHarmGrid(int phase)
        {
            double voltHarm, voltHarmPct, voltHarmPctOfFund =0;
            // A new harmFunc is assigned to the form's hFunction field on every call, even when
            // ReadHarmLimits is not called on it.
            hFunction = new harmFunc();

            if (phase > 2)
            {
                phase = globalVar.iLastPhaseDisplay;
            }

            // Limits are read only on the first test window; every later window reuses them.
            if (globalVar.iTestWindow == 1)
            {
                hFunction.ReadHarmLimits(0);
            }


            if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
            {
                // The column 4 header is reset here because in this layout the column shows a
                // percentage, not a pass/fail result.
                DataGridViewColumn columnRow4 = dataGridViewHarm.Columns[4];
                columnRow4.HeaderCell.Style.BackColor = Color.LightBlue;
                columnRow4.HeaderCell.Style.ForeColor = Color.Black;
            }

            for (int j = 0; j < 40; j++)
            {
                voltHarm = globalVar.dPeakVoltHarm[phase, j];
                // For example, a peak of 1.2 against a limit of 1.5 gives 80.0%. If the limit is
                // 0, the result is infinity, or NaN when the peak is also 0; a NaN fails no
                // comparison below and shows OK.
                voltHarmPct = voltHarm * 100 / globalVar.dVoltHarmLimits[j];

                // The test does not depend on j, so either every row gets a percentage of the
                // fundamental or, when index 0 is zero or negative, all of them keep 0. Row 0
                // itself always shows 100.000 when the test passes.
                if (globalVar.dPeakVoltHarm[phase,0] > 0)
                    voltHarmPctOfFund = globalVar.dPeakVoltHarm[phase, j] / globalVar.dPeakVoltHarm[phase, 0] * 100;


                if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
                {
                    //select harm voltage chart tab
                    dataGridViewHarm.Rows[j].Cells[1].Value = voltHarm.ToString("0.0000");
                    dataGridViewHarm.Rows[j].Cells[2].Value = globalVar.dVoltHarmLimits[j].ToString("0.0000");
                    dataGridViewHarm.Rows[j].Cells[3].Value = voltHarmPct.ToString("0.0");
                    dataGridViewHarm.Rows[j].Cells[4].Value = voltHarmPctOfFund.ToString("0.000");
                    dataGridViewHarm.Rows[j].Cells[4].Style.BackColor = Color.LightCyan;
                    dataGridViewHarm.Rows[j].Cells[4].Style.ForeColor = Color.Black;
                }

                if (j > 0)
                {
                    // Harmonic rows only fail when strictly above their limit; exactly 100% is OK.
                    if (voltHarmPct > 100)
                    {
                        globalVar.iVoltHarmPfFlag[phase, j] = 1;

                        if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
                        {
                            //select harm voltage chart tab
                            dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Yellow;
                            dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.Black;
                            dataGridViewHarm.Rows[j].Cells[5].Value = "HIGH";
                            dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                            dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        globalVar.iVoltHarmPfFlag[phase, j] = 0;
                        if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
                        {
                            //select harm voltage chart tab
                            dataGridViewHarm.Rows[j].Cells[5].Value = "OK";
                            dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Green;
                            dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.White;
                            dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                            dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }
                else
                {
                    // Row 0 must lie within 98–102% of its limit value. Either deviation shows
                    // HIGH, so 97.5% is flagged and 101% is OK.
                    if (voltHarmPct < 98 || voltHarmPct > 102)
                    {
                        globalVar.iVoltHarmPfFlag[phase, j] = 1;

                        if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
                        {
                            //select harm voltage chart tab
                            dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Yellow;
                            dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.Black;
                            dataGridViewHarm.Rows[j].Cells[5].Value = "HIGH";
                            dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                            dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        globalVar.iVoltHarmPfFlag[phase, j] = 0;
                        if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
                        {
                            //select harm voltage chart tab
                            dataGridViewHarm.Rows[j].Cells[5].Value = "OK";
                            dataGridViewHarm.Rows[j].Cells[5].Style.BackColor = Color.Green;
                            dataGridViewHarm.Rows[j].Cells[5].Style.ForeColor = Color.White;
                            dataGridViewHarm.Rows[j].Cells[1].Style.ForeColor = Color.Black;
                            dataGridViewHarm.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }
            }
            if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
            {
                // The header becomes yellow if any row is flagged, and light blue otherwise.
                for (int j = 0; j < 40; j++)
                {
                    if (globalVar.iVoltHarmPfFlag[phase, j] == 1)
                    {
                        DataGridViewColumn columnRow5 = dataGridViewHarm.Columns[5];
                        columnRow5.HeaderCell.Style.BackColor = Color.Yellow;
                        columnRow5.HeaderCell.Style.ForeColor = Color.Black;
                        // Setting j to 40 ends the loop after this pass, so a later unflagged row
                        // cannot turn the header back to light blue.
                        j = 40;
                    }
                    else
                    {
                        DataGridViewColumn columnRow5 = dataGridViewHarm.Columns[5];
                        columnRow5.HeaderCell.Style.BackColor = Color.LightBlue;
                        columnRow5.HeaderCell.Style.ForeColor = Color.Black;
                    }
                }
            }
        }
        #endregion
    }
}
