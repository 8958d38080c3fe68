using System;
using System.Linq;

namespace Hfa
{
    partial class MainForm
    {
        private static double[] Fft(double[] data, bool real)
        {
            // After conversion the length doubles, so the complex point count equals the original
            // sample count.
            if(real)data = ToComplex(data);
            // With the Estimate flag FFTW plans without overwriting the buffer, which is why the
            // data can be copied in before the plan is made. The transform is done in place.
            int n = data.Length;

            // allocate unmanaged memory: complex array of double of size "n" where each number consumes 8 bytes
            // 8 bytes is the number of bytes in a single .NET double (it's a 64-bit number)
            var ptrInput = FFTWSharp.fftw.malloc(n * 8);

            // copy our array into unmanaged memory
            System.Runtime.InteropServices.Marshal.Copy(data, 0, ptrInput, n);

            // create plan
            // n/2 complex numbers require as many as n doubles for input and for output
            var plan = FFTWSharp.fftw.dft_1d(n / 2, ptrInput, ptrInput, FFTWSharp.fftw_direction.Forward, FFTWSharp.fftw_flags.Estimate);

            // execute the plan
            FFTWSharp.fftw.execute(plan);

            // copy the result array back out of unmanaged memory
            double[] result = new double[n];
            System.Runtime.InteropServices.Marshal.Copy(ptrInput, result, 0, n);

            // free the unmanaged memory
            FFTWSharp.fftw.destroy_plan(plan);
            FFTWSharp.fftw.free(ptrInput);
            // Releases FFTW planner state, so every call plans from scratch.
            FFTWSharp.fftw.cleanup();
            // FFTW does not normalise the forward transform, so callers divide by the point count.
            // A sine of amplitude A gives |X| = A*n/2, and 2|X|/n recovers A.
            return result;
        }

        private static double[] ToComplex(double[] real)
        {
            int n = real.Length;
            double[] complex = new double[n * 2];
            for (int i = 0; i < n; i++)
            {
                // Odd slots are imaginary parts and stay 0 from array initialisation, e.g. {3, 4}
                // gives {3, 0, 4, 0}.
                complex[2 * i] = real[i];
            }
            return complex;
        }
        /*************************************************************************
        * Measure and store harmonics data from FFT magnitudes
        * Voltage harmonics are scaled by (sqrt(2.0) to convert from peak to RMS value)
        * Current harmonics is scaled by (sqrt(2.0)/2) to convert from peak mag to RMS per cycle 
        * digitizer.  That is to normalize to 1 sec. of data.  It is further scaled to
        * isolate the surge ampltier selected by user.  So it assumes one sec of data input is taken.
        * It is to be noted that a gliding rating of EUT and not a fixed current value is measured.
        *************************************************************************/
        public void GetHarmonics(int phase, double[] x, int VoltOrCurr)
        {
            double[] y = new double[x.Length];
            pIoTasks = new programIoTasks();

            if (x.Length % 2 != 0)
            {
                throw new System.Exception("The number of elements must be even.");
            }
            //divide by half because half of FFT data is derived
            double real, imag, theta;
            int num, itemp, n = x.Length / 2;
            
            // n is the number of complex bins. Only even y indexes are written, and y[2b] holds
            // the magnitude of bin b for b < n/2. Index 2b stays 0 for any bin b at or above n/2.
            for (int i = 0; i < n; i = i + 2)
            {
                real = x[i];
                imag = x[i + 1];
                y[i] = (2.0 * Math.Sqrt(real * real + imag * imag)) / n;
            }

            itemp = 0;
            // Any test frequency below 60 uses the 50 Hz step; 60 and above always take the
            // else-if branch. Harmonic num+1 is read from bin 10*(num+1), or 12*(num+1). It is
            // nonzero only if x.Length exceeds 2000, or 2400.
            for (num = 0; num < 50; num++)
            {
                if (globalVar.dTestFreq < 60.0 ) {
                    itemp += 20;
                }else if(globalVar.dTestFreq > 55.0){
                    itemp += 24;
                }
                if (VoltOrCurr == 0)
                {
                    globalVar.dVoltHarm[phase, num] = y[itemp] / Math.Sqrt(2.0);
                    if (globalVar.dVoltHarm[phase, num] > globalVar.dPeakVoltHarm[phase, num] && 
                        globalVar.iTestWindow > 0) {
                        globalVar.dPeakVoltHarm[phase, num] = globalVar.dVoltHarm[phase, num];
                    }
                    if (globalVar.bSimMode == false)
                    {
                        pIoTasks.WriteFFTVoltDataFile(phase, "{0} \t", globalVar.dVoltHarm[phase, num].ToString("0.000"));
                        if (num == 49) pIoTasks.WriteFFTVoltDataFile(phase, "\n", "");
                    }
                }
                else
                {
                    globalVar.dCurrHarm[phase, num] = y[itemp]  * 0.7071 * (1+ globalVar.dHarmCorrectionFactor[num]);
                }
               
            }

            if (VoltOrCurr == 1)
            {
                
                
                itemp = 0;
                for (num = 0; num < 50; num++)
                {
                    // The filtered value blends in the previous call's filtered value, so results
                    // depend on the order and number of calls for each phase.
                    if(globalVar.bReplayPauseFlag == true) //when not filtering
                        globalVar.dFilteredCurrHarm[phase, num] = globalVar.dCurrHarm[phase, num];
                    else  //when filtering
                        globalVar.dFilteredCurrHarm[phase, num] = globalVar.dCurrHarm[phase, num] * Beta + globalVar.dFilteredCurrHarm[phase, num] * Apha;

                    //Write Harmonic Data
                    if (globalVar.bSimMode == false)
                    {
                        pIoTasks.WriteFFTCurrDataFile(phase, "{0} \t", globalVar.dFilteredCurrHarm[phase, num].ToString("0.000"));
                        if (num == 49) pIoTasks.WriteFFTCurrDataFile(phase, "\n", "");
                    }

                    if (globalVar.dTestFreq < 60.0)
                    {
                        itemp += 10;
                    }
                    else if (globalVar.dTestFreq > 55.0)
                    {
                        itemp += 12;
                    }
                    // The index is doubled because x interleaves real and imaginary parts. Scaling
                    // by 1/sqrt(2) makes the magnitude below RMS.
                    real = x[(itemp) * 2] / Math.Sqrt(2.0);
                    imag = x[(itemp) * 2 + 1] / Math.Sqrt(2.0);

                    theta = Math.Atan2(imag, real);
                    globalVar.dH5InstPhase[phase, num] = theta * (180.0 / Math.PI);

                    // Atan2 gives (-180, 180]; a negative imag part moves the angle into 180..360,
                    // so real -1 with imag -1 gives -135 + 360 = 225, and the phase lies in 0..360.
                    if (imag < 0)
                    {
                        globalVar.dH5InstPhase[phase, num] = globalVar.dH5InstPhase[phase, num] + 360;
                    }

                    if (globalVar.dH5InstPhase[phase, num] > 360)
                    {
                        globalVar.dH5InstPhase[phase, num] = globalVar.dH5InstPhase[phase, num] - 360;
                    }

                    // Min and max compare absolute values but store the signed value.
                    if (Math.Abs(globalVar.dH5InstPhase[phase, num]) < Math.Abs(globalVar.dH5PhaseMin[phase, num]))
                        globalVar.dH5PhaseMin[phase, num] = globalVar.dH5InstPhase[phase, num];
           

                    if(Math.Abs(globalVar.dH5InstPhase[phase, num]) > Math.Abs(globalVar.dH5PhaseMax[phase, num]))
                       globalVar.dH5PhaseMax[phase, num] = globalVar.dH5InstPhase[phase, num];

                    
                    //Compute H5 Current magnitude
                    globalVar.dH5PhaseMag[phase, num] = (2.0 * Math.Sqrt(real * real + imag * imag)) / n; //Change calculation all three values here are the same
                                                                                                          //Compute averaged phase and magnitude
                                                                                                          //only do when averaging active
                    if (globalVar.iTestWindow > 0)
                    {
                        // Real is taken from sin and imag from cos, so the averaged phase below
                        // must use atan(real/imag) to match.
                        globalVar.dRealNumber[phase, num] = Math.Sin(globalVar.dH5InstPhase[phase, num] / (180.00 / 3.141592654)) * globalVar.dH5PhaseMag[phase, num];
                        globalVar.dImagNumber[phase, num] = Math.Cos(globalVar.dH5InstPhase[phase, num] / (180.00 / 3.141592654)) * globalVar.dH5PhaseMag[phase, num];

                        globalVar.dRealNumSum[phase, num] += globalVar.dRealNumber[phase, num];
                        globalVar.dImagNumSum[phase, num] += globalVar.dImagNumber[phase, num];
                        globalVar.iCmplxNumCount[phase, num] += 1;

                        // These are running means of every call since the sums and count were last
                        // cleared, not of a fixed window.
                        globalVar.dRealNumAve[phase, num] = globalVar.dRealNumSum[phase, num] / globalVar.iCmplxNumCount[phase, num];
                        globalVar.dImagNumAve[phase, num] = globalVar.dImagNumSum[phase, num] / globalVar.iCmplxNumCount[phase, num];

                        

                        //Compute Averaged Magnitude
                        globalVar.dH5PhaseMag[phase, num] = Math.Sqrt((globalVar.dRealNumAve[phase, num] * globalVar.dRealNumAve[phase, num]) + (globalVar.dImagNumAve[phase, num] * globalVar.dImagNumAve[phase, num] * .998));

                        //Compute Averaged Phase
                        theta = Math.Atan(globalVar.dRealNumAve[phase, num] / globalVar.dImagNumAve[phase, num]);
                        // atan gives (-90, 90), and the corrections move the result into 0..360.
                        // Real 1 with imag -1 gives -45 + 180 = 135, and sin(135) = 0.707,
                        // cos(135) = -0.707, matching the sums.
                        globalVar.dH5PhaseAve[phase, num] = theta * 180.00 / 3.141592654;
                        //Condition for valid 1st Quad
                        if (((globalVar.dRealNumAve[phase, num] > 0.00) && (globalVar.dImagNumAve[phase, num] < 0.00)) ||
                            ((globalVar.dRealNumAve[phase, num] < 0.00) && (globalVar.dImagNumAve[phase, num] < 0.00)))
                        {
                            //Correct for calc phase to cos domain
                            globalVar.dH5PhaseAve[phase, num] = globalVar.dH5PhaseAve[phase, num] + 180.00;
                        }
                            //Condition for valid 3rd Quad
                        else if (((globalVar.dRealNumAve[phase, num] < 0.00) && (globalVar.dImagNumAve[phase, num] > 0.00)))
                        {
                            globalVar.dH5PhaseAve[phase, num] = globalVar.dH5PhaseAve[phase, num] + 360.00;
                        }
                    }
                }
            }

            // Flushes the files of every test phase, not just the phase passed in.
            if (!globalVar.bSimMode)
                for (int pc = 0; pc < globalVar.iTestPhase; pc++) pIoTasks.FlushFFTDataFile(pc);
        }


        /*************************************************************************
        * Measure and store inter-harmonics data from FFT magnitudes
        * Sets numbered from 1 to 50, that are not integer
        * multiples of the line frequency
        * 
        * The set value of i = 0 to 10 does not represent any of the 50 values.
        * It came about to turn Matlab zero based to one based arrays.
        * It can be ignored and has no impact to this code base
        *************************************************************************/
        public void GetInterHarmonics(int phase, double[] x, int VoltOrCurr)
        {
            double[] y = new double[x.Length / 2];
            double[] yc = new double[x.Length / 2];

            double real, imag, theta;
            int num, itemp, n;
            int j = 0;
            int counter = 0;
            int k = 10; //Needed to calculate 10, Hz corrected harmonics
            int limit = 400;  //Outer limit on 50 Hertz
            int kInc = 10;
            int spacer = 5;

            pIoTasks = new programIoTasks();

            if (x.Length % 2 != 0)
            {
                throw new System.Exception("The number of elements must be even.");
            }

            // The loops below index x up to 2*itemp + 1, which is 1001 at 50 Hz and 1201
            // otherwise. x needs at least 1002 or 1202 elements, or an index exception is thrown.
            n = x.Length / 2;
            for (int i = 0; i < n; i++) y[i] = 0.00;

            //Set variables
            if (globalVar.dTestFreq < 60.0)
            {
                k = 10;
                limit = 400;
                kInc = 10;
                spacer = 5;
            }
            else if (globalVar.dTestFreq > 55.00)
            {
                k = 12;
                limit = 480;
                kInc = 12;
                spacer = 6;
            }

            //Calculate Magnitude of Spectra followed by a running sum 5 to get IEEE 519 values
            for (int i = 0; i < (n / 2); i += 1)
            {
                // This first pass must fill every bin below n/2 before the grouping pass, because
                // the right-hand sums read bins ahead of that loop's index (up to i + spacer).
                real = x[(i) * 2];
                imag = x[(i) * 2 + 1];
                y[i] = (2.0 * Math.Sqrt(real * real + imag * imag)) / n;
            }

            // Second pass over bins 1..limit. counter resets every kInc bins and k then advances
            // by kInc, so k is always the next multiple of kInc at or above i. Only multiples of
            // kInc are regrouped; other bins keep their single-bin magnitude.
            for (int i = 1; i <= limit; i++)  //Sets are all x.5 therefore starting at .5
            {
                real = x[(i) * 2];
                imag = x[(i) * 2 + 1];
                y[i] = (2.0 * Math.Sqrt(real * real + imag * imag)) / n;
                counter++;
                //Special Case Spacer and grabbing nyquist region, very end of dataset, index
                if (i == kInc)
                {
                    // The first multiple (i == kInc) is tested first, so it never reaches the
                    // grouping below and keeps its single-bin magnitude.
                    y[i] = (2.0 * Math.Sqrt(real * real + imag * imag)) / n;
                }
                else if (i == kInc * 2)
                {
                    //Set first value to one
                    yc[i] = 0;
                    // At i == 2*kInc only bins to the right are summed: y[20] plus y[21..24] in
                    // full and y[25] at a quarter (50 Hz values).
                    yc[i] += (y[i] * y[i]);

                    //--------------------Accumulate to left ----------
                    for (j = (i + (spacer - 1)); j > i; j--)  //Backward section of sample window
                    {
                        yc[i] += (y[j] * y[j]);
                    }

                    //-----------------Add 1st half of bandwith next number----------
                    j = i + spacer;
                    yc[i] += ((y[j] / 2.00) * (y[j] / 2.00));

                    y[i] = Math.Sqrt(yc[i]);

                }

                //Loaded 5 numbers normal case
                else if (i == k)
                {
                    //Set first value to one
                    yc[i] = 0;
                    // Normal group at a multiple of kInc from 3*kInc upward. Bins i-spacer+1 ..
                    // i+spacer-1 add their full power and bins i±spacer add a quarter of it (half
                    // amplitude). At 50 Hz, i = 30 takes bins 26..34 in full and 25 and 35 at a
                    // quarter, a weight of 9 + 2*0.25.
                    yc[i] += (y[i] * y[i]);

                    //--------------------Accumulate to left ----------
                    for (j = (i - (spacer - 1)); j < i; j++)  //Forward section of sample window
                    {
                        yc[i] += y[j] * y[j];
                    }

                    //-----------------Add 1st half of bandwith previous number----------
                    j = i - spacer;
                    // Grouped values overwrite only multiples of kInc, and i - spacer is never one
                    // of them, so one group does not feed into the next.
                    yc[i] += ((y[j] / 2.00) * (y[j] / 2.00));

                    //-------------Special Case when Spacer hits line frequency while there are more harmonics to read
                    if (i < limit)
                    {
                        //--------------------Accumulate to right ----------
                        for (j = (i + (spacer - 1)); j > i; j--)  //Backward section of sample window
                        {
                            yc[i] += y[j] * y[j];
                        }

                        //-----------------Add 1st half of bandwith next number----------
                        j = i + spacer;
                        yc[i] += ((y[j] / 2.00) * (y[j] / 2.00));
                    }

                    y[i] = Math.Sqrt(yc[i]);
                }

                if (counter == kInc)
                {
                    k += kInc;
                    counter = 0;
                }
            }

            //Parse 50 required harmonics and load test object, use intgr_loader to use least squared like IEEE 519
            itemp = 0;
            for (num = 0; num < 50; num++)
            {
                if (globalVar.dTestFreq < 60.0)
                {
                    // Here y is indexed by complex bin, so the step is 10 or 12. In GetHarmonics
                    // it is 20 or 24 because y there holds bin b at index 2b.
                    itemp += 10;
                }
                else if (globalVar.dTestFreq > 55.0)
                {
                    itemp += 12;
                }
                if (VoltOrCurr == 0)
                {
                    globalVar.dVoltHarm[phase, num] = y[itemp]; //beware 100% value is unscaled
                    if (globalVar.bSimMode == false)
                    {
                        pIoTasks.WriteFFTVoltDataFile(phase, "{0} \t", globalVar.dVoltHarm[phase, num].ToString("0.000"));
                        if (num == 49) pIoTasks.WriteFFTVoltDataFile(phase, "\n", "");
                    }
                }
                else
                {
                    //Scaled to RMS
                    globalVar.dCurrHarm[phase, num] = y[itemp] * 0.7071 * (1 + globalVar.dHarmCorrectionFactor[num]);
                }
                
            }

            {
                if (VoltOrCurr == 1)
                {
                    itemp = 0;
                    for (num = 0; num < 50; num++)
                    {
                        if(globalVar.bReplayPauseFlag == true) //when not filtering
                            globalVar.dFilteredCurrHarm[phase, num] = globalVar.dCurrHarm[phase, num];
                        else  //when filtering
                            globalVar.dFilteredCurrHarm[phase, num] = globalVar.dCurrHarm[phase, num] * Beta + globalVar.dFilteredCurrHarm[phase, num] * Apha;

                        //Write Harmonic Data
                        if (globalVar.bSimMode == false)
                        {
                            pIoTasks.WriteFFTCurrDataFile(phase, "{0} \t", globalVar.dFilteredCurrHarm[phase, num].ToString("0.000"));
                            if (num == 49) pIoTasks.WriteFFTCurrDataFile(phase, "\n", "");
                        }

                        if (globalVar.dTestFreq < 60.0)
                        {
                            itemp += 10;
                        }
                        else if (globalVar.dTestFreq > 55.0)
                        {
                            itemp += 12;
                        }
                        real = -1.0 * x[(itemp) * 2] / Math.Sqrt(2.0);
                        imag = x[(itemp) * 2 + 1] / Math.Sqrt(2.0);

                        // Real is negated and passed as Atan2's first argument, then shifted into
                        // 0..360. An x bin with real 1 and imag 0 gives atan2(-0.707, 0) = -90,
                        // stored as 270.
                        theta = Math.Atan2(real, imag);
                        if (theta < 0) theta += 2 * Math.PI;
                        globalVar.dH5InstPhase[phase, num] = theta * (180.0 / Math.PI);

                        if (Math.Abs(globalVar.dH5InstPhase[phase, num]) < Math.Abs(globalVar.dH5PhaseMin[phase, num]))
                            globalVar.dH5PhaseMin[phase, num] = globalVar.dH5InstPhase[phase, num];

                        if (Math.Abs(globalVar.dH5InstPhase[phase, num]) > Math.Abs(globalVar.dH5PhaseMax[phase, num]))
                            globalVar.dH5PhaseMax[phase, num] = globalVar.dH5InstPhase[phase, num];

                        //Compute H5 Current magnitude
                        globalVar.dH5PhaseMag[phase, num] = (2.0 * Math.Sqrt(real * real + imag * imag)) / n; //Change calculation all three values here are the same

                        //Compute averaged phase and magnitude
                        //only do when averaging active
                        if (globalVar.iTestWindow > 0)
                        {
                            globalVar.dRealNumber[phase, num] = Math.Sin((globalVar.dH5InstPhase[phase, num]) / (180.00 / 3.141592654)) * globalVar.dH5PhaseMag[phase, num];
                            globalVar.dImagNumber[phase, num] = Math.Cos((globalVar.dH5InstPhase[phase, num]) / (180.00 / 3.141592654)) * globalVar.dH5PhaseMag[phase, num];

                            globalVar.dRealNumSum[phase, num] += globalVar.dRealNumber[phase, num];
                            globalVar.dImagNumSum[phase, num] += globalVar.dImagNumber[phase, num];
                            globalVar.iCmplxNumCount[phase, num] += 1;

                            globalVar.dRealNumAve[phase, num] = globalVar.dRealNumSum[phase, num] / globalVar.iCmplxNumCount[phase, num];
                            globalVar.dImagNumAve[phase, num] = globalVar.dImagNumSum[phase, num] / globalVar.iCmplxNumCount[phase, num];

                            //Compute Averaged Magnitude
                            globalVar.dH5PhaseMag[phase, num] = Math.Sqrt((globalVar.dRealNumAve[phase, num] * globalVar.dRealNumAve[phase, num]) + (globalVar.dImagNumAve[phase, num] * globalVar.dImagNumAve[phase, num] * .998));

                            //Compute Averaged Phase
                            theta = Math.Atan(globalVar.dRealNumAve[phase, num] / globalVar.dImagNumAve[phase, num]);
                            globalVar.dH5PhaseAve[phase, num] = theta * 180.00 / 3.141592654;
                            //Condition for valid 1st Quad
                            if (((globalVar.dRealNumAve[phase, num] > 0.00) && (globalVar.dImagNumAve[phase, num] < 0.00)) ||
                                ((globalVar.dRealNumAve[phase, num] < 0.00) && (globalVar.dImagNumAve[phase, num] < 0.00)))
                            {
                                //Correct for calc phase to cos domain
                                globalVar.dH5PhaseAve[phase, num] = globalVar.dH5PhaseAve[phase, num] + 180.00;
                            }
                            //Condition for valid 3rd Quad
                            else if (((globalVar.dRealNumAve[phase, num] < 0.00) && (globalVar.dImagNumAve[phase, num] > 0.00)))
                            {
                                globalVar.dH5PhaseAve[phase, num] = globalVar.dH5PhaseAve[phase, num] + 360.00;
                            }
                        }
                    }
                }
            }

            if (!globalVar.bSimMode)
                for (int pc = 0; pc < globalVar.iTestPhase; pc++) pIoTasks.FlushFFTDataFile(pc);
        }


        // This sub will play a wav file
        // Including the education wavs and the surge ready wav
        private void PlayAudio(string waveSoundFile)
        {
            string sPath = "";
            vApiCall = new NiVisa.DotNetApi();
            string rootPath = AppDomain.CurrentDomain.BaseDirectory;

            //'Check if the specified audio file includes the path. If it already has the path, it means that the file is the embedded Audio file in step by step training. If the file is also inside "Configuartions\System\Audio" folder, it will show the message box prompt. So the specified audio file without the path is not the embedded Audio file. Default behavior will be applied
            if (waveSoundFile.Contains('\\') || waveSoundFile.Contains('/'))
            {
                // A name containing a backslash, or the slash of a path browsed on Mono, is used
                // as given. On this framework Contains(char) resolves to Enumerable.Contains from
                // System.Linq.
                sPath = waveSoundFile;
            }
            else
            {
                sPath = rootPath + @"Configurations\System\Audio\" + waveSoundFile;
            }

            // A missing file is ignored without any message.
            if (System.IO.File.Exists(sPath.Replace('\\', '/')))
            {
                // The player is only stored here and tmrAudio is started; Play is not called in
                // this method.
                globalVar.audioPlayer = new System.Media.SoundPlayer(sPath);

                //Stop audio being issued if software is intentionally shutdown
                globalVar.bSilentAudio = false; /* Used if we intentionally need to kill the audio */

                tmrAudio.Interval = globalVar.iAudioTmrInterval;    /* Used to determine how many Instances of Audio are playing */
                tmrAudio.Enabled = true;
            }
        }
    }
}
