/*
 * Drives periodic analysis of acquired data: each timer tick runs ExecTasks for every phase in
 * order, which picks that phase's current channels, parses the shared buffer ushortArray into
 * sub-windows and feeds each to harmonic or flicker analysis, then updates progress and display.
 * Progress and results pass through globalVar: iTestWindow, bNewData and the latches the analysis
 * sets. When iTestWindow reaches iTotalTestWindows it stops the test, warns about Class C or D
 * power latches, derives per-phase pass flags, plays a sound and shows the result banner.
 * rbtnSelectImpUsed records the flicker impedance and sets the matching outputs and source
 * command.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Kept as a field rather than a local, so its value outlives the call and
        /// ReplayOneWindowTasks can read it. When a harmonic sub-window loop below finishes
        /// normally it holds 5; after a simulated abort it holds 7, because it is set to 6 and then
        /// incremented once more.
        /// </summary>
        private int subWindow;
        /// <summary>
        /// Replaced with a fresh instance by ExecTasks, ReplayOneWindowTasks and rbtnSelectImpUsed;
        /// of these, only rbtnSelectImpUsed calls methods on it.
        /// </summary>
        private MccDaqTasks hMccDT { get; set; }

        /// <summary>
        /// Called by the Timer control
        /// </summary>
        private void timerPlot_Tick(object sender, EventArgs e)
        {
            // iTestPhase is used directly as the phase count: a value of 3 runs phases 0, 1 and 2
            // in that order within one tick. For three-phase tests the end-of-test code relies on
            // phase 2 running last, since that pass shows the banner and clears bNewData.
            for (int i = 0; i < globalVar.iTestPhase; i++)
            {
                ExecTasks(i);
            }
        }

        /// <summary>
        /// Processes one phase of the current data block and returns nothing; all results go to
        /// globalVar and form controls. A phase above 2 keeps the default channels on the
        /// fixed-channel path.
        /// </summary>
        private void ExecTasks(int phase)
        {
            // Defaults used when no branch below replaces them. currChanLow is changed only on the
            // fixed-channel path, so with module type 1 or in simulation it stays 0.
            int currChanLow =0, currChanStart = 1, currChanHigh = 2;

            hMccDT = new MccDaqTasks();

            // In hardware mode, module type 1 reads the start and high channels from configuration
            // for every phase. Other modules use a fixed triple per phase; for example, phase 1
            // gives low 3, start 4 and high 4. For phase 0 the start channel (2) is above the high
            // channel (1).
            if (!globalVar.bSimMode)
            {
                if (globalVar.iModuleType == 1)
                {
                    currChanStart = globalVar.iCurrChanelLow;
                    currChanHigh = globalVar.iCurrChanelHigh;
                }
                else if (phase == 0)
                {
                    currChanLow = 0;
                    currChanHigh = 1;
                    currChanStart = 2;
                }
                else if (phase == 1)
                {
                    currChanLow = 3;
                    currChanStart = 4;
                    currChanHigh = 4;
                }
                else if (phase == 2)
                {
                    currChanLow = 5;
                    currChanStart = 6;
                    currChanHigh = 6;
                }
            }
            else
            {
                // Simulation uses the configured channels whatever the phase or module type, so
                // every phase reads the same start and high channels.
                currChanStart = globalVar.iCurrChanelLow;
                currChanHigh = globalVar.iCurrChanelHigh;
            }

            // Without a new block, nothing below runs, including the completion check.
            if (globalVar.bNewData)
            {
                // Single phase: the block is analysed as five sub-windows (subWindow 0..4), each with
                // harmonic plotting (flag 1). The whole block is then parsed again at sub-window 0
                // for flicker.
                if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                {
                    for (subWindow = 0; subWindow < 5; subWindow++)
                    {
                        // The counter advances once per sub-window, so each single-phase block
                        // adds 5. The progress bar is written only while the counter is strictly
                        // between 0 and iTotalTestWindows, so the final window leaves it at its
                        // previous value.
                        globalVar.iTestWindow++;

                        if (globalVar.iTestWindow > 0 &&
                             globalVar.iTestWindow < globalVar.iTotalTestWindows)
                        {
                            toolStripProgressBarTest.Value = globalVar.iTestWindow;
                        }

                        // Each call reparses the shared buffer for the given sub-window index,
                        // using the channels chosen above and the constant currChanRef.
                        ParseAquiredData(ushortArray, phase, currChanLow, currChanStart, currChanHigh, currChanRef, subWindow);
                        PerformHarmTasks(phase, 1);
                        // Cleared after each analysed sub-window so the peak current of one window
                        // does not carry into the next.
                        globalVar.dPeakCurr[phase] = 0;

                        // A simulated abort sets subWindow to 6; after the loop increment it fails
                        // the < 5 test. The flicker pass below still runs.
                        if (globalVar.bSimMode && globalVar.bTestAborted)
                        {
                            subWindow = 6;
                        }
                    }
                    ParseAquiredData(ushortArray, phase, currChanLow, currChanStart, currChanHigh, currChanRef, 0);
                    PerformFlkTasks(phase, 1);
                }

                else
                {
                    // Three-phase harmonic path, shared by the standard and JIS harmonic tests.
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm || globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)     //0--Class A ; 1--Class Aj
                    {
                        for (subWindow = 0; subWindow < 5; subWindow++)
                        {
                            // Only phase 0 advances the window counter. A full three-phase tick
                            // therefore adds 5 windows, not 15, and phases 1 and 2 work on the
                            // same window number.
                            if (phase == 0)
                            {
                                globalVar.iTestWindow++;
                            }

                            ParseAquiredData(ushortArray, phase, currChanLow, currChanStart, currChanHigh, currChanRef, subWindow);
                            // At sub-window 4 the counter is incremented and then zeroed at once,
                            // so every block leaves it at 0. PerformHarmTasks gets plot flag 1
                            // only for sub-window 4 and flag 0 for sub-windows 0 to 3.
                            if (subWindow == 4)
                            {
                                globalVar.iReadyToPlotCounts++;
                            }
                            if (subWindow == 4)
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

                            // A simulated abort ends the loop early, as on the single-phase path,
                            // and the remaining sub-windows are skipped.
                            if (globalVar.bSimMode && globalVar.bTestAborted)
                            {
                                subWindow = 6;
                            }
                        }
                        // Shows the phase the user selected for display rather than the one just
                        // processed, so each phase pass refreshes the same view.
                        if (globalVar.iTestWindow > 0)
                        {
                            DisplayMeasData(globalVar.iDisplayedPhase);

                        }
                    }
                    else
                    {
                        // Flicker counts one window per tick, one tick late: phase 2 sets
                        // bUpdateFlkWindow and phase 0 of the next tick consumes it. For example,
                        // tick 1 adds nothing and leaves the flag set; in tick 2, phase 0 adds 1
                        // and clears it, and phase 2 sets it again.
                        if (globalVar.bUpdateFlkWindow == true)
                        {
                            globalVar.iTestWindow++;
                            globalVar.bUpdateFlkWindow = false;
                        }

                        if (phase > 1)
                        {
                            globalVar.bUpdateFlkWindow = true;
                        }
                        // Flicker always parses from sub-window 0 and requests plotting on every
                        // pass.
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
                    if (!globalVar.bSimMode)
                    {
                        if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
                        {
                            // The acquisition timer stops before any warning box below, so no
                            // tick runs this block again while a box is open; StopProgram follows
                            // on phase 2.
                            tmrAInScan.Enabled = false;

                            if (phase == 2)
                            {
                                StopProgram();

                                // The Class D latches of every phase are read here, and each
                                // phase out of range gets its message.
                                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsD)
                                {
                                    for (int p = 0; p < 3; p++)
                                    {
                                        if (globalVar.bClassDMoreThan600wLatched[p] || globalVar.bClassDLessThan75wLatched[p])
                                        {
                                            if (p == 0)
                                                MessageBox.Show("power on phase A is outside of Class-D limits (75W - 600W).",
                                               "Invalid Test", MessageBoxButtons.OK,
                                               MessageBoxIcon.Warning);
                                            else if (p == 1)
                                                MessageBox.Show("power on phase B is outside of Class-D limits (75W - 600W).",
                                               "Invalid Test", MessageBoxButtons.OK,
                                               MessageBoxIcon.Warning);
                                            else if (p == 2)
                                                MessageBox.Show("power on phase C is outside of Class-D limits (75W - 600W).",
                                                "Invalid Test", MessageBoxButtons.OK,
                                                MessageBoxIcon.Warning);
                                        }
                                    }
                                }

                            }

                            // These Class C checks look only at the phase just processed. In a
                            // three-phase test, all three phases reach this block in the same
                            // tick, because the counter advances only at phase 0, so each phase
                            // shows its own warning.
                            if ((globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm))
                            {
                                if ((globalVar.bClassCMoreThan25wLatched[phase] || globalVar.bClassCLessThan5wLatched[phase] ))
                                {
                                        if(phase==0)
                                            MessageBox.Show("power is on phase A outside of Class-C limits (5W - 25W). Test is being aborted.",
                                           "Invalid Test", MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning);
                                        else if (phase == 1)
                                            MessageBox.Show("power is on phase B outside of Class-C limits (5W - 25W). Test is being aborted.",
                                           "Invalid Test", MessageBoxButtons.OK,
                                           MessageBoxIcon.Warning);
                                        else if (phase == 2)
                                            MessageBox.Show("power is on phase C outside of Class-C limits (5W - 25W). Test is being aborted.",
                                            "Invalid Test", MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
                                    
                                }
                            }
                            // The JIS check reads the same latch arrays as the standard check
                            // above; only the message text differs.
                            if ((globalVar.iTestClassJisLimitsSelected == (int)ClassType.ClsC && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm))
                            {
                                if ((globalVar.bClassCMoreThan25wLatched[phase] || globalVar.bClassCLessThan5wLatched[phase]))
                                {
                                    if (phase == 0)
                                        MessageBox.Show("power is on phase A outside of Class-C limits (5W - 35W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 1)
                                        MessageBox.Show("power is on phase B outside of Class-C limits (5W - 35W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 2)
                                        MessageBox.Show("power is on phase C outside of Class-C limits (5W - 35W). Test is being aborted.",
                                        "Invalid Test", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);

                                }
                            }
                        }
                        else
                        {
                            // Single-phase test: the test stops right away, and only this phase's
                            // Class D and Class C latches are read. The three-phase path, by
                            // contrast, reads the Class D latches of all three phases.
                            StopProgram();


                            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsD)
                            {
                                if (globalVar.bClassDMoreThan600wLatched[phase] || globalVar.bClassDLessThan75wLatched[phase])
                                {

                                    if (phase == 0)
                                        MessageBox.Show("power on phase A is outside of Class-D limits (75W - 600W).",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 1)
                                        MessageBox.Show("power on phase B is outside of Class-D limits (75W - 600W).",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 2)
                                        MessageBox.Show("power on phase C is outside of Class-D limits (75W - 600W).",
                                        "Invalid Test", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                }
                            }

                            // As on the three-phase path, each Class C check belongs to its
                            // test type.
                            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                            {
                                if ((globalVar.bClassCMoreThan25wLatched[phase] || globalVar.bClassCLessThan5wLatched[phase]))
                                {
                                    if (phase == 0)
                                        MessageBox.Show("power is on phase A outside of Class-C limits (5W - 25W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 1)
                                        MessageBox.Show("power is on phase B outside of Class-C limits (5W - 25W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 2)
                                        MessageBox.Show("power is on phase C outside of Class-C limits (5W - 25W). Test is being aborted.",
                                        "Invalid Test", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                }
                            }
                            if (globalVar.iTestClassJisLimitsSelected == (int)ClassType.ClsC && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                            {
                                if ((globalVar.bClassCMoreThan25wLatched[phase] || globalVar.bClassCLessThan5wLatched[phase]))
                                {
                                    if (phase == 0)
                                        MessageBox.Show("power is on phase A outside of Class-C limits (5W - 35W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 1)
                                        MessageBox.Show("power is on phase B outside of Class-C limits (5W - 35W). Test is being aborted.",
                                       "Invalid Test", MessageBoxButtons.OK,
                                       MessageBoxIcon.Warning);
                                    else if (phase == 2)
                                        MessageBox.Show("power is on phase C outside of Class-C limits (5W - 35W). Test is being aborted.",
                                        "Invalid Test", MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning);
                                }
                            }
                        }  
                    }

                    // Reports the window count reached, which equals iTotalTestWindows at this
                    // point.
                    toolStripStatusLabelHF.Text = "  Completed test at window #" + globalVar.iTestWindow;
                    // Refresh repaints the status strip immediately, so the text is visible before
                    // any modal box below opens.
                    statusStripHF.Refresh();

                    // Both pass flags start true for this phase. The checks below only clear them,
                    // except the Class C branch, which may set the current flag true again.
                    globalVar.bOverAllCurrHarmPass[phase] = true;
                    globalVar.bOverAllVoltHarmPass[phase] = true;

                     
                    // Class A rules apply to the standard harmonic test with Class A limits, and
                    // to the JIS harmonic test with JIS limit selection 0 or 1.
                    if ((globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm && globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA )
                        || ((globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm && globalVar.iTestClassJisLimitsSelected == 0) 
                             || (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm && globalVar.iTestClassJisLimitsSelected == 1)))
                    
                    {
                        // These three Class A latches are not indexed by phase, so any one of them
                        // fails every phase evaluated.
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

                        // Only the first 20 entries of this phase's average flags are checked on
                        // the Class A path, against 40 on the other paths.
                        for (int i = 0; i < 20; i++)
                        {
                            if (globalVar.iAvePfFlag[phase, i] == 1)
                            {
                                globalVar.bOverAllCurrHarmPass[phase] = false;
                            }
                        }

                        // POHC is tested only while the phase still passes and no 150% latch is
                        // set. For example, with a limit of 0.4, a POHC of 0.3 passes and sets
                        // bUsedPohcToPass, while 0.4 or more fails the phase.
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
                                    globalVar.bClassAPohcFailFlag = true;
                                    globalVar.bOverAllCurrHarmPass[phase] = false;
                                }
                            }
                        
                    }
                    else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
                    {
                        // Class C clears the current result only when all three L25W flags are 1;
                        // for example, flags 1, 1, 0 give a pass. When iL25WattsClassDPf is not 1,
                        // the flag keeps its initial true.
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
                        // Other limit classes fail the phase if any of the 40 entries has its max
                        // or average flag at 1. Checking the average flag only while the phase
                        // still passes gives the same result as checking both.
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
                   

                    // Voltage harmonics are judged the same way for every limit class: any of the
                    // 40 flags at 1 fails the phase.
                    for (int k = 0; k < 40; k++)
                    {
                        if (globalVar.iVoltHarmPfFlag[phase, k] == 1)
                        {
                            globalVar.bOverAllVoltHarmPass[phase] = false;
                        }
                    }
                 
                    // In a three-phase harmonic test this runs once per phase, so a sound plays
                    // for each phase's own result.
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm || globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                    {
                        if (globalVar.bOverAllCurrHarmPass[phase] == true)
                        {
                            PlayAudio(globalVar.sTestPassWave);
                        }
                        else
                        {
                            PlayAudio(globalVar.sTestFailWave);
                        }
                    }
                    else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                    {
                        if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                        {
                            // Single-phase flicker fails on this phase's result latch, or on the
                            // current-variation or peak-above-20 A latch.
                            if (globalVar.iFlkTestResultLatched[phase] == 1)
                            {
                                txtFlkTestResult.Text = "FAIL";
                                txtFlkTestResult.ForeColor = System.Drawing.Color.Red;
                                globalVar.bOverAllFlkPass = false;
                            }
                            else if (globalVar.iFlkCurrVariationLatched==1 || 
                                     globalVar.iFlkIpkExceeds20ALatched ==1)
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
                        else if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
                        {
                            // Three-phase flicker passes only when all three phase latches are 0.
                            // Since each phase reaches this block, the result text is rewritten on
                            // every phase pass.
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
                        // The sound follows bOverAllFlkPass, which keeps its previous value if
                        // iTestPhase is neither single- nor three-phase.
                        if (globalVar.bOverAllFlkPass == true)
                        {
                            PlayAudio(globalVar.sTestPassWave);
                        }
                        else
                        {
                            PlayAudio(globalVar.sTestFailWave);
                        }
                    }

                   
                    // The modal banner blocks until it is closed. Three-phase tests show it once,
                    // after phase 2; single-phase tests show it each time they complete. Dispose
                    // is needed because a form shown with ShowDialog is not disposed when it
                    // closes.
                    if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
                    {
                        if (phase == 2)
                        {
                            frmBanner resulForm = new frmBanner();
                            resulForm.ShowDialog();
                            resulForm.Dispose();
                        }
                        
                    }
                    else
                    {
                        frmBanner resulForm = new frmBanner();
                        resulForm.ShowDialog();
                        resulForm.Dispose();
                    }
                  
                }

                //
                //  Reset global variables
                //
                if (!globalVar.bSimMode)
                {
                    // In simulation bNewData is never cleared here, so each tick analyses
                    // ushortArray again.
                    if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                    {
                        globalVar.bNewData = false;
                    }
                    else if (phase == 2)
                    {
                        // For three-phase tests the flag is cleared only after phase 2, so phases
                        // 0 and 1 of the same tick still process the block.
                        globalVar.bNewData = false;
                    }

                }
               
            }

        }

        /// <summary>
        /// Selects the flicker impedance from the radio button's tab index
        /// </summary>
        private void rbtnSelectImpUsed(object sender, EventArgs e)
        {
            // Both helpers are created fresh on every change. The sender's TabIndex selects the
            // impedance, and any TabIndex other than 0, 1 or 2 changes nothing.
            hMccDT = new MccDaqTasks();
            vApiCall = new NiVisa.DotNetApi();

            // The cast throws InvalidCastException if sender is not a RadioButton.
            switch (((System.Windows.Forms.RadioButton)sender).TabIndex)
            {
                case 0:
                    if (!globalVar.bSimMode)
                    {
                        // Each bit's port is configured for output before the bit is written. Case
                        // 0 drives bits 1 and 2 low.
                        hMccDT.ConfigureDioBitPort(1, CfBuildingBlocks.outputPortMode.FIRSTPORTA);
                        hMccDT.WriteDioBit(1, MccDaq.DigitalLogicState.Low);
                        hMccDT.ConfigureDioBitPort(2, CfBuildingBlocks.outputPortMode.FIRSTPORTA);
                        hMccDT.WriteDioBit(2, MccDaq.DigitalLogicState.Low);
                        if (globalVar.bSourceControlFlag && globalVar.bFlkCiTeseqUsed)
                        {
                            vApiCall.WriteData("OUTPUT:OMNI BYP");
                            // The sleep blocks the UI thread for iCommandDelays milliseconds after
                            // each command.
                            Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    // iFlkImpType takes the same value as the TabIndex that selected it.
                    globalVar.iFlkImpType = 0;
                    globalVar.bFlickerByCurrent = false;
                    break;

                case 1:
                    if (!globalVar.bSimMode)
                    {
                        hMccDT.ConfigureDioBitPort(1, CfBuildingBlocks.outputPortMode.FIRSTPORTA);
                        // Case 1 differs from case 0 only in driving bit 1 high and sending the
                        // engage command instead of bypass.
                        hMccDT.WriteDioBit(1, MccDaq.DigitalLogicState.High);
                        hMccDT.ConfigureDioBitPort(2, CfBuildingBlocks.outputPortMode.FIRSTPORTA);
                        hMccDT.WriteDioBit(2, MccDaq.DigitalLogicState.Low);
                        if (globalVar.bSourceControlFlag && globalVar.bFlkCiTeseqUsed)
                        {
                            vApiCall.WriteData("OUTPUT:OMNI ENG");
                            Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    globalVar.iFlkImpType = 1;
                    globalVar.bFlickerByCurrent = false;
                    break;

                // Case 2 selects flicker by current: no digital bits change and, unlike cases 0
                // and 1, the source command is sent without checking bSimMode.
                case 2:
                    globalVar.iFlkImpType = 2;
                    globalVar.bFlickerByCurrent = true;
                    if (globalVar.bSourceControlFlag && globalVar.bFlkCiTeseqUsed)
                    {
                        vApiCall.WriteData("OUTPUT:OMNI BYP");
                        Thread.Sleep(globalVar.iCommandDelays);
                    }
                    break;
            }
        }
    }
}
