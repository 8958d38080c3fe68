/*
 * Loads harmonic limit tables from XML files into globalVar arrays, and computes per-phase values
 * from two-dimensional arrays indexed [phase, index]: total harmonic content, distortion percent,
 * RMS, real power, peak and line frequency. ReadHarmLimits reads globalVar.dTestVolt and
 * dHarmTestMarginPct while loading, so the limits it stores reflect whatever those hold at call
 * time. GetHarmFactors picks the base that current limits are scaled against from the test class.
 * That base is a rated value, a stored peak value, or the peak's replay copy when bReplayPauseFlag
 * is set. The class has no fields; all shared state lives in globalVar.
 */
using System;
using System.Xml;

namespace Hfa
{
    class harmFunc
    {
        #region For harmonics calculation
        ////////////////////////////////////////////////////////////////
        //	ReadHarmLimits			//
        //Read the harmonics limits from one of the Limits Files,     //
        //according to current test and store them in the array       //
        ////////////////////////////////////////////////////////////////
        public void ReadHarmLimits(int voltCurr)
        {
            // Counts the text values read so far and serves as the index into the limit arrays, so
            // a value's position in the file decides which harmonic slot it fills.
            int i = 0;
            string fileName = "";
            string nodeName = "";
            double sumODD = 0.0;
            // Each fileName starts with a backslash, so it is appended directly to the base
            // directory string.
            String path = AppDomain.CurrentDomain.BaseDirectory;

            if (voltCurr == 0)
            {
                fileName = @"\Configurations\Harmonics\VoltHarmLimits.xml";
                nodeName = "voltharmlimits";
            }
            else
            {
                // Cases 4 and 5 reuse the Class C file, and cases 6 to 8 reuse the Class D file.
                // Any other index leaves fileName and nodeName empty.
                switch (globalVar.iTestClassLimitsSelected)
                {
                    case 0: fileName = @"\Configurations\Harmonics\ClassA_Limits.xml"; nodeName = "classalimits"; break;
                    case 1: fileName = @"\Configurations\Harmonics\ClassB_Limits.xml"; nodeName = "classblimits"; break;
                    case 2: fileName = @"\Configurations\Harmonics\ClassC_Limits.xml"; nodeName = "classclimits"; break;
                    case 3: fileName = @"\Configurations\Harmonics\ClassD_Limits.xml"; nodeName = "classdlimits"; break;  //Class D, Option1
                    case 4: fileName = @"\Configurations\Harmonics\ClassC_Limits.xml"; nodeName = "classclimits"; break;  //Class C
                    case 5: fileName = @"\Configurations\Harmonics\ClassC_Limits.xml"; nodeName = "classclimits"; break;  //Class C
                    case 6: fileName = @"\Configurations\Harmonics\ClassD_Limits.xml"; nodeName = "classdlimits"; break;  //Class D, Option 2
                    case 7: fileName = @"\Configurations\Harmonics\ClassD_Limits.xml"; nodeName = "classdlimits"; break;  //Class D
                    case 8: fileName = @"\Configurations\Harmonics\ClassD_Limits.xml"; nodeName = "classdlimits"; break;  //Class D
                    default: break;
                }
            }

            using (XmlTextReader reader = new XmlTextReader(path + fileName))
            {
                // With no resolver, the reader does not fetch external resources such as DTDs
                // referenced by the file.
                reader.XmlResolver = null;

                reader.MoveToContent();

                // The root element name must match nodeName exactly. If it does not, no values are
                // read and the arrays keep their previous contents, but the Class A POHC sum below
                // still runs.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == nodeName)
                {
                    while (reader.Read())
                    {
                        // Element tags themselves are skipped; only text content is counted, so
                        // nesting depth does not matter and only document order sets the index.
                        if (reader.NodeType == XmlNodeType.Element)
                        {
                        }
                        else if (reader.NodeType == XmlNodeType.Text)
                        {
                            if (reader.HasValue)
                            {
                                if (voltCurr == 0)
                                {
                                    // The en-us culture makes a dot the decimal separator whatever
                                    // the machine locale. Text that is not a number throws, and
                                    // more values than the array holds overrun it.
                                    globalVar.dXmlVoltHarmLimits[i] = Convert.ToDouble(reader.Value, System.Globalization.CultureInfo.GetCultureInfo("en-us"));

                                    // Slot 0 stores the test voltage itself, while other slots are
                                    // percentages turned into volts, e.g. 3.0 at dTestVolt 230
                                    // gives 6.9.
                                    if (i == 0)
                                    {
                                        globalVar.dVoltHarmLimits[i] = globalVar.dTestVolt;
                                    }
                                    else
                                    {
                                        globalVar.dVoltHarmLimits[i] = (globalVar.dXmlVoltHarmLimits[i] * globalVar.dTestVolt) / 100.0;
                                    }
                                }
                                else
                                {
                                    globalVar.dXmlCurrHarmLimits[i] = Convert.ToDouble(reader.Value, System.Globalization.CultureInfo.GetCultureInfo("en-us"));
                                    // The margin is applied once at load, e.g. a file value of
                                    // 2.30 with dHarmTestMarginPct 0.9 is stored as 2.07.
                                    globalVar.dXmlCurrHarmLimits[i] *= globalVar.dHarmTestMarginPct;

                                    // The Jis array gets the value after the margin is applied,
                                    // not the raw file value.
                                    globalVar.dXmlCurrHarmJisLimits[i] = globalVar.dXmlCurrHarmLimits[i];
                                }

                                i++;
                            }
                        }
                    }
                }
            }

            //Calculate cumulative POHC limit for a Class A product
            if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
            {
                // Only the even indices 20, 22 … 38 are summed, ten values in all. The square root
                // is reassigned on every pass, and the value left after the last pass covers all
                // ten.
                for (int j = 20; j < 40; j++)
                {
                    if ((j % 2) == 0)
                    {
                        sumODD += (globalVar.dXmlCurrHarmLimits[j] * globalVar.dXmlCurrHarmLimits[j]);
                    }

                    globalVar.dHarmClassAPohcLimit = Math.Sqrt(sumODD);
                }
            }
        }

        public double GetThcValue(int phase, double[,] data, int size)
        {
            short k;
            double sum = 0.0;

            //count harmonics above the fundamental (gets total harmonics current, THC)
            for (k = (short)(1); k < size; k++)
            {
                // Index 0 is left out, so only entries above the first contribute, e.g. [5, 3, 4]
                // gives sqrt(9 + 16) = 5.
                sum += (data[phase, k] * data[phase, k]);
            }

            return Math.Sqrt(sum);
        }

        public double GetThdValue(int phase, double[,] data, int size, double viRef)
        {
            //Vi(ref) is either Ifund or Vfund
            short k;
            double sum = 0.0;

            //count harmonics above the fundamental
            for (k = (short)(1); k < size; k++)
            {
                sum += (data[phase, k] * data[phase, k]);
            }

            // Gives the same root-sum-square as GetThcValue, expressed as a percent of viRef, e.g.
            // [10, 3, 4] with viRef 10 gives 50. A viRef of zero yields infinity or NaN rather
            // than an exception.
            return (Math.Sqrt(sum) * 100.0 / viRef);
        }

        public double GetRmsValue(int phase, double[,] data, int size)
        {
            short k;
            double sum = 0.0;

            //count all harmonics
            for (k = (short)(0); k < size; k++)
            {
                sum += (data[phase, k] * data[phase, k]);
            }

            // After the loop k equals size, so this is the root of the mean square, e.g. [3, 4]
            // gives sqrt(12.5) ≈ 3.54. A size of zero gives NaN.
            return Math.Sqrt(sum / k);
        }

        public double GetRealPower(int phase, double[,] Vdata, double[,] Idata, int size)
        {
            short i;
            double[] Vdiv = new double[size];
            double sum;

            sum = 0.0;
            for (i = (short)(0); i < size; i++)
            {
                if (i < (size - 1))
                {
                    // Each voltage sample is averaged with the next one before multiplying by the
                    // current at the same index.
                    Vdiv[i] = (Vdata[phase, i] + Vdata[phase, i + 1]) / 2.0;
                    sum += (Vdiv[i] * Idata[phase, i]);
                }
                else  //last value
                {
                    // The last sample has no successor, so its own voltage is used. E.g. V [2, 4]
                    // and I [1, 1] give (3 + 4) / 2 = 3.5.
                    Vdiv[i] = (Vdata[phase, i] + Vdata[phase, i]) / 2.0;
                    sum += (Vdiv[i] * Idata[phase, i]);
                }
            }
            return (sum / size);
        }

        public double GetPeakValue(int phase, double[,] data, int size)
        {
            short i;
            double peak;

            peak = 0.0;
            for (i = (short)(0); i < size; i++)
            {
                // Starts from 0 and keeps the largest magnitude, so the result is never negative
                // and is 0 for empty or all-zero data.
                if (Math.Abs(data[phase, i]) > Math.Abs(peak))
                {
                    peak = Math.Abs(data[phase, i]);
                }
            }

            return peak;
        }

        public int GetHarmFactors(int testClass, int phase, double[,] data, out double limitScale, out double powerFactor)
        {
            //limitScale = fundamental current/Rated power or KVA; powerFactor = fundamental power factor/not used
            limitScale = 1.0;
            powerFactor = 1.0;
            if (testClass == 0)       //Class A - fundamental rms current (Ifund)
            {
                limitScale = 1.0;
            }
            else if (testClass == 1)  //Class B - fundamental rms current (Ifund(1)) and power factor ((Pf(1)))
            {
                limitScale = 1.0;
            }
            else if ((testClass == 2) || (testClass == 4) || (testClass == 5))  //Class C - fundamental current (Ifund) and power factor ((Pf(1)))
            {
                if (testClass == 2)  //fixed values
                {
                    // While replay is paused, the replay copies of the stored peaks are used
                    // instead of the live ones.
                    if (globalVar.bReplayPauseFlag)
                    {
                        limitScale = globalVar.dPeakIfundRply[phase];
                        powerFactor = globalVar.dPeakPowerFactorRply[phase];
                    }
                    else
                    {
                        limitScale = globalVar.dPeakIfund[phase];
                        powerFactor = globalVar.dPeakPowerFactor[phase];
                    }
                }
                else  //test is on-going
                {
                    // The bands are open at both ends. A value exactly at 90% or 110% matches no
                    // branch, so limitScale and powerFactor stay 1.0 and iMeasRatedUsed keeps its previous
                    // value.
                    if ((globalVar.dFilteredCurrHarm[phase, 0] > (globalVar.dRatedIfund * 0.9)) && (globalVar.dFilteredCurrHarm[phase, 0] < (globalVar.dRatedIfund * 1.1)))
                    {
                        limitScale = globalVar.dRatedIfund;
                        powerFactor = globalVar.dRatedPf;

                        globalVar.iMeasRatedUsed[phase] = 1;
                    }
                    else if (globalVar.dFilteredCurrHarm[phase, 0] < (globalVar.dRatedIfund * 0.9))
                    {
                        if (globalVar.bReplayPauseFlag)
                        {
                            limitScale = globalVar.dPeakIfundRply[phase];
                            powerFactor = globalVar.dPeakPowerFactorRply[phase];
                        }
                        else
                        {
                            limitScale = globalVar.dPeakIfund[phase];
                            powerFactor = globalVar.dPeakPowerFactor[phase];
                        }

                        globalVar.iMeasRatedUsed[phase] = 0;
                    }
                    else if (globalVar.dFilteredCurrHarm[phase, 0] > (globalVar.dRatedIfund * 1.1))
                    {
                        if (globalVar.bReplayPauseFlag)
                        {
                            limitScale = globalVar.dPeakIfundRply[phase];
                            powerFactor = globalVar.dPeakPowerFactorRply[phase];
                        }
                        else
                        {
                            limitScale = globalVar.dPeakIfund[phase];
                            powerFactor = globalVar.dPeakPowerFactor[phase];
                        }

                        globalVar.iMeasRatedUsed[phase] = 0;
                    }
                }
            }
            else if ((testClass == 3) || (testClass == 6) || (testClass == 7) || (testClass == 8))  //Class D - real power (P(1)) and power factor ((Pf(1))
            {
                if ((testClass == 3) || (testClass == 6))  //fixed values
                {
                    // For option 2 with this flag set, the measured first-entry current replaces
                    // the power as the base.
                    if ((testClass == 6) && (globalVar.iL25WattsClassDPf == 1))  //Class D, Option 2 and iL25WattsClassDPf = 1
                    {
                        //Use first harmonics rms current
                        limitScale = globalVar.dFilteredCurrHarm[phase, 0];
                    }
                    else
                    {
                        if (globalVar.bReplayPauseFlag)
                        {
                            limitScale = globalVar.dPeakPowerRply[phase];
                        }
                        else
                        {
                            limitScale = globalVar.dPeakPower[phase];
                        }
                    }
                }
                else if (testClass == 8)  // Class D, using rated values
                {
                    // Uses the rated power with no band check, so iMeasRatedUsed is left
                    // untouched.
                    limitScale = globalVar.dRatedPower;
                }
                else
                {
                    // Same open band as Class C, e.g. dRatedPower 100 accepts 90 to 110 exclusive.
                    // 95 uses 100, 80 uses the stored peak power, and exactly 90 or 110 leaves
                    // limitScale at 1.0.
                    if ((globalVar.dRealPower[phase] > (globalVar.dRatedPower * 0.9)) && (globalVar.dRealPower[phase] < (globalVar.dRatedPower * 1.1)))
                    {
                        limitScale = globalVar.dRatedPower;
                        globalVar.iMeasRatedUsed[phase] = 1;
                    }
                    else if (globalVar.dRealPower[phase] < (globalVar.dRatedPower * 0.9))
                    {
                        if (globalVar.bReplayPauseFlag)
                        {
                            limitScale = globalVar.dPeakPowerRply[phase];
                        }
                        else
                        {
                            limitScale = globalVar.dPeakPower[phase];
                        }

                        globalVar.iMeasRatedUsed[phase] = 0;
                    }
                    else if (globalVar.dRealPower[phase] > (globalVar.dRatedPower * 1.1))
                    {
                        if (globalVar.bReplayPauseFlag)
                        {
                            limitScale = globalVar.dPeakPowerRply[phase];
                        }
                        else
                        {
                            limitScale = globalVar.dPeakPower[phase];
                        }

                        globalVar.iMeasRatedUsed[phase] = 0;
                    }
                }
            }

            // Always returns 0; results go out only through limitScale and powerFactor. For Class D, powerFactor stays
            // 1.0.
            return (0);
        }

        public double GetFreq(int phase, int length, double[,] data)
        {
            int i;
            int z_cross;
            double n, x, y;
            double j = 2.0;
            double k = 0.0;
            double period;

            z_cross = 0;
            x = 0.0;
            y = 0.0;

            // Starting at 3 and stopping at length - 3 keeps every index from i - 3 to i + 2
            // inside the array.
            for (i = (3); i < (length - 3); i++)
            {
                x = data[phase, i - 3] + data[phase, i - 2] + data[phase, i - 1] + data[phase, i] + data[phase, i + 1];
                // x sums the five samples i-3 … i+1, and n slides that window one step to i-2 …
                // i+2 by dropping the oldest and adding the next.
                n = x - data[phase, i - 3] + data[phase, i + 2];

                // A rising crossing is counted where the smoothed sum goes from zero or below to
                // above zero.
                if ((n > 0) && (x <= 0))
                {
                    if (z_cross == 0)
                    {
                        // The crossing position is refined between samples by interpolating with n
                        // / (x - n). The first crossing fixes j, and each later one overwrites k,
                        // so k ends at the last crossing.
                        j = i + (n / (x - n));
                    }
                    else
                    {
                        k = i + (n / (x - n));
                    }
                    z_cross++;
                }
            }

            if (globalVar.iSamplingClock == 1)
            {
                //Use line frequency
                if (z_cross > 1)
                {
                    // Averages the sample count per cycle over the span, e.g. crossings at 10 and
                    // 210 with three crossings give (210 - 10) / 2 = 100 samples. If iDATAFREQ
                    // were 5000, y would then be 50.
                    period = (k - j) / (double)(z_cross - 1);
                }
                else
                {
                    // With one crossing or none, no period can be measured, so the frequency
                    // returned is 0.
                    period = 0;
                }
                if (period > 0.0)
                {
                    y = globalVar.iDATAFREQ / period;
                }
                else  //(period = 0)
                {
                    y = 0.0;
                }
            }
            else  //Use TestFreq
            {
                // Without line-frequency sampling, the nominal frequency is returned: 50 when
                // dTestFreq is below 55 and 60 otherwise.
                if (globalVar.dTestFreq < 55.0)
                {
                    y = 50.0;
                }
                else
                {
                    y = 60.0;
                }
            }

            return y;
        }
        #endregion
    }
}
