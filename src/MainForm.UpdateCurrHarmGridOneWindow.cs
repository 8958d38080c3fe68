/*
 * Judges one phase's harmonic currents for one measurement window: it scales the waveform and
 * harmonic charts and sets up the grid for the selected tab, tracks replay peaks, rebuilds the 40
 * per-harmonic limits from the base limits in dXmlCurrHarmLimits, and checks the Class C or Class
 * D power range. Each harmonic row is then compared with its limit (average check) and with 1.5
 * times its limit (maximum check), and the percentages and PASS, HIGH or FAIL verdicts go into
 * dataGridViewHarm. Class A adds its own checks at 90% and 200% of the unscaled base limits, plus
 * a count rule. Nearly all state lives in globalVar and carries over between calls, so counters,
 * latches, snapshots and rewritten base limits from one call change how later calls judge.
 */
using ChartFX.WinForms;
using System;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm
    {
        /// <summary>
        /// The phase argument is the first index of every per-phase globalVar array. Each call
        /// judges the values already stored in dFilteredCurrHarm for that phase. It leaves the
        /// limits, percentages, flags and latches for later calls and for the report snapshots.
        /// </summary>
        public void UpdateCurrHarmGridOneWindow(int phase) // Evaluating harmonic window
        {
            // harmonicRatio scales every base limit and pf scales index 2 for some classes;
            // GetHarmFactors must assign both because they are out arguments, so these zero starts
            // are never used.
            double harmonicRatio = 0;
            double pf = 0; double pohcTotalVal = 0;
            // The two flags record that an earlier row in this call was flagged, so a later row on
            // the plain PASS branch does not turn the column 5 or column 4 header back to light
            // blue. displayMax gathers the current peak that picks the waveform axis range.
            bool anyMaxFlagged = false; bool anyAveFlagged = false; double displayMax = 0;
            // A new harmFunc is created on each call, so nothing held inside it survives to the
            // next window. The first-window limit read and GetHarmFactors both run on this
            // instance.
            hFunction = new harmFunc();
            // col4 and col5 are the average-result and maximum-result columns, whose header
            // colours sum up all rows.
            var col4 = dataGridViewHarm.Columns[4];
            var col5 = dataGridViewHarm.Columns[5];

            // A phase above 2 would index past the three phases, so the last displayed phase
            // replaces it, and every later array access uses the replaced value.
            if (phase > 2) { phase = globalVar.iLastPhaseDisplay; }
            //Class C exception quick fix
            if (globalVar.iTestWindow == 1) { hFunction.ReadHarmLimits(1); }

            // Chart scaling and header text change only while the harmonic tab is shown. The
            // limit, range, flag and grid-value work further down runs whichever tab is selected.
            if (TabProgram.SelectedTab.Name == "TabHarmonic")
            {
                // With all three phases displayed (value 3), the largest of the three current
                // peaks sets the range so no trace is clipped. displayMax starts at zero, so peaks
                // at or below zero give the ±1 band.
                if (globalVar.iDisplayedPhase == 3) //Use Higher current value for chart range in 3-phs test
                {
                    for (int x = 0; x < 3; x++)
                    {
                        if (globalVar.dCurrPeak[x] > displayMax) { displayMax = globalVar.dCurrPeak[x]; }
                    }
                }
                else { displayMax = globalVar.dCurrPeak[phase]; }

                ViChart.AxisY2.LabelsFormat.Decimals = 1;
                ViChart.AxisY2.Step = 0;
                // The bands give a symmetric axis. For example, a peak of 3.2 is above 1 and at
                // most 4, so the axis runs from -5 to 5. A peak above 60 matches no band, and Max
                // and Min stay as they were left before.
                if (displayMax <= 1) { ViChart.AxisY2.Max = 1; ViChart.AxisY2.Min = -1; }
                else if (displayMax > 1 && displayMax <= 4) { ViChart.AxisY2.Max = 5; ViChart.AxisY2.Min = -5; }
                else if (displayMax > 4 && displayMax <= 20) { ViChart.AxisY2.Max = 20; ViChart.AxisY2.Min = -20; }
                else if (displayMax > 20 && displayMax <= 40) { ViChart.AxisY2.Max = 40; ViChart.AxisY2.Min = -40; }
                else if (displayMax > 40 && displayMax <= 60) { ViChart.AxisY2.Max = 60; ViChart.AxisY2.Min = -60; }

                // This chart gets iDisplayedPhase as is, including 3, while the harmonic charts
                // below get 2 in that case.
                DrawVoltCurrChart(globalVar.iDisplayedPhase);

                // The inner tab decides which harmonic chart is drawn and which grid columns show.
                // iViHarmChartSelected records the choice: 0 for voltage, 1 for current.
                if (TabCurrVoltChart.SelectedTab.Name == "TabChartVolt")
                {
                    globalVar.iViHarmChartSelected = 0;

                    // Only a test voltage of exactly 120 gets the 0 to 150 scale; any other value
                    // uses 0 to 250.
                    if (globalVar.dTestVolt == 120)
                    {
                        HarmVoltChart.AxisY.Max = 150; HarmVoltChart.AxisY.Min = 0; HarmVoltChart.AxisY.Step = 0;
                    }
                    else
                    { HarmVoltChart.AxisY.Max = 250; HarmVoltChart.AxisY.Min = 0; HarmVoltChart.AxisY.Step = 0; }
                    // A displayed-phase value of 3 is drawn as index 2, so the harmonic chart
                    // always shows a single phase.
                    if (globalVar.iDisplayedPhase > 2) { DrawVoltHarmChart(globalVar.iDisplayedPhase - 1); }
                    else { DrawVoltHarmChart(globalVar.iDisplayedPhase); }

                    // Columns 6 to 8 hold the maximum-check value, its 1.5 times limit and its
                    // percentage. The voltage view hides them and the current view shows them
                    // again.
                    dataGridViewHarm.Columns[6].Visible = false;
                    dataGridViewHarm.Columns[7].Visible = false;
                    dataGridViewHarm.Columns[8].Visible = false;
                    dataGridViewHarm.Columns[1].HeaderText = "Harm. Value";
                    dataGridViewHarm.Columns[4].HeaderText = "% Of V-Fund"; dataGridViewHarm.Columns[5].HeaderText = "Result";
                }
                else
                {
                    globalVar.iViHarmChartSelected = 1;
                    // The peak is rebuilt from zero on each call. It reads dCurrHarmLimits before
                    // the limits are rebuilt further down, so the scale follows the limits left by
                    // the previous call. Index 0 is skipped, so the fundamental's limit never sets
                    // the scale.
                    globalVar.dCurrHarmLimitsPeak[phase] = 0;

                    for (int x = 0; x < 40; x++)
                    { if (x > 0 && globalVar.dCurrHarmLimits[phase, x] > globalVar.dCurrHarmLimitsPeak[phase]) { globalVar.dCurrHarmLimitsPeak[phase] = globalVar.dCurrHarmLimits[phase, x]; } }

                    HarmCurrChart.AxisY.LabelsFormat.Decimals = 3;
                    // The axis top is half again the highest limit. For example, a peak limit of
                    // 0.4 gives 0.6, with three decimals on the labels.
                    HarmCurrChart.AxisY.Max = globalVar.dCurrHarmLimitsPeak[phase] * 1.5; HarmCurrChart.AxisY.Min = 0; HarmCurrChart.AxisY.Step = 0;

                    if (globalVar.iDisplayedPhase > 2) { DrawCurrHarmChart(globalVar.iDisplayedPhase - 1); }
                    else { DrawCurrHarmChart(globalVar.iDisplayedPhase); }

                    dataGridViewHarm.Columns[5].Visible = true;
                    dataGridViewHarm.Columns[6].Visible = true;
                    dataGridViewHarm.Columns[7].Visible = true;
                    dataGridViewHarm.Columns[8].Visible = true;
                    // In the current view, column 1 holds the value judged against the limit, and
                    // columns 4 and 5 carry the average and maximum verdicts.
                    dataGridViewHarm.Columns[1].HeaderText = "Harm. Ave.";
                    dataGridViewHarm.Columns[4].HeaderText = "Result (Ave.)"; dataGridViewHarm.Columns[5].HeaderText = "Result (Max.)";
                }
            }
            
            // The power-factor peak is considered only in a window where the fundamental (index 0)
            // reaches a new high. A higher power factor seen in a window with a lower fundamental
            // is not kept.
            if (globalVar.dFilteredCurrHarm[phase, 0] > globalVar.dPeakIfundRply[phase])
            {
                if (globalVar.dPowerFactor[phase] > globalVar.dPeakPowerFactorRply[phase])
                { globalVar.dPeakPowerFactorRply[phase] = globalVar.dPowerFactor[phase]; }
                globalVar.dPeakIfundRply[phase] = globalVar.dFilteredCurrHarm[phase, 0];
            }

            // Real-power peak and minimum are checked on every call; each moves only when the new
            // reading passes it.
            if (globalVar.dRealPower[phase] > globalVar.dPeakPowerRply[phase])
            { globalVar.dPeakPowerRply[phase] = globalVar.dRealPower[phase]; }
            if (globalVar.dRealPower[phase] < globalVar.dMinPowerRply[phase])
            { globalVar.dMinPowerRply[phase] = globalVar.dRealPower[phase]; }

            // GetHarmFactors gets the selected class, the phase and the whole filtered-harmonics
            // array. Its ratio is applied to all 40 base limits below and its pf to index 2.
            hFunction.GetHarmFactors(globalVar.iTestClassLimitsSelected, phase, globalVar.dFilteredCurrHarm, out harmonicRatio, out pf);

            // Limits are rebuilt from the base values on every call. This discards any per-row
            // rewrite the Class A branch made last time and picks up base values the Class C block
            // at the end has overwritten. For example, a base of 2.3 with a ratio of 1 gives 2.3.
            for (int x = 0; x < 40; x++) { globalVar.dCurrHarmLimits[phase, x] = globalVar.dXmlCurrHarmLimits[x] * harmonicRatio; }
            // For class values 2, 4, 5 and 6, only index 2 is also multiplied by pf; for example,
            // 0.3 × 0.9 gives 0.27. The loop leaves every other index alone.
            if (globalVar.iTestClassLimitsSelected == 2 || globalVar.iTestClassLimitsSelected == 4
                || globalVar.iTestClassLimitsSelected == 5 || globalVar.iTestClassLimitsSelected == 6)
            {
                for (int x = 0; x < 40; x++) { if (x == 2) { globalVar.dCurrHarmLimits[phase, x] *= pf; } }
            }
            // d100PctCurrHarmLimits has no phase index, so it holds the limits of whichever phase
            // ran last. They are copied before the Class A branch rewrites any row.
            for (int x = 0; x < 40; x++)
            { globalVar.d100PctCurrHarmLimits[x] = globalVar.dCurrHarmLimits[phase, x]; }

            // This flag is cleared on each call, so it reflects only the 90% failures found in
            // this call's row loop. The 200% and count latches are never cleared here.
            globalVar.bClassA90pctFailLatched = false;
            // The Class C power range is checked for the Harm test type, and separately for
            // JiscHarm with the JIS class set to Class C. Each bound has its own counter that
            // rises on each out-of-range call and returns to zero on an in-range call. The test
            // aborts only when the counter passes 150, which is the 151st out-of-range call in a
            // row.
            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
            {
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
                {
                    // Below 5 the power box turns yellow. In range it turns chartreuse again only
                    // while the low latch is not set, so once latched the warning colour stays.
                    if (globalVar.dRealPower[phase] < 5)
                    {
                        txtMeasPowerW.ForeColor = System.Drawing.Color.Yellow;
                        globalVar.iClassCLessThan5wCount[phase]++;
                        // The latch is set before AbortTest runs, and the message names the phase;
                        // a phase value outside 0 to 2 gets no message.
                        if (globalVar.iClassCLessThan5wCount[phase] > 150)
                        {
                            globalVar.bClassCLessThan5wLatched[phase] = true;
                            AbortTest();
                            if (phase == 0)
                            { MessageBox.Show("power is on phase A outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 1)
                            { MessageBox.Show("power is on phase B outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 2)
                            { MessageBox.Show("power is on phase C outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        }
                    }
                    else
                    {
                        if (!globalVar.bClassCLessThan5wLatched[phase])
                        { txtMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse; }
                        // Any in-range reading restarts the count, so only an unbroken run of low
                        // readings leads to the abort.
                        globalVar.iClassCLessThan5wCount[phase] = 0;
                    }
                    // Both range checks write the same text box; this second check gives back the
                    // normal colour only while the first one warns of nothing.
                    if (globalVar.dRealPower[phase] > 25)
                    {
                        txtMeasPowerW.ForeColor = System.Drawing.Color.Yellow;
                        globalVar.iClassCMoreThan25wCount[phase]++;
                        if (globalVar.iClassCMoreThan25wCount[phase] > 150)
                        {
                            globalVar.bClassCMoreThan25wLatched[phase] = true;
                            AbortTest();
                            if (phase == 0)
                            { MessageBox.Show("power is on phase A outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 1)
                            { MessageBox.Show("power is on phase B outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 2)
                            { MessageBox.Show("power is on phase C outside of Class-C limits (5W - 25W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        }
                    }
                    else
                    {
                        if (!globalVar.bClassCMoreThan25wLatched[phase] && !globalVar.bClassCLessThan5wLatched[phase] && globalVar.dRealPower[phase] >= 5)
                        { txtMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse; }
                        globalVar.iClassCMoreThan25wCount[phase] = 0;
                    }
                }
            }
            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm && globalVar.iTestClassJisLimitsSelected == (int)ClassType.ClsC)
            {
                // JIS Class C uses the same scheme with an upper bound of 35 instead of 25. It
                // reuses the 25 W counter and latch arrays for that bound, so those arrays serve
                // both test types.
                if (globalVar.dRealPower[phase] < 5)
                {
                    txtMeasPowerW.ForeColor = System.Drawing.Color.Yellow;
                    globalVar.iClassCLessThan5wCount[phase]++;
                    if (globalVar.iClassCLessThan5wCount[phase] > 150)
                    {
                        globalVar.bClassCLessThan5wLatched[phase] = true;
                        AbortTest();
                        if (phase == 0)
                        { MessageBox.Show("power is on phase A outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        else if (phase == 1)
                        { MessageBox.Show("power is on phase B outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        else if (phase == 2)
                        { MessageBox.Show("power is on phase C outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                    }
                }
                else
                {
                    if (!globalVar.bClassCLessThan5wLatched[phase])
                    { txtMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse; }
                    globalVar.iClassCLessThan5wCount[phase] = 0;
                }
                if (globalVar.dRealPower[phase] > 35)
                {
                    txtMeasPowerW.ForeColor = System.Drawing.Color.Yellow;
                    globalVar.iClassCMoreThan25wCount[phase]++;
                    if (globalVar.iClassCMoreThan25wCount[phase] > 150)
                    {
                        globalVar.bClassCMoreThan25wLatched[phase] = true;
                        AbortTest();
                        if (phase == 0)
                        { MessageBox.Show("power is on phase A outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        else if (phase == 1)
                        { MessageBox.Show("power is on phase B outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        else if (phase == 2)
                        { MessageBox.Show("power is on phase C outside of Class-C limits (5W - 35W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                    }
                }
                else
                {
                    if (!globalVar.bClassCMoreThan25wLatched[phase] && !globalVar.bClassCLessThan5wLatched[phase] && globalVar.dRealPower[phase] >= 5)
                    { txtMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse; }
                    globalVar.iClassCMoreThan25wCount[phase] = 0;
                }
            }

            // Class D is checked on the ordinary class selection, whatever test type is running,
            // with a 75 to 600 range. Passing 150 here only sets the latch. AbortTest and the
            // message also need dTestTime above 2.5, and since the count keeps rising, a later
            // out-of-range call aborts once that time is passed.
            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsD)
            {
                if (globalVar.dRealPower[phase] < 75)
                {
                    txtMeasPowerW.ForeColor = System.Drawing.Color.Yellow;
                    globalVar.iClassDLessThan75wCount[phase]++;
                    if (globalVar.iClassDLessThan75wCount[phase] > 150)
                    {
                        globalVar.bClassDLessThan75wLatched[phase] = true;
                        if (globalVar.dTestTime > 2.5)
                        {
                            AbortTest();
                            if (phase == 0)
                            { MessageBox.Show("power on phase A is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 1)
                            { MessageBox.Show("power on phase B is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 2)
                            { MessageBox.Show("power on phase C is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        }
                    }
                }
                else
                {
                    // A set low latch keeps the box yellow even when the power is back in range.
                    if (!globalVar.bClassDLessThan75wLatched[phase])
                    { txtMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse; }
                    globalVar.iClassDLessThan75wCount[phase] = 0;
                }
                if (globalVar.dRealPower[phase] > 600)
                {
                    txtMeasPowerW.ForeColor = System.Drawing.Color.Yellow;
                    globalVar.iClassDMoreThan600wCount[phase]++;
                    if (globalVar.iClassDMoreThan600wCount[phase] > 150)
                    {
                        globalVar.bClassDMoreThan600wLatched[phase] = true;
                        if (globalVar.dTestTime > 2.5)
                        {
                            AbortTest();
                            if (phase == 0)
                            { MessageBox.Show("power on phase A is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 1)
                            { MessageBox.Show("power on phase B is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                            else if (phase == 2)
                            { MessageBox.Show("power on phase C is outside of Class-D limits (75W - 600W). Test is being aborted.", "Invalid Test", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); }
                        }
                    }
                }
                else
                {
                    if (!globalVar.bClassDMoreThan600wLatched[phase])
                    { txtMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse; }
                    globalVar.iClassDMoreThan600wCount[phase] = 0;
                }
            }

            // runningAveHarm gets this window's filtered values unchanged, so the average and
            // maximum checks below compare the same numbers against different limits.
            for (int x = 0; x < 40; x++) { globalVar.runningAveHarm[phase, x] = globalVar.dFilteredCurrHarm[phase, x]; }

            // Both percentages are computed for every row before any row is skipped. For example,
            // 0.3 against a limit of 0.25 gives 120% on the average check (flagged) and 0.3 /
            // 0.375 = 80% on the maximum check. A zero limit gives Infinity for a non-zero value,
            // which counts as above 100, or NaN for a zero value, which does not.
            for (int x = 0; x < 40; x++)
            {
                globalVar.dPctOfLimitsAve[phase, x] = globalVar.runningAveHarm[phase, x] * 100d / globalVar.dCurrHarmLimits[phase, x];
                globalVar.dPctOfLimitsMax[phase, x] = globalVar.dFilteredCurrHarm[phase, x] * 100d / (globalVar.dCurrHarmLimits[phase, x] * 1.50);

                // While a Class C row filter is active, only some rows are judged. With the
                // waveform flag set, these are indices 0, 1, 2, 4, 6, 8 and 10; with the other
                // flag, only indices 2 and 4. These are the same indices whose base limits the
                // Class C block at the end rewrites. Skipped rows keep the flags, grid text and
                // colours from earlier calls.
                if (globalVar.iL25WattsWaveformPf == 1)
                { if (x == 3 || x == 5 || x == 7 || x == 9 || x > 10) { continue; } }
                else if (globalVar.iL25WattsClassDPf == 1)
                { if (x == 0 || x == 1 || x == 3 || x > 4) { continue; } }

                // Only the ten even indices from 20 to 38 enter the sum. While either Class C row
                // filter is active, row 39 is skipped, so dHarmClassAPohc keeps its previous
                // value.
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                {
                    // pohcTotalVal is local, so the sum starts from zero on each call. Example:
                    // 0.1 and 0.2 give sqrt(0.05) = 0.2236.
                    if (x > 19 && x % 2 == 0) { pohcTotalVal += globalVar.runningAveHarm[phase, x] * globalVar.runningAveHarm[phase, x]; } // sum of odd-only harmonic components
                    if (x == 39) { globalVar.dHarmClassAPohc[phase] = Math.Sqrt(pohcTotalVal); } // sum of odd-only harmonic components
                }

                // b100pctFailed is shared by all phases and never cleared here; the Class C block
                // at the end reads it.
                if (globalVar.dPctOfLimitsAve[phase, x] > 100)
                {
                    globalVar.iAvePfFlag[phase, x] = 1;
                    globalVar.b100pctFailed = true;
                }
                else { globalVar.iAvePfFlag[phase, x] = 0; }

                // Passing 150% of the limit sets the row's max flag and this phase's 150% latch.
                // For Class A each flagged row adds one to the counter, so one window with three
                // rows over the limit adds three. For other classes the flag is not cleared here,
                // so it stays set on later calls.
                if (globalVar.dPctOfLimitsMax[phase, x] > 100)
                {
                    globalVar.iMaxPfFlag[phase, x] = 1;
                    if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                    {
                        globalVar.iClassAPfCounter[phase] = globalVar.iClassAPfCounter[phase] + 1;
                        
                    }
                    globalVar.b150pctFailLatched[phase] = true;
                }
                else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                {
                    globalVar.iMaxPfFlag[phase, x] = 0;
                }
                // Once the Class A counter is above zero, every row of this phase takes this
                // branch on every later call. anyMaxFlagged is then set even when the row ends up
                // showing PASS.
                if (globalVar.iMaxPfFlag[phase, x] == 1 || globalVar.iClassAPfCounter[phase] > 0)
                {
                    if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                    {
                        // Class A rechecks against the unscaled base limits: the average against
                        // 90% of the base and the maximum against 200%. Both rewrite this row's
                        // dCurrHarmLimits until the next call rebuilds it. The 90% result replaces
                        // the average flag, which the column 4 logic reads further down. For
                        // example, a base of 1.0 and an average of 0.95 give 105.6%, which latches
                        // the 90% failure.
                        globalVar.dCurrHarmLimits[phase, x] = globalVar.dXmlCurrHarmLimits[x] * 0.9;
                        globalVar.dPctOfLimitsAve[phase, x] = globalVar.runningAveHarm[phase, x] * 100d / globalVar.dCurrHarmLimits[phase, x];
                        dataGridViewHarm.Rows[x].Cells[1].Value = globalVar.runningAveHarm[phase, x].ToString("0.0000");
                        dataGridViewHarm.Rows[x].Cells[2].Value = globalVar.dCurrHarmLimits[phase, x].ToString("0.0000");
                        dataGridViewHarm.Rows[x].Cells[3].Value = globalVar.dPctOfLimitsAve[phase, x].ToString("0.0");
                        if (globalVar.dPctOfLimitsAve[phase, x] > 100) { globalVar.bClassA90pctFailLatched = true; globalVar.iAvePfFlag[phase, x] = 1; }
                        else { globalVar.iAvePfFlag[phase, x] = 0; }

                        // For example, a base of 1.0 and a maximum of 2.1 give 105.0% of 2.0,
                        // which latches the 200% failure for the rest of the run, since nothing
                        // here clears it.
                        globalVar.dCurrHarmLimits[phase, x] = globalVar.dXmlCurrHarmLimits[x] * 2;
                        globalVar.dPctOfLimitsMax[phase, x] = globalVar.dFilteredCurrHarm[phase, x] * 100d / globalVar.dCurrHarmLimits[phase, x];
                        dataGridViewHarm.Rows[x].Cells[6].Value = globalVar.dFilteredCurrHarm[phase, x].ToString("0.0000");
                        dataGridViewHarm.Rows[x].Cells[7].Value = globalVar.dCurrHarmLimits[phase, x].ToString("0.0000");
                        dataGridViewHarm.Rows[x].Cells[8].Value = globalVar.dPctOfLimitsMax[phase, x].ToString("0.0");

                        if (globalVar.dPctOfLimitsMax[phase, x] > 100) { globalVar.bClassA200pctFailLatched = true; globalVar.iMaxPfFlag[phase, x] = 1; }
                        else { globalVar.iMaxPfFlag[phase, x] = 0; }

                        // The count rule fails once the counter passes a tenth of the window
                        // total; with 150 windows, that means 16 or more flagged rows.
                        if (globalVar.iClassAPfCounter[phase] > (globalVar.iTotalTestWindows * 0.1))
                        { globalVar.bClassACounterFailLatched = true; }

                        if (globalVar.iTestWindow == globalVar.iTotalTestWindows)
                        {
                            // At the last window, any of the 200%, count or 90% failures shows
                            // FAIL; with none latched the cell shows PASS.
                            if (!globalVar.bClassA200pctFailLatched && !globalVar.bClassACounterFailLatched
                                && !globalVar.bClassA90pctFailLatched)
                            {
                                dataGridViewHarm.Rows[x].Cells[5].Value = "PASS";
                                dataGridViewHarm.Rows[x].Cells[5].Style.BackColor = System.Drawing.Color.Green;
                                dataGridViewHarm.Rows[x].Cells[5].Style.ForeColor = System.Drawing.Color.White;
                                dataGridViewHarm.Rows[x].Cells[6].Style.ForeColor = System.Drawing.Color.Black;
                                dataGridViewHarm.Rows[x].Cells[8].Style.ForeColor = System.Drawing.Color.Black;
                                col5.HeaderCell.Style.BackColor = System.Drawing.Color.LightBlue;
                                col5.HeaderCell.Style.ForeColor = System.Drawing.Color.Black;
                            }
                            else
                            {
                                dataGridViewHarm.Rows[x].Cells[5].Style.BackColor = System.Drawing.Color.Red;
                                dataGridViewHarm.Rows[x].Cells[5].Style.ForeColor = System.Drawing.Color.Yellow;
                                dataGridViewHarm.Rows[x].Cells[5].Value = "FAIL";
                                dataGridViewHarm.Rows[x].Cells[6].Style.ForeColor = System.Drawing.Color.Red;
                                dataGridViewHarm.Rows[x].Cells[8].Style.ForeColor = System.Drawing.Color.Red;
                                col5.HeaderCell.Style.BackColor = System.Drawing.Color.Red;
                                col5.HeaderCell.Style.ForeColor = System.Drawing.Color.Yellow;
                            }
                        }
                        else if (globalVar.iMaxPfFlag[phase, x] == 1)
                        {
                            // Before the last window, a row now over 200% shows HIGH rather than
                            // FAIL.
                            dataGridViewHarm.Rows[x].Cells[5].Style.BackColor = System.Drawing.Color.Red;
                            dataGridViewHarm.Rows[x].Cells[5].Style.ForeColor = System.Drawing.Color.Yellow;
                            dataGridViewHarm.Rows[x].Cells[5].Value = "HIGH";
                            dataGridViewHarm.Rows[x].Cells[6].Style.ForeColor = System.Drawing.Color.Red;
                            dataGridViewHarm.Rows[x].Cells[8].Style.ForeColor = System.Drawing.Color.Red;
                            col5.HeaderCell.Style.BackColor = System.Drawing.Color.Red;
                            col5.HeaderCell.Style.ForeColor = System.Drawing.Color.Yellow;
                        }
                        else
                        {
                            dataGridViewHarm.Rows[x].Cells[5].Value = "PASS";
                            dataGridViewHarm.Rows[x].Cells[5].Style.BackColor = System.Drawing.Color.Green;
                            dataGridViewHarm.Rows[x].Cells[5].Style.ForeColor = System.Drawing.Color.White;
                            dataGridViewHarm.Rows[x].Cells[6].Style.ForeColor = System.Drawing.Color.Black;
                            dataGridViewHarm.Rows[x].Cells[8].Style.ForeColor = System.Drawing.Color.Black;
                            // The header goes back to light blue only while neither the 200% latch
                            // nor the count latch is set.
                            if (!globalVar.bClassA200pctFailLatched && !globalVar.bClassACounterFailLatched)
                            { col5.HeaderCell.Style.BackColor = System.Drawing.Color.LightBlue; col5.HeaderCell.Style.ForeColor = System.Drawing.Color.Black; }
                        }
                    }
                    else{
                        // Other classes have no interim HIGH state, so a flagged row shows FAIL at
                        // once.
                        dataGridViewHarm.Rows[x].Cells[5].Style.BackColor = System.Drawing.Color.Red;
                        dataGridViewHarm.Rows[x].Cells[5].Style.ForeColor = System.Drawing.Color.Yellow;
                        dataGridViewHarm.Rows[x].Cells[5].Value = "FAIL";
                        dataGridViewHarm.Rows[x].Cells[6].Style.ForeColor = System.Drawing.Color.Red;
                        dataGridViewHarm.Rows[x].Cells[8].Style.ForeColor = System.Drawing.Color.Red;
                        col5.HeaderCell.Style.BackColor = System.Drawing.Color.Red;
                        col5.HeaderCell.Style.ForeColor = System.Drawing.Color.Yellow;
                    }
                    // This makes later rows on the plain PASS branch in this call leave the column
                    // 5 header red.
                    anyMaxFlagged = true;
                }
                else
                {
                    dataGridViewHarm.Rows[x].Cells[5].Value = "PASS";
                    dataGridViewHarm.Rows[x].Cells[5].Style.BackColor = System.Drawing.Color.Green;
                    dataGridViewHarm.Rows[x].Cells[5].Style.ForeColor = System.Drawing.Color.White;
                    dataGridViewHarm.Rows[x].Cells[6].Style.ForeColor = System.Drawing.Color.Black;
                    dataGridViewHarm.Rows[x].Cells[8].Style.ForeColor = System.Drawing.Color.Black;
                    if (!anyMaxFlagged) { col5.HeaderCell.Style.BackColor = System.Drawing.Color.LightBlue; col5.HeaderCell.Style.ForeColor = System.Drawing.Color.Black; }
                }

                // Grid values are written here only while the Class A counter is zero. Once it is
                // not, the Class A branch has already written its 90% and 200% figures into the
                // same cells. Column 7 shows 1.5 times the limit used for the maximum percentage.
                if (globalVar.iClassAPfCounter[phase] == 0)
                {
                    dataGridViewHarm.Rows[x].Cells[1].Value = globalVar.runningAveHarm[phase, x].ToString("0.0000");
                    dataGridViewHarm.Rows[x].Cells[2].Value = globalVar.dCurrHarmLimits[phase, x].ToString("0.0000");
                    dataGridViewHarm.Rows[x].Cells[3].Value = globalVar.dPctOfLimitsAve[phase, x].ToString("0.0");
                    dataGridViewHarm.Rows[x].Cells[6].Value = globalVar.dFilteredCurrHarm[phase, x].ToString("0.0000");
                    dataGridViewHarm.Rows[x].Cells[7].Value = (globalVar.dCurrHarmLimits[phase, x] * 1.50).ToString("0.0000");
                    dataGridViewHarm.Rows[x].Cells[8].Value = globalVar.dPctOfLimitsMax[phase, x].ToString("0.0");
                }

                // Column 4 reports the average check. Class A shows HIGH before the last window
                // and FAIL at it; other classes show FAIL whenever the row's average flag is set.
                if (globalVar.iAvePfFlag[phase, x] == 1)
                {
                    if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                    {
                        if (globalVar.iTestWindow == globalVar.iTotalTestWindows)
                        {
                            dataGridViewHarm.Rows[x].Cells[4].Style.BackColor = System.Drawing.Color.Red;
                            dataGridViewHarm.Rows[x].Cells[4].Style.ForeColor = System.Drawing.Color.Yellow;
                            dataGridViewHarm.Rows[x].Cells[4].Value = "FAIL";
                            dataGridViewHarm.Rows[x].Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                            dataGridViewHarm.Rows[x].Cells[3].Style.ForeColor = System.Drawing.Color.Red;
                            col4.HeaderCell.Style.BackColor = System.Drawing.Color.Red;
                            col4.HeaderCell.Style.ForeColor = System.Drawing.Color.Yellow;
                        }
                        else
                        {
                            dataGridViewHarm.Rows[x].Cells[4].Style.BackColor = System.Drawing.Color.Red;
                            dataGridViewHarm.Rows[x].Cells[4].Style.ForeColor = System.Drawing.Color.Yellow;
                            dataGridViewHarm.Rows[x].Cells[4].Value = "HIGH";
                            dataGridViewHarm.Rows[x].Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                            dataGridViewHarm.Rows[x].Cells[3].Style.ForeColor = System.Drawing.Color.Red;
                            col4.HeaderCell.Style.BackColor = System.Drawing.Color.Red;
                            col4.HeaderCell.Style.ForeColor = System.Drawing.Color.Yellow;
                        }
                    }
                    else
                    {
                        dataGridViewHarm.Rows[x].Cells[4].Style.BackColor = System.Drawing.Color.Red;
                        dataGridViewHarm.Rows[x].Cells[4].Style.ForeColor = System.Drawing.Color.Yellow;
                        dataGridViewHarm.Rows[x].Cells[4].Value = "FAIL";
                        dataGridViewHarm.Rows[x].Cells[1].Style.ForeColor = System.Drawing.Color.Red;
                        dataGridViewHarm.Rows[x].Cells[3].Style.ForeColor = System.Drawing.Color.Red;
                        col4.HeaderCell.Style.BackColor = System.Drawing.Color.Red;
                        col4.HeaderCell.Style.ForeColor = System.Drawing.Color.Yellow;
                    }
                    // This keeps later passing rows in this call from turning the column 4 header
                    // back to light blue.
                    anyAveFlagged = true;
                }
                else
                {
                    dataGridViewHarm.Rows[x].Cells[4].Value = "PASS";
                    dataGridViewHarm.Rows[x].Cells[4].Style.BackColor = System.Drawing.Color.Green;
                    dataGridViewHarm.Rows[x].Cells[4].Style.ForeColor = System.Drawing.Color.White;
                    dataGridViewHarm.Rows[x].Cells[1].Style.ForeColor = System.Drawing.Color.Black;
                    dataGridViewHarm.Rows[x].Cells[3].Style.ForeColor = System.Drawing.Color.Black;
                    if (!anyAveFlagged)
                    { col4.HeaderCell.Style.BackColor = System.Drawing.Color.LightBlue; col4.HeaderCell.Style.ForeColor = System.Drawing.Color.Black; }
                }
            }

            // All 40 rows are stored once per phase, guarded by slot 241 holding the string
            // "false". Slots 0–39 take average values, 40–79 average percentages, 80–119 average
            // flags, 120–159 maximum values, 160–199 maximum percentages and 200–239 maximum
            // flags; slot 240 takes the window number and slot 241 becomes "true". The report flag
            // is shared by all phases and raised only below, so a 150% failure first found in this
            // call is stored on the next call.
            if (globalVar.b150pctFailParseReport && globalVar.s150pctFailedData[phase, 241] == "false")
            {
                for (int x = 0; x < 40; x++)
                {
                    globalVar.s150pctFailedData[phase, x] = globalVar.runningAveHarm[phase, x].ToString("0.000");
                    globalVar.s150pctFailedData[phase, x + 40] = globalVar.dPctOfLimitsAve[phase, x].ToString("0.000");
                    globalVar.s150pctFailedData[phase, x + 80] = globalVar.iAvePfFlag[phase, x].ToString();
                    globalVar.s150pctFailedData[phase, x + 120] = globalVar.dFilteredCurrHarm[phase, x].ToString("0.000");
                    globalVar.s150pctFailedData[phase, x + 160] = globalVar.dPctOfLimitsMax[phase, x].ToString("0.000");
                    globalVar.s150pctFailedData[phase, x + 200] = globalVar.iMaxPfFlag[phase, x].ToString();

                    if (x == 39)
                    { globalVar.s150pctFailedData[phase, 240] = globalVar.iTestWindow.ToString(); globalVar.s150pctFailedData[phase, 241] = "true"; }
                }
            }

            // The 200% snapshot uses the same layout. Its latch is set inside this call's loop, so
            // the failing window itself is stored. The latch has no phase index, so every phase
            // whose slot 241 still reads "false" is stored too.
            if (globalVar.bClassA200pctFailLatched && globalVar.s200pctFailedData[phase, 241] == "false")
            {
                for (int x = 0; x < 40; x++)
                {
                    globalVar.s200pctFailedData[phase, x] = globalVar.runningAveHarm[phase, x].ToString("0.000");
                    globalVar.s200pctFailedData[phase, x + 40] = globalVar.dPctOfLimitsAve[phase, x].ToString("0.000");
                    globalVar.s200pctFailedData[phase, x + 80] = globalVar.iAvePfFlag[phase, x].ToString();
                    globalVar.s200pctFailedData[phase, x + 120] = globalVar.dFilteredCurrHarm[phase, x].ToString("0.000");
                    globalVar.s200pctFailedData[phase, x + 160] = globalVar.dPctOfLimitsMax[phase, x].ToString("0.000");
                    globalVar.s200pctFailedData[phase, x + 200] = globalVar.iMaxPfFlag[phase, x].ToString();

                    if (x == 39)
                    { globalVar.s200pctFailedData[phase, 240] = globalVar.iTestWindow.ToString(); globalVar.s200pctFailedData[phase, 241] = "true"; }
                }
            }
            // The flag is raised after the snapshot check above, so it only affects the next call
            // for any phase.
            if (globalVar.b150pctFailLatched[phase])
            {
                globalVar.b150pctFailParseReport = true;
            }

            // For Class C, an average failure on any phase or a 150% failure on this phase
            // switches later calls to the narrowed row filter, which judges only rows 2 and 4. The
            // grid is reset once, guarded by iResetGridFlag. EvaluateLessThan25WWaveform then runs
            // for this phase, and a set waveform flag takes precedence in the row filter.
            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
            {
                if (globalVar.b100pctFailed || globalVar.b150pctFailLatched[phase])
                {
                    globalVar.iL25WattsClassDPf = 1;
                    if (globalVar.iResetGridFlag == 0)
                    {
                        ResetHarmStatus();
                        globalVar.iResetGridFlag = 1;
                    }
                    EvaluateLessThan25WWaveform(phase);
                    // The rewritten base values take effect on the next call, when all limits are
                    // rebuilt from them times harmonicRatio. They are written again on every call
                    // while the condition holds.
                    if (globalVar.iL25WattsWaveformPf == 1)
                    {
                        globalVar.dXmlCurrHarmLimits[0] = 1.2;
                        globalVar.dXmlCurrHarmLimits[1] = 0.05;
                        globalVar.dXmlCurrHarmLimits[2] = 0.35;
                        globalVar.dXmlCurrHarmLimits[4] = 0.25;
                        globalVar.dXmlCurrHarmLimits[6] = 0.3;
                        globalVar.dXmlCurrHarmLimits[8] = 0.2;
                        globalVar.dXmlCurrHarmLimits[10] = 0.2;
                    }
                    else
                    {
                        globalVar.dXmlCurrHarmLimits[2] = 0.86;
                        globalVar.dXmlCurrHarmLimits[4] = 0.61;
                    }
                }
                // iL25WattsThdHarmPf is only ever set here, never cleared, when this phase's THD
                // is above 70.
                if (globalVar.dCurrThd[phase] > 70) { globalVar.iL25WattsThdHarmPf = 1; }
            }
        }
    }
}
