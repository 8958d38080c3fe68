using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        // Flicker evaluation (IEC 61000-3-3 with the IEC 61000-4-15 flickermeter). Each call of
        // PerformFlkTasks takes one block of one phase: iDATAFREQ samples, one second, left by
        // ParseAquiredData in dOneSecDataV / dOneSecDataI (and dFlkIzOneSecDataV when flicker is
        // taken from the current through the virtual impedance).

        // Limits of IEC 61000-3-3, before the test margin dFlkTestMarginPct is applied.
        private const double FlkPstLimit = 1.0;
        private const double FlkPltLimit = 0.65;
        private const double FlkDcLimit = 3.3;          // %, also the d(t) level that Tmax counts
        private const double FlkTmaxLimitMs = 500.0;
        private const double FlkInrushLimitA = 20.0;     // half-cycle RMS current
        private const double FlkCurrVariationLimitA = 1.5;
        // A steady state is one second of half-cycle RMS values lying within a band of 0.2 % of
        // the nominal voltage.
        private const double FlkSsBandPct = 0.2;
        // Time constant of the input adaptor's reference level, in seconds.
        private const double FlkAdaptorTau = 27.3;
        // Number of Pst values that make one Plt (2 hours).
        private const int FlkPstPerPlt = 12;

        // State carried from one block to the next, per phase.
        // The window number of the last block; a block whose window is not above it starts a new
        // test.
        private int[] iFlkLastBlockWindow = { int.MaxValue, int.MaxValue, int.MaxValue };
        // Mean square reference of the input adaptor (volts squared).
        private double[] dFlkAdaptorMs = new double[3];
        // The last second of half-cycle RMS voltages, and which of them Tmax counted.
        private double[,] dFlkHcRing = new double[3, 256];
        private bool[,] bFlkHcRingTmax = new bool[3, 256];
        private int[] iFlkHcRingPos = new int[3];
        // True while a voltage change characteristic is in progress.
        private bool[] bFlkInChange = new bool[3];
        // Window number at which the running Pst period began.
        private int[] iFlkPstPeriodStart = new int[3];
        // Largest half-cycle current held for the "3 cycles with maximum current" chart.
        private double[] dFlkMax3CycCurr = new double[3];
        // EUT switched on (current above the threshold), half-cycles since it was switched on, and
        // the current band after the inrush.
        private bool[] bFlkEutOn = new bool[3];
        private int[] iFlkHcSinceOn = new int[3];
        private double[] dFlkOnCurrMin = new double[3];
        private double[] dFlkOnCurrMax = new double[3];

        /// <summary>
        /// The whole flicker evaluation of one phase for the current block: half-cycle RMS
        /// values, dc, dmax and Tmax, inrush and current variation, the flickermeter chain and its
        /// statistics (Pst, Plt), the 24 x dmax sequence, limit checks, read-outs and charts
        /// (charting == 1). While a replay is paused only the block itself is shown.
        /// </summary>
        public void PerformFlkTasks(int phase, int charting)
        {
            int n = globalVar.iDATAFREQ;
            if (n <= 0 || globalVar.iHalfCycleSize <= 0 || n > globalVar.pst_data.GetLength(1))
            {
                return;
            }

            // Half-cycles in the block: 100 at 50 Hz, 120 at 60 Hz.
            int nHc = Math.Min(n / globalVar.iHalfCycleSize, 256);
            if (nHc < 2)
            {
                return;
            }

            // Flicker from current: the EUT sees the source voltage less the drop its current
            // makes across the virtual impedance. ParseAquiredData builds that drop only in single
            // phase, and for flicker tests only when flicker by current is chosen.
            bool bByCurrent = globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE &&
                (globalVar.bFlickerByCurrent || globalVar.iHfaTestSelected != (int)globalVar.testType.flkB);

            double[] volt = new double[n];
            double[] curr = new double[n];
            double dSumSq = 0;
            for (int k = 0; k < n; k++)
            {
                if (bByCurrent)
                {
                    volt[k] = globalVar.dFbcTempOneSecDataV[phase, k] * 100.0 * globalVar.dVoltCoeff[phase] - globalVar.dFlkIzOneSecDataV[phase, k];
                    globalVar.dFbcOneSecDataV[phase, k] = volt[k];
                }
                else
                {
                    volt[k] = globalVar.dOneSecDataV[phase, k] * 100.0 * globalVar.dVoltCoeff[phase];
                }
                curr[k] = globalVar.dOneSecDataI[phase, k];
                dSumSq += volt[k] * volt[k];
            }

            globalVar.iSegTotalPoints = 2 * globalVar.iHalfCycleSize;

            // Half-cycle RMS voltage and current. The block boundaries are rounded so the half
            // cycles fill the whole second also when iDATAFREQ is not a multiple of iHalfCycleSize.
            double[] hcVolt = new double[nHc];
            double[] hcCurr = new double[nHc];
            for (int h = 0; h < nHc; h++)
            {
                int s0 = (int)Math.Round((double)h * n / nHc);
                int s1 = (int)Math.Round((double)(h + 1) * n / nHc);
                double sv = 0, si = 0;
                for (int k = s0; k < s1; k++)
                {
                    sv += volt[k] * volt[k];
                    si += curr[k] * curr[k];
                }
                hcVolt[h] = Math.Sqrt(sv / (s1 - s0));
                hcCurr[h] = Math.Sqrt(si / (s1 - s0));
                if (h < globalVar.dFlkHcVoltData.GetLength(1))
                {
                    globalVar.dFlkHcVoltData[phase, h] = hcVolt[h];
                    globalVar.dFlkHcCurrData[phase, h] = hcCurr[h];
                }
            }

            // A paused replay steps through single blocks out of order: show the block but leave
            // the filters, the statistics and the latches alone.
            if (globalVar.bReplayPauseFlag)
            {
                CopyFlk3Cycles(phase, volt, curr, hcCurr, true);
                globalVar.dFlkSsRmsDisplay[phase] = Math.Sqrt(dSumSq / n);
                if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
                {
                    UpdateFlkMeasData(phase);
                }
                if (charting == 1 && IsFlkDisplayPhase(phase))
                {
                    DrawFlkDisplay();
                }
                return;
            }

            bool bNewTest = globalVar.iTestWindow <= iFlkLastBlockWindow[phase];
            iFlkLastBlockWindow[phase] = globalVar.iTestWindow;
            if (bNewTest)
            {
                StartFlkTest(phase, dSumSq / n);
            }

            // Windows above 0 are test windows; the pre-test blocks only settle the filters and
            // find the first steady state.
            bool bTest = globalVar.iTestWindow > 0;
            bool b24dmax = globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk &&
                globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Flk7dmaxOnly && phase == 0;

            #region flickermeter
            // Block 1 and 2: the squared voltage over the adaptor's reference level, less its mean
            // of 1, is the input of the demodulator filters. The reference follows the mean square
            // voltage with a time constant of FlkAdaptorTau.
            double dAlpha = 1.0 - Math.Exp(-1.0 / (n * FlkAdaptorTau));
            double dMs = dFlkAdaptorMs[phase];
            for (int k = 0; k < n; k++)
            {
                double dSq = volt[k] * volt[k];
                globalVar.pst_data[phase, k] = dMs > 1e-9 ? dSq / dMs - 1.0 : 0.0;
                dMs += dAlpha * (dSq - dMs);
            }
            dFlkAdaptorMs[phase] = dMs;

            // Block 3: the first block starts the filters, later blocks carry on from the state
            // the previous block left.
            if (bNewTest)
            {
                InitializeFlkTasks(phase);
            }
            else
            {
                RunFlkFilters(phase, n);
            }

            // Block 4: squaring and the 300 ms sliding mean give the instantaneous flicker
            // sensation. Block 5: during test windows each value is counted in its class.
            double dPrev = globalVar.preCalP[phase];
            for (int k = 0; k < n; k++)
            {
                globalVar.sqrY2[k] = globalVar.Y2[phase, k] * globalVar.Y2[phase, k];
                globalVar.calP = globalVar.filterConstant * globalVar.sqrY2[k] + globalVar.oneMinusFC * dPrev;
                dPrev = globalVar.calP;
                if (bTest)
                {
                    globalVar.pstPCounter[phase, FlkPinstClass(globalVar.calP)] += 1;
                    globalVar.pstTTCounter[phase] += 1;
                }
            }
            globalVar.preCalP[phase] = dPrev;
            #endregion flickermeter

            #region halfCycles
            double dUn = globalVar.dTestVolt > 0 ? globalVar.dTestVolt : Math.Sqrt(dSumSq / n);
            double dOnThreshold = globalVar.dFlk24dmaxThreshold;
            int i24Delay = globalVar.iFlk24dmaxDelays;

            for (int h = 0; h < nHc; h++)
            {
                EvaluateFlkVoltChange(phase, hcVolt[h], dUn, nHc, bTest && !b24dmax);

                // EUT switched on or off, by its half-cycle current.
                bool bOn = hcCurr[h] > dOnThreshold;
                if (bOn && !bFlkEutOn[phase])
                {
                    iFlkHcSinceOn[phase] = 0;
                    dFlkOnCurrMin[phase] = double.MaxValue;
                    dFlkOnCurrMax[phase] = 0;

                    // 24 x dmax: a switch-on once the EUT has been off for the delay starts the
                    // next measurement.
                    if (b24dmax && bTest && !globalVar.bFlk24dmaxNewTest &&
                        globalVar.iFlk24DmaxCntOff >= i24Delay && globalVar.iFlk24DmaxNumber < 24)
                    {
                        globalVar.bFlk24dmaxNewTest = true;
                        globalVar.iFlk24DmaxCntOn = 0;
                        pkIntermDmax[phase] = 0;
                    }
                }
                bFlkEutOn[phase] = bOn;
                if (bOn)
                {
                    iFlkHcSinceOn[phase]++;
                }

                // While a 24 x dmax measurement runs, keep the largest dmax of the changes in it,
                // including a change that has just ended.
                if (b24dmax && globalVar.bFlk24dmaxNewTest &&
                    (bFlkInChange[phase] || globalVar.iFlkNewSsFound[phase] == 1) &&
                    intermDmax[phase] > pkIntermDmax[phase])
                {
                    pkIntermDmax[phase] = intermDmax[phase];
                }

                if (bTest)
                {
                    // Inrush: the largest half-cycle RMS current. Current variation: the band of
                    // the half-cycle RMS current once the first second after switch-on is over.
                    if (hcCurr[h] > globalVar.dInRushPeak)
                    {
                        globalVar.dInRushPeak = hcCurr[h];
                    }
                    if (bOn && iFlkHcSinceOn[phase] > nHc)
                    {
                        dFlkOnCurrMin[phase] = Math.Min(dFlkOnCurrMin[phase], hcCurr[h]);
                        dFlkOnCurrMax[phase] = Math.Max(dFlkOnCurrMax[phase], hcCurr[h]);
                        globalVar.dCurrVariation = Math.Max(globalVar.dCurrVariation, dFlkOnCurrMax[phase] - dFlkOnCurrMin[phase]);
                    }
                }
            }

            globalVar.dFlkSsRmsDisplay[phase] = globalVar.dFlkSsRmsValue[phase] > 0 ? globalVar.dFlkSsRmsValue[phase] : Math.Sqrt(dSumSq / n);
            #endregion halfCycles

            CopyFlk3Cycles(phase, volt, curr, hcCurr, false);

            if (bTest)
            {
                EvaluateFlkStatistics(phase);
                EvaluateFlkLimits(phase);
            }

            // Three-phase flicker runs no harmonic analysis, so the voltage harmonics for V-THD
            // and the flicker grid are taken here from the block's first window.
            if (globalVar.iTestPhase != (int)globalVar.PHASE.SINGLE)
            {
                double[] dataIn = new double[globalVar.iThmsDataPoints];
                for (int j = 0; j < globalVar.iThmsDataPoints; j++)
                {
                    dataIn[j] = globalVar.dVoltData[phase, j];
                }
                GetHarmonics(phase, Fft(dataIn, true), 0);
            }

            // In a harmonic test the harmonic analysis keeps the RMS, power and THD values; the
            // flicker page only shows them.
            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
            {
                UpdateFlkMeasData(phase);
            }
            else if (globalVar.iTestWindow > 0)
            {
                DisplayFlkMeasData(globalVar.iDisplayedPhase);
            }

            if (charting == 1 && IsFlkDisplayPhase(phase))
            {
                DrawFlkDisplay();
            }

            if (globalVar.iTestPhase != (int)globalVar.PHASE.SINGLE && phase == 0)
            {
                ShowFlkStatus();
            }

            if (b24dmax)
            {
                Run24dmaxSequence(phase, bTest, i24Delay);
            }
        }

        /// <summary>
        /// Draws the page shown under the flicker charts: page 0 the 3 cycles with maximum
        /// current, page 1 the Pst and Plt charts, for the displayed phase.
        /// </summary>
        private void tabControlFlk3CycPstPlt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // DrawFlkViCharts draws all phases for 3; DrawPstPltCharts shows the last single phase
            // displayed for 3.
            if (tabControlFlk3CycPstPlt.SelectedTab == tabPagePstPlt)
            {
                DrawPstPltCharts(globalVar.iDisplayedPhase);
            }
            else
            {
                DrawFlkViCharts(globalVar.iDisplayedPhase);
            }
        }

        /// <summary>
        /// Resets the flicker state of one phase at the first block of a test.
        /// </summary>
        private void StartFlkTest(int phase, double meanSquare)
        {
            dFlkAdaptorMs[phase] = meanSquare;
            iFlkHcRingPos[phase] = 0;
            for (int h = 0; h < dFlkHcRing.GetLength(1); h++)
            {
                dFlkHcRing[phase, h] = 0;
                bFlkHcRingTmax[phase, h] = false;
            }
            bFlkInChange[phase] = false;
            iFlkPstPeriodStart[phase] = 0;
            dFlkMax3CycCurr[phase] = 0;
            bFlkEutOn[phase] = false;
            iFlkHcSinceOn[phase] = 0;
            dFlkOnCurrMin[phase] = double.MaxValue;
            dFlkOnCurrMax[phase] = 0;

            globalVar.dFlkSsRmsValue[phase] = 0;
            globalVar.dFlkSsLastRms[phase] = 0;
            globalVar.iFlkSsCounter[phase] = 0;
            globalVar.iFlkNewSsFound[phase] = 0;
            globalVar.iFlkUpdateSsDc[phase] = 0;
            globalVar.dFlkDcValue[phase] = 0;
            globalVar.dFlkDcHiValue[phase] = 0;
            globalVar.dFlkDmaxValue[phase] = 0;
            globalVar.dFlkDmaxHiValue[phase] = 0;
            globalVar.dInstPst[phase] = 0;
            globalVar.dInstPlt[phase] = 0;
            for (int j = 0; j < globalVar.dTenPst.GetLength(1); j++)
            {
                globalVar.dTenPst[phase, j] = 0;
            }
            intermDmax[phase] = 0;
            pkIntermDmax[phase] = 0;
            intermDc[phase] = 0;
            pkIntermDc[phase] = 0;
            intermTmax[phase] = 0;

            // The inrush and current-variation results are single values for all phases.
            if (phase == 0)
            {
                globalVar.dInRushPeak = 0;
                globalVar.dCurrVariation = 0;
                globalVar.dCurrVarFailed = 0;
                globalVar.iFlkCurrVariationLatched = 0;
                globalVar.iFlkIpkExceeds20ALatched = 0;
            }
        }

        /// <summary>
        /// Runs the demodulator and weighting filters over pst_data exactly as
        /// InitializeFlkTasks does, taking the two samples before the block from the pre* arrays
        /// the previous block left.
        /// </summary>
        private void RunFlkFilters(int ph, int n)
        {
            // History: names ending in 1 hold the sample just before, in 2 the one before that.
            double x1 = globalVar.preInput[ph, 1], x2 = globalVar.preInput[ph, 0];
            double o11 = globalVar.preOut1[ph, 1], o12 = globalVar.preOut1[ph, 0];
            double o21 = globalVar.preOut2[ph, 1], o22 = globalVar.preOut2[ph, 0];
            double o31 = globalVar.preOut3[ph, 1], o32 = globalVar.preOut3[ph, 0];
            double w11 = globalVar.preW1[ph, 1], w12 = globalVar.preW1[ph, 0];
            double w21 = globalVar.preW2[ph, 1], w22 = globalVar.preW2[ph, 0];

            for (int i = 0; i < n; i++)
            {
                double x0 = globalVar.pst_data[ph, i];

                // Three identical demodulator sections; the feedback terms are added.
                double o10 = globalVar.a0 * x0 + globalVar.a1 * x1 + globalVar.a2 * x2 + globalVar.b1 * o11 + globalVar.b2 * o12;
                double o20 = globalVar.a0 * o10 + globalVar.a1 * o11 + globalVar.a2 * o12 + globalVar.b1 * o21 + globalVar.b2 * o22;
                double o30 = globalVar.a0 * o20 + globalVar.a1 * o21 + globalVar.a2 * o22 + globalVar.b1 * o31 + globalVar.b2 * o32;

                // The weighting filter, two sections whose feedback terms are subtracted; the
                // CwFilter gain applies at the first.
                double w10 = globalVar.CwFilter * o30 - globalVar.b11 * w11 - globalVar.b21 * w12;
                double y1 = w10 + globalVar.a11 * w11 + globalVar.a21 * w12;
                double w20 = y1 - globalVar.b12 * w21 - globalVar.b22 * w22;
                double y2 = w20 + globalVar.a12 * w21 + globalVar.a22 * w22;

                globalVar.Out1[ph, i] = o10;
                globalVar.Out2[ph, i] = o20;
                globalVar.Out3[ph, i] = o30;
                globalVar.W1[ph, i] = w10;
                globalVar.Y1[ph, i] = y1;
                globalVar.W2[ph, i] = w20;
                globalVar.Y2[ph, i] = y2;

                x2 = x1; x1 = x0;
                o12 = o11; o11 = o10;
                o22 = o21; o21 = o20;
                o32 = o31; o31 = o30;
                w12 = w11; w11 = w10;
                w22 = w21; w21 = w20;
            }

            // Previous values for the next block, as InitializeFlkTasks leaves them.
            if (n >= 2)
            {
                globalVar.preInput[ph, 0] = globalVar.pst_data[ph, n - 2];
                globalVar.preInput[ph, 1] = globalVar.pst_data[ph, n - 1];
                globalVar.preOut1[ph, 0] = globalVar.Out1[ph, n - 2];
                globalVar.preOut1[ph, 1] = globalVar.Out1[ph, n - 1];
                globalVar.preOut2[ph, 0] = globalVar.Out2[ph, n - 2];
                globalVar.preOut2[ph, 1] = globalVar.Out2[ph, n - 1];
                globalVar.preOut3[ph, 0] = globalVar.Out3[ph, n - 2];
                globalVar.preOut3[ph, 1] = globalVar.Out3[ph, n - 1];
                globalVar.preW1[ph, 0] = globalVar.W1[ph, n - 2];
                globalVar.preW1[ph, 1] = globalVar.W1[ph, n - 1];
                globalVar.preY1[ph, 0] = globalVar.Y1[ph, n - 2];
                globalVar.preY1[ph, 1] = globalVar.Y1[ph, n - 1];
                globalVar.preW2[ph, 0] = globalVar.W2[ph, n - 2];
                globalVar.preW2[ph, 1] = globalVar.W2[ph, n - 1];
                globalVar.preY2[ph, 0] = globalVar.Y2[ph, n - 2];
                globalVar.preY2[ph, 1] = globalVar.Y2[ph, n - 1];
            }
        }

        /// <summary>
        /// The class of an instantaneous flicker value: class j holds values from pstPValues[j -
        /// 1] up to pstPValues[j], class 0 those below pstPValues[0] and class 151 those from
        /// pstPValues[150] up.
        /// </summary>
        private static int FlkPinstClass(double pinst)
        {
            int lo = 0, hi = 151;
            while (lo < hi)
            {
                int mid = (lo + hi) / 2;
                if (pinst < globalVar.pstPValues[mid])
                {
                    hi = mid;
                }
                else
                {
                    lo = mid + 1;
                }
            }
            return lo;
        }

        /// <summary>
        /// The flicker level exceeded for pct percent of the classified time, interpolated within
        /// its class. Values in class 0 (below 0.003) count as no flicker.
        /// </summary>
        private static double FlkPercentile(int phase, double pct)
        {
            double target = pct / 100.0 * globalVar.pstTTCounter[phase];
            double cum = 0;
            for (int j = 151; j >= 0; j--)
            {
                double count = globalVar.pstPCounter[phase, j];
                if (count <= 0)
                {
                    continue;
                }
                if (cum + count >= target)
                {
                    if (j == 0)
                    {
                        return 0;
                    }
                    double lower = globalVar.pstPValues[j - 1];
                    double upper = j <= 150 ? globalVar.pstPValues[j] : globalVar.pstPValues[150];
                    return lower + (upper - lower) * (cum + count - target) / count;
                }
                cum += count;
            }
            return 0;
        }

        /// <summary>
        /// Pst from the values classified since the Pst period began (IEC 61000-4-15).
        /// </summary>
        private static double ComputeFlkPst(int phase)
        {
            if (globalVar.pstTTCounter[phase] <= 0)
            {
                return 0;
            }

            globalVar.P0_1[phase] = FlkPercentile(phase, 0.1);
            globalVar.P0_7[phase] = FlkPercentile(phase, 0.7);
            globalVar.P01[phase] = FlkPercentile(phase, 1.0);
            globalVar.P1_5[phase] = FlkPercentile(phase, 1.5);
            globalVar.P2_2[phase] = FlkPercentile(phase, 2.2);
            globalVar.P03[phase] = FlkPercentile(phase, 3.0);
            globalVar.P04[phase] = FlkPercentile(phase, 4.0);
            globalVar.P06[phase] = FlkPercentile(phase, 6.0);
            globalVar.P08[phase] = FlkPercentile(phase, 8.0);
            globalVar.P10[phase] = FlkPercentile(phase, 10.0);
            globalVar.P13[phase] = FlkPercentile(phase, 13.0);
            globalVar.P17[phase] = FlkPercentile(phase, 17.0);
            globalVar.P30[phase] = FlkPercentile(phase, 30.0);
            globalVar.P50[phase] = FlkPercentile(phase, 50.0);
            globalVar.P80[phase] = FlkPercentile(phase, 80.0);

            // Smoothed percentiles.
            double p1s = (globalVar.P0_7[phase] + globalVar.P01[phase] + globalVar.P1_5[phase]) / 3.0;
            double p3s = (globalVar.P2_2[phase] + globalVar.P03[phase] + globalVar.P04[phase]) / 3.0;
            double p10s = (globalVar.P06[phase] + globalVar.P08[phase] + globalVar.P10[phase] + globalVar.P13[phase] + globalVar.P17[phase]) / 5.0;
            double p50s = (globalVar.P30[phase] + globalVar.P50[phase] + globalVar.P80[phase]) / 3.0;

            return Math.Sqrt(0.0314 * globalVar.P0_1[phase] + 0.0525 * p1s + 0.0657 * p3s + 0.28 * p10s + 0.08 * p50s);
        }

        /// <summary>
        /// Follows the half-cycle RMS voltage: finds steady states, and for each voltage change
        /// characteristic between two steady states gives dc, dmax and Tmax (IEC 61000-3-3).
        /// d(t) is the drop from the last steady state relative to the nominal voltage.
        /// </summary>
        private void EvaluateFlkVoltChange(int phase, double hcVolt, double nominal, int nHc, bool record)
        {
            int pos = iFlkHcRingPos[phase];
            dFlkHcRing[phase, pos] = hcVolt;
            bFlkHcRingTmax[phase, pos] = false;
            iFlkHcRingPos[phase] = (pos + 1) % nHc;
            if (globalVar.iFlkSsCounter[phase] < nHc)
            {
                globalVar.iFlkSsCounter[phase]++;
            }

            // Steady when the last second lies within the band.
            bool bSteady = false;
            double dMean = 0;
            if (globalVar.iFlkSsCounter[phase] >= nHc)
            {
                double dMin = double.MaxValue, dMax = double.MinValue;
                for (int h = 0; h < nHc; h++)
                {
                    double u = dFlkHcRing[phase, h];
                    dMin = Math.Min(dMin, u);
                    dMax = Math.Max(dMax, u);
                    dMean += u;
                }
                dMean /= nHc;
                bSteady = dMax - dMin <= FlkSsBandPct / 100.0 * nominal;
            }

            globalVar.iFlkNewSsFound[phase] = 0;
            if (globalVar.dFlkSsRmsValue[phase] <= 0)
            {
                // No steady state yet, so no reference for d(t).
                if (bSteady)
                {
                    globalVar.dFlkSsRmsValue[phase] = dMean;
                    globalVar.iFlkNewSsFound[phase] = 1;
                }
                return;
            }

            double d = (globalVar.dFlkSsRmsValue[phase] - hcVolt) / nominal * 100.0;
            intermDc[phase] = d;

            if (!bFlkInChange[phase])
            {
                if (bSteady)
                {
                    // The steady-state voltage follows the steady second until a change begins.
                    globalVar.dFlkSsRmsValue[phase] = dMean;
                    return;
                }

                // The voltage has left the steady state: a change characteristic begins, measured
                // from the last steady-state voltage.
                bFlkInChange[phase] = true;
                intermDmax[phase] = 0;
                globalVar.iFlkTmaxCounter[phase] = 0;
            }

            intermDmax[phase] = Math.Max(intermDmax[phase], Math.Abs(d));
            if (Math.Abs(d) > FlkDcLimit)
            {
                globalVar.iFlkTmaxCounter[phase]++;
                bFlkHcRingTmax[phase, pos] = true;
            }
            intermTmax[phase] = globalVar.iFlkTmaxCounter[phase] * 1000.0 / nHc;

            if (record)
            {
                globalVar.dFlkDmaxValue[phase] = intermDmax[phase];
                if (intermDmax[phase] > globalVar.dFlkDmaxHiValue[phase])
                {
                    globalVar.dFlkDmaxHiValue[phase] = intermDmax[phase];
                }
            }

            if (bSteady)
            {
                // A new steady state ends the characteristic. Its last second belongs to the new
                // steady state, so the half cycles Tmax counted there are taken off again.
                int iInSteady = 0;
                for (int h = 0; h < nHc; h++)
                {
                    if (bFlkHcRingTmax[phase, h])
                    {
                        iInSteady++;
                    }
                    bFlkHcRingTmax[phase, h] = false;
                }
                globalVar.iFlkTmaxCounter[phase] = Math.Max(0, globalVar.iFlkTmaxCounter[phase] - iInSteady);
                intermTmax[phase] = globalVar.iFlkTmaxCounter[phase] * 1000.0 / nHc;

                double dc = Math.Abs(globalVar.dFlkSsRmsValue[phase] - dMean) / nominal * 100.0;
                globalVar.dFlkSsLastRms[phase] = globalVar.dFlkSsRmsValue[phase];
                globalVar.dFlkSsRmsValue[phase] = dMean;
                globalVar.iFlkNewSsFound[phase] = 1;
                bFlkInChange[phase] = false;

                if (record)
                {
                    globalVar.iFlkUpdateSsDc[phase] = 1;
                    globalVar.dFlkDcValue[phase] = dc;
                    if (dc > globalVar.dFlkDcHiValue[phase])
                    {
                        globalVar.dFlkDcHiValue[phase] = dc;
                    }
                    if (dc > pkIntermDc[phase])
                    {
                        pkIntermDc[phase] = dc;
                    }
                    RecordFlkTmax(phase);
                }
                globalVar.iFlkTmaxCounter[phase] = 0;
            }
        }

        /// <summary>
        /// Keeps the Tmax of the characteristic just measured (ms) and its highest value.
        /// </summary>
        private void RecordFlkTmax(int phase)
        {
            globalVar.iFlkActualTmaxCounter[phase] = (int)Math.Round(intermTmax[phase]);
            if (globalVar.iFlkActualTmaxCounter[phase] > globalVar.iFlkTmaxPkCounter[phase])
            {
                globalVar.iFlkTmaxPkCounter[phase] = globalVar.iFlkActualTmaxCounter[phase];
            }
        }

        /// <summary>
        /// Copies the 3 cycles around the largest half-cycle current into dFlkVoltData and
        /// dFlkCurrData. Outside a paused replay the largest current of the test is kept.
        /// </summary>
        private void CopyFlk3Cycles(int phase, double[] volt, double[] curr, double[] hcCurr, bool blockOnly)
        {
            int nHc = hcCurr.Length;
            int iMax = 0;
            for (int h = 1; h < nHc; h++)
            {
                if (hcCurr[h] > hcCurr[iMax])
                {
                    iMax = h;
                }
            }
            if (!blockOnly)
            {
                if (hcCurr[iMax] <= dFlkMax3CycCurr[phase] && dFlkMax3CycCurr[phase] > 0)
                {
                    return;
                }
                dFlkMax3CycCurr[phase] = hcCurr[iMax];
            }

            int iPoints = 3 * globalVar.iSegTotalPoints;
            if (iPoints <= 0 || iPoints > volt.Length || iPoints > globalVar.dFlkVoltData.GetLength(1))
            {
                return;
            }
            // Start one cycle before the half cycle with the largest current.
            int iStart = (int)Math.Round((double)iMax * volt.Length / nHc) - globalVar.iSegTotalPoints;
            iStart = Math.Max(0, Math.Min(iStart, volt.Length - iPoints));
            for (int k = 0; k < iPoints; k++)
            {
                globalVar.dFlkVoltData[phase, k] = volt[iStart + k];
                globalVar.dFlkCurrData[phase, k] = curr[iStart + k];
            }
        }

        /// <summary>
        /// Instantaneous Pst of the running period, and at the end of each Pst period (every
        /// iPstNoOfWindows windows) the next Pst value and the Plt over the Pst values so far.
        /// </summary>
        private void EvaluateFlkStatistics(int phase)
        {
            globalVar.dInstPst[phase] = ComputeFlkPst(phase);

            if (globalVar.iPstNoOfWindows <= 0 ||
                globalVar.iTestWindow - iFlkPstPeriodStart[phase] < globalVar.iPstNoOfWindows)
            {
                return;
            }

            // dTenPst is read from index 1 up to iPstCount. Past 2 hours the oldest value is
            // dropped, so Plt always covers the last FlkPstPerPlt values.
            if (globalVar.iPstCount[phase] >= FlkPstPerPlt)
            {
                for (int j = 1; j < FlkPstPerPlt; j++)
                {
                    globalVar.dTenPst[phase, j] = globalVar.dTenPst[phase, j + 1];
                }
            }
            else
            {
                globalVar.iPstCount[phase]++;
            }
            globalVar.dTenPst[phase, globalVar.iPstCount[phase]] = globalVar.dInstPst[phase];

            // The next period starts from empty classes.
            for (int j = 0; j < globalVar.pstPCounter.GetLength(1); j++)
            {
                globalVar.pstPCounter[phase, j] = 0;
            }
            globalVar.pstTTCounter[phase] = 0;
            iFlkPstPeriodStart[phase] = globalVar.iTestWindow;

            // Plt = cube root of the mean of the cubed Pst values.
            globalVar.dSigmaPsti[phase] = 0;
            for (int j = 1; j <= globalVar.iPstCount[phase]; j++)
            {
                globalVar.dSigmaPsti[phase] += Math.Pow(globalVar.dTenPst[phase, j], 3);
            }
            globalVar.dInstPlt[phase] = Math.Pow(globalVar.dSigmaPsti[phase] / globalVar.iPstCount[phase], 1.0 / 3.0);

            if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.AllParams ||
                globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.PstDcDmaxTmax)
            {
                globalVar.bPstPltExisted = true;
                if (globalVar.bAddPstPltTab)
                {
                    if (!tabControlFlk3CycPstPlt.TabPages.Contains(tabPagePstPlt))
                    {
                        tabControlFlk3CycPstPlt.TabPages.Add(tabPagePstPlt);
                    }
                    globalVar.bAddPstPltTab = false;
                }
            }
        }

        /// <summary>
        /// Checks this block's results against the limits of the flicker parameters selected,
        /// each limit scaled by dFlkTestMarginPct, and latches a failure in iFlkTestResultLatched.
        /// </summary>
        private void EvaluateFlkLimits(int phase)
        {
            double dMargin = globalVar.dFlkTestMarginPct > 0 ? globalVar.dFlkTestMarginPct : 1.0;
            int iParams = globalVar.iFlkTestParams;
            bool bEndOfTest = globalVar.iTestWindow >= globalVar.iTotalTestWindows;
            bool bFail = false;

            // At the end of the test a change still in progress gives its Tmax as it stands.
            if (bEndOfTest && bFlkInChange[phase])
            {
                RecordFlkTmax(phase);
            }

            if (iParams == (int)globalVar.FlkTestSelect.AllParams ||
                iParams == (int)globalVar.FlkTestSelect.PstDcDmaxTmax ||
                iParams == (int)globalVar.FlkTestSelect.DcDmax)
            {
                int iDmaxLimit = globalVar.iDmaxTestLimit > 0 ? globalVar.iDmaxTestLimit : (int)globalVar.FlkDmaxTestLimit.Dmax4Pst650ms;
                if (globalVar.dFlkDcHiValue[phase] > FlkDcLimit * dMargin) bFail = true;
                if (globalVar.dFlkDmaxHiValue[phase] > iDmaxLimit * dMargin) bFail = true;
                if (globalVar.iFlkTmaxPkCounter[phase] > FlkTmaxLimitMs * dMargin) bFail = true;
            }

            if (iParams == (int)globalVar.FlkTestSelect.AllParams ||
                iParams == (int)globalVar.FlkTestSelect.PstDcDmaxTmax)
            {
                for (int j = 1; j <= globalVar.iPstCount[phase]; j++)
                {
                    if (globalVar.dTenPst[phase, j] > FlkPstLimit * dMargin) bFail = true;
                }
                // A test shorter than one Pst period is judged on the Pst of the time it ran.
                if (bEndOfTest && globalVar.iPstCount[phase] == 0 &&
                    globalVar.dInstPst[phase] > FlkPstLimit * dMargin) bFail = true;
            }

            // Plt is judged once 2 hours of Pst values exist, or at the end of the test.
            if (iParams == (int)globalVar.FlkTestSelect.AllParams && globalVar.iPstCount[phase] > 0 &&
                (bEndOfTest || globalVar.iPstCount[phase] >= FlkPstPerPlt) &&
                globalVar.dInstPlt[phase] > FlkPltLimit * dMargin) bFail = true;

            if (iParams == (int)globalVar.FlkTestSelect.Inrush)
            {
                if (globalVar.dInRushPeak > FlkInrushLimitA)
                {
                    globalVar.iFlkIpkExceeds20ALatched = 1;
                    bFail = true;
                }
                if (globalVar.dCurrVariation > FlkCurrVariationLimitA)
                {
                    globalVar.iFlkCurrVariationLatched = 1;
                    globalVar.dCurrVarFailed = Math.Max(globalVar.dCurrVarFailed, globalVar.dCurrVariation);
                    bFail = true;
                }
            }

            if (bFail)
            {
                globalVar.iFlkTestResultLatched[phase] = 1;
            }
        }

        /// <summary>
        /// The 24 x dmax sequence (single phase): the operator switches the EUT on and off as the
        /// prompt asks; each switch-on gives one dmax, kept in dFlk24dmaxArrays. After 24 the
        /// average of 22 (highest and lowest dropped) is judged and Close24dmaxTest ends the test.
        /// </summary>
        private void Run24dmaxSequence(int phase, bool bTest, int delay)
        {
            // The EUT must have been off for the delay before it is switched on; this counts the
            // seconds it has been off, in pre-test too.
            if (!globalVar.bFlk24dmaxNewTest)
            {
                if (bFlkEutOn[phase])
                {
                    globalVar.iFlk24DmaxCntOff = 0;
                }
                else
                {
                    globalVar.iFlk24DmaxCntOff++;
                }
            }

            if (!bTest)
            {
                return;
            }

            if (globalVar.bTerminate24dmaxTest)
            {
                globalVar.bTestAborted = true;
                globalVar.bOverAllFlkPass = globalVar.iFlkTestResultLatched[phase] == 0;
                Close24dmaxTest(phase);
                return;
            }

            if (globalVar.bFlk24dmaxNewTest)
            {
                // Measuring: the dmax of the change that followed the switch-on.
                globalVar.iFlk24DmaxCntOn++;
                if (globalVar.iFlk24DmaxCntOn >= delay)
                {
                    globalVar.dFlk24dmaxArrays[phase, globalVar.iFlk24DmaxNumber] = pkIntermDmax[phase];
                    globalVar.dFlkDmaxValue[phase] = pkIntermDmax[phase];
                    if (pkIntermDmax[phase] > globalVar.dFlkDmaxHiValue[phase])
                    {
                        globalVar.dFlkDmaxHiValue[phase] = pkIntermDmax[phase];
                    }
                    globalVar.iFlk24DmaxNumber++;
                    globalVar.bFlk24dmaxNewTest = false;
                    globalVar.iFlk24DmaxCntOn = 0;
                    globalVar.iFlk24DmaxCntOff = 0;
                }
            }

            if (globalVar.iFlk24DmaxNumber >= 24)
            {
                // Average of the 22 values left once the highest and the lowest are dropped.
                double dSum = 0, dLow = double.MaxValue, dHigh = 0;
                for (int j = 0; j < 24; j++)
                {
                    double d = Math.Abs(globalVar.dFlk24dmaxArrays[phase, j]);
                    dSum += d;
                    dLow = Math.Min(dLow, d);
                    dHigh = Math.Max(dHigh, d);
                }
                globalVar.dFlk24dmaxAve[phase] = (dSum - dLow - dHigh) / 22.0;

                double dMargin = globalVar.dFlkTestMarginPct > 0 ? globalVar.dFlkTestMarginPct : 1.0;
                int iLimit = globalVar.iFlk24dmaxLimits > 0 ? globalVar.iFlk24dmaxLimits : (int)globalVar.FlkDmaxTestLimit.Dmax6Pst120ms;
                if (globalVar.dFlk24dmaxAve[phase] > iLimit * dMargin)
                {
                    globalVar.iFlkTestResultLatched[phase] = 1;
                }
                globalVar.bOverAllFlkPass = globalVar.iFlkTestResultLatched[phase] == 0;
                Close24dmaxTest(phase);
                return;
            }

            if (globalVar.iTestWindow >= globalVar.iTotalTestWindows)
            {
                // The test time ran out before 24 switchings: the end of test gives the verdict,
                // and the report shows the test as not completed.
                globalVar.bTestAborted = true;
                promptMsg.Hide();
                return;
            }

            promptMsg.lblTestCounts.Text = "dmax test " + (globalVar.iFlk24DmaxNumber + 1).ToString() + " of 24";
            if (globalVar.bFlk24dmaxNewTest)
            {
                promptMsg.lblTestPromptMsg1.Text = "EUT is ON";
                promptMsg.lblTestPromptMsg2.Text = "Measuring dmax, please wait...";
            }
            else if (bFlkEutOn[phase])
            {
                promptMsg.lblTestPromptMsg1.Text = "Switch the EUT OFF";
                promptMsg.lblTestPromptMsg2.Text = "";
            }
            else if (globalVar.iFlk24DmaxCntOff < delay)
            {
                promptMsg.lblTestPromptMsg1.Text = "Keep the EUT OFF";
                promptMsg.lblTestPromptMsg2.Text = "Please wait " + (delay - globalVar.iFlk24DmaxCntOff).ToString() + " s...";
            }
            else
            {
                promptMsg.lblTestPromptMsg1.Text = "Switch the EUT ON";
                promptMsg.lblTestPromptMsg2.Text = "";
            }
        }

        /// <summary>
        /// True when the phase just processed is the one shown; with all phases shown, the
        /// last phase of the block redraws.
        /// </summary>
        private bool IsFlkDisplayPhase(int phase)
        {
            if (globalVar.iDisplayedPhase > 2)
            {
                return phase == globalVar.iTestPhase - 1;
            }
            return phase == globalVar.iDisplayedPhase;
        }

        /// <summary>
        /// Redraws the flicker charts and grid for the displayed phase and colours the read-outs
        /// that are over their limits.
        /// </summary>
        private void DrawFlkDisplay()
        {
            int phase = globalVar.iDisplayedPhase > 2 ? globalVar.iLastPhaseDisplay : globalVar.iDisplayedPhase;

            DrawFlkVoltCurrCharts(globalVar.iDisplayedPhase);
            UpdateFlkVoltHarmGrid(globalVar.iDisplayedPhase);
            tabControlFlk3CycPstPlt_SelectedIndexChanged(tabControlFlk3CycPstPlt, EventArgs.Empty);

            double dMargin = globalVar.dFlkTestMarginPct > 0 ? globalVar.dFlkTestMarginPct : 1.0;
            int iDmaxLimit = globalVar.iDmaxTestLimit > 0 ? globalVar.iDmaxTestLimit : (int)globalVar.FlkDmaxTestLimit.Dmax4Pst650ms;
            txtFlkMeasDc.ForeColor = globalVar.dFlkDcValue[phase] > FlkDcLimit * dMargin ? Color.Red : Color.Chartreuse;
            txtFlkMeasHiDc.ForeColor = globalVar.dFlkDcHiValue[phase] > FlkDcLimit * dMargin ? Color.Red : Color.Chartreuse;
            txtFlkMeasDmax.ForeColor = globalVar.dFlkDmaxValue[phase] > iDmaxLimit * dMargin ? Color.Red : Color.Chartreuse;
            txtFlkMeasHiDmax.ForeColor = globalVar.dFlkDmaxHiValue[phase] > iDmaxLimit * dMargin ? Color.Red : Color.Chartreuse;
            txtFlkMeasTmaxs.ForeColor = globalVar.iFlkTmaxPkCounter[phase] > FlkTmaxLimitMs * dMargin ? Color.Red : Color.Chartreuse;
            txtFlkMeasInstPst.ForeColor = globalVar.dInstPst[phase] > FlkPstLimit * dMargin ? Color.Red : Color.Chartreuse;
            txtFlkMeasTmPst.ForeColor = globalVar.dTenPst[phase, globalVar.iPstCount[phase]] > FlkPstLimit * dMargin ? Color.Red : Color.Chartreuse;
            txtFlkMeasPlt.ForeColor = globalVar.dInstPlt[phase] > FlkPltLimit * dMargin ? Color.Red : Color.Chartreuse;
            if (globalVar.iPstCount[phase] > 0)
            {
                lblFlkMeasPstNum.Text = "Pst-" + globalVar.iPstCount[phase].ToString();
            }

            // A latched failure shows at once; the end of the test gives the final verdict.
            if (globalVar.iFlkTestResultLatched[phase] == 1)
            {
                txtFlkTestResult.Text = "FAIL";
                txtFlkTestResult.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Status bar text for three-phase flicker, where no harmonic analysis writes it.
        /// </summary>
        private void ShowFlkStatus()
        {
            if (globalVar.bTestAborted)
            {
                return;
            }
            toolStripStatusLabelHF.Visible = true;
            toolStripStatusLabelHF.ForeColor = Color.Blue;
            if (globalVar.iTestWindow >= 1)
            {
                if (globalVar.bWinVsTime)
                {
                    if (globalVar.iTestWindow <= globalVar.iTotalTestWindows)
                    {
                        toolStripStatusLabelHF.Text = "  Running test window #" + globalVar.iTestWindow.ToString();
                    }
                }
                else
                {
                    // One window per second.
                    double minutesLeft = globalVar.dTestTime - globalVar.iTestWindow / 60.0;
                    toolStripStatusLabelHF.Text = "  Time remaining " + minutesLeft.ToString("0.00") + " minute(s)";
                }
            }
            else if (!globalVar.bReplayTestCompleted)
            {
                // Pre-test windows run from -10 to 0, shown as #1 to #11.
                toolStripStatusLabelHF.Text = "  Performing pre-test window #" + (globalVar.iTestWindow + 11).ToString();
            }
            statusStripHF.Refresh();
        }
    }
}
