/*
 * Opens, fills and closes the text files a test run writes, and reads or writes single values in
 * XML settings files. CreatIoFileObject must run first: it makes the RawData, FFTData and
 * ZippedData folders, deletes old raw-data files, and opens shared static writers for raw samples,
 * an optional debug file, and one or three voltage/current FFT file pairs depending on the phase
 * mode. The header methods then write the same block of test settings from globalVar into each
 * file, ending with a column-title row. SaveRawData and the Write/Flush helpers append data, and
 * SaveTestStopTime and the Close methods end the run. Numbers are written with the en-us culture,
 * so decimals use a period whatever the machine's locale.
 */
using System;
using System.Linq;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;


namespace Hfa
{
    /// <summary>
    /// The writers are static, so every instance of this class shares the same open files; only the
    /// hMccDT helper belongs to an instance.
    /// </summary>
    class programIoTasks
    {
        /// <summary>
        /// Raw-sample file writer. It is null until CreatIoFileObject assigns it, so the header,
        /// save, write and flush methods for raw data throw NullReferenceException if called first.
        /// </summary>
        public static StreamWriter fStreamRawData;
        /// <summary>
        /// Indexed by phase. In single-phase mode only slot 0 is opened; in the other mode slots 0,
        /// 1 and 2 hold the A, B and C files. Unopened slots are null, and the current array below
        /// follows the same layout.
        /// </summary>
        public static StreamWriter[] fStreamFFTVoltData = new StreamWriter[3];
        public static StreamWriter[] fStreamFFTCurrData = new StreamWriter[3];
        /// <summary>
        /// Opened only when globalVar.iDebugEnable is 1, so the debug write, flush and close
        /// methods may be called only in that case.
        /// </summary>
        public static StreamWriter fStreamDebugData;

        /// <summary>
        /// Writes one element at the writer's current position, e.g. atribut "Volt" and value "230"
        /// give &lt;Volt&gt;230&lt;/Volt&gt;, then flushes so the text reaches the underlying
        /// output at once. It returns true when it completes; an exception from the writer
        /// propagates to the caller.
        /// </summary>
        public bool WriteValueToXML(string atribut, string value, XmlWriter writer, string _file)
        {
            writer.WriteStartElement(atribut);
            writer.WriteString(value);
            writer.WriteEndElement();
            writer.Flush();
            return true;
        }

        /// <summary>
        /// Returns the text of the first atribut element that follows a property element that
        /// follows the first elementStart element, or "" if none is found. For
        /// &lt;Cfg&gt;&lt;Test&gt;&lt;Volt&gt;230&lt;/Volt&gt;&lt;/Test&gt;&lt;/Cfg&gt; with "Cfg",
        /// "Test", "Volt" the result is "230". If property appears again within the scanned range,
        /// the later match overwrites val, so the last one read wins.
        /// </summary>
        public string ReadValueFromXML(String elementStart, String property, string atribut, string file)
        {
            String val = "";

            // BaseDirectory ends with a directory separator, so a relative name can be appended
            // directly.
            String root = AppDomain.CurrentDomain.BaseDirectory;
            String fullFileName = "";

            // A rooted name is taken as a full path; anything else is resolved against the
            // program folder.
            if (Path.IsPathRooted(file))
            {
                fullFileName = file;
            }
            else
            {
                fullFileName = root + file;
            }

            XmlReader xmlFile;
            // Created outside the try block, so an exception raised here is not caught by the
            // catch below and reaches the caller without the message box.
            xmlFile = XmlReader.Create(fullFileName);

            int iterations = 0;
            try
            {
                // If elementStart is absent, the reader ends at EOF, the loop body never runs and
                // "" is returned.
                xmlFile.ReadToFollowing(elementStart);
                while (xmlFile.EOF == false)
                {
                    // Every node read counts, including whitespace and end tags. The cap below
                    // ends the scan after 201 reads, so a property lying farther past elementStart
                    // is never reached.
                    iterations++;
                    // An empty element is read past like any other node.
                    xmlFile.Read();
                    if (xmlFile.IsStartElement() && xmlFile.Name == property)
                    {
                        // ReadToFollowing searches forward through the rest of the document, not
                        // only inside property. If property has no atribut child, the next atribut
                        // element found anywhere later is used. ReadElementContentAsString then
                        // moves the reader past that element's end tag.
                        xmlFile.ReadToFollowing(atribut);
                        val = xmlFile.ReadElementContentAsString();
                    }
                    if (iterations > 200)
                        break;
                }
            }//try
            catch
            {
                // Any failure, such as malformed XML or an atribut element that holds child
                // elements, shows this warning. The method then returns val as it stood, which may
                // be "" or an earlier match.
                MessageBox.Show("Error reading Xml file. Review Xml file and try again.", "Xml File Error",
                                                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }//catch General error
            finally
            {
                // Runs on success and on failure, so the file handle is released in both cases.
                xmlFile.Close();
            }
            return val;
        }

        /// <summary>
        /// Deletes every file in RawData, whatever its extension, whose last write time is older
        /// than the number of days set in globalVar.iNoOfDaysFilesToBeKept. Directory.GetFiles
        /// throws if RawData does not exist, which is why CreatIoFileObject creates the folder
        /// before calling this.
        /// </summary>
        public void DeleteRawDataFiles()
        {
            string[] fileArray = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory + "RawData\\");
            // Works out to the negative of the days to keep: -1 - (N - 1) = -N. With N = 7 the
            // offset is -7, so a file last written more than seven days before now is deleted.
            // With N = 0 the offset is 0, so every file written before this moment is removed.
            int daysOldFiles = Convert.ToInt32("-1") - (globalVar.iNoOfDaysFilesToBeKept - 1);
            foreach (String file in fileArray)
            {
                // Both times are local, and the cutoff is computed again for each file, so it
                // moves slightly forward during the loop.
                if (File.GetLastWriteTime(file) < DateTime.Now.AddDays(daysOldFiles))
                {
                    File.Delete(file);
                }
            }
        }

        /// <summary>
        /// Prepares the files for a run. CreateDirectory does nothing for a folder that already
        /// exists. Each StreamWriter below creates its file or truncates an existing one, so
        /// rerunning with the same names replaces the earlier data. It must run before any header,
        /// save, write, flush or close method.
        /// </summary>
        public void CreatIoFileObject()
        {
            // The build ships none of the three folders. Raw-data files older than the days to be
            // kept are removed before the new one is made.
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "RawData");
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "FFTData");
            Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "ZippedData");
            DeleteRawDataFiles();

            // BaseDirectory already ends with a separator, so these paths contain a doubled
            // backslash, which Windows path handling accepts. The .asc and .zip paths share the
            // base name sRawDataFile, and only the .asc file is opened here.
            globalVar.sRawDataFileAsc = AppDomain.CurrentDomain.BaseDirectory + "\\RawData\\" +
                                            globalVar.sRawDataFile + ".asc";

            globalVar.sRawDataFileZip = AppDomain.CurrentDomain.BaseDirectory + "\\ZippedData\\" +
                                            globalVar.sRawDataFile + ".zip";

            // Overwrites any file with the same name.
            fStreamRawData = new StreamWriter(globalVar.sRawDataFileAsc);

            // The debug file has a fixed name in ZippedData, so each debug-enabled run replaces
            // the previous one.
            if (globalVar.iDebugEnable == 1)
            {
                fStreamDebugData = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\ZippedData\\DebugDataFile.asc");
            }

            // Single-phase mode opens one pair without a suffix at index 0. Any other phase value
            // opens three pairs, suffixed A, B and C at indexes 0, 1 and 2. For a base name X the
            // files are X.asc in the first case, and XA.asc, XB.asc and XC.asc in the second.
            if(globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
            {
                fStreamFFTVoltData[0] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTVoltDataFile + ".asc");

                fStreamFFTCurrData[0] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTCurrDataFile + ".asc");
            }
            else
            {
                fStreamFFTVoltData[0] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTVoltDataFile + "A.asc");

                fStreamFFTCurrData[0] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTCurrDataFile + "A.asc");

                fStreamFFTVoltData[1] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTVoltDataFile + "B.asc");

                fStreamFFTCurrData[1] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTCurrDataFile + "B.asc");

                fStreamFFTVoltData[2] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTVoltDataFile + "C.asc");

                fStreamFFTCurrData[2] = new StreamWriter(AppDomain.CurrentDomain.BaseDirectory + "\\FFTData\\" +
                                            globalVar.sFFTCurrDataFile + "C.asc");

            }
        }

        /// <summary>
        /// Writes the 24 labelled setting lines and then the CH0–CH7 column row into the raw file,
        /// and records the start time in globalVar.sStartTime. Call it after CreatIoFileObject and
        /// before SaveRawData, so the header comes before the sample rows.
        /// </summary>
        public void CreateRawDataFileHeaders()
        {
            // Only indexes 0 to 24 are used. Index 24 starts as null, and += on a null string
            // treats it as empty, so the loop below builds the column row from nothing.
            string[] arrId = new string[30];
            arrId[0] = "Test Date           :\t {0}";
            arrId[1] = "Test Voltage (V)    :\t {0}";
            arrId[2] = "Test Frequency (Hz) :\t {0}";
            arrId[3] = "Test Time (min)     :\t {0}";
            arrId[4] = "Test Number         :\t {0}";
            arrId[5] = "HFa Test Selected   :\t {0}";
            arrId[6] = "AD Serial Number    :\t {0}";
            arrId[7] = "EUT                 :\t {0}";
            arrId[8] = "Current Chan Low    :\t {0}";
            arrId[9] = "Current Chan High   :\t {0}";
            arrId[10] = "Test Class (Harm)   :\t {0}";
            arrId[11] = "Test Params (Flk)   :\t {0}";
            arrId[12] = "Dmax Limits (Flk)   :\t {0}";
            arrId[13] = "System Phase        :\t {0}";
            arrId[14] = "Rated Ifund         :\t {0}";
            arrId[15] = "Rated PF            :\t {0}";
            arrId[16] = "Dimmer Current      :\t {0}";
            arrId[17] = "Rated Power         :\t {0}";
            arrId[18] = "Rated Power VSD     :\t {0}";
            arrId[19] = "Program Version     :\t {0}";
            arrId[20] = "Calibration Coeff.  :\t {0}";
            arrId[21] = "HFa Module Type     :\t {0}";
            arrId[22] = "Flicker From Current:\t {0}";
            arrId[23] = "Test Information    :\t {0}";

            // Gives "CH0\tCH1\t…CH7\t", eight titles each followed by a tab, matching the eight
            // tab-terminated values per row that SaveRawData writes.
            for (int counter = 0; counter <= 7; counter++)
            {
                arrId[24] += "CH" + counter;
                arrId[24] += "\t";
            }
            DateTime dt = DateTime.Now;
            // The "T" pattern is the current culture's long time format, unlike the en-us numbers
            // below. SaveTestStopTime formats sStopTime the same way, so the two can be compared
            // as text of one form.
            globalVar.sStartTime = String.Format("{0:T}", dt);

            // No culture is passed for the date, so it is written in the current culture's default
            // date-time format.
            fStreamRawData.WriteLine(arrId[0], dt);
            // The raw file keeps two decimals for test voltage, e.g. 230.456 becomes "230.46". The
            // FFT headers keep one and would write "230.5".
            fStreamRawData.WriteLine(arrId[1], globalVar.dTestVolt.ToString("0.00", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[2], globalVar.dTestFreq.ToString("0.00", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[3], globalVar.dTestTime.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[4], globalVar.sHarmFlkTestNumber);
            fStreamRawData.WriteLine(arrId[5], globalVar.iHfaTestSelected.ToString());
            fStreamRawData.WriteLine(arrId[6], globalVar.sModuleSn);
            fStreamRawData.WriteLine(arrId[7], globalVar.sEut);
            fStreamRawData.WriteLine(arrId[8], globalVar.iCurrChanelLow.ToString());
            fStreamRawData.WriteLine(arrId[9], globalVar.iCurrChanelHigh.ToString());
            fStreamRawData.WriteLine(arrId[10], globalVar.iTestClassLimitsSelected.ToString());
            fStreamRawData.WriteLine(arrId[11], globalVar.iFlkTestParams.ToString());
            fStreamRawData.WriteLine(arrId[12], globalVar.iDmaxTestLimit.ToString());
            fStreamRawData.WriteLine(arrId[13], globalVar.iTestPhase.ToString());
            fStreamRawData.WriteLine(arrId[14], globalVar.dRatedIfund.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[15], globalVar.dRatedPf.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[16], globalVar.dDimmerCurr.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[17], globalVar.dRatedPower.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[18], globalVar.dRatedVSD.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[19], globalVar.sProgVersion);
            // Fourteen comma-separated values in a fixed order. Index 0 gives six: voltage,
            // low-current and high-current coefficients, then the three matching DC offsets.
            // Indexes 1 and 2 give four each: voltage and low-current coefficients, then their two
            // offsets. A reader of this line must split it in exactly this order.
            fStreamRawData.WriteLine(arrId[20],
                                        globalVar.dVoltCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrHCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrHDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltCoeff[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLCoeff[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltDcOffset[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLDcOffset[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltCoeff[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLCoeff[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltDcOffset[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLDcOffset[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")));
            fStreamRawData.WriteLine(arrId[21], globalVar.iModuleType.ToString());
            fStreamRawData.WriteLine(arrId[22], globalVar.bFlickerByCurrent.ToString());
            // Packs the free-text fields as key:value pairs joined by ';'. The text is not
            // escaped, so a field containing ';' cannot be told apart from the next pair when the
            // line is split.
            fStreamRawData.WriteLine(arrId[23], "T:" + globalVar.sTemperature + ";" + "H:" + globalVar.sHumidity +
                                                ";" + "E:" + globalVar.sEut + ";" + "F:" + globalVar.sOptFileName + ";" +
                                                "C:" + globalVar.sCustomer + ";" + "O:" + globalVar.sOperator +
                                                ";" + "N:" + globalVar.sComments);

            // The column-title row is written last, so the next line in the file is the first data
            // row.
            fStreamRawData.WriteLine(arrId[24]);
        }

        /// <summary>
        /// Writes the same 24 setting lines into the current FFT file for the given phase index,
        /// followed by an H1–H50 column row. phase must point at an opened writer: 0 in
        /// single-phase mode, 0 to 2 otherwise. It does not set sStartTime, and its own
        /// DateTime.Now can differ slightly from the raw file's date.
        /// </summary>
        public void CreateFFTCurrDataFileHeaders(int phase)
        {
            string[] arrId = new string[30];
            arrId[0] = "Test Date           :\t {0}";
            arrId[1] = "Test Voltage (V)    :\t {0}";
            arrId[2] = "Test Frequency (Hz) :\t {0}";
            arrId[3] = "Test Time (min)     :\t {0}";
            arrId[4] = "Test Number         :\t {0}";
            arrId[5] = "HFa Test Selected   :\t {0}";
            arrId[6] = "AD Serial Number    :\t {0}";
            arrId[7] = "EUT                 :\t {0}";
            arrId[8] = "Current Chan Low    :\t {0}";
            arrId[9] = "Current Chan High   :\t {0}";
            arrId[10] = "Test Class (Harm)   :\t {0}";
            arrId[11] = "Test Params (Flk)   :\t {0}";
            arrId[12] = "Dmax Limits (Flk)   :\t {0}";
            arrId[13] = "System Phase        :\t {0}";
            arrId[14] = "Rated Ifund         :\t {0}";
            arrId[15] = "Rated PF            :\t {0}";
            arrId[16] = "Dimmer Current      :\t {0}";
            arrId[17] = "Rated Power         :\t {0}";
            arrId[18] = "Rated Power VSD     :\t {0}";
            arrId[19] = "Program Version     :\t {0}";
            arrId[20] = "Calibration Coeff.  :\t {0}";
            arrId[21] = "HFa Module Type     :\t {0}";
            arrId[22] = "Flicker From Current:\t {0}";
            arrId[23] = "Test Information    :\t {0}";

            // Gives "H1\t…H50\t", fifty tab-terminated titles, starting at 1 rather than 0 as in
            // the raw file.
            for (int counter = 1; counter <= 50; counter++)
            {
                arrId[24] += "H" + counter;
                arrId[24] += "\t";
            }


            DateTime dt = DateTime.Now;
            fStreamFFTCurrData[phase].WriteLine(arrId[0], dt);
            // One decimal here, against two in the raw-file header.
            fStreamFFTCurrData[phase].WriteLine(arrId[1], globalVar.dTestVolt.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[2], globalVar.dTestFreq.ToString("0.00", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[3], globalVar.dTestTime.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[4], globalVar.sHarmFlkTestNumber);
            fStreamFFTCurrData[phase].WriteLine(arrId[5], globalVar.iHfaTestSelected.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[6], globalVar.sModuleSn);
            fStreamFFTCurrData[phase].WriteLine(arrId[7], globalVar.sEut);
            fStreamFFTCurrData[phase].WriteLine(arrId[8], globalVar.iCurrChanelLow.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[9], globalVar.iCurrChanelHigh.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[10], globalVar.iTestClassLimitsSelected.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[11], globalVar.iFlkTestParams.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[12], globalVar.iDmaxTestLimit.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[13], globalVar.iTestPhase.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[14], globalVar.dRatedIfund.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[15], globalVar.dRatedPf.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[16], globalVar.dDimmerCurr.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[17], globalVar.dRatedPower.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[18], globalVar.dRatedVSD.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[19], globalVar.sProgVersion);
            fStreamFFTCurrData[phase].WriteLine(arrId[20],
                                            globalVar.dVoltCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrLCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrHCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dVoltDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrLDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrHDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dVoltCoeff[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrLCoeff[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dVoltDcOffset[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrLDcOffset[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dVoltCoeff[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrLCoeff[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dVoltDcOffset[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                            globalVar.dCurrLDcOffset[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTCurrData[phase].WriteLine(arrId[21], globalVar.iModuleType.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[22], globalVar.bFlickerByCurrent.ToString());
            fStreamFFTCurrData[phase].WriteLine(arrId[23], "T:" + globalVar.sTemperature + ";" + "H:" + globalVar.sHumidity +
                                                ";" + "E:" + globalVar.sEut + ";" + "F:" + globalVar.sOptFileName + ";" +
                                                "C:" + globalVar.sCustomer + ";" + "O:" + globalVar.sOperator +
                                                ";" + "N:" + globalVar.sComments);

            fStreamFFTCurrData[phase].WriteLine(arrId[24]);
        }

        /// <summary>
        /// Mirrors CreateFFTCurrDataFileHeaders line for line but writes to the voltage writer for
        /// the phase. The same phase-index rule applies.
        /// </summary>
        public void CreateFFTVoltDataFileHeaders(int phase)
        {
            string[] arrId = new string[30];
            arrId[0] = "Test Date           :\t {0}";
            arrId[1] = "Test Voltage (V)    :\t {0}";
            arrId[2] = "Test Frequency (Hz) :\t {0}";
            arrId[3] = "Test Time (min)     :\t {0}";
            arrId[4] = "Test Number         :\t {0}";
            arrId[5] = "HFa Test Selected   :\t {0}";
            arrId[6] = "AD Serial Number    :\t {0}";
            arrId[7] = "EUT                 :\t {0}";
            arrId[8] = "Current Chan Low    :\t {0}";
            arrId[9] = "Current Chan High   :\t {0}";
            arrId[10] = "Test Class (Harm)   :\t {0}";
            arrId[11] = "Test Params (Flk)   :\t {0}";
            arrId[12] = "Dmax Limits (Flk)   :\t {0}";
            arrId[13] = "System Phase        :\t {0}";
            arrId[14] = "Rated Ifund         :\t {0}";
            arrId[15] = "Rated PF            :\t {0}";
            arrId[16] = "Dimmer Current      :\t {0}";
            arrId[17] = "Rated Power         :\t {0}";
            arrId[18] = "Rated Power VSD     :\t {0}";
            arrId[19] = "Program Version     :\t {0}";
            arrId[20] = "Calibration Coeff.  :\t {0}";
            arrId[21] = "HFa Module Type     :\t {0}";
            arrId[22] = "Flicker From Current:\t {0}";
            arrId[23] = "Test Information    :\t {0}";

            for (int counter = 1; counter <= 50; counter++)
            {
                arrId[24] += "H" + counter;
                arrId[24] += "\t";
            }
            DateTime dt = DateTime.Now;
            fStreamFFTVoltData[phase].WriteLine(arrId[0], dt);
            fStreamFFTVoltData[phase].WriteLine(arrId[1], globalVar.dTestVolt.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[2], globalVar.dTestFreq.ToString("0.00", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[3], globalVar.dTestTime.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[4], globalVar.sHarmFlkTestNumber);
            fStreamFFTVoltData[phase].WriteLine(arrId[5], globalVar.iHfaTestSelected.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[6], globalVar.sModuleSn);
            fStreamFFTVoltData[phase].WriteLine(arrId[7], globalVar.sEut);
            fStreamFFTVoltData[phase].WriteLine(arrId[8], globalVar.iCurrChanelLow.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[9], globalVar.iCurrChanelHigh.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[10], globalVar.iTestClassLimitsSelected.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[11], globalVar.iFlkTestParams.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[12], globalVar.iDmaxTestLimit.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[13], globalVar.iTestPhase.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[14], globalVar.dRatedIfund.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[15], globalVar.dRatedPf.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[16], globalVar.dDimmerCurr.ToString("0.000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[17], globalVar.dRatedPower.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[18], globalVar.dRatedVSD.ToString("0.0", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[19], globalVar.sProgVersion);
            fStreamFFTVoltData[phase].WriteLine(arrId[20],
                                        globalVar.dVoltCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrHCoeff[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrHDcOffset[0].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltCoeff[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLCoeff[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltDcOffset[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLDcOffset[1].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltCoeff[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLCoeff[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dVoltDcOffset[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")) + "," +
                                        globalVar.dCurrLDcOffset[2].ToString("0.0000", CultureInfo.GetCultureInfo("en-us")));
            fStreamFFTVoltData[phase].WriteLine(arrId[21], globalVar.iModuleType.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[22], globalVar.bFlickerByCurrent.ToString());
            fStreamFFTVoltData[phase].WriteLine(arrId[23], "T:" + globalVar.sTemperature + ";" + "H:" + globalVar.sHumidity +
                                                ";" + "E:" + globalVar.sEut + ";" + "F:" + globalVar.sOptFileName + ";" +
                                                "C:" + globalVar.sCustomer + ";" + "O:" + globalVar.sOperator +
                                                ";" + "N:" + globalVar.sComments);

            fStreamFFTVoltData[phase].WriteLine(arrId[24]);
        }

        /// <summary>
        /// dataArray holds the samples row by row, eight channels per row, so it needs at least
        /// rows × 8 entries or the read throws IndexOutOfRangeException. With rows = 2, indexes 0–7
        /// form the first line and 8–15 the second. The flush at the end puts each block on disk as
        /// soon as it is saved.
        /// </summary>
        public void SaveRawData(ushort[] dataArray, int rows)
        {
            int counter = 0;
            float eUnits = 0;

            // A new helper is created on each call and kept in hMccDT, replacing the one from the
            // previous call.
            hMccDT = new MccDaqTasks();
            for (int i = 0; i < rows; i++)
            {
                for (int j = 0; j < 8; j++)
                {
                    //convert raw to eng units
                    hMccDT.ConvertToEngUnits(MccDaq.Range.Bip5Volts, dataArray[counter], out eUnits);

                    // Each value gets four decimals with an en-us period and a trailing tab,
                    // matching the column row from CreateRawDataFileHeaders.
                    fStreamRawData.Write("{0}" + "\t",
                                    eUnits.ToString("0.0000", CultureInfo.GetCultureInfo("en-us")));
                    counter++;
                }
                // The row ends with an explicit CRLF rather than WriteLine, so the line ending
                // does not depend on the writer's NewLine setting.
                fStreamRawData.Write("\r\n");
            }
            fStreamRawData.Flush();
        }

        /// <summary>
        /// Appends the stop line after the sample rows and stores the stop time in
        /// globalVar.sStopTime. It must come before CloseRawDataFile, because it writes to the open
        /// writer.
        /// </summary>
        public void SaveTestStopTime()
        {
            string[] arrId = new string[10];
            DateTime dt = DateTime.Now;
            arrId[0] = "Stop Time           :\t {0}";
            fStreamRawData.WriteLine(arrId[0], dt);
            globalVar.sStopTime = String.Format("{0:T}", dt);
        }

        public void CloseRawDataFile()
        {
            // Closing flushes any buffered text and releases the file. The writer object stays in
            // the static field, so later write and flush calls reach the BaseStream checks below.
            fStreamRawData.Close();
        }

        public void CloseFFTDataFile(int phase)
        {
            // The voltage and current files for a phase are closed together, as they were opened
            // together. In three-phase mode the caller must close indexes 0, 1 and 2 separately.
            fStreamFFTVoltData[phase].Close();
            fStreamFFTCurrData[phase].Close();
        }

        public void CloseDebugDataFile()
        {
            // Valid only when the debug file was opened, that is when iDebugEnable was 1 at
            // CreatIoFileObject.
            fStreamDebugData.Close();
        }

        public void WriteRawDataFile(String format, String value)
        {
            // A closed StreamWriter reports a null BaseStream, so writes after CloseRawDataFile
            // are skipped rather than throwing. A writer that was never opened is itself null and
            // still throws.
            if (fStreamRawData.BaseStream != null)
            {
                // format is a composite format string and value fills its {0}.
                fStreamRawData.Write(format, value);
            }
        }

        public void WriteFFTVoltDataFile(int phase, String format, String value)
        {
            if (fStreamFFTVoltData[phase].BaseStream != null)
            {
                // format is a composite format string whose {0} takes value. The same
                // closed-writer guard as the raw file applies, per phase.
                fStreamFFTVoltData[phase].Write(format, value);
            }
        }

        public void WriteFFTCurrDataFile(int phase, String format, String value)
        {
            if (fStreamFFTCurrData[phase].BaseStream != null)
            {
                // Same rule as the voltage writer: nothing is written to a closed current file for
                // this phase.
                fStreamFFTCurrData[phase].Write(format, value);
            }
        }

        public void WriteDebugDataFile(String format, String value)
        {
            if (fStreamDebugData.BaseStream != null)
            {
                // Skipped after CloseDebugDataFile; still requires the debug writer to have been
                // opened.
                fStreamDebugData.Write(format, value);
            }
        }

        public void FlushRawDataFile()
        {
            if (fStreamRawData.BaseStream != null)
            {
                // Pushes buffered text to disk mid-run, so the file holds everything written so
                // far even if the run stops before closing.
                fStreamRawData.Flush();
            }
        }

        public void FlushFFTDataFile(int phase)
        {
            // Only the voltage writer is checked, but both files are flushed. This relies on the
            // pair being opened and closed together by CreatIoFileObject and CloseFFTDataFile.
            if (fStreamFFTVoltData[phase].BaseStream != null)
            {
                fStreamFFTVoltData[phase].Flush();
                fStreamFFTCurrData[phase].Flush();
            }
        }

        public void FlushDebugDataFile()
        {
            if (fStreamDebugData.BaseStream != null)
            {
                // Same closed-writer guard as the other flush methods.
                fStreamDebugData.Flush();
            }
        }

        //Definition for Instance of  MccDaqTasks class
        private MccDaqTasks hMccDT { get; set; }
    }//class programIoTasks
}//namespace
