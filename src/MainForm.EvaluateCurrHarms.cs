/*
 * Evaluates one phase's measured harmonic currents against limits rebuilt on each call, and keeps
 * the pass/fail state for the whole test. Limit factors in globalVar.dXmlCurrHarmLimits are read
 * in the first test window and may be voltage-normalized. For JIS class selection 1 below 220 V
 * they are rebuilt from power-dependent terms. They are then scaled by GetHarmFactors into
 * dCurrHarmLimits. The measured power is checked against Class C and Class D ranges, with debounce
 * counters before AbortTest. Running averages and peak holds give percent-of-limit flags and
 * one-time report snapshots. On a Class C fail, the method narrows later evaluation and rewrites
 * limit factors for the calls that follow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using Ivi.Visa;
using MccDaq;

namespace Hfa
{
    public partial class MainForm : Form
    {
        #region "Dynamic Limits Classification Evaluation"
        /// <summary>
        /// phase indexes every per-phase globalVar array, and the abort messages map 0, 1 and 2 to
        /// phases A, B and C. This phase's dFilteredCurrHarm, dRealPower, dVoltRms, dPowerFactor
        /// and dCurrThd must already hold the current measurement. Every call adds one sample to
        /// the running averages, so each call counts as one measurement.
        /// </summary>
        public void EvaluateCurrHarms(int phase)
        {
            // One counter is shared by all the 40-entry loops below and is reset by each for
            // statement.
            var i = 0;
            // limitScale and powerFactor are only given values by the out parameters of
            // GetHarmFactors.
            var limitScale = 0.0;
            var powerFactor = 0.0;
            // Sum of squared running averages for the Class A check in the harmonic loop; being
            // local, it restarts at zero on each call.
            var pohcTotalVal = 0.0;//clsA
            // Reference voltage for normalization: limits are multiplied by 230 divided by this
            // phase's measured rms. For example, at 100 V rms the ratio is 2.3, so a factor of 1.0
            // becomes 2.3.
            double clsBvoltNorm = 230;
            // A new harmFunc is created on every call; both ReadHarmLimits and GetHarmFactors
            // below use this instance.
            hFunction = new harmFunc();

            // The limits are re-read only in window 1. Later windows keep whatever
            // dXmlCurrHarmLimits holds, including the Class C rewrites at the end of this method.
            if (globalVar.iTestWindow == 1)
            {
                // The normalization just below works on dXmlCurrHarmLimits as it stands after this
                // call.
                hFunction.ReadHarmLimits(1);

                //Dynamic limit Classification evaluation
                if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm && globalVar.dTestVolt < 220 && (globalVar.iTestClassJisLimitsSelected == 0 || globalVar.iTestClassJisLimitsSelected == 2 || globalVar.iTestClassJisLimitsSelected == 7 || globalVar.iTestClassJisLimitsSelected == 8))
                {
                    // Both branches scale all 40 entries by 230 / dVoltRms[phase], using the
                    // voltage of the phase passed in.
                    if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                        for (i = 0; i < 40; i++)//Voltage normalize the limits           
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmLimits[i] * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                    else
                        for (i = 0; i < 40; i++)//Voltage normalize the limits          
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmLimits[i] * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                }
            }

            // Unlike the block above, this rebuild is not tied to window 1, so the limits are
            // recomputed from dXmlCurrHarmJisLimits on every call, using the current power and
            // voltage.
            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm && globalVar.dTestVolt < 220 && globalVar.iTestClassJisLimitsSelected == 1)
            {
                if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE) // class_A dynamic limits adjusted for power greater 600
                {
                    // Worked case: at 1000 W and 100 V rms, index 1 gets base + 330e-6 × 400 × 2.3
                    // = base + 0.3036. Each index has its own coefficient on (power − 600).
                    if (globalVar.dRealPower[phase] >= 600)
                    {
                        // Indices 1 to 6, 8, 10 and 12 have their own coefficients. Other even
                        // indices use 0.0002, and odd indices from 7 up use 0.00009. Index 0 is
                        // left unchanged.
                        for (i = 0; i < 40; i++)
                        {
                            if (i == 0)
                                globalVar.dXmlCurrHarmLimits[i] *= 1;
                            else if (i == 1)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (330 / 1000000.0 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 2)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (2830 / 1000000.0 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 3)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (170 / 1000000.0 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 4)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.0007 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 5)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00012 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 6)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00083 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 8)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00033 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 10)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00025 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i == 12)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00022 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i % 2 == 0)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.0002 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                            else if (i % 2 != 0)
                                globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00009 * (globalVar.dRealPower[phase] - 600)) * (clsBvoltNorm / globalVar.dVoltRms[phase]);
                        }
                    }
                    else
                    {
                        // Below 600 W the limits keep their previous values. bDisplayMsgAlready
                        // lets only the first such call abort and show the message, so later calls
                        // in this state pass silently.
                        if (!globalVar.bDisplayMsgAlready)
                        {
                            // The flag is set before the modal MessageBox, so the repeat guard is
                            // already in place while the dialog is open.
                            AbortTest();
                            globalVar.bDisplayMsgAlready = true;
                            MessageBox.Show("Measured power is below 600W. Please verify test selection and try again.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else // class_A dynamic limits adjusted for power greater 600
                {
                    // In this branch the reference is 230 V unless a wye/delta connection is
                    // selected and the measured voltage passes 170 V.
                    var ClsAvoltNorm = 230L;

                    if (globalVar.iPhaseWyeDelta == 1)//5lead wye delta supporting 3phase and singlephase both applications               
                    {
                        // With the 400 V reference, a measured 400 V rms gives a ratio of 1.0, and
                        // 230 V rms gives about 1.74.
                        if (globalVar.dVoltRms[phase] > 170)
                        {
                            ClsAvoltNorm = 400L;
                        }
                        else
                        {
                            // At 170 V or less, the test is aborted once, but the reference stays
                            // 230 and the limit loop below still runs.
                            if (!globalVar.bDisplayMsgAlready)
                            {
                                AbortTest();
                                globalVar.bDisplayMsgAlready = true;
                                MessageBox.Show("Measured voltage is below three phase delta connection threshoad < 170V. Please verify connection and try again.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                    else
                    {
                        ClsAvoltNorm = 230L;
                    }

                    // No power check guards this loop. Below 600 W the (power − 600) term is
                    // negative, so the limits end up below the JIS base values. For example, at
                    // 500 W index 1 gets base − 0.033 × ratio.
                    for (i = 0; i < 40; i++)
                    {
                        // The coefficients and index grouping match the single-phase loop above;
                        // only the reference voltage differs.
                        if (i == 0)
                            globalVar.dXmlCurrHarmLimits[i] *= 1;
                        else if (i == 1)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (330 / 1000000.0 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 2)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (2830 / 1000000.0 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 3)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (170 / 1000000.0 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 4)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.0007 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 5)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00012 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 6)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00083 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 8)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00033 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 10)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00025 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i == 12)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00022 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i % 2 == 0)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.0002 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                        else if (i % 2 != 0)
                            globalVar.dXmlCurrHarmLimits[i] = globalVar.dXmlCurrHarmJisLimits[i] + (0.00009 * (globalVar.dRealPower[phase] - 600)) * (ClsAvoltNorm / globalVar.dVoltRms[phase]);
                    }
                }
            }

            //Evaluate PC Counters
            if (globalVar.dFilteredCurrHarm[phase, 0] > globalVar.dPeakIfund[phase])
            {
                // The peak power factor is updated only on calls where the fundamental current
                // reaches a new peak. It therefore tracks the power factor at rising fundamental
                // peaks, not the overall maximum.
                if (globalVar.dPowerFactor[phase] > globalVar.dPeakPowerFactor[phase])
                {
                    globalVar.dPeakPowerFactor[phase] = globalVar.dPowerFactor[phase];
                }
                globalVar.dPeakIfund[phase] = globalVar.dFilteredCurrHarm[phase, 0];
            }

            // Peak real power for this phase only ever increases here.
            if (globalVar.dRealPower[phase] > globalVar.dPeakPower[phase])
            {
                globalVar.dPeakPower[phase] = globalVar.dRealPower[phase];
            }

            // dMinPower only ever decreases here, so it must start at or above the expected power
            // to record anything.
            if (globalVar.dRealPower[phase] < globalVar.dMinPower[phase])
            {
                globalVar.dMinPower[phase] = globalVar.dRealPower[phase];
            }

            // This call uses the non-JIS class selection even in JIS tests. limitScale scales all
            // 40 limits, and powerFactor is applied only to index 2 for some classes.
            hFunction.GetHarmFactors(globalVar.iTestClassLimitsSelected, phase, globalVar.dFilteredCurrHarm, out limitScale, out powerFactor);
            // For example, a factor of 0.30 with a limitScale of 2 gives a limit of 0.60 for that
            // index.
            for (i = 0; i < 40; i++)
            {
                // dXmlCurrHarmLimits holds per-index factors that are multiplied by limitScale from
                // GetHarmFactors to give this phase's limits.
                globalVar.dCurrHarmLimits[phase, i] = globalVar.dXmlCurrHarmLimits[i] * limitScale;

            }

            if (globalVar.iTestClassLimitsSelected == 2 || globalVar.iTestClassLimitsSelected == 4 || globalVar.iTestClassLimitsSelected == 5 || globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
            {
                // Only index 2 is changed. For these class selections it is multiplied further by
                // powerFactor.
                for (i = 0; i < 40; i++)
                {
                    if (i == 2)
                    {
                        globalVar.dCurrHarmLimits[phase, i] *= powerFactor;
                    }
                }
            }

            //Evaluate test pass/fail status
            for (i = 0; i < 40; i++)
            {
                // This single-dimension copy is overwritten by every phase's call, so it holds the
                // limits of the phase evaluated most recently.
                globalVar.d100PctCurrHarmLimits[i] = globalVar.dCurrHarmLimits[phase, i];
            }

            // The Class A 90% latch is cleared when the last test window is reached.
            if (globalVar.iTestWindow == globalVar.iTotalTestWindows)
            {
                globalVar.bClassA90pctFailLatched = false;
            }

            //Class-C Limits
            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
            {
                // Class C power range for the standard harmonic test is 5 W to 25 W. Each
                // out-of-range call raises a counter, and the abort needs more than 150
                // consecutive such calls.
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
                {
                    // For example, the 151st consecutive call below 5 W latches and aborts. Any
                    // call at 5 W or more resets the count to 0, so short dips never abort.
                    if (globalVar.dRealPower[phase] < 5)
                    {
                        // Yellow warns of out-of-range power, and Chartreuse restores the normal
                        // colour.
                        txtMeasPowerW.ForeColor = Color.Yellow;
                        globalVar.iClassCLessThan5wCount[phase]++;
                        if (globalVar.iClassCLessThan5wCount[phase] > 150)
                        {
                            globalVar.bClassCLessThan5wLatched[phase] = true;
                            AbortTest();
                            if (phase == 0)
                                MessageBox.Show("power is on phase A outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 1)
                                MessageBox.Show("power is on phase B outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 2)
                                MessageBox.Show("power is on phase C outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Once the low-power latch is set, the colour stays yellow even after the
                        // power returns.
                        if (!globalVar.bClassCLessThan5wLatched[phase])
                        {
                            txtMeasPowerW.ForeColor = Color.FromName("Chartreuse");
                        }
                        globalVar.iClassCLessThan5wCount[phase] = 0;
                    }
                    // This upper check uses 25 W; the JIS path below uses 35 W.
                    if (globalVar.dRealPower[phase] > 25)
                    {
                        txtMeasPowerW.ForeColor = Color.Yellow;
                        globalVar.iClassCMoreThan25wCount[phase]++;
                        if (globalVar.iClassCMoreThan25wCount[phase] > 150)
                        {
                            globalVar.bClassCMoreThan25wLatched[phase] = true;
                            AbortTest();
                            if (phase == 0)
                                MessageBox.Show("power is on phase A outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 1)
                                MessageBox.Show("power is on phase B outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 2)
                                MessageBox.Show("power is on phase C outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    else
                    {
                        // Green is restored only if both latches are clear and the power is at
                        // least 5 W. Without this, the upper check's else branch would undo the
                        // yellow set by the low-power check in the same call.
                        if (!globalVar.bClassCMoreThan25wLatched[phase] && !globalVar.bClassCLessThan5wLatched[phase] && globalVar.dRealPower[phase] >= 5)
                        {
                            txtMeasPowerW.ForeColor = Color.FromName("Chartreuse");
                        }
                        globalVar.iClassCMoreThan25wCount[phase] = 0;
                    }
                }
            }
            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm && globalVar.iTestClassJisLimitsSelected == (int)ClassType.ClsC)
            {
                // The JIS Class C path repeats the standard logic with a 35 W upper bound. It
                // shares the same counters and latches.
                if (globalVar.dRealPower[phase] < 5)
                {
                    txtMeasPowerW.ForeColor = Color.Yellow;
                    globalVar.iClassCLessThan5wCount[phase]++;
                    if (globalVar.iClassCLessThan5wCount[phase] > 150)
                    {
                        globalVar.bClassCLessThan5wLatched[phase] = true;
                        AbortTest();
                        if (phase == 0)
                            MessageBox.Show("power is on phase A outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else if (phase == 1)
                            MessageBox.Show("power is on phase B outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else if (phase == 2)
                            MessageBox.Show("power is on phase C outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (!globalVar.bClassCLessThan5wLatched[phase])
                    {
                        txtMeasPowerW.ForeColor = Color.FromName("Chartreuse");
                    }
                    globalVar.iClassCLessThan5wCount[phase] = 0;
                }
                if (globalVar.dRealPower[phase] > 35)
                {
                    txtMeasPowerW.ForeColor = Color.Yellow;
                    // The same counter and latch fields as the 25 W check serve this 35 W bound.
                    globalVar.iClassCMoreThan25wCount[phase]++;
                    if (globalVar.iClassCMoreThan25wCount[phase] > 150)
                    {
                        globalVar.bClassCMoreThan25wLatched[phase] = true;
                        AbortTest();
                        if (phase == 0)
                            MessageBox.Show("power is on phase A outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else if (phase == 1)
                            MessageBox.Show("power is on phase B outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        else if (phase == 2)
                            MessageBox.Show("power is on phase C outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    if (!globalVar.bClassCMoreThan25wLatched[phase] && !globalVar.bClassCLessThan5wLatched[phase] && globalVar.dRealPower[phase] >= 5)
                    {
                        txtMeasPowerW.ForeColor = Color.FromName("Chartreuse");
                    }
                    globalVar.iClassCMoreThan25wCount[phase] = 0;
                }
            }

            //Class-D Limits
            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsD)
            {
                // Class D is checked for any test type, using the non-JIS class selection, over a
                // 75 W to 600 W range.
                if (globalVar.dRealPower[phase] < 75)
                {
                    txtMeasPowerW.ForeColor = Color.Yellow;
                    globalVar.iClassDLessThan75wCount[phase]++;
                    if (globalVar.iClassDLessThan75wCount[phase] > 150)
                    {
                        // The latch is set as soon as the count passes 150. The abort waits until
                        // dTestTime exceeds 2.5, so an early out-of-range stretch latches the
                        // yellow colour without stopping the test.
                        globalVar.bClassDLessThan75wLatched[phase] = true;
                        if (globalVar.dTestTime > 2.5)
                        {
                            AbortTest();
                            if (phase == 0)
                                MessageBox.Show("power is on phase A outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 1)
                                MessageBox.Show("power is on phase B outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 2)
                                MessageBox.Show("power is on phase C outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // A latched low-power state keeps the colour yellow even after the power
                    // recovers.
                    if (!globalVar.bClassDLessThan75wLatched[phase])
                    {
                        txtMeasPowerW.ForeColor = Color.FromName("Chartreuse");
                    }
                    globalVar.iClassDLessThan75wCount[phase] = 0;
                }
                if (globalVar.dRealPower[phase] > 600)
                {
                    txtMeasPowerW.ForeColor = Color.Yellow;
                    globalVar.iClassDMoreThan600wCount[phase]++;
                    if (globalVar.iClassDMoreThan600wCount[phase] > 150)
                    {
                        // As with the lower bound, the latch comes before the time check, and
                        // AbortTest runs only once dTestTime exceeds 2.5.
                        globalVar.bClassDMoreThan600wLatched[phase] = true;
                        if (globalVar.dTestTime > 2.5)
                        {
                            AbortTest();
                            if (phase == 0)
                                MessageBox.Show("power on phase A is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 1)
                                MessageBox.Show("power on phase B is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            else if (phase == 2)
                                MessageBox.Show("power on phase C is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
                else
                {
                    // This upper-bound else branch checks only its own latch. In a call where
                    // power is below 75 W but not yet latched, it can set the colour back to
                    // Chartreuse after the yellow set above.
                    if (!globalVar.bClassDMoreThan600wLatched[phase])
                    {
                        txtMeasPowerW.ForeColor = Color.FromName("Chartreuse");
                    }
                    globalVar.iClassDMoreThan600wCount[phase] = 0;
                }
            }

            //Harmonics Current evaluation
            for (i = 0; i < 40; i++)
            {
                // Running mean per harmonic as a cumulative sum divided by a call count. For
                // example, samples 1.0, 2.0 and 3.0 give 2.0, and against a limit of 1.6 that is
                // 125%.
                globalVar.iSumOfRunningAveHarmCount[phase, i]++;
                globalVar.dSumOfRunningAveHarm[phase, i] += globalVar.dFilteredCurrHarm[phase, i];
                globalVar.runningAveHarm[phase, i] = globalVar.dSumOfRunningAveHarm[phase, i] / globalVar.iSumOfRunningAveHarmCount[phase, i];
                globalVar.dPctOfLimitsAve[phase, i] = globalVar.runningAveHarm[phase, i] * 100 / globalVar.dCurrHarmLimits[phase, i];

                // The peak hold is compared with 150% of the limit. A peak of 2.4 against a limit
                // of 1.6 gives 2.4 × 100 / 2.4 = 100%, which is not over 100, so it passes.
                if (globalVar.dFilteredCurrHarm[phase, i] > globalVar.dPkHoldFilteredCurrHarm[phase, i])
                {
                    globalVar.dPkHoldFilteredCurrHarm[phase, i] = globalVar.dFilteredCurrHarm[phase, i];
                }
                globalVar.dPctOfLimitsMax[phase, i] = globalVar.dPkHoldFilteredCurrHarm[phase, i] * 100 / (globalVar.dCurrHarmLimits[phase, i] * 1.5);

                // In waveform mode only indices 0, 1, 2, 4, 6, 8 and 10 go on to the flag checks,
                // the same set the Class C block gives new factors. The averages and peak holds
                // above were still updated for the skipped indices.
                if (globalVar.iL25WattsWaveformPf == 1)
                {
                    switch (i)
                    {
                        case 3:
                            continue;
                        case 5:
                            continue;
                        case 7:
                            continue;
                        case 9:
                            continue;
                        default:
                            if (i > 10)
                            {
                                continue;
                            }
                            break;
                    }
                }
                else if (globalVar.iL25WattsClassDPf == 1)
                {
                    // In this mode only indices 2 and 4 are evaluated, matching the two factors
                    // rewritten for it at the end. The waveform mode is checked first and takes
                    // priority.
                    if (i == 0 || i == 1 || i == 3 || i > 4)
                    {
                        continue;
                    }
                }

                // The total covers only even indices 20 to 38, and the result is written when
                // index 39 is reached. For example, averages of 0.3 and 0.4 give sqrt(0.09 + 0.16)
                // = 0.5. If either filter mode is set, index 39 is skipped and the value is not
                // written on that call.
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                {
                    //Pohc 
                    if (i > 19 && i % 2 == 0)
                    {
                        pohcTotalVal += globalVar.runningAveHarm[phase, i] * globalVar.runningAveHarm[phase, i];
                    }
                    if (i == 39)
                    {
                        globalVar.dHarmClassAPohc[phase] = Math.Sqrt(pohcTotalVal);
                    }
                }

                // b100pctFailed is one flag shared by all phases and is never cleared here. One
                // harmonic over 100% on any phase sets it.
                if (globalVar.dPctOfLimitsAve[phase, i] > 100)
                {
                    globalVar.iAvePfFlag[phase, i] = 1;
                    globalVar.b100pctFailed = true;
                }
                else
                {
                    globalVar.iAvePfFlag[phase, i] = 0;
                }

                // b150pctFailLatched stays set for the phase. The Class A counter rises once per
                // failing harmonic per call, so one call can add several.
                if (globalVar.dPctOfLimitsMax[phase, i] > 100)
                {
                    globalVar.iMaxPfFlag[phase, i] = 1;
                    if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                    {
                        globalVar.iClassAPfCounter[phase]++;
                    }
                    globalVar.b150pctFailLatched[phase] = true;
                }
                else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                {
                    // Only Class A clears a max flag. For other classes an index stays flagged
                    // once it has exceeded.
                    globalVar.iMaxPfFlag[phase, i] = 0;
                }
            }

            // One-time snapshot layout: 0–39 averages, 40–79 average percent, 80–119 average
            // flags, 120–159 peak holds, 160–199 peak percent, 200–239 peak flags, 240 the window
            // and 241 the "true" marker. Slot 241 must start as "false". b150pctFailParseReport is
            // only set further down, so the snapshot is taken on a later call.
            if (globalVar.b150pctFailParseReport == true && globalVar.s150pctFailedData[phase, 241] == "false")
            {
                for (i = 0; i < 40; i++)
                {
                    globalVar.s150pctFailedData[phase, i] = globalVar.runningAveHarm[phase, i].ToString("0.000");
                    globalVar.s150pctFailedData[phase, i + 40] = globalVar.dPctOfLimitsAve[phase, i].ToString("0.000");
                    globalVar.s150pctFailedData[phase, i + 80] = globalVar.iAvePfFlag[phase, i].ToString();
                    globalVar.s150pctFailedData[phase, i + 120] = globalVar.dPkHoldFilteredCurrHarm[phase, i].ToString("0.000");
                    globalVar.s150pctFailedData[phase, i + 160] = globalVar.dPctOfLimitsMax[phase, i].ToString("0.000");
                    globalVar.s150pctFailedData[phase, i + 200] = globalVar.iMaxPfFlag[phase, i].ToString();
                    if (i == 39)
                    {
                        globalVar.s150pctFailedData[phase, 240] = globalVar.iTestWindow.ToString();
                        globalVar.s150pctFailedData[phase, 241] = "true";
                    }
                }
            }

            // Same layout as the 150% snapshot. It is gated by bClassA200pctFailLatched, which
            // this method does not set, and it is taken once per phase.
            if (globalVar.bClassA200pctFailLatched == true && globalVar.s200pctFailedData[phase, 241] == "false")
            {
                for (i = 0; i < 40; i++)
                {
                    globalVar.s200pctFailedData[phase, i] = globalVar.runningAveHarm[phase, i].ToString("0.000");
                    globalVar.s200pctFailedData[phase, i + 40] = globalVar.dPctOfLimitsAve[phase, i].ToString("0.000");
                    globalVar.s200pctFailedData[phase, i + 80] = globalVar.iAvePfFlag[phase, i].ToString();
                    globalVar.s200pctFailedData[phase, i + 120] = globalVar.dPkHoldFilteredCurrHarm[phase, i].ToString("0.000");
                    globalVar.s200pctFailedData[phase, i + 160] = globalVar.dPctOfLimitsMax[phase, i].ToString("0.000");
                    globalVar.s200pctFailedData[phase, i + 200] = globalVar.iMaxPfFlag[phase, i].ToString();
                    if (i == 39)
                    {
                        globalVar.s200pctFailedData[phase, 240] = globalVar.iTestWindow.ToString();
                        globalVar.s200pctFailedData[phase, 241] = "true";
                    }
                }
            }

            // Setting the shared report flag here arms the snapshot above for the next call of any
            // phase whose marker is still "false".
            if (globalVar.b150pctFailLatched[phase])
            {
                globalVar.b150pctFailParseReport = true;
            }
            //JIS standard Class-C Spec. Evaluate partial fail flag
            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
            {
                // Any average or peak failure switches later calls to the restricted modes of the
                // harmonic loop.
                if (globalVar.b100pctFailed || globalVar.b150pctFailLatched[phase])
                {
                    // Setting this flag limits later calls to indices 2 and 4 unless waveform mode
                    // takes priority.
                    globalVar.iL25WattsClassDPf = 1;

                    // iResetGridFlag makes ResetHarmStatus run only the first time this fail
                    // branch is reached, until the flag is cleared elsewhere.
                    if (globalVar.iResetGridFlag == 0)
                    {
                        ResetHarmStatus();
                        globalVar.iResetGridFlag = 1;
                    }
                    // The branch below reads iL25WattsWaveformPf as it stands after this call.
                    EvaluateLessThan25WWaveform(phase);
                    if (globalVar.iL25WattsWaveformPf == 1)
                    {
                        // These factors take effect on later calls, when they are multiplied by
                        // limitScale. Only the listed indices change, and a window-1 re-read by
                        // ReadHarmLimits would replace them.
                        globalVar.dXmlCurrHarmLimits[0] = 1.20;
                        globalVar.dXmlCurrHarmLimits[1] = 0.05;
                        globalVar.dXmlCurrHarmLimits[2] = 0.35;
                        globalVar.dXmlCurrHarmLimits[4] = 0.25;
                        globalVar.dXmlCurrHarmLimits[6] = 0.30;
                        globalVar.dXmlCurrHarmLimits[8] = 0.20;
                        globalVar.dXmlCurrHarmLimits[10] = 0.20;
                    }
                    else
                    {
                        // Only indices 2 and 4 are rewritten, the two still evaluated under
                        // iL25WattsClassDPf.
                        globalVar.dXmlCurrHarmLimits[2] = 0.86;
                        globalVar.dXmlCurrHarmLimits[4] = 0.61;
                    }
                }

                if (globalVar.iHarmTestStandard == (int)globalVar.TestStandardHarmonic.TestStandard61000)
                {
                    // The THD flag is set when THD exceeds 70 under the 61000 standard and is
                    // never cleared here.
                    if (globalVar.dCurrThd[phase] > 70)
                    {
                        globalVar.iL25WattsThdHarmPf = 1;
                    }
                }
            }
        }
        #endregion
    }
}
