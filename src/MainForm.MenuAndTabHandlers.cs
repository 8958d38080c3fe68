/*
 * Handles the main window's menus, tab changes and buttons: the pass and fail sounds, the English
 * or Chinese captions, building and opening RTF test reports, starting a new test or replaying a
 * saved ASCII or zipped capture, connecting to the power source, and saving settings when the form
 * closes. The handlers share state through the globalVar fields. The replay handler sets the
 * replay folder, which the unzip step and the close-time cleanup then use. The connection that
 * btnConfigurePs_Click or AutoConnectSource opens in vApiCall is written to and closed on form
 * closing, but only while bSourceControlFlag is set.
 */
using System;
using System.Text;
using System.ComponentModel.Design;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms.Design;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Data;

using System.Globalization;
using System.Threading;
using System.Management;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Collections.Generic;

using NiVisa;

using System.IO.Compression;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Checks Default, sets the default flag and puts both sounds back to the bare names
        /// pass.wav and fail.wav, so any browsed paths are dropped.
        /// </summary>
        private void defaultSoundWaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            defaultSoundWaveToolStripMenuItem.Checked = true;
            browseSoundWaveToolStripMenuItem.Checked = false;
            globalVar.bDefaultSoundWave = true;
            // These are bare file names. The browse handlers below store the full path returned by
            // the dialog.
            globalVar.sTestPassWave = @"pass.wav";
            globalVar.sTestFailWave = @"fail.wav";
        }

        /// <summary>
        /// Lets the user pick the pass sound. Cancelling the dialog keeps the stored path, yet the
        /// menu still switches to Browse and the default flag is still cleared.
        /// </summary>
        private void passWaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openSoundWaveFileDlg = new OpenFileDialog();

            openSoundWaveFileDlg.Filter = "WAV file(*.wav)|*.wav";
            //Configurations\System\Audio\
            openSoundWaveFileDlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Configurations\System\Audio\"; 

            // Only OK replaces sTestPassWave. The three lines after the if run either way.
            if (openSoundWaveFileDlg.ShowDialog() == DialogResult.OK)
            {
                globalVar.sTestPassWave = openSoundWaveFileDlg.FileName;
            }
            browseSoundWaveToolStripMenuItem.Checked = true;
            defaultSoundWaveToolStripMenuItem.Checked = false;
            globalVar.bDefaultSoundWave = false;
        }

        /// <summary>
        /// Works the same as the pass handler but stores sTestFailWave. Browsing for only one of
        /// the two sounds leaves the other as it was; for example, after Default it stays the bare
        /// fail.wav while the menu shows Browse.
        /// </summary>
        private void failWaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openSoundWaveFileDlg = new OpenFileDialog();

            openSoundWaveFileDlg.Filter = "WAV file(*.wav)|*.wav";
            openSoundWaveFileDlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Configurations\System\Audio\";

            if (openSoundWaveFileDlg.ShowDialog() == DialogResult.OK)
            {
                globalVar.sTestFailWave = openSoundWaveFileDlg.FileName;
            }
            browseSoundWaveToolStripMenuItem.Checked = true;
            defaultSoundWaveToolStripMenuItem.Checked = false;
            globalVar.bDefaultSoundWave = false;
        }

        /// <summary>
        /// Checks Browse and clears the default flag, so this item never brings back the default
        /// sounds.
        /// </summary>
        private void browseSoundWaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            browseSoundWaveToolStripMenuItem.Checked = true;
            defaultSoundWaveToolStripMenuItem.Checked = false;
            globalVar.bDefaultSoundWave = false;
        }

        /// <summary>
        /// Picks the culture from the English item alone: any state other than English checked,
        /// including neither item checked, gives Chinese. It then fetches every caption from
        /// rssDefine by key for that culture and rebuilds the window title with the entry
        /// assembly's version.
        /// </summary>
        public void UpdateCaptionString()
        {
            if (englishToolStripMenuItem.Checked)
            {
                cultureSet = CultureInfo.CreateSpecificCulture("en");
            }
            else
            {
                cultureSet = CultureInfo.CreateSpecificCulture("zh");
            }

            // Each key must exist in rssDefine for the chosen culture. The same keys are used for
            // both languages, and only cultureSet differs.
            englishToolStripMenuItem.Text = rssDefine.GetString("English_menu", cultureSet);
            chineseToolStripMenuItem.Text = rssDefine.GetString("Chinese_menu", cultureSet);
            languageToolStripMenuItem.Text = rssDefine.GetString("Language_menu", cultureSet);

            // On the Report tab the buttons keep their View Report and Create Report captions.
            if (TabProgram.SelectedTab != TabReport)
            {
                btnStartProgram.Text = rssDefine.GetString("btnstartprogram", cultureSet);
                btnStopProgram.Text = rssDefine.GetString("btnstopprogram", cultureSet);
            }
            // The label and tab texts below change on every call, whichever tab is selected.
            lblTestCondition.Text = rssDefine.GetString("lbltestcondition", cultureSet);

            TabSystemSetup.Text = rssDefine.GetString("tabsystemsetup", cultureSet);
            TabTestCon.Text = rssDefine.GetString("tabtestcon", cultureSet);
            TabHarmonic.Text = rssDefine.GetString("tabharmonic", cultureSet);
            TabFlicker.Text = rssDefine.GetString("tabflicker", cultureSet);
            TabReport.Text = rssDefine.GetString("tabreport", cultureSet);

            Version version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
            this.Text = rssDefine.GetString("mainform", cultureSet) + " v" + version;
            // The same version is stored without the leading v.
            globalVar.sProgVersion = (version).ToString();

            fileToolStripMenuItem.Text = rssDefine.GetString("filetoolstripmenuitem", cultureSet);
            optionsToolStripMenuItem.Text = rssDefine.GetString("optionstoolstripmenuitem", cultureSet);

            TabChartVolt.Text = rssDefine.GetString("tabchartvolt", cultureSet);
            TabChartCurr.Text = rssDefine.GetString("tabchartcurr", cultureSet);
            lblTestVolt.Text = rssDefine.GetString("lbltestvolt", cultureSet);
            lblTestFreq.Text = rssDefine.GetString("lbltestfreq", cultureSet);
            lblTestTime.Text = rssDefine.GetString("lbltesttime", cultureSet);
        }

        /// <summary>
        /// Clicking the Options menu reapplies all captions, so they follow whichever language item
        /// is checked at that moment.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpdateCaptionString();
        }

        /// <summary>
        /// Builds the RTF report paths, exports the charts of each tested phase as PNG images, asks
        /// a fresh reportFunc to write the reports, and confirms with a message when none of them
        /// returned an error. totalPhase and bSimMode choose the file paths. iTestPhase chooses
        /// which phase images are exported and which reports are generated.
        /// </summary>
        private void CreateReport(int totalPhase)
        {
            // Each flag holds the return code of one report generator. A report that is not
            // generated leaves its flag at 0, so it cannot block the success message.
            int iRepHarm1PhFlag, iRepFlk1PhFlag;
            string strPath, strHarmPath, strFlkPath;
            strPath = AppDomain.CurrentDomain.BaseDirectory;
            strHarmPath = @"Test Reports\RTF\Harmonics\images\";
            strFlkPath = @"Test Reports\RTF\Flicker\images\";
            // The image folders, and with them the report folders, are made when missing.
            Directory.CreateDirectory((strPath + strHarmPath).Replace('\\', '/'));
            Directory.CreateDirectory((strPath + strFlkPath).Replace('\\', '/'));

            iRepHarm1PhFlag = 0;
            iRepFlk1PhFlag = 0;

            rFunction = new reportFunc();

            Cursor.Current = Cursors.WaitCursor;
            // The report box is emptied before anything is generated, so an earlier report never
            // stays on screen beside a new run.
            richTextBoxTestReport.Clear();

            // In replay mode both report paths get an R before the file name, whatever the phase
            // count. For example, sHarmTestFile H001 gives Test Reports\RTF\Harmonics\RH001.rtf,
            // so a replay never overwrites the live report of the same name.
            if (globalVar.bSimMode)
            {
                globalVar.sHarmTrPathFile = strPath + "Test Reports\\RTF\\Harmonics\\R" + globalVar.sHarmTestFile + ".rtf";
                globalVar.sFlkTrPathFile = strPath + "Test Reports\\RTF\\Flicker\\R" + globalVar.sFlkTestFile + ".rtf";
            }
            else if (totalPhase == 1)    // A Phase being tested
            {
                // With one phase both reports are written, so both paths are set without a prefix.
                globalVar.sHarmTrPathFile = strPath + "Test Reports\\RTF\\Harmonics\\" + globalVar.sHarmTestFile + ".rtf";
                globalVar.sFlkTrPathFile = strPath + "Test Reports\\RTF\\Flicker\\" + globalVar.sFlkTestFile + ".rtf";
            }
            else 
            {
                // With more than one phase only the path of the selected test type is set. The
                // other path keeps whatever value it held before.
                if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)    // Flicker test only.
                {
                    globalVar.sFlkTrPathFile = strPath + "Test Reports\\RTF\\Flicker\\" + globalVar.sFlkTestFile + ".rtf";
                }
                else
                {
                    globalVar.sHarmTrPathFile = strPath + "Test Reports\\RTF\\Harmonics\\" + globalVar.sHarmTestFile + ".rtf";
                }
            }

            // Phase A images are always exported, even for a flicker-only test. Their names come
            // from the harmonic test file name, e.g. H001_A_hs.png and H001_A_vi.png.
            globalVar.sTrPathTopImg[0] = strPath + strHarmPath + globalVar.sHarmTestFile + "_A_hs.png";
            globalVar.sTrPathBottomImg[0] = strPath + strHarmPath + globalVar.sHarmTestFile + "_A_vi.png";

            // Draw and save charts to PNG files
            DrawVoltCurrChart(0);
            // The same HarmCurrChart and ViChart controls are exported for every phase index. The
            // draw calls for an index must therefore come before its exports, or a file would
            // receive the previous phase's chart.
            DrawCurrHarmChart(0);
            HarmCurrChart.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathTopImg[0]);
            ViChart.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathBottomImg[0]);

            // Pst and Plt images are made only when bPstPltExisted is set. Otherwise the Pst and
            // Plt path entries keep their earlier values.
            if (globalVar.bPstPltExisted)
            {
                globalVar.sTrPathPstImg[0] = strPath + strFlkPath + globalVar.sFlkTestFile + "_A_Pst.png";
                globalVar.sTrPathPltImg[0] = strPath + strFlkPath + globalVar.sFlkTestFile + "_A_Plt.png";

                DrawPstPltCharts(0);
                FlkPstCharts.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathPstImg[0]);
                FlkPltCharts.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathPltImg[0]);
            }

            // Phases B and C, at indexes 1 and 2, are added only when iTestPhase is THREE. That
            // check uses iTestPhase, not the totalPhase argument.
            if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
            {
                // The suffixes _B and _C follow the same pattern as phase A, so the files of one
                // test sort together in the images folder.
                globalVar.sTrPathTopImg[1] = strPath + strHarmPath + globalVar.sHarmTestFile + "_B_hs.png";
                globalVar.sTrPathBottomImg[1] = strPath + strHarmPath + globalVar.sHarmTestFile + "_B_vi.png";

                DrawVoltCurrChart(1);
                DrawCurrHarmChart(1);
                HarmCurrChart.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathTopImg[1]);
                ViChart.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathBottomImg[1]);

                if (globalVar.bPstPltExisted)
                {
                    globalVar.sTrPathPstImg[1] = strPath + strFlkPath + globalVar.sFlkTestFile + "_B_Pst.png";
                    globalVar.sTrPathPltImg[1] = strPath + strFlkPath + globalVar.sFlkTestFile + "_B_Plt.png";

                    DrawPstPltCharts(1);
                    FlkPstCharts.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathPstImg[1]);
                    FlkPltCharts.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathPltImg[1]);
                }

                globalVar.sTrPathTopImg[2] = strPath + strHarmPath + globalVar.sHarmTestFile + "_C_hs.png";
                globalVar.sTrPathBottomImg[2] = strPath + strHarmPath + globalVar.sHarmTestFile + "_C_vi.png";

                DrawVoltCurrChart(2);
                DrawCurrHarmChart(2);
                HarmCurrChart.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathTopImg[2]);
                ViChart.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathBottomImg[2]);

                if (globalVar.bPstPltExisted)
                {
                    globalVar.sTrPathPstImg[2] = strPath + strFlkPath + globalVar.sFlkTestFile + "_C_Pst.png";
                    globalVar.sTrPathPltImg[2] = strPath + strFlkPath + globalVar.sFlkTestFile + "_C_Plt.png";

                    DrawPstPltCharts(2);
                    FlkPstCharts.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathPstImg[2]);
                    FlkPltCharts.Export(ChartFX.WinForms.FileFormat.PNG, globalVar.sTrPathPltImg[2]);
                }
            }

            // A single-phase test writes both reports. Otherwise only the report of the selected
            // test type is written, matching the paths set above.
            if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)      // 1 phase test
            {
                iRepHarm1PhFlag = rFunction.GenerateHarmReport(totalPhase);
                iRepFlk1PhFlag = rFunction.GenerateFlkReport(totalPhase);
            }
            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)   // flicker test only
            {
                iRepFlk1PhFlag = rFunction.GenerateFlkReport(totalPhase);
            }
            else
            {
                iRepHarm1PhFlag = rFunction.GenerateHarmReport(totalPhase);
            }

            // Both flags must be 0. Any nonzero return skips the message silently, and the cursor
            // is still restored below.
            if (iRepHarm1PhFlag == 0 && iRepFlk1PhFlag == 0)
            {
                if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                {
                    // Replay reports carry the "R" prefix here too.
                    MessageBox.Show("Test report " + (globalVar.bSimMode ? "R" : "") + globalVar.sHarmTestFile + ".rtf and \n" +
                        (globalVar.bSimMode ? "R" : "") + globalVar.sFlkTestFile + ".rtf are generated.",
                        "Report Generation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // In the multi-phase case the message names only the one report that was
                    // generated, with the R prefix in replay mode.
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)  // Flicker test only
                    {
                        if (globalVar.bSimMode)
                        {
                            MessageBox.Show("Test report R" + globalVar.sFlkTestFile + ".rtf is generated.",
                            "Report Generation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Test report " + globalVar.sFlkTestFile + ".rtf is generated.",
                            "Report Generation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else
                    {
                        if (globalVar.bSimMode)
                        {
                            MessageBox.Show("Test report R" + globalVar.sHarmTestFile + ".rtf is generated.",
                            "Report Generation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Test report " + globalVar.sHarmTestFile + ".rtf is generated.",
                            "Report Generation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                   
                }
            }
            // Restores the cursor set at the start, on both the success and the no-message paths.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Lets the user pick an RTF report, shows it in the report box and also tries to open it
        /// in the system's program for .rtf files.
        /// </summary>
        private void ViewReport()
        {
            OpenFileDialog openfileDialogRtfReport = new OpenFileDialog();
            openfileDialogRtfReport.Filter = "RTF file(*.rtf)|*.rtf";
            // On first use, the starting folder depends on the selected test: Flicker for a
            // flicker-only test, Harmonics otherwise. After that, the folder of the last opened
            // report is used for the rest of the session. sViewReportFilePath is not among the
            // values that SaveSettingsToRegistry writes.
            if (globalVar.sViewReportFilePath == null)
            {
                if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)    // Flicker only
                {
                    openfileDialogRtfReport.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Test Reports\RTF\Flicker\";
                }
                else
                {
                    openfileDialogRtfReport.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"Test Reports\RTF\Harmonics\";
                }   
            }
            else
            {
                openfileDialogRtfReport.InitialDirectory = globalVar.sViewReportFilePath;
            }

            if (openfileDialogRtfReport.ShowDialog() == DialogResult.OK)
            {
                // The folder is remembered as soon as a file is chosen, before it is loaded.
                globalVar.sViewReportFilePath = Path.GetDirectoryName(openfileDialogRtfReport.FileName);
                richTextBoxTestReport.LoadFile(openfileDialogRtfReport.FileName);
                // The report also opens in the program associated with .rtf files, where the
                // system has one; otherwise it is shown in the tab only.
                try
                {
                    System.Diagnostics.Process.Start(openfileDialogRtfReport.FileName);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs on every tab change. It first resets the button captions, fonts, enable states and
        /// the visibility of the inrush fields, then applies the settings of the newly selected
        /// tab, which is matched by its Name.
        /// </summary>
        private void TabProgram_SelectedIndexChanged(object sender, EventArgs e) 
        {
            // Stop is restored first, so leaving the Report tab turns Create Report back into
            // Stop. The Start button's View Report caption is changed back only inside the
            // branches below.
            btnStopProgram.Text = "Stop";
            // Both buttons return to 10 point bold on every change. The Report branch later sets 8
            // point.
            btnStartProgram.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            btnStopProgram.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold, GraphicsUnit.Point, (byte)0);

            // The inrush peak fields show only when the flicker parameter is Inrush and the test
            // is flicker only. Any other combination hides them.
            if ((globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush)&&(globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk))
            {
                lblFlkMeasInRushPeak.Visible = true;
                txtFlkMeasInRushPeak.Visible = true;
            }
            else
            {
                lblFlkMeasInRushPeak.Visible = false;
                txtFlkMeasInRushPeak.Visible = false;
            }

            // A three-phase setup disables the dmax and inrush flicker options. A single-phase
            // setup enables them again.
            if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
            {
                rBtnFlk24Dmax.Enabled = false;
                grpBoxDmaxLimits.Enabled = false;
                rBtnFlkInrush.Enabled = false;
            }
            else
            {
                rBtnFlk24Dmax.Enabled = true;
                grpBoxDmaxLimits.Enabled = true;
                rBtnFlkInrush.Enabled = true;
            }

            // During a test only the Stop button is touched, and Start keeps its current state.
            // The Report branch below enables both buttons, even during a test.
            if (globalVar.bTestInProgress)
            {
                btnStopProgram.Enabled = true;
            }
            else
            {
                btnStartProgram.Enabled = true;
                btnStopProgram.Enabled = false;
            }
       
            // The tab page Name must match these string literals exactly. A tab whose Name matches
            // none of the branches keeps a View Report caption, if it had one.
            if (TabProgram.SelectedTab.Name == "TabHarmonic")
            {
                // The blink timer runs only while TabTestCon is selected. Every other branch turns
                // it off.
                SetHarmTestClassRbtn();
                tmrBlinkSetup.Enabled = false;
                // Puts back the literal Start. A localized start caption returns only when
                // UpdateCaptionString runs again.
                if (btnStartProgram.Text == "View Report") btnStartProgram.Text = "Start" ;
                btnStopProgram.Text = "Stop";
            }
            else if (TabProgram.SelectedTab.Name == "TabFlicker")
            {
                SetFlkTestParamsRbtn();
                tmrBlinkSetup.Enabled = false;
                if (btnStartProgram.Text == "View Report") btnStartProgram.Text = "Start";
                btnStopProgram.Text = "Stop";
            }
            else if (TabProgram.SelectedTab.Name == "TabTestCon")
            {
                tmrBlinkSetup.Enabled = true;
                if (btnStartProgram.Text == "View Report") btnStartProgram.Text = "Start";
                btnStopProgram.Text = "Stop";
            }
            else if (TabProgram.SelectedTab.Name == "TabSystemSetup")
            {
                tmrBlinkSetup.Enabled = false;

                // Reads the command file that matches the checked power source radio button. For
                // the first source the file also depends on iPpsSourceSelectFlag, 1, 2 or 3. Any
                // other flag value reads no file and leaves the status text as it was.
                if (rBtnPowerSource1.Checked)
                {
                    if (globalVar.iPpsSourceSelectFlag == 1)        // AFX source
                    {
                        ReadCustomCommands("Afx_SrcCommands.xml");      // Pacific AFX Source Commands
                        toolStripStatusInf.Text = "AFX Power Source is selected";
                    }
                    else if (globalVar.iPpsSourceSelectFlag == 2)   // AMX source FORM 1or 3
                    {
                        ReadCustomCommands("Amx_SrcCommands.xml");      // Pacific AMX Source Commands
                        toolStripStatusInf.Text = "AMX Power Source (FORM 1 or 3) is selected";
                    }
                    else if (globalVar.iPpsSourceSelectFlag == 3)   // AMX source FORM 2.
                    {
                        ReadCustomCommands("Amx_F2_SrcCommands.xml");  // Pacific AMX Source Commands for FORM 2
                        toolStripStatusInf.Text = "AMX Power Source (FORM 2) is selected";
                    }

                }
                else if (rBtnPowerSource2.Checked)
                {
                    // Sources 2 to 4 read their command files but do not change the status text.
                    ReadCustomCommands("Ci_Teseq_1_SrcCommands.xml");     // CI-5001x or Teseq-01 source Commands
                }
                else if (rBtnPowerSource3.Checked)
                {
                     ReadCustomCommands("Ci_Teseq_2_SrcCommands.xml");     // Teseq-02 source Commands
                }
                else if (rBtnPowerSource4.Checked)
                {                    
                     ReadCustomCommands("Other_SrcCommands.xml");       // Others
                }

                if (btnStartProgram.Text == "View Report") btnStartProgram.Text = "Start";
                btnStopProgram.Text = "Stop";

                // The phase configuration group is usable only for three-phase tests, matching
                // rBtnSelectPhase.
                if (rBtnSinglePhase.Checked)
                {
                     groupBoxPhaseConfig.Enabled = false;
                }
                else
                {
                     groupBoxPhaseConfig.Enabled = true;
                }

                // The source fields are overwritten with the test voltage and frequency each time
                // this tab is entered, so earlier edits to the source fields do not survive a tab
                // change.
                txtSrcVolt.Text = txtTestVolt.Text;
                txtSrcFreq.Text = txtTestFreq.Text;

                // Reapplies the stored impedance region by calling the radio handler directly with
                // the matching button. Values outside 0 to 2 skip this step.
                if (globalVar.iFlkImpRegion == 0)
                {
                    rbtnSelectRegionImpUsed(rBtnFlkImpRegion0, System.EventArgs.Empty);
                }
                else if (globalVar.iFlkImpRegion == 1)
                {
                    rbtnSelectRegionImpUsed(rBtnFlkImpRegion1, System.EventArgs.Empty);
                }
                else if (globalVar.iFlkImpRegion == 2)
                {
                    rbtnSelectRegionImpUsed(rBtnFlkImpRegion2, System.EventArgs.Empty);
                }                

            }
            else if (TabProgram.SelectedTab.Name == "TabReport")
            {
                // On the Report tab the two buttons serve as View Report and Create Report. The
                // smaller 8 point font goes with these captions.
                btnStartProgram.Text = "View Report";
                btnStopProgram.Text = "Create Report";

                btnStartProgram.Font = new System.Drawing.Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
                btnStopProgram.Font = new System.Drawing.Font("Arial", 8, FontStyle.Bold, GraphicsUnit.Point, (byte)0);

                btnStartProgram.Enabled = true;
                btnStopProgram.Enabled = true;
                tmrBlinkSetup.Enabled = false;
            }
        }

        /// <summary>
        /// Prepares the form for a new live test. It resets the status texts, labels, charts,
        /// status panels and the variables of all three phase slots, leaves replay mode and hides
        /// the replay button bar.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripStatusLabelTestClass.Text = " ";
            toolStripStatusLabelTesting.Text = " ";
            lblHarmSimulationMode.Text = "New Test";
            lblFlkSimulationMode.Text = "New Test";
            lblHarmSimulationMode.ForeColor = Color.LawnGreen;
            lblFlkSimulationMode.ForeColor = Color.LawnGreen;

            // The scan timer is turned off here and nothing in this handler starts it again.
            tmrAInScan.Enabled = false;
            InitializeHarmChart();
            InitializeFlkChart();

            ResetHarmStatus();
            ResetFlkStatus();

            // Indexes 0 to 2 are the same three phase slots, A, B and C, that CreateReport uses
            // for its image paths.
            for (int i = 0; i < 3; i++)
            {
                ResetVariables(i);
            }

            // With replay mode cleared, CreateReport builds report names without the R prefix.
            globalVar.bSimMode = false;   // Set Replay Mode to false;
            toolStripStatusLabelHF.Text = "  Ready for a new test ...";
            rBtnVirtualImp.Enabled = true;

            ShowReplayBtnsBar(false);
        }

        
        /// <summary>
        /// Loads a saved capture for replay, either an ASCII file directly or a zip archive
        /// extracted beside itself. It then switches the form into replay mode and resets the
        /// charts and status. Cancelling the dialog changes nothing.
        /// </summary>
        private void replayTestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string sWaveFile;
            string sWaveFileNoExt;

            OpenFileDialog openReplayFileDlg = new OpenFileDialog();
            // The configuration files are found relative to the working directory, so the dialog
            // must leave it as it was.
            openReplayFileDlg.RestoreDirectory = true;

            // The first filter in the list is the dialog's default. The format set to be saved
            // decides whether ASCII or zip files are listed first.
            if (globalVar.iSavedFileFormat == (int)globalVar.FileFormatSave.Raw)
            {
                openReplayFileDlg.Filter = "ASCII File (*.Asc)|*.Asc|Zipped File (*.zip)|*.zip";
            }
            else
            {
                openReplayFileDlg.Filter = "Zipped File (*.zip)|*.zip|ASCII File (*.Asc)|*.Asc";
            }
            

            // Starts in the ZippedData folder under the program on first use, and afterwards in
            // the folder of the last replayed file.
            if (globalVar.sReplayFilePath == null)
            {
                 openReplayFileDlg.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "ZippedData\\";
            }
            else
            {
                openReplayFileDlg.InitialDirectory = globalVar.sReplayFilePath;
            }

            if (openReplayFileDlg.ShowDialog() == DialogResult.OK)
            {
                // Only the name part after the last backslash is kept, and it is used solely to
                // choose the branch below.
                sWaveFile = openReplayFileDlg.FileName.Split('\\').Last();

                // The form is disabled while the file loads. Both the catch path and the normal
                // end enable it again.
                this.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;

                // A name containing .asc in any case, such as run1.Asc or RUN1.ASC, is read
                // directly and no extraction takes place.
                if (sWaveFile.IndexOf(".asc", StringComparison.OrdinalIgnoreCase) > -1)
                {
                    globalVar.sReplayFilePath = Path.GetDirectoryName(openReplayFileDlg.FileName);
                    globalVar.sReplayFilePathFname = openReplayFileDlg.FileName;
                }
                else
                {
                    globalVar.sReplayFilePathZipFname = openReplayFileDlg.FileName;
                    globalVar.sReplayFilePath = Path.GetDirectoryName(openReplayFileDlg.FileName);

                    // The ASCII file is expected beside the archive, under the archive's own base
                    // name. For example, D:\Data\T1.zip gives D:\Data\T1.Asc.
                    sWaveFileNoExt = Path.GetFileNameWithoutExtension(openReplayFileDlg.FileName);

                    globalVar.sReplayFilePathFname = globalVar.sReplayFilePath + "\\" + sWaveFileNoExt + ".Asc";

                    // Any earlier copy is removed first, because extraction fails on a file that
                    // already exists. File.Delete does nothing when the file is missing.
                    File.Delete(globalVar.sReplayFilePathFname.Replace('\\', '/'));
                    try
                    {
                        // Extracts every entry into the archive's folder, using the zip and folder
                        // paths set just above.
                        UnZipRawAsciiFile();
                    }
                    catch (Exception ex)
                    {
                        // A corrupt archive, or an entry already there under another name, is
                        // refused and the window is given back as it was.
                        this.Enabled = true;
                        Cursor.Current = Cursors.Default;
                        MessageBox.Show(ex.Message, "Replay File Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                lblHarmSimulationMode.Text = "Replay Mode";
                lblFlkSimulationMode.Text = "Replay Mode";

                lblHarmSimulationMode.ForeColor = Color.Red;
                lblFlkSimulationMode.ForeColor = Color.Red;

               // From here CreateReport adds the R prefix to the report names.
               globalVar.bSimMode = true;   // Set Replay Mode to True;

               toolStripStatusLabelHF.Text = "  Ready for a replay test ...";

                // InitializeSimSetup runs before the charts and status are reset and before
                // iTotalTestWindows is read for the progress bar.
                InitializeSimSetup();

                InitializeHarmChart();
                InitializeFlkChart();

                ResetHarmStatus();
                ResetFlkStatus();

                // The chart data of the previous run is cleared, so a replay starts with empty
                // charts.
                HarmVoltChart.Data.Clear();
                HarmCurrChart.Data.Clear();
                ViChart.Data.Clear();

                FlkVoltCurrChart.Data.Clear();
                FlkViCharts.Data.Clear();

                if (globalVar.bSimMode)
                {
                    ShowReplayBtnsBar(false);
                    toolStripProgressBarTest.Value = 0;
                    // The progress bar restarts at 0, with one step per test window of the
                    // replayed capture.
                    toolStripProgressBarTest.Maximum = globalVar.iTotalTestWindows;
                }

                this.Enabled = true;
                Cursor.Current = Cursors.Default;
             }          
        }

        /// <summary>
        /// Extracts the whole archive at sReplayFilePathZipFname into sReplayFilePath. Both fields
        /// must be set before this call, and it throws if any entry already exists in that folder.
        /// </summary>
        private void UnZipRawAsciiFile()
        {
            ZipFile.ExtractToDirectory(globalVar.sReplayFilePathZipFname, globalVar.sReplayFilePath);
        }

        /// <summary>
        /// The check box caption mirrors its state, ON or OFF.
        /// </summary>
        private void checkBoxInterHarms_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxInterHarms.Checked == true)
            {
                checkBoxInterHarms.Text = "ON";
            }
            else
            {
                checkBoxInterHarms.Text = "OFF";
            }
        }

        /// <summary>
        /// The caption mirrors whether impedance is included.
        /// </summary>
        private void ckbJisImp_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbJisImp.Checked == true)
            {
                ckbJisImp.Text = "Included Imp.";
            }
            else
            {
                ckbJisImp.Text = "No Imp.";
            }
        }

        /// <summary>
        /// Connects to the power source chosen in a resource dialog, checks it with an ID query and
        /// remembers the resource for AutoConnectSource. Each call replaces vApiCall with a new
        /// DotNetApi, even when the dialog is then cancelled.
        /// </summary>
        private void btnConfigurePs_Click(object sender, EventArgs e)
        {
            vApiCall = new DotNetApi();
            Cursor.Current = Cursors.WaitCursor;
            toolStripStatusLabelConn.ForeColor = Color.Blue;
            toolStripStatusLabelConn.Text = "   Scanning available resources connection ...";

            using (InterfaceResource selDlg = new InterfaceResource())
            {
                // Preselects the resource from the last successful connection in this session.
                if (lastResourceString != null)
                {
                    selDlg.ResourceName = lastResourceString;
                }

                if (selDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    using (NationalInstruments.Visa.ResourceManager visaMan = new NationalInstruments.Visa.ResourceManager())
                    {
                        try
                        {
                            // Serial resources, which have ASRL in their names, get their baud
                            // rate set on a short-lived session before the real connection is
                            // opened.
                            if (selDlg.ResourceName.IndexOf("ASRL") > -1)
                            {
                                // The registry value, or 38400 if there is none, is loaded before
                                // the serial parameters dialog opens. The session then parses
                                // globalVar.sBaudRate as it stands after that dialog closes.
                                globalVar.sBaudRate = RegClass.registryCall.GetSetting("INTERFACE", "sBaudRate", "38400");
                                using (SerialInfParams SerInfDlg = new SerialInfParams())
                                {
                                    if (SerInfDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                                    {

                                        // The session opens with a 1000 ms timeout and is disposed
                                        // as soon as the baud rate is set. If the serial dialog is
                                        // cancelled, no rate is set but the connection below still
                                        // proceeds.
                                        using (var mySerialSession = new NationalInstruments.Visa.SerialSession(selDlg.ResourceName, Ivi.Visa.AccessModes.None, 1000))
                                        {
                                            mySerialSession.BaudRate = Int32.Parse(globalVar.sBaudRate);
                                        }
                                    }
                                }
                            }


                            vApiCall.OpenConnection(selDlg.ResourceName);

                            // The ID query text comes from the command table in
                            // globalVar.sCustomCommands, so it differs with the power source.
                            string responseData = vApiCall.QueryData(globalVar.sCustomCommands[(int)initDevice.Commands.ID]);

                            // The reply is compared with the four-letter text null, not with a
                            // null reference. This failure branch leaves bSourceControlFlag as it
                            // was, unlike the catch below.
                            if (responseData != "null")
                            {
                                MessageBox.Show("Power Source ID : " + responseData, "Power Source Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                               
                                toolStripStatusLabelConn.ForeColor = Color.DarkGreen;
                                toolStripStatusLabelConn.Text = "   Sucessfully Connected...";
                                globalVar.bSourceControlFlag = true;
                                btnPwrSrcOn.Enabled = true;

                                // Kept for the next Configure and for AutoConnectSource.
                                lastResourceString = selDlg.ResourceName;
                                // The registry copy is what AutoConnectSource reads back in a
                                // later session.
                                RegClass.registryCall.SaveSetting("INTERFACE", "sRsrcName", lastResourceString);

                                // bFlkCiTeseqUsed is set only when the ID reply contains one of
                                // these two marker texts.
                                if ((responseData.IndexOf("CALIFORNIA") > -1) || (responseData.IndexOf("SCHAFF") > -1))
                                {
                                    globalVar.bFlkCiTeseqUsed = true;
                                }
                                else
                                {
                                    globalVar.bFlkCiTeseqUsed = false;
                                }
                           
                            }
                            else
                            {
                                MessageBox.Show("Power source failed to connect, please check connection and try again. ", "Power Source Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                toolStripStatusLabelConn.ForeColor = Color.Red;
                                toolStripStatusLabelConn.Text = "   Connection Failed ...";
                            }
                        }
                        catch
                        {
                            // A resource that cannot be opened, or a bad baud rate, fails the
                            // connection as an unanswered ID query does, and the dropped
                            // connection no longer counts as source control.
                            globalVar.bSourceControlFlag = false;
                            MessageBox.Show("Power source failed to connect, please check connection and try again. ", "Power Source Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            toolStripStatusLabelConn.ForeColor = Color.Red;
                            toolStripStatusLabelConn.Text = "   Connection Failed ...";
                        }
                       finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
                else
                {
                    // Cancelling the resource dialog turns source control off, and vApiCall has
                    // already been replaced.
                    globalVar.bSourceControlFlag = false;
                }

                // Also restores the cursor on the cancelled path, which never reaches the finally
                // block above.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Reconnects without dialogs, using the resource name and baud rate stored in the
        /// registry, or GPIB::1::INSTR and 38400 when they are missing. Unlike
        /// btnConfigurePs_Click, it leaves bFlkCiTeseqUsed and lastResourceString unchanged.
        /// </summary>
        private void AutoConnectSource()
        {
            vApiCall = new DotNetApi();
            Cursor.Current = Cursors.WaitCursor;
            toolStripStatusLabelConn.ForeColor = Color.Blue;
            toolStripStatusLabelConn.Text = "   Scanning available resources connection ...";
            globalVar.sRsrcName = RegClass.registryCall.GetSetting("INTERFACE", "sRsrcName", "GPIB::1::INSTR");
            globalVar.sBaudRate = RegClass.registryCall.GetSetting("INTERFACE", "sBaudRate", "38400");

            try
            {

                // Any failure below ends as an unanswered ID query does.
                if (globalVar.sRsrcName.IndexOf("ASRL") > -1)
                {
                    // Uses a 500 ms open timeout, half the interactive one.
                    using (var mySerialSession = new NationalInstruments.Visa.SerialSession(globalVar.sRsrcName, Ivi.Visa.AccessModes.None, 500))
                    {
                        mySerialSession.BaudRate = Int32.Parse(globalVar.sBaudRate);
                    }
                }

                vApiCall.OpenConnection(globalVar.sRsrcName);

                string responseData = vApiCall.QueryData(globalVar.sCustomCommands[(int)initDevice.Commands.ID]);

    
                // As in the interactive connect, this failure branch does not clear
                // bSourceControlFlag.
                if (responseData != "null")
                {

                    toolStripStatusLabelConn.ForeColor = Color.DarkGreen;
                    toolStripStatusLabelConn.Text = "   Sucessfully Connected...";
                    globalVar.bSourceControlFlag = true;
                    btnPwrSrcOn.Enabled = true;

                }
                else
                {
                    MessageBox.Show("Power source failed to connect, please check connection and try again. ", "Power Source Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    toolStripStatusLabelConn.ForeColor = Color.Red;
                    toolStripStatusLabelConn.Text = "   Connection Failed ...";
                }

            }
            catch
            {
                globalVar.bSourceControlFlag = false;
                MessageBox.Show("Power source failed to connect, please check connection and try again. ", "Power Source Not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                toolStripStatusLabelConn.ForeColor = Color.Red;
                toolStripStatusLabelConn.Text = "   Connection Failed ...";
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        /// <summary>
        /// Shared handler for the phase radio buttons. The button's TabIndex selects the case, so
        /// single phase must have TabIndex 0 and three phase TabIndex 1; any other index changes
        /// nothing.
        /// </summary>
        private void rBtnSelectPhase(object sender, EventArgs e)
        {
            switch ((sender as RadioButton).TabIndex)
            {
                case 0: // Sigle phase being tested
                    globalVar.iTestPhase = (int)globalVar.PHASE.SINGLE;   // Set to 1.
                    groupBoxPhaseConfig.Enabled = false;
                    // Single phase turns on flicker by current only for a harmonics test. For any
                    // other test type the flag keeps its value.
                    if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                    {
                        globalVar.bFlickerByCurrent = true;
                    }
                    break;
                case 1: // Three phase being tested
                    globalVar.iTestPhase = (int)globalVar.PHASE.THREE;
                    groupBoxPhaseConfig.Enabled = true;
                    globalVar.bFlickerByCurrent = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the wye or delta code from the sender's TabIndex: 0 gives wye and 1 gives delta.
        /// Any other index leaves the code as it was.
        /// </summary>
        private void rbtnWye_Click(object sender, EventArgs e)
        {
            switch ((sender as RadioButton).TabIndex)
            {
                case 0:
                    globalVar.iPhaseWyeDelta = 0;     // Wye
                    break;
                case 1:
                    globalVar.iPhaseWyeDelta = 1;     // Delta
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Writes the user's choices and form entries to the registry sections read at start-up.
        /// Booleans are stored as True or False and choices as their integer codes.
        /// </summary>
        private void SaveSettingsToRegistry()
        {
            // Indexes 0 and 1 hold the single-phase resistance and inductance, and 2 and 3 hold
            // the three-phase pair.
            RegClass.registryCall.SaveSetting("FLKIMPEDANCE", "sOther1PResistance", globalVar.sFlkOtherImp[0]);
            RegClass.registryCall.SaveSetting("FLKIMPEDANCE", "sOther1PInductance", globalVar.sFlkOtherImp[1]);
            RegClass.registryCall.SaveSetting("FLKIMPEDANCE", "sOther3PResistance", globalVar.sFlkOtherImp[2]);
            RegClass.registryCall.SaveSetting("FLKIMPEDANCE", "sOther3PInductance", globalVar.sFlkOtherImp[3]);

            RegClass.registryCall.SaveSetting("HFASETTINGS", "sTestProgress", globalVar.bWinVsTime.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sSoundWave", globalVar.bDefaultSoundWave.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sTestPassWave", globalVar.sTestPassWave);
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sTestFailWave", globalVar.sTestFailWave);
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHarmTestStandard", globalVar.iHarmTestStandard.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sFlkTestStandard", globalVar.iFlkTestStandard.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sReplayFilePath", globalVar.sReplayFilePath);
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sSavedFileFormat", globalVar.iSavedFileFormat.ToString());
            RegClass.registryCall.SaveSetting("INTERFACE", "sAutoConnect", globalVar.bAutoConnect.ToString());

            // What GetSettingsFromRegistry reads back at start-up: the choices as their integer
            // codes, the text boxes as they show.
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHfaTestSettings", globalVar.iHfaTestSelected.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHfaSamplingClock", globalVar.iSamplingClock.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHfaSourceControl", globalVar.iSourceControlFlag.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHfaImpRegion", globalVar.iFlkImpRegion.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHfaImpType", globalVar.iFlkImpType.ToString());
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sHfaTestPhase", globalVar.iTestPhase.ToString());
            RegClass.registryCall.SaveSetting("HARMONICTEST", "sHarmTestClass", globalVar.iTestClassLimitsSelected.ToString());
            RegClass.registryCall.SaveSetting("HARMONICTEST", "sTextEquipment", txtEquipment.Text);
            RegClass.registryCall.SaveSetting("HARMONICTEST", "sTextComments", txtTcComments.Text);
            RegClass.registryCall.SaveSetting("HARMONICTEST", "sTextCustomer", txtCustomer.Text);
            RegClass.registryCall.SaveSetting("HARMONICTEST", "sTextOperator", txtTestOperator.Text);
            // Start-up parses these as numbers, so a box holding no number keeps its saved value.
            foreach (KeyValuePair<string, TextBox> number in new Dictionary<string, TextBox>
            {
                { "sSetVolt", txtTestVolt }, { "sSetFreq", txtTestFreq }, { "sSetTime", txtTestTime },
                { "sTextTemperature", txtTemperature }, { "sTextHumidity", txtHumidity },
                { "sRatedIfund", txtRatedIfund }, { "sRatedPf", txtRatedPf }, { "sDimCurr", txtDimmerCurr },
                { "sRatedVsd", txtRatedVSD }, { "sJisRatedIfund", txtJisRatedIfund }, { "sJisRatedPf", txtJisRatedPf },
                { "sJisDimCurr", txtJisDimmerCurr }
            })
            {
                double dValue;
                // Only text that parses as a double is saved. For example, 230.5 is written, while
                // an empty box or abc is skipped and the registry keeps the previous value.
                if (double.TryParse(number.Value.Text, out dValue))
                {
                    RegClass.registryCall.SaveSetting("HARMONICTEST", number.Key, number.Value.Text);
                }
            }
            RegClass.registryCall.SaveSetting("FLICKERTEST", "sFlkTestParam", globalVar.iFlkTestParams.ToString());
            RegClass.registryCall.SaveSetting("FLICKERTEST", "sFlk24dmaxLimits", globalVar.iFlk24dmaxLimits.ToString());
        }

        /// <summary>
        /// Saves the settings first. It then turns off the programmable impedance on a connected
        /// source, closes the connection and deletes the ASCII files left in a ZippedData replay
        /// folder.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettingsToRegistry();

            // The impedance-off command is sent only when programmable impedance is checked, the
            // command table has an impedance command and the source is connected.
            if ((rBtnProgImp.Checked) && (globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceState] != "") )
            {
                if (globalVar.bSourceControlFlag)
                {
                    // The command is the impedance command, a space, then the off value. The delay
                    // gives the source time to act before the next command.
                    String strCommandInput = globalVar.sCustomCommands[(int)initDevice.Commands.ImpedanceState] + " " + globalVar.sImpStateOff;
                    vApiCall.WriteData(strCommandInput);
                    Thread.Sleep(globalVar.iCommandDelays);

                    // With debugging enabled, the error query is sent and its reply is discarded.
                    if (globalVar.iDebugEnable == 1)
                    {
                        strCommandInput = globalVar.sCustomCommands[(int)initDevice.Commands.ERR];
                        string responseData = vApiCall.QueryData(strCommandInput);
                        Thread.Sleep(globalVar.iCommandDelays);
                    }
                }
            }

            if (globalVar.bSourceControlFlag)
            {
                // Closed only when source control is on. A connection that failed its ID query
                // keeps the flag's earlier value.
                vApiCall.CloseConnection();
            }

            //Delete previous extracted ASCII files
            if (globalVar.sReplayFilePath != null)
            {
                // Only a remembered replay folder whose path contains ZippedData and which still
                // exists is cleaned. This includes ASCII files opened directly from such a folder,
                // not only extracted ones.
                if (globalVar.sReplayFilePath.IndexOf("ZippedData") > -1 && Directory.Exists(globalVar.sReplayFilePath.Replace('\\', '/')))
                {
                    var tempFiles = Directory.EnumerateFiles(globalVar.sReplayFilePath.Replace('\\', '/'), "*.Asc").ToList();
                    // Every file matching *.Asc in that folder is deleted, not only the file from
                    // the last replay.
                    tempFiles.ForEach(x => File.Delete(x));      // Remove all tempfile
                }
            }

        }
    }
}
