/*
 * Re-analyses one stored window for one phase: it takes the current channels from configuration,
 * parses the shared buffer ushortArray at the given window, runs harmonic or flicker analysis,
 * then updates progress and display. It never changes iTestWindow, so the progress bar and the
 * completion check depend on the value set elsewhere. On the last window it stops the test outside
 * simulation, derives per-phase pass flags much as ExecTasks does, sets the flicker result and
 * warns about Class C or D power latches. It plays no sound, shows no banner and leaves bNewData
 * set.
 */
using System;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// window is the sub-window passed to ParseAquiredData on the harmonic paths; flicker
        /// always parses sub-window 0.
        /// </summary>
        public void ReplayOneWindowTasks(int phase, int window)
        {
            int currChanLow = 0, currChanStart = 1, currChanHigh = 2;

            // Created here but not used in this method.
            hMccDT = new MccDaqTasks();

            {
                               
                // Channels always come from configuration, with no module-type or per-phase choice
                // as in ExecTasks, and currChanLow stays 0.
                currChanStart = globalVar.iCurrChanelLow;
                currChanHigh = globalVar.iCurrChanelHigh;
            }
        

            // Without a new block nothing runs, including the completion check.
            if (globalVar.bNewData)
            {
                // Single-phase replay: progress is shown first, then one harmonic pass with
                // plotting at the given window and one flicker pass over sub-window 0. The peak
                // current is cleared before each parse.
                if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                {
                    if (globalVar.iTestWindow > 0 &&
                         globalVar.iTestWindow < globalVar.iTotalTestWindows)
                    {
                        toolStripProgressBarTest.Value = globalVar.iTestWindow;
                    }

                    globalVar.dPeakCurr[phase] = 0;
                    ParseAquiredData(ushortArray, phase, currChanLow, currChanStart, currChanHigh, currChanRef, window);
                    PerformHarmTasks(phase, 1);
                    globalVar.dPeakCurr[phase] = 0;
                    ParseAquiredData(ushortArray, phase, currChanLow, currChanStart, currChanHigh, currChanRef, 0);
                    PerformFlkTasks(phase, 1);
                   
                }

                else
                {
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm || globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                    {
                        ParseAquiredData(ushortArray, phase, currChanLow, currChanStart, currChanHigh, currChanRef, window);
                        // subWindow is the value ExecTasks last left, not window. Plot flag 1 is sent
                        // only when the shared counter reaches exactly 15, which also resets it.
                        if (subWindow == 4)
                        {
                            globalVar.iReadyToPlotCounts++;
                        }
                        // For example, with the counter at 14 and subWindow at 4, the counter
                        // becomes 15, is reset to 0 and flag 1 is passed. Any other count passes
                        // flag 0.
                        if (globalVar.iReadyToPlotCounts == 15)
                        {
                            globalVar.iReadyToPlotCounts = 0;
                            PerformHarmTasks(phase, 1);

                        }
                        else
                        {
                            PerformHarmTasks(phase, 0);

                        }

                        globalVar.dPeakCurr[phase] = 0;

                        if (globalVar.iTestWindow > 0 &&
                            globalVar.iTestWindow < globalVar.iTotalTestWindows)
                        {
                            toolStripProgressBarTest.Value = globalVar.iTestWindow;
                        }
                        if (globalVar.iTestWindow > 0)
                        {
                            DisplayMeasData(globalVar.iDisplayedPhase);

                        }
                    }
                    else
                    {
                        // Here the flag is only cleared, not used to count a window. Phase 2 sets
                        // it again, and the next ExecTasks tick counts a window on phase 0.
                        if (globalVar.bUpdateFlkWindow == true)
                        {
                            globalVar.bUpdateFlkWindow = false;
                        }

                        if (phase > 1)
                        {
                            globalVar.bUpdateFlkWindow = true;
                        }
                        ParseAquiredData(ushortArray, phase, currChanLow, currChanStart, currChanHigh, currChanRef, 0);
                        PerformFlkTasks(phase, 1);

                        if (globalVar.iTestWindow > 0 &&
                            globalVar.iTestWindow < globalVar.iTotalTestWindows)
                        {
                            toolStripProgressBarTest.Value = globalVar.iTestWindow;
                        }
                        if (globalVar.iTestWindow > 0)
                        {
                            DisplayFlkMeasData(globalVar.iDisplayedPhase);
                        }
                    }
                }

                //
                // Have we test for all the test windows
                //
                if (globalVar.iTestWindow == globalVar.iTotalTestWindows)
                {
                    //
                    //  Enable reply button
                    //
                    globalVar.bReplayTestCompleted = true;
                    //
                    //  Stop test
                    //
                    if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE || phase == 2 )
                    {
                        // Reached only for single-phase tests or on phase 2. StopProgram is
                        // skipped in simulation, but the results below are still derived.
                        if (!globalVar.bSimMode)
                        {
                            StopProgram();
                        }


                        toolStripStatusLabelHF.Text = "  Completed test at window #" + globalVar.iTestWindow;
                        statusStripHF.Refresh();

                        // Both flags start from pass. Unlike ExecTasks, the Class A branch here is
                        // chosen by iTestClassLimitsSelected alone, whatever the test type.
                        globalVar.bOverAllCurrHarmPass[phase] = true;
                        globalVar.bOverAllVoltHarmPass[phase] = true;

                        if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                        {
                            if (globalVar.bClassA90pctFailLatched)
                            {
                                globalVar.bOverAllCurrHarmPass[phase] = false;
                            }
                            if (globalVar.bClassA200pctFailLatched)
                            {
                                globalVar.bOverAllCurrHarmPass[phase] = false;
                            }
                            if (globalVar.bClassACounterFailLatched)
                            {
                                globalVar.bOverAllCurrHarmPass[phase] = false;
                            }

                            for (int i = 0; i < 20; i++)
                            {
                                if (globalVar.iAvePfFlag[phase, i] == 1)
                                {
                                    globalVar.bOverAllCurrHarmPass[phase] = false;
                                }
                            }
                            if (globalVar.b150pctFailLatched[phase] == false
                            && globalVar.bOverAllCurrHarmPass[phase] == true)
                            {
                                if (globalVar.dHarmClassAPohc[phase] <
                                    globalVar.dHarmClassAPohcLimit)
                                {
                                    globalVar.bClassAPohcFailFlag = false;
                                    globalVar.bUsedPohcToPass = true;
                                }
                                else
                                {
                                    // A POHC at or above the limit sets bClassAPohcFailFlag only;
                                    // bOverAllCurrHarmPass keeps its true value.
                                    globalVar.bClassAPohcFailFlag = true;
                                }
                            }
                        }
                        else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
                        {
                            // Same Class C rule as in ExecTasks: only flags 1, 1, 1 clear the
                            // current pass.
                            if (globalVar.iL25WattsClassDPf == 1)
                            {
                                if (globalVar.iL25WattsWaveformPf == 1)
                                {
                                    if (globalVar.iL25WattsThdHarmPf == 1)
                                    {
                                        globalVar.bOverAllCurrHarmPass[phase] = false;
                                    }

                                    else
                                    {
                                        globalVar.bOverAllCurrHarmPass[phase] = true;
                                    }
                                }
                                else
                                {
                                    globalVar.bOverAllCurrHarmPass[phase] = true;
                                }
                            }
                        }
                        else
                        {
                            // Any of the 40 max or average flags at 1 fails the phase.
                            for (int j = 0; j < 40; j++)
                            {
                                if (globalVar.iMaxPfFlag[phase, j] == 1)
                                {
                                    globalVar.bOverAllCurrHarmPass[phase] = false;
                                }
                                if (globalVar.bOverAllCurrHarmPass[phase] == true
                                && globalVar.iAvePfFlag[phase, j] == 1)
                                {
                                    globalVar.bOverAllCurrHarmPass[phase] = false;
                                }

                            }
                        }

                        // Voltage harmonics fail the phase if any of the 40 flags is 1, for every
                        // limit class.
                        for (int k = 0; k < 40; k++)
                        {
                            if (globalVar.iVoltHarmPfFlag[phase, k] == 1)
                            {
                                globalVar.bOverAllVoltHarmPass[phase] = false;
                            }
                        }

                        // The single-phase flicker result here depends on the phase latch alone
                        // and is set for every test type, not only flicker.
                        if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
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
                                txtFlkTestResult.ForeColor = System.Drawing.Color.Chartreuse;
                                globalVar.bOverAllFlkPass = true;
                            }
                        }

                        // Power-range warnings are shown only for harmonic tests, and each warning
                        // names a single phase.
                        if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm || globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                        {
                            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsD)
                            {
                                // The latches of all three phases are checked, and the message
                                // names the first phase out of range.
                                if (globalVar.bClassDMoreThan600wLatched[0] ||
                                    globalVar.bClassDMoreThan600wLatched[1] ||
                                    globalVar.bClassDMoreThan600wLatched[2] ||
                                    globalVar.bClassDLessThan75wLatched[0] ||
                                    globalVar.bClassDLessThan75wLatched[1] ||
                                    globalVar.bClassDLessThan75wLatched[2])
                                {
                                    if (globalVar.bClassDMoreThan600wLatched[0] || globalVar.bClassDLessThan75wLatched[0])
                                        MessageBox.Show("power on phase A is outside of Class-D limits (75W - 600W).",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (globalVar.bClassDMoreThan600wLatched[1] || globalVar.bClassDLessThan75wLatched[1])
                                        MessageBox.Show("power on phase B is outside of Class-D limits (75W - 600W).",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else
                                        MessageBox.Show("power on phase C is outside of Class-D limits (75W - 600W).",
                                        "Invalid Test", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                }
                            }

                            // Phases are tested A, B, C in order. The final else names phase C
                            // because the outer check has already shown that some latch is set.
                            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                            {
                                if (globalVar.bClassCMoreThan25wLatched[0] ||
                                    globalVar.bClassCMoreThan25wLatched[1] ||
                                    globalVar.bClassCMoreThan25wLatched[2] ||
                                    globalVar.bClassCLessThan5wLatched[0] ||
                                    globalVar.bClassCLessThan5wLatched[1] ||
                                    globalVar.bClassCLessThan5wLatched[2])
                                {
                                    if (globalVar.bClassCMoreThan25wLatched[0] || globalVar.bClassCLessThan5wLatched[0])
                                        MessageBox.Show("power is on phase A outside of Class-C limits (5W - 25W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (globalVar.bClassCMoreThan25wLatched[1] || globalVar.bClassCLessThan5wLatched[1])
                                        MessageBox.Show("power is on phase B outside of Class-C limits (5W - 25W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else
                                        MessageBox.Show("power is on phase C outside of Class-C limits (5W - 25W). Test is being aborted.",
                                        "Invalid Test", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);

                                }
                            }
                            else if (globalVar.iTestClassJisLimitsSelected == (int)ClassType.ClsC && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                            {
                                // This branch is reached only when the standard Class C harmonic
                                // check above does not apply.
                                if (globalVar.bClassCMoreThan25wLatched[0] ||
                                    globalVar.bClassCMoreThan25wLatched[1] ||
                                    globalVar.bClassCMoreThan25wLatched[2]||
                                    globalVar.bClassCLessThan5wLatched[0] ||
                                    globalVar.bClassCLessThan5wLatched[1] ||
                                    globalVar.bClassCLessThan5wLatched[2])
                                {
                                    if (globalVar.bClassCMoreThan25wLatched[0] || globalVar.bClassCLessThan5wLatched[0])
                                        MessageBox.Show("power is on phase A outside of Class-C limits (5W - 35W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (globalVar.bClassCMoreThan25wLatched[1] || globalVar.bClassCLessThan5wLatched[1])
                                        MessageBox.Show("power is on phase B outside of Class-C limits (5W - 35W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else
                                        MessageBox.Show("power is on phase C outside of Class-C limits (5W - 35W). Test is being aborted.",
                                        "Invalid Test", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);

                                }
                            }
                        }
                        else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                        {
                            // The three-phase flicker result is decided here, on phase 2, from all
                            // three latches; the single-phase result was set above.
                            if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
                            {
                                if (globalVar.iFlkTestResultLatched[0] == 0 &&
                                    globalVar.iFlkTestResultLatched[1] == 0 &&
                                    globalVar.iFlkTestResultLatched[2] == 0)
                                {
                                    txtFlkTestResult.Text = "PASS";
                                    txtFlkTestResult.ForeColor = System.Drawing.Color.Chartreuse;
                                    globalVar.bOverAllFlkPass = true;
                                }
                                else
                                {
                                    txtFlkTestResult.Text = "FAIL";
                                    txtFlkTestResult.ForeColor = System.Drawing.Color.Red;
                                    globalVar.bOverAllFlkPass = false;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
