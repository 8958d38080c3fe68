/*
 * Sets up the main window at start-up and loads the flicker filter and impedance data from
 * configuration files. MainForm_Load runs in a fixed order. It creates the helper objects, applies
 * OEM logo and brand settings, and probes the DAQ board to choose live or replay mode and the
 * phase and current channels. It then mirrors saved globalVar settings into radio buttons and menu
 * items, and finally reads the misc, report and correction-factor files. The Set…Rbtn helpers each
 * turn one saved integer code in globalVar into a checked radio button and leave the controls
 * alone for codes they do not list. LoadFlkCoeff picks a coefficient file from the sampling clock,
 * test voltage and frequency, and fills fifteen filter values in globalVar. LoadFlkImpValues fills
 * the impedance string arrays from an XML file and the registry. StreamRootChildDoc yields the
 * "Child" elements of an XML file one at a time without loading the whole document.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using System.Xml.XPath;
using System.IO.Compression;
using Ivi.Visa;
using Microsoft.Win32;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Builds the whole start-up state in a fixed order. The DAQ probe sets
        /// globalVar.iTestPhase before the phase radio buttons are set from it.
        /// GetSettingsFromRegistry runs before the controls that mirror globalVar settings. The
        /// correction-factor search runs before the calibration file rename at the end. An
        /// exception from any step, such as a missing logo file, ends the handler early and leaves
        /// every later step undone.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            string m_strFilePath = "";
            string m_brandString = "";
            // BaseDirectory normally ends with a directory separator, which is why several paths
            // below are built by plain concatenation such as strFilePath + @"OEM\Logo.ico" rather
            // than Path.Combine.
            string strFilePath = AppDomain.CurrentDomain.BaseDirectory;
            
            // Both helpers are form fields and must exist before the brand XML read and the DAQ
            // calls below. LoadFlkCoeff and LoadFlkImpValues later replace pIoTasks with fresh
            // instances.
            hMccDT = new MccDaqTasks();
            pIoTasks = new programIoTasks();
                              
            // set chinese and english menu
            englishToolStripMenuItem.Checked = true;
            // Both language items are set explicitly, so English is the only checked language when
            // the window opens.
            chineseToolStripMenuItem.Checked = false;
            
            //load resources
            rssDefine = (new System.Resources.ResourceManager("Hfa.Resources.rsc", typeof(MainForm).Assembly));

            //update status string           
            UpdateCaptionString();

            // No test program runs at start-up, so only Start is usable.
            btnStartProgram.Enabled = true;
            btnStopProgram.Enabled = false;

            // Path.Combine builds the full path to OEM\Logo.jpg. Each panel gets its own Bitmap
            // built from the same file. A missing or unreadable image throws here and stops the
            // rest of the load handler.
            m_strFilePath = Path.Combine(strFilePath, "OEM", "Logo.jpg");
            tableLayoutPanelHarmLogo.BackgroundImage = new Bitmap(m_strFilePath);
            tableLayoutPanelFlkLogo.BackgroundImage = new Bitmap(m_strFilePath);
            // The icon path is concatenated directly, which relies on the trailing separator of
            // the base directory.
            m_strFilePath = strFilePath + @"OEM\Logo.ico";
            this.Icon = new Icon(m_strFilePath);
            // The brand value comes from OEM\HFaOemBrand.xml at OEM / Brand / Company. It decides
            // below which power-source radio buttons are visible.
            m_brandString = pIoTasks.ReadValueFromXML("OEM", "Brand", "Company", "OEM\\HFaOemBrand.xml");

            // "APS" relabels the first source button and hides buttons 2 to 4. "CNS" makes all
            // four visible. Any other value, including an empty string, leaves the designer's
            // visibility and text unchanged.
            if (m_brandString == "APS")
            {
                rBtnPowerSource1.Text = "Pacific Power Source";
                rBtnPowerSource2.Visible = false;
                rBtnPowerSource3.Visible = false;
                rBtnPowerSource4.Visible = false;
            }
            else if(m_brandString == "CNS")
            {
                rBtnPowerSource1.Visible = true;
                rBtnPowerSource2.Visible = true;
                rBtnPowerSource3.Visible = true;
                rBtnPowerSource4.Visible = true;
            }

            // get date and time
            DateTime dt = System.DateTime.Now;
            // Short date and long time are formatted with the current culture. The label is
            // written once here and not refreshed in this method.
            lblDateTimeNow.Text = (string.Format("{0:d}", dt) + "  " + string.Format("{0:T}", dt));
                        
            // check for module and if one exists get serial number
            globalVar.sModuleSn = hMccDT.GetBoardID();  // check for DAQ module serial no.                     
            // The serial string from the board is shown as-is. An empty string is the only value
            // treated as "no module"; any other text switches to live mode.
            lblBoardSn.Text = globalVar.sModuleSn;
        
            if (globalVar.sModuleSn != "")    // if SN exists
            {
                globalVar.bSimMode = false;
                lblHarmSimulationMode.Text = "New Test";
                lblFlkSimulationMode.Text = "New Test";
                lblHarmSimulationMode.ForeColor = Color.LawnGreen;
                lblFlkSimulationMode.ForeColor = Color.LawnGreen;
                // DIO bit 4 is configured with the argument 1 and then read. Only the exact string
                // "1" marks a three-phase module; any other reading is taken as single phase. The
                // choice sets both iTestPhase and iModuleType, which are used right below.
                hMccDT.ConfigureDioBitPort(4, 1);  //get bit for single or three phase
                globalVar.sDIObits[4] = hMccDT.ReadDioBit(4);     // read last status
                if (globalVar.sDIObits[4] == "1")
                {
                    rBtnThreePhase.Enabled = true;
                    globalVar.iTestPhase = (int)globalVar.PHASE.THREE;
                    globalVar.iModuleType = 3;
                }
                else
                {
                    rBtnThreePhase.Enabled = false;  //single phase
                    globalVar.iTestPhase = (int)globalVar.PHASE.SINGLE;
                    globalVar.iModuleType = 1;
                }
                //get dio bit for PAC or standard module i.e. 1 = standard; otherwise PAC
                hMccDT.ConfigureDioBitPort(0, 1);
                // Bit 0 is read for every module but only matters when iModuleType is 1. Example:
                // a single-phase module reading "1" uses current channels 3 (low) and 4 (high).
                // Any other reading uses channels 1 and 2. A three-phase module always gets low 2
                // and high 1, whatever bit 0 says.
                globalVar.sDIObits[0] = hMccDT.ReadDioBit(0);
                if (globalVar.iModuleType == 1)
                {
                    if (globalVar.sDIObits[0] == "1")
                    {
                        lblPacConfig.Text = "HFA Configuration :";
                        lblDioStatus.Text = "Standard - 1 Phase";
                        globalVar.iCurrChanelLow = 3;
                        globalVar.iCurrChanelHigh = 4;
                    }
                    else
                    {
                        lblPacConfig.Text = "HFA Configuration : ";
                        lblDioStatus.Text = "PAC - 1 Phase";
                        globalVar.iCurrChanelLow = 1;  // changed to 1 from 3. HFaCancellation using 1&2 channels
                        globalVar.iCurrChanelHigh = 2;  // changed to 2 from 4
                    }
                }
                else
                {
                    lblPacConfig.Text = "HFA Configuration :";
                    lblDioStatus.Text = "Standard";
                    globalVar.iCurrChanelLow = 2;
                    globalVar.iCurrChanelHigh = 1;
                }
            }
            else
            {
                //displays simulation mode if no SN                
                globalVar.bSimMode = true;
                // Replay mode: no hardware is read. The three-phase button is enabled, and
                // iTestPhase and the current channels are left at whatever values they already
                // had.
                lblHarmSimulationMode.Text = "Replay Mode";
                lblFlkSimulationMode.Text = "Replay Mode";
                lblHarmSimulationMode.ForeColor = Color.Red;
                lblFlkSimulationMode.ForeColor = Color.Red;
                rBtnThreePhase.Enabled = true;
                lblDioStatus.Text = "No module exists";
            }

            // ensure that default select phase 1 for Harm and Flk test
            comboBoxHarmPhase.SelectedIndex = 0;
            comboBoxFlkPhase.SelectedIndex = 0;

            if (globalVar.bSimMode)
            {
                // The status text follows the bSimMode value decided by the board probe above.
                toolStripStatusLabelHF.Text = "  Ready for a replay test ...";                
            }
            else
            {
                toolStripStatusLabelHF.Text = "  Ready for a new test ...";                
            }
            // The connection status starts empty.
            toolStripStatusLabelConn.Text = "";

            // open harmonic run tab first from program startup
            this.TabProgram.SelectedIndex = 1;
            
            // The control setup that follows reads globalVar fields (file format, auto-connect,
            // sampling clock, test type and others) only after this call has run.
            GetSettingsFromRegistry();  //_______ get harmonic settings ______

            // Only the Raw code checks the raw-file button; every other stored format value checks
            // the zipped-file button.
            if (globalVar.iSavedFileFormat == (int)globalVar.FileFormatSave.Raw)    // raw file
            {
                rbtnRawFile.Checked = true;
            }
            else
            {
                rbtnZippedFile.Checked = true;
            }

            if (globalVar.bAutoConnect)
            {
                // The menu check simply mirrors bAutoConnect.
                autoConnectToolStripMenuItem.Checked = true;
            }
            else
            {
                autoConnectToolStripMenuItem.Checked = false;
            }
                             
            // get harm test standard
            globalVar.iHarmTestStandard = int.Parse(RegClass.registryCall.GetSetting("HFASETTINGS", "sHarmTestStandard", "0"));
            if (globalVar.iHarmTestStandard == (int)globalVar.TestStandardHarmonic.TestStandard61000)  //Ed5.0
            {
                // Only the TestStandard61000 code checks this item; any other number checks the
                // other edition item. Only one item is set to true here, and the other keeps its
                // designer state.
                iEC6100032Ed50ToolStripMenuItem.Checked = true;
            }
            else  // Ed3.2
            {
                iEC6100032Ed32ToolStripMenuItem.Checked = true;
            }
            // enable VSD and Dimmer radio button
            if (globalVar.iHarmTestStandard == (int)globalVar.TestStandardHarmonic.TestStandard61000)
            {
                // The Class C dimmer and Class D VSD buttons, their rating boxes and unit labels
                // exist only for the TestStandard61000 standard, so they are hidden for any other
                // code.
                rbtnSubClassCDimmer.Visible = true;
                txtDimmerCurr.Visible = true;
                lblDimmerUnit.Visible = true;
                rbtnSubClassDVSD.Visible = true;
                txtRatedVSD.Visible = true;
                lblVsdUnit.Visible = true;
            }
            else
            {
                rbtnSubClassCDimmer.Visible = false;
                txtDimmerCurr.Visible = false;
                lblDimmerUnit.Visible = false;
                rbtnSubClassDVSD.Visible = false;
                txtRatedVSD.Visible = false;
                lblVsdUnit.Visible = false;
            }
            // get flicker test standard
            globalVar.iFlkTestStandard = int.Parse(RegClass.registryCall.GetSetting("HFASETTINGS", "sFlkTestStandard", "0"));
            if (globalVar.iFlkTestStandard == (int)globalVar.TestStandardFlicker.Test61000) //Ed3.1
            {
                iEC6100033Ed31ToolStripMenuItem.Checked = true;
            }
            else  // Ed1.2
            {
                iEC6100033Ed12ToolStripMenuItem.Checked = true;
            }
            //get sampling clock
            if (globalVar.iSamplingClock == (int)globalVar.SamplingRateSpeed.Fast)
            {
                // Fast maps to the external-clock button and every other value to the internal
                // one, the same mapping SetSamplingClockRbtn uses.
                rbtnSclockExt.Checked = true;
            }
            else
            {
                rbtnSclockInt.Checked = true;
            }

            // set up interharmonics
            if (checkBoxInterHarms.Checked == true)
            {
                // Only the caption changes; the checked state itself comes from the designer or
                // earlier code, not from globalVar.
                checkBoxInterHarms.Text = "ON";
            }
            else
            {
                checkBoxInterHarms.Text = "OFF";
            }

            // set up single phase or three phase selection            
            if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)  //singlephase
            {
                // In live mode iTestPhase was just set from DIO bit 4. In replay mode it keeps its
                // prior value.
                rBtnThreePhase.Checked = false;
                rBtnSinglePhase.Checked = true;

            }
            else //three phase
            {
                rBtnSinglePhase.Checked = false;
                rBtnThreePhase.Checked = true;
            }

            //set flickerByCurrent using test phase
            if (rBtnSinglePhase.Checked == true)
            {
                // Derived from the radio state set just above, so bFlickerByCurrent ends up true
                // exactly when the test is single phase.
                globalVar.bFlickerByCurrent = true;
            }
            else
            {
                globalVar.bFlickerByCurrent = false;
            }

            // initilize harminc or flicker tab panel            
            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
            {
                // iHfaTestSelected picks one of three panel layouts. Each branch enables its own
                // group box and marks its radio button in OrangeRed. A value matching none of the
                // three leaves all three group boxes in their designer state. The impedance button
                // caption reads "Bypass" for the two harmonic tests and "Programmable" for
                // flicker.
                rbtnHarmIec.Checked = true;
                grpBoxHarmIec.Enabled = true;
                grpBoxHarmJis.Enabled = false;

                grpBoxHarmIec.BackColor = Color.Gray;
                grpBoxHarmJis.BackColor = Color.Transparent;
                rbtnHarmIec.ForeColor = Color.OrangeRed;
                rbtnHarmJis.ForeColor = Color.White;
                rbtnFlickIec.ForeColor = Color.White;
                grpBoxFlickIec.BackColor = Color.Gray;  //flicker hfa test
                rBtnProgImp.Text = "Bypass";
            }
            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
            {
                rbtnHarmJis.Checked = true;
                grpBoxHarmIec.Enabled = false;
                grpBoxHarmJis.Enabled = true;

                grpBoxHarmJis.BackColor = Color.Gray;
                grpBoxHarmIec.BackColor = Color.Transparent;
                rbtnHarmJis.ForeColor = Color.OrangeRed;
                rbtnHarmIec.ForeColor = Color.White;
                rbtnFlickIec.ForeColor = Color.White;
                grpBoxFlickIec.BackColor = Color.Gray;  //flicker hfa test
                rBtnProgImp.Text = "Bypass";
            }
            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
            {
                rbtnFlickIec.Checked = true;
                grpBoxHarmIec.Enabled = false;
                grpBoxHarmJis.Enabled = false;
                grpBoxFlickIec.Enabled = true;

                rbtnFlickIec.ForeColor = Color.OrangeRed;
                rbtnHarmIec.ForeColor = Color.Transparent;
                rbtnHarmJis.ForeColor = Color.Transparent;
                grpBoxFlickIec.BackColor = Color.Gray;

                // set flicker dmax limit
                if (globalVar.iFlk24dmaxLimits == (int)globalVar.FlkDmaxTestLimit.Dmax4Pst650ms)
                {
                    // The dmax button is chosen here from iFlk24dmaxLimits, whereas
                    // SetFlkDmaxLimitRbtn reads iDmaxTestLimit. A value outside the three listed
                    // limits checks none of them.
                    rBtnFlkDmax4pct.Checked = true;
                }
                else if (globalVar.iFlk24dmaxLimits == (int)globalVar.FlkDmaxTestLimit.Dmax6Pst120ms)
                {
                    rBtnFlkDmax6pct.Checked = true;
                }
                else if (globalVar.iFlk24dmaxLimits == (int)globalVar.FlkDmaxTestLimit.Dmax7Pst65ms)
                {
                    rBtnFlkDmax7pct.Checked = true;
                }
                rBtnProgImp.Text = "Programmable";
            }
            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm || globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
            {
                // Both IEC and JIS harmonic tests go through SetHarmTestClassRbtn, which sets the
                // IEC class buttons from iTestClassLimitsSelected. Any other test value, including
                // Flk, goes to the flicker parameter setup.
                SetHarmTestClassRbtn();
            }
            else
            {
                SetFlkTestParamsRbtn();
            }
            // These three helpers run for every test type, each mapping one stored code to its
            // radio group.
            SetSourceControlRbtn();
            SetFlkImpRegionRbtn();
            SetFlkImpTypeRbtn();

            // Both files are passed by bare name; how the name is resolved and what happens if a
            // file is absent is decided inside those methods.
            ReadMiscParameters("Misc_Parameters.xml");

            ReadReportParameters("ReportTemplate.xml");

            //----- read correction factors ------------------
            for (int i = 0; i < 5; i++)  //to take care of if HFa14Calibration.Xml is not found. 5 files
            {                            //search till the correct file is found and read                
                // The candidate names in sCorrectionFactorFileName are tried in index order
                // against the base directory. The first one that exists is stored in sCfFileName
                // and read by ReadCorrectionFactors, and break ends the search. Example: if
                // entries 0 and 1 are missing and entry 2 exists, entry 2 is read and entries 3
                // and 4 are never checked.
                if (File.Exists(strFilePath + globalVar.sCorrectionFactorFileName[i]))
                {
                    globalVar.sCfFileName = globalVar.sCorrectionFactorFileName[i];
                    ReadCorrectionFactors();
                    break;
                }
            }
            // sCfFileName is only assigned inside the loop above. When no candidate existed and it
            // is still null, the first 40 harmonic correction factors are zeroed, so
            // dHarmCorrectionFactor must have at least 40 elements.
            if (globalVar.sCfFileName == null)
            {
                for (int i = 0; i < 40; i++) //to take care of if HFaCorrectionFactor.Xml is not found. initilize to 0 in case CF file is not found
                {
                    globalVar.dHarmCorrectionFactor[i] = 0;
                }
            }
            // update with saved test standard
            grpBoxHarmIec.Text = globalVar.sHarmTestStandard;  // IEC 61000-3-2
            grpBoxFlickIec.Text = globalVar.sFlkTestStandard;  // IEC 61000-3-3
            grpBoxHarmJis.Text = globalVar.sJiscHarmTestStandard;  // JIS - C 61000-3-2

            // to save existing Calibration to a dif name so as not to overwrite
            // An existing HFa16Calibration.xml is kept, and the old name is then left as it is.
            if( File.Exists(strFilePath + "HFaCalibration.xml") && !File.Exists(strFilePath + "HFa16Calibration.xml"))
            {                
                // File.Move runs after the correction-factor search, so on this start the search
                // above saw the file names as they were before the rename.
                File.Move(strFilePath + "HFaCalibration.xml", strFilePath + "HFa16Calibration.xml");                                
            }

        }

        // _______
        private void SetFlkImpRegionRbtn()
        {
            // Codes 0, 1 and 2 each check one region button. Any other value leaves the region
            // buttons as they were.
            if (globalVar.iFlkImpRegion == 0)
            {
                rBtnFlkImpRegion0.Checked = true;  // no impedance
            }
            else if (globalVar.iFlkImpRegion == 1)
            {
                rBtnFlkImpRegion1.Checked = true;  // Japan
            }
            else if (globalVar.iFlkImpRegion == 2)
            {
                rBtnFlkImpRegion2.Checked = true; // Europe, Other
            }
        }

        // _______
        private void SetFlkImpTypeRbtn()
        {
            // Codes 0 to 2 map to the three impedance type buttons. Out-of-range codes change
            // nothing.
            if (globalVar.iFlkImpType == 0)
            {
                rBtnProgImp.Checked = true;  // Programmable
            }
            else if (globalVar.iFlkImpType == 1)
            {
                rBtnRefImp.Checked = true;  // Reference
            }
            else if (globalVar.iFlkImpType == 2)
            {
                rBtnVirtualImp.Checked = true; // Virtual
            }
        }        


        // _______
        private void SetSourceControlRbtn()
        {
            // Codes 0 to 4 map to the five source buttons; other codes change nothing. A button
            // hidden by the brand check in the load handler can still be checked here.
            if (globalVar.iSourceControlFlag == 0)
            {
                rBtnPowerSource0.Checked = true;  // PAS
            }
            else if (globalVar.iSourceControlFlag == 1)
            {
                rBtnPowerSource1.Checked = true;  // California_Instruments
            }
            else if (globalVar.iSourceControlFlag == 2)
            {
                rBtnPowerSource2.Checked = true; // Chroma
            }
            else if (globalVar.iSourceControlFlag == 3)
            {
                rBtnPowerSource3.Checked = true; // Pacific Power Source
            }
            else if (globalVar.iSourceControlFlag == 4)
            {
                rBtnPowerSource4.Checked = true; // California Source
            }
        }

        // _______
        private void SetSamplingClockRbtn()
        {
            // Both buttons of the pair are written explicitly: Fast selects external, every other
            // value selects internal.
            if (globalVar.iSamplingClock == (int)globalVar.SamplingRateSpeed.Fast)
            {
                rbtnSclockInt.Checked = false;
                rbtnSclockExt.Checked = true;
            }
            else
            {
                rbtnSclockExt.Checked = false;
                rbtnSclockInt.Checked = true;
            }
        }

        // _______
        private void SetFlkDmaxLimitRbtn()
        {
            // Only the three listed dmax limits check a button. Any other iDmaxTestLimit value
            // leaves the previous selection.
            if (globalVar.iDmaxTestLimit == (int)globalVar.FlkDmaxTestLimit.Dmax4Pst650ms)
            {
                rBtnFlkDmax4pct.Checked = true;
            }
            else if (globalVar.iDmaxTestLimit == (int)globalVar.FlkDmaxTestLimit.Dmax6Pst120ms)
            {
                rBtnFlkDmax6pct.Checked = true;
            }
            else if (globalVar.iDmaxTestLimit == (int)globalVar.FlkDmaxTestLimit.Dmax7Pst65ms)
            {
                rBtnFlkDmax7pct.Checked = true;
            }
        }

        // _______
        private void SetFlkTestParamsRbtn()
        {
            if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.AllParams)
            {
                // Each branch checks the button and then calls rBtnFlkParamsSet directly, with
                // that button as sender and EventArgs.Empty. The handler's work therefore runs
                // even when Checked was already true, because setting Checked to its current value
                // raises no CheckedChanged event. An unlisted code does neither.
                rBtnFlkAllParams.Checked = true;
                rBtnFlkParamsSet(rBtnFlkAllParams, EventArgs.Empty);
            }
            else if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.PstDcDmaxTmax)
            {
                rBtnFlkPstDcDmaxTmax.Checked = true;
                rBtnFlkParamsSet(rBtnFlkPstDcDmaxTmax, EventArgs.Empty);
            }
            else if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.DcDmax)
            {
                rBtnFlkDcDmax.Checked = true;
                rBtnFlkParamsSet(rBtnFlkDcDmax, EventArgs.Empty);
            }
            else if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush)
            {
                rBtnFlkInrush.Checked = true;
                rBtnFlkParamsSet(rBtnFlkInrush, EventArgs.Empty);
            }
            else if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Flk7dmaxOnly)
            {
                rBtnFlk24Dmax.Checked = true;
                rBtnFlkParamsSet(rBtnFlk24Dmax, EventArgs.Empty);
            }
        }

        private void SetHarmTestClassRbtn()  //__________________EC 61000-32
        {
            // The codes are not in class order. 0 is A, 1 is B, 2, 4, 5 and 6 are Class C
            // subclasses, and 3, 7 and 8 are Class D subclasses. For example, 3 shows "(Class D -
            // Measured)" while 4 shows "(Class C - Rated)". Any other code changes neither the
            // buttons nor the status label.
            if (globalVar.iTestClassLimitsSelected == 0)  //test class a
            {
                rbtnClassA.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class A Test)  ";
            }
            else if (globalVar.iTestClassLimitsSelected == 1)
            {
                rbtnClassB.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class B Test)  ";
            }
            // test for class c subclasses
            else if (globalVar.iTestClassLimitsSelected == 2)
            {
                // Each Class C branch writes all four subclass buttons explicitly before checking
                // the parent Class C button, so exactly one subclass ends up set.
                rbtnSubClassCMeasured.Checked = true;
                rbtnSubClassCRated.Checked = false;
                rbtnSubClassCDimmer.Checked = false;
                rbtnSubClassCLess25W.Checked = false;
                rbtnClassC.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - Measured)  ";
            }
            else if (globalVar.iTestClassLimitsSelected == 4)
            {
                rbtnSubClassCMeasured.Checked = false;
                rbtnSubClassCRated.Checked = true;
                rbtnSubClassCDimmer.Checked = false;
                rbtnSubClassCLess25W.Checked = false;
                rbtnClassC.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - Rated)  ";
            }
            else if (globalVar.iTestClassLimitsSelected == 5)
            {
                rbtnSubClassCMeasured.Checked = false;
                rbtnSubClassCRated.Checked = false;
                rbtnSubClassCDimmer.Checked = true;
                rbtnSubClassCLess25W.Checked = false;
                rbtnClassC.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - Dimmer)  ";
            }
            else if (globalVar.iTestClassLimitsSelected == 6)
            {
                rbtnSubClassCMeasured.Checked = false;
                rbtnSubClassCRated.Checked = false;
                rbtnSubClassCDimmer.Checked = false;
                rbtnSubClassCLess25W.Checked = true;
                rbtnClassC.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - < 25 Watts)  ";
            }
            // test for class d subclasses
            else if (globalVar.iTestClassLimitsSelected == 3)
            {
                // Class D branches likewise write the subclass buttons before checking the parent
                // Class D button.
                rbtnSubClassDMeasured.Checked = true;
                rbtnSubClassDRated.Checked = false;
                rbtnSubClassDVSD.Checked = false;
                rbtnClassD.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class D - Measured)  ";
            }
            else if (globalVar.iTestClassLimitsSelected == 7)  //rated
            {
                rbtnSubClassDMeasured.Checked = false;
                rbtnSubClassDRated.Checked = true;
                rbtnSubClassDVSD.Checked = false;
                rbtnClassD.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class D - Rated)  "; 
            }
            else if (globalVar.iTestClassLimitsSelected == 8)  //VSD
            {                
                rbtnSubClassDMeasured.Checked = false;
                rbtnSubClassDRated.Checked = true;
                rbtnSubClassDVSD.Checked = true;
                rbtnClassD.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class D VSD)  ";
            }

        }
        private void SetJisHarmTestClassRbtn()  //__________________JIS C 61000-32
        {
            // Unlike the IEC mapping, the JIS codes run in class order: 0 and 1 are the two Class
            // A tables, 2 is B, 3 to 6 are Class C subclasses and 7 and 8 are Class D subclasses.
            // Only the chosen class and subclass buttons are set to true; the other subclass
            // buttons are not cleared here.
            if (globalVar.iTestClassJisLimitsSelected == 0)  //test class A table 1
            {
                rBtnClassATable1.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class-A Table-1 / Table 1-1)  ";                
            }
            else if (globalVar.iTestClassJisLimitsSelected == 1)  //test class A table 1A
            {
                rBtnClassATable1A.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class-A Table-1A / Table 1-1A)  ";                
            }
            else if (globalVar.iTestClassJisLimitsSelected == 2)  //test class B
            {
                rBtnClassBJis.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class B Test)  ";
            }
            // test for class C subclasses
            else if (globalVar.iTestClassJisLimitsSelected == 3)
            {
                rBtnClassCJis.Checked = true;
                rBtnSubClassCJisMeasured.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - Measured)  ";
            }
            else if (globalVar.iTestClassJisLimitsSelected == 4)
            {
                rBtnClassCJis.Checked = true;
                rBtnSubClassCJisRated.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - Rated)  ";
            }
            else if (globalVar.iTestClassJisLimitsSelected == 5)
            {
                rBtnClassCJis.Checked = true;
                rBtnSubClassCJisDimmer.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - Dimmer)  ";
            }
            else if (globalVar.iTestClassJisLimitsSelected == 6)
            {
                rBtnClassCJis.Checked = true;
                rBtnSubClassCJisLess35W.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class C - < 35 Watts)  ";
            }
            // test for class d subclasses
            else if (globalVar.iTestClassJisLimitsSelected == 7)
            {
                rBtnClassDJis.Checked = true;
                rBtnSubClassDJisMeasured.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class D - Measured)  ";
            }
            else if (globalVar.iTestClassJisLimitsSelected == 8)  //rated
            {
                rBtnClassDJis.Checked = true;
                rBtnSubClassDJisRated.Checked = true;
                toolStripStatusLabelTestClass.Text = "(Class D - Rated)  ";
            }            

        }

        //--------------------------------------

        // streams the Child elements of an xml file
        private static IEnumerable<XElement> StreamRootChildDoc(string uri)
        {
            // The method body runs lazily. The file is opened when enumeration starts, and the
            // reader is disposed when enumeration finishes or the enumerator is disposed early. A
            // missing or malformed file therefore throws during iteration rather than at the call.
            using (XmlReader reader = XmlReader.Create(uri))
            {
                // MoveToContent skips the declaration, comments and whitespace to reach the root
                // element. The Read after it steps past the root start tag, so the root itself is
                // never yielded, even if it is named Child.
                reader.MoveToContent();
                reader.Read();
                // LOOP 
                while (!reader.EOF)
                {
                    // The name match is exact and case-sensitive. Child elements are found at any
                    // depth, as long as they are not inside another Child.
                    if (reader.NodeType == XmlNodeType.Element && reader.Name == "Child")
                    {
                        // XNode.ReadFrom consumes the whole Child subtree and leaves the reader
                        // on the node after it, which the next pass looks at without reading
                        // on, so a Child right after another one is found too. A Child nested
                        // inside another Child is returned as part of its parent.
                        XElement ele = XNode.ReadFrom(reader) as XElement;
                        // ReadFrom on an element node yields an XElement; the null check guards
                        // the as-cast.
                        if (ele != null)
                        {
                            yield return ele;
                        }
                    }
                    else
                    {
                        reader.Read();
                    }
                }
            }
        }

        //----------------------------------- flicker filter coefficients _____________________________       

        public int LoadFlkCoeff()
        {
            // Picks one of six coefficient files, reads fifteen filter values into globalVar, and
            // returns 0 on success or -1 on any failure. A missing file also calls ResetProgram.
            string m_strFileName = "";
            string m_strFileToLoad = "";            
            string m_strSection = "";            
            string m_strVolt = "";
            string m_strFreq = "";
            string m_strFilePath = AppDomain.CurrentDomain.BaseDirectory;

            // Fast clock uses SR25600 files at exactly 50 Hz and SR30720 files otherwise; any
            // other clock setting uses SR25000 files. A voltage strictly between 90 and 130 picks
            // a V120 file, and any other voltage picks V230. Frequency is compared for exact
            // equality with 50, so any other value, such as 49.9, picks an F60 file. Example:
            // Fast, 120 V, 60 Hz gives Flk_SR30720_V120_F60.xml; other clock, 100 V, 50 Hz gives
            // Flk_SR25000_V120_F50.xml.
            if (globalVar.iSamplingClock == (int)globalVar.SamplingRateSpeed.Fast)
            {
                if (globalVar.dTestVolt > 90 && globalVar.dTestVolt < 130)
                {
                    if (globalVar.dTestFreq == 50)
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR25600_V120_F50.xml";
                    }
                    else
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR30720_V120_F60.xml";
                    }
                }
                else
                {
                    if (globalVar.dTestFreq == 50)
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR25600_V230_F50.xml";
                    }
                    else
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR30720_V230_F60.xml";
                    }
                }
            }
            else
            {
                if (globalVar.dTestVolt > 90 && globalVar.dTestVolt < 130)
                {
                    if (globalVar.dTestFreq == 50)
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR25000_V120_F50.xml";
                    }
                    else
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR25000_V120_F60.xml";
                    }
                }
                else
                {
                    if (globalVar.dTestFreq == 50)
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR25000_V230_F50.xml";
                    }
                    else
                    {
                        m_strFileToLoad = @"Configurations\Flicker\Flk_SR25000_V230_F60.xml";
                    }
                }
            }

            // All six names above are relative, so IsPathRooted is false for them and the base
            // directory is prepended.
            if (Path.IsPathRooted(m_strFileToLoad))
            {
                m_strFileName = m_strFileToLoad;
            }
            else
            {
                m_strFileName = m_strFilePath + m_strFileToLoad;
            }
            // Windows accepts forward slashes, so the existence check works on the converted full
            // path.
            if (System.IO.File.Exists(m_strFileName.Replace('\\', '/')))
            {
                //get volt and freq values
                pIoTasks = new programIoTasks();

                // The section name is built from ranges rather than exact values. Example: 230 V
                // at 50 Hz gives "V230F50", and 110 V at 59.5 Hz gives "V120F60".
                if (globalVar.dTestVolt > 90 && globalVar.dTestVolt < 130)
                {
                    m_strVolt = "120";
                }
                else if(globalVar.dTestVolt > 190 && globalVar.dTestVolt < 500)
                {
                    m_strVolt = "230";
                }

                if( globalVar.dTestFreq > 45 && globalVar.dTestFreq < 55)
                {
                    m_strFreq = "50";
                }
                else if( globalVar.dTestFreq > 55 && globalVar.dTestFreq < 65)
                {
                    m_strFreq = "60";
                }

                string m_strSectionToRead = "V" + m_strVolt + "F" + m_strFreq;
                try
                {
                    // Every key is read under the outer section "SR" + iDATAFREQ; for example, an
                    // iDATAFREQ of 25600 gives "SR25600", then the section built above, then the
                    // key name. Parsing with the en-US culture makes a dot decimal separator parse
                    // the same on any machine locale.
                    globalVar.a0 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "a0", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.a1 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "a1", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.a2 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "a2", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.b1 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "b1", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.b2 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "b2", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.a11 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "a11", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.a21 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "a21", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.a12 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "a12", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.a22 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "a22", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.b11 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "b11", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.b21 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "b21", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.b12 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "b12", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.b22 = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "b22", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.CwFilter = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "CwFilter", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));
                    globalVar.filterConstant = double.Parse
                        (pIoTasks.ReadValueFromXML("SR" + globalVar.iDATAFREQ, m_strSectionToRead, "filterConstant", m_strFileToLoad), CultureInfo.GetCultureInfo("en-us"));

                    // 0 is returned only after all fifteen values are parsed. Values are assigned
                    // one at a time, so a failure partway leaves the earlier ones already updated.
                    return 0;
                }
                catch
                {
                    // Any exception from reading or parsing ends up here. This path shows a
                    // warning and returns -1 but, unlike the missing-file path, does not call
                    // ResetProgram.
                    MessageBox.Show("Reading Flicker filter coefficients error, please ensure Flicker filter file is in the correct location",
                        "Reading Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return - 1;
                }
            }
            else
            {
                // When the file is missing, no values are read: the user is warned, ResetProgram
                // runs, and -1 is returned.
                MessageBox.Show("Flicker filter coefficients file does not exist, please ensure Flicker filter file is in the correct location",
                            "Missing Flicker filter coefficients file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ResetProgram();
                return - 1;
            }
            
        }
                
        public void LoadFlkImpValues()
        {
            string m_FileName = "";
            string m_strFileToLoad = "Flk_Impedance.xml";
            string m_strFilePath = AppDomain.CurrentDomain.BaseDirectory;

            // The fixed file name has no backslash, so the path always becomes the base directory
            // plus Configurations\Flicker\Flk_Impedance.xml.
            if (m_strFileToLoad.Contains(@"\"))
            {
                m_FileName = m_strFileToLoad;
            }
            else
            {
                m_FileName = m_strFilePath + @"Configurations\Flicker\" + m_strFileToLoad;
            }
            
            if (System.IO.File.Exists(m_FileName.Replace('\\', '/')))
            {
                pIoTasks = new programIoTasks();
                //Read and sets Flicker impedance values
                globalVar.sFlkEuropeanImp[0] = pIoTasks.ReadValueFromXML("Impedance", "EuropeanLimit1P", "Resistance", m_FileName);
                globalVar.sFlkEuropeanImp[1] = pIoTasks.ReadValueFromXML("Impedance", "EuropeanLimit1P", "Inductance", m_FileName);
                globalVar.sFlkEuropeanImp[2] = pIoTasks.ReadValueFromXML("Impedance", "EuropeanLimit3P", "Resistance", m_FileName);
                globalVar.sFlkEuropeanImp[3] = pIoTasks.ReadValueFromXML("Impedance", "EuropeanLimit3P", "Inductance", m_FileName);

                globalVar.sFlkJapaneseImp[0] = pIoTasks.ReadValueFromXML("Impedance", "JapaneseLimit1P", "Resistance", m_FileName);
                globalVar.sFlkJapaneseImp[1] = pIoTasks.ReadValueFromXML("Impedance", "JapaneseLimit1P", "Inductance", m_FileName);
                globalVar.sFlkJapaneseImp[2] = pIoTasks.ReadValueFromXML("Impedance", "JapaneseLimit3P", "Resistance", m_FileName);
                globalVar.sFlkJapaneseImp[3] = pIoTasks.ReadValueFromXML("Impedance", "JapaneseLimit3P", "Inductance", m_FileName);

                // The "other" region values come from the FLKIMPEDANCE registry section instead of
                // the file, with "0" as the default for each missing entry. They are read only
                // when the impedance file exists.
                globalVar.sFlkOtherImp[0] = RegClass.registryCall.GetSetting("FLKIMPEDANCE", "sOther1PResistance", "0");
                globalVar.sFlkOtherImp[1] = RegClass.registryCall.GetSetting("FLKIMPEDANCE", "sOther1PInductance", "0");
                globalVar.sFlkOtherImp[2] = RegClass.registryCall.GetSetting("FLKIMPEDANCE", "sOther3PResistance", "0");
                globalVar.sFlkOtherImp[3] = RegClass.registryCall.GetSetting("FLKIMPEDANCE", "sOther3PInductance", "0");               
            }
            else
            {
                // Without the file the user is only warned: the three impedance arrays keep their
                // previous contents and no reset is done.
                MessageBox.Show("Flicker impedance file does not exist, please check Configurations folder.",
                            "Missing Impedance File", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
    }
}
