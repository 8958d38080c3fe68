/*
 * Applies operator choices on the main form to the shared globalVar settings and updates which
 * controls are enabled, visible and highlighted. Most radio handlers branch on the sender's
 * TabIndex or caption text. rbtnTestSettings also sets two digital output bits through MccDaqTasks
 * and may send a command through NiVisa.DotNetApi unless simulation mode is on. After a test type
 * is chosen, it replays the harmonic class or flicker parameter handler for the button already
 * checked, so the stored limits and status text follow the new test. Menu handlers switch standard
 * editions, which reloads ReportTemplate.xml, and toggle the language, auto-connect and display
 * flags.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using Microsoft.Win32;
using NiVisa;
using System.Drawing;
using System.Xml.Serialization;
using NationalInstruments.Visa;
using Ivi.Visa;


// to support NI VISA Driver and MccDaq Board
namespace Hfa
{
    public partial class MainForm : Form
    {
        //*************************************************************************************
        void rbtnSelectRegionImpUsed(object sender, EventArgs e)
        //*************************************************************************************
        {
            // The button's TabIndex picks the region: 0 European, 1 Japanese, 2 Other. Any other
            // index changes nothing. The sender must be a RadioButton, and no Checked test is
            // made, so the branch always follows the button that raised the event.
            switch ((sender as RadioButton).TabIndex)
            {
                case 0: // European Impedance
                    // Each impedance array is read at indexes 0 to 3 in the order single-phase R,
                    // single-phase L, three-phase R, three-phase L, so every region array needs at
                    // least four entries. The fixed regions then disable the four boxes so their
                    // preset values cannot be edited.
                    txtSinglePhsR.Text = globalVar.sFlkEuropeanImp[0];
                    txtSinglePhsL.Text = globalVar.sFlkEuropeanImp[1];
                    txtThreePhsR.Text = globalVar.sFlkEuropeanImp[2];
                    txtThreePhsL.Text = globalVar.sFlkEuropeanImp[3];
                     txtSinglePhsR.Enabled = false;
                     txtSinglePhsL.Enabled = false;
                     txtThreePhsR.Enabled = false;
                     txtThreePhsL.Enabled = false;
                     // iFlkImpRegion ends up equal to the TabIndex handled: 0, 1 or 2.
                     globalVar.iFlkImpRegion = 0;
                    break;

                case 1: // Japanese Impedance
                    txtSinglePhsR.Text = globalVar.sFlkJapaneseImp[0];
                    txtSinglePhsL.Text = globalVar.sFlkJapaneseImp[1];
                    txtThreePhsR.Text = globalVar.sFlkJapaneseImp[2];
                    txtThreePhsL.Text = globalVar.sFlkJapaneseImp[3];
                    txtSinglePhsR.Enabled = false;
                    txtSinglePhsL.Enabled = false;
                    txtThreePhsR.Enabled = false;
                    txtThreePhsL.Enabled = false;
                    globalVar.iFlkImpRegion = 1;
                    break;

                case 2:   // Other Imp
                    // Only the Other region leaves the four boxes enabled. This handler loads
                    // sFlkOtherImp into them but writes nothing back to that array.
                    txtSinglePhsR.Text = globalVar.sFlkOtherImp[0];
                    txtSinglePhsL.Text = globalVar.sFlkOtherImp[1];
                    txtThreePhsR.Text = globalVar.sFlkOtherImp[2];
                    txtThreePhsL.Text = globalVar.sFlkOtherImp[3];
                    txtSinglePhsR.Enabled = true;
                    txtSinglePhsL.Enabled = true;
                    txtThreePhsR.Enabled = true;
                    txtThreePhsL.Enabled = true;
                    globalVar.iFlkImpRegion = 2;
                    break;

                default:
                    break;
            }
        }

        //*****************************************************************************
        void rbtnTestSettings(object sender, EventArgs e)
        //*****************************************************************************
        {
            // New MccDaqTasks and DotNetApi objects are assigned to the form fields on every call,
            // replacing the previous instances. This happens even in simulation mode, where
            // neither object is used below.
            hMccDT = new MccDaqTasks();
            vApiCall = new NiVisa.DotNetApi();

            // TabIndex 0 selects IEC harmonics, 1 IEC flicker and 2 JIS harmonics. Each case
            // enables only its own group box and stores a HfaTestType in iHfaTestSelected. Other
            // indexes skip the switch but still run the phase and inrush steps after it.
            switch ((sender as RadioButton).TabIndex)
            {
                case 0: // IEC 61000-3-2

                    grpBoxHarmIec.Enabled = true;
                    grpBoxHarmJis.Enabled = false;
                    grpBoxFlickIec.Enabled = false;

                    // iHfaTestSelected is read again at the end of this method and by
                    // rBtnFlkParamsSet and lblAdCalDate_DoubleClick, so it must be written before
                    // the inrush check below.
                    globalVar.iHfaTestSelected = (int)globalVar.HfaTestType.Harm;  // Harmonics

                    // The selected standard's group gets a MediumSeaGreen background and its
                    // button an OrangeRed caption. The other harmonic and flicker groups go back
                    // to Transparent backgrounds and White captions.
                    grpBoxHarmIec.BackColor = System.Drawing.Color.MediumSeaGreen;
                    grpBoxHarmJis.BackColor = System.Drawing.Color.Transparent;
                    rbtnHarmIec.ForeColor = System.Drawing.Color.OrangeRed;
                    rbtnHarmJis.ForeColor = System.Drawing.Color.White;
                    rbtnFlickIec.ForeColor = System.Drawing.Color.White;
                    grpBoxFlickIec.BackColor = System.Drawing.Color.Transparent;

                    ckbJisImp.Enabled = false;

                    if (!globalVar.bSimMode)
                    {
                        // Each bit is configured with ConfigureDioBitPort before WriteDioBit.
                        // Harmonic tests drive bits 1 and 2 Low. The flicker case below sets bit 1
                        // High only for the reference impedance, so the pairs written are (Low,
                        // Low) or (High, Low).
                        hMccDT.ConfigureDioBitPort(1, 0);
                        hMccDT.WriteDioBit(1, MccDaq.DigitalLogicState.Low);
                        hMccDT.ConfigureDioBitPort(2, 0);
                        hMccDT.WriteDioBit(2, MccDaq.DigitalLogicState.Low);

                        //******************************
                        if (globalVar.bSourceControlFlag && globalVar.bFlkCiTeseqUsed)
                        {
                            // The command is sent only when bSourceControlFlag and bFlkCiTeseqUsed
                            // are both true. Thread.Sleep then blocks the UI thread for
                            // iCommandDelays milliseconds before the form changes continue; for
                            // example, a value of 200 pauses for 200 ms.
                            vApiCall.WriteData("OUTPUT:OMNI BYP");
                            Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }
                    // Calling the class handler with the button already checked recomputes
                    // iTestClassLimitsSelected and rewrites the shared status label, which
                    // rBtnFlkParamsSet or the JIS handler may have overwritten. If no class button
                    // is checked, nothing is replayed and the label keeps its old text.
                    if (rbtnClassA.Checked)
                    {
                        HarmonicsRadioBtn_CheckedChanged(rbtnClassA, EventArgs.Empty);
                    }
                    else if (rbtnClassB.Checked)
                    {
                        HarmonicsRadioBtn_CheckedChanged(rbtnClassB, EventArgs.Empty);
                    }
                    else if (rbtnClassC.Checked)
                    {
                        HarmonicsRadioBtn_CheckedChanged(rbtnClassC, EventArgs.Empty);
                    }
                    else if (rbtnClassD.Checked)
                    {
                        HarmonicsRadioBtn_CheckedChanged(rbtnClassD, EventArgs.Empty);
                    }

                    // The impedance button's caption reads Bypass for both harmonic tests and
                    // Programmable for flicker. It is set at the end of each case.
                    rBtnProgImp.Text = "Bypass";
                    //******************************

                    break;

                case 1: // IEC 61000-3-3

                    grpBoxHarmIec.Enabled = false;
                    grpBoxHarmJis.Enabled = false;
                    grpBoxFlickIec.Enabled = true;

                    globalVar.iHfaTestSelected = (int)globalVar.HfaTestType.Flk;  // Flickers

                    rbtnFlickIec.ForeColor = System.Drawing.Color.OrangeRed; 
                    rbtnHarmIec.ForeColor = System.Drawing.Color.Transparent;
                    rbtnHarmJis.ForeColor = System.Drawing.Color.Transparent;
                    grpBoxFlickIec.BackColor = System.Drawing.Color.MediumSeaGreen;
                    ckbJisImp.Enabled = false;

                    if (!globalVar.bSimMode)
                    {
                        // The bits follow the impedance choice: programmable drives both Low, and
                        // reference drives bit 1 High and bit 2 Low. With neither button checked,
                        // no bit is written in this case.
                        if (rBtnProgImp.Checked)
                        {
                            hMccDT.ConfigureDioBitPort(1, 0);
                            hMccDT.WriteDioBit(1, MccDaq.DigitalLogicState.Low);
                            hMccDT.ConfigureDioBitPort(2, 0);
                            hMccDT.WriteDioBit(2, MccDaq.DigitalLogicState.Low);
                        }
                        else if (rBtnRefImp.Checked)
                        {
                            hMccDT.ConfigureDioBitPort(1, 0);
                            hMccDT.WriteDioBit(1, MccDaq.DigitalLogicState.High);
                            hMccDT.ConfigureDioBitPort(2, 0);
                            hMccDT.WriteDioBit(2, MccDaq.DigitalLogicState.Low);
 
                        }

                        //******************************
                        if (globalVar.bSourceControlFlag && globalVar.bFlkCiTeseqUsed && (globalVar.iFlkImpType == 1))
                        {
                            vApiCall.WriteData("OUTPUT:OMNI ENG");
                            Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }

                    // The flicker parameter handler is replayed with the button that matches the
                    // stored iFlkTestParams. rBtnFlkParamsSet branches on that button's TabIndex,
                    // so each button's TabIndex must equal the case for its set (rBtnFlkAllParams
                    // 0 through rBtnFlk24Dmax 4), or the replay would store a different set.
                    if(globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.AllParams)
                    {
                        rBtnFlkParamsSet(rBtnFlkAllParams, EventArgs.Empty);
                    }
                    else if(globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.PstDcDmaxTmax)
                    {
                        rBtnFlkParamsSet(rBtnFlkPstDcDmaxTmax, EventArgs.Empty);
                    }
                    else if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.DcDmax)
                    {
                        rBtnFlkParamsSet(rBtnFlkDcDmax, EventArgs.Empty);
                    }
                    else if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush)
                    {
                        rBtnFlkParamsSet(rBtnFlkInrush, EventArgs.Empty);
                    }
                    else if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Flk7dmaxOnly)
                    {
                        rBtnFlkParamsSet(rBtnFlk24Dmax, EventArgs.Empty);
                    }

                    rBtnProgImp.Text = "Programmable";
                    //******************************

                    break;

                case 2: // JIS C61000-3-2

                    grpBoxHarmIec.Enabled = false;
                    grpBoxHarmJis.Enabled = true;
                    grpBoxFlickIec.Enabled = false;

                    globalVar.iHfaTestSelected = (int)globalVar.HfaTestType.JiscHarm;  // Harmonics

                    grpBoxHarmJis.BackColor = System.Drawing.Color.MediumSeaGreen;
                    grpBoxHarmIec.BackColor = System.Drawing.Color.Transparent;
                    rbtnHarmJis.ForeColor = System.Drawing.Color.OrangeRed;
                    rbtnHarmIec.ForeColor = System.Drawing.Color.White;
                    rbtnFlickIec.ForeColor = System.Drawing.Color.White;
                    grpBoxFlickIec.BackColor = System.Drawing.Color.Transparent;
                    // ckbJisImp is enabled only in this JIS case; both IEC cases disable it.
                    ckbJisImp.Enabled = true;

                    if (!globalVar.bSimMode)
                    {
                        hMccDT.ConfigureDioBitPort(1, 0);
                        hMccDT.WriteDioBit(1, MccDaq.DigitalLogicState.Low);
                        hMccDT.ConfigureDioBitPort(2, 0);
                        hMccDT.WriteDioBit(2, MccDaq.DigitalLogicState.Low);

                        //******************************
                        if (globalVar.bSourceControlFlag && globalVar.bFlkCiTeseqUsed)
                        {
                            vApiCall.WriteData("OUTPUT:OMNI BYP");
                            Thread.Sleep(globalVar.iCommandDelays);
                        }
                    }
                    // The JIS class handler is replayed for the JIS class button that is checked,
                    // as in the IEC harmonic case. This keeps iTestClassJisLimitsSelected and the
                    // status label in line with the JIS selection.
                    if (rBtnClassATable1.Checked)
                    {
                        HarmonicsJisRadioBtn_CheckedChanged(rBtnClassATable1, EventArgs.Empty);
                    }
                    else if (rBtnClassATable1A.Checked)
                    {
                        HarmonicsJisRadioBtn_CheckedChanged(rBtnClassATable1A, EventArgs.Empty);
                    }
                    else if (rBtnClassBJis.Checked)
                    {
                        HarmonicsJisRadioBtn_CheckedChanged(rBtnClassBJis, EventArgs.Empty);
                    }
                    else if (rBtnClassCJis.Checked)
                    {
                        HarmonicsJisRadioBtn_CheckedChanged(rBtnClassCJis, EventArgs.Empty);
                    }
                    else if (rBtnClassDJis.Checked)
                    {
                        HarmonicsJisRadioBtn_CheckedChanged(rBtnClassDJis, EventArgs.Empty);
                    }
                    rBtnProgImp.Text = "Bypass";
                    //******************************

                    break;

                default:
                    break;

            }
            //Auto Flk test clause
             if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
            {
                // This phase check runs after the switch for every TabIndex, including unknown
                // ones. Three-phase testing disables the 24 x dmax and inrush parameter buttons
                // and the dmax limits group. Disabling a button does not change iFlkTestParams.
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
             // Inrush measurement requirement setter
            if(globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
            {
                // The inrush peak label and box show only when the test is flicker and the stored
                // parameter set is Inrush. Example: with Inrush stored, a switch to IEC harmonics
                // sets iHfaTestSelected to Harm and hides both. Switching back to flicker shows
                // them again.
                lblFlkMeasInRushPeak.Visible = true;
                txtFlkMeasInRushPeak.Visible = true;
            }
            else
            {
                lblFlkMeasInRushPeak.Visible = false;
                txtFlkMeasInRushPeak.Visible = false;
            }

        }
        //*****************************************************************************
        void rBtnFlkDmaxLimitsSet(object sender, EventArgs e)
        {
            switch ((sender as RadioButton).TabIndex)
            {
                case 0:
                    
                    break;
                case 1:
                    
                    break;
                case 2:
                    
                    break;
                    
                default:
                    break;
            }
        }
        //*****************************************************************************
        void rBtnFlkParamsSet(object sender, EventArgs e)
        {
            // TabIndex 0 to 4 maps to AllParams, PstDcDmaxTmax, DcDmax, Inrush and Flk7dmaxOnly.
            // The handler stores the set in iFlkTestParams and writes a matching status label. It
            // runs both on a click and when rbtnTestSettings replays the stored set. Any other
            // index leaves the stored set unchanged.
            switch ((sender as RadioButton).TabIndex)
            {
                case 0:
                     globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.AllParams; // All parameters
                     // Visibility narrows as the set shrinks. Set 0 shows the instantaneous Pst,
                     // Pst count and Plt fields, set 1 hides only Plt, and set 2 hides all six
                     // controls.
                     lblFlkMeasInstPst.Visible = true;
                     txtFlkMeasInstPst.Visible = true;
                     lblFlkMeasPstNum.Visible = true;
                     txtFlkMeasTmPst.Visible = true;
                     lblFlkMeasPlt.Visible = true;
                     txtFlkMeasPlt.Visible = true;
                     // Both harmonic class handlers also write toolStripStatusLabelTestClass, so
                     // the label shows the text from whichever handler ran last.
                     toolStripStatusLabelTestClass.Text = "  (All Parameters)  ";
                    break;
                case 1:
                     globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.PstDcDmaxTmax; // Pst, dc, dmax, Tmax
                     lblFlkMeasInstPst.Visible = true;
                     txtFlkMeasInstPst.Visible = true;
                     lblFlkMeasPstNum.Visible = true;
                     txtFlkMeasTmPst.Visible = true;
                     lblFlkMeasPlt.Visible = false;
                     txtFlkMeasPlt.Visible = false;
                     toolStripStatusLabelTestClass.Text = "  (Pst - dc - dmax - Tmax)  ";
                    break;
                // Example: choosing set 2 and then set 3 keeps the Pst and Plt fields hidden,
                // while choosing set 0 and then set 3 keeps them shown.
                case 2:
                     globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.DcDmax; // dc, dmax, Tmax
                     lblFlkMeasInstPst.Visible = false;
                     txtFlkMeasInstPst.Visible = false;
                     lblFlkMeasPstNum.Visible = false;
                     txtFlkMeasTmPst.Visible = false;
                     lblFlkMeasPlt.Visible = false;
                     txtFlkMeasPlt.Visible = false;
                     toolStripStatusLabelTestClass.Text = "  (dc - dmax - Tmax)  ";
                    break;
                case 3:
                     // Sets 3 and 4 leave the Pst and Plt fields as the previous set left them.
                     // The inrush peak fields are set below.
                     globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.Inrush; // Inrush, Ripple
                     toolStripStatusLabelTestClass.Text = "  (Inrush < 20A A & Ripple test)  ";
                    break;
                case 4:
                     globalVar.iFlkTestParams = (int)globalVar.FlkTestSelect.Flk7dmaxOnly; // 24 x dmax
                     toolStripStatusLabelTestClass.Text = "  (24 x dmax)  ";
                    break;
                
                default:
                    break;
            }
            // As in rbtnTestSettings, the inrush peak fields show only for a flicker test with
            // parameter set 3.
            bool bInrush = globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk;
            lblFlkMeasInRushPeak.Visible = bInrush;
            txtFlkMeasInRushPeak.Visible = bInrush;
        }
        //*****************************************************************************
        void rbtnInterface_changed(object sender, EventArgs e)
        //*****************************************************************************
        {
            // TabIndex 0 to 4 chooses the power source interface. Case 0 stores
            // AcSourceControl.None, while cases 1 to 4 store the literal numbers 1 to 4 in
            // iSourceControlFlag. Cases 1 to 4 enable btnConfigurePs but do not touch btnPwrSrcOn
            // or btnPwrSrcOff, so those keep their previous enabled state.
            switch ((sender as RadioButton).TabIndex)
            {
                case 0: // No Power Source

                    // With no source, the configure, on and off buttons are all disabled. The
                    // source voltage and frequency boxes go back to black text on a white
                    // background.
                    btnConfigurePs.Enabled = false;
                    txtSrcVolt.BackColor = System.Drawing.Color.White;
                    txtSrcFreq.BackColor = System.Drawing.Color.White;
                    txtSrcVolt.ForeColor = System.Drawing.Color.Black;
                    txtSrcFreq.ForeColor = System.Drawing.Color.Black;

                    btnPwrSrcOn.Enabled = false;
                    btnPwrSrcOff.Enabled = false;

                    toolStripStatusInf.Text = "No Power Source";
                    globalVar.iSourceControlFlag = (int)globalVar.AcSourceControl.None;
                    break;

                case 1:

                    // Analyzer Fx series USB/RS232

                    btnConfigurePs.Enabled = true;

                    // Every source case gives the voltage and frequency boxes the same yellow
                    // background and OrangeRed text.
                    txtSrcVolt.BackColor = System.Drawing.Color.Yellow;
                    txtSrcFreq.BackColor = System.Drawing.Color.Yellow;
                    txtSrcVolt.ForeColor = System.Drawing.Color.OrangeRed ;
                    txtSrcFreq.ForeColor = System.Drawing.Color.OrangeRed;

                    // The command file depends on iPpsSourceSelectFlag. If that flag is not 1, 2
                    // or 3, no file is read and the status text is left as it was, but
                    // iSourceControlFlag still becomes 1.
                    if (globalVar.iPpsSourceSelectFlag == 1)  // AFX selected
                    {
                        // Each branch passes a different command file name to ReadCustomCommands
                        // and writes a status text naming the source. In this case
                        // iSourceControlFlag is written after the file is read, while cases 2 to 4
                        // write it before.
                        ReadCustomCommands("Afx_SrcCommands.xml");
                        toolStripStatusInf.Text = "AFX Power Source is selected";

                    }
                    else if (globalVar.iPpsSourceSelectFlag == 2)  // AMX/ASX selected
                    {
                        ReadCustomCommands("Amx_SrcCommands.xml");
                        toolStripStatusInf.Text = "AMX/ASX Power Source is selected";
                        
                    }
                    else if (globalVar.iPpsSourceSelectFlag == 3)  // AMX FORM 2 selected
                    {
                        ReadCustomCommands("Amx_F2_SrcCommands.xml");
                        toolStripStatusInf.Text = "AMX Power Source (FORM 2) is selected";
                    }
                    globalVar.iSourceControlFlag = 1;
                    break;

                case 2:

                    // CISPR/Teseq via USB/RS232 FW3.1

                    btnConfigurePs.Enabled = true;
                    txtSrcVolt.BackColor = System.Drawing.Color.Yellow;
                    txtSrcFreq.BackColor = System.Drawing.Color.Yellow;
                    txtSrcVolt.ForeColor = System.Drawing.Color.OrangeRed;
                    txtSrcFreq.ForeColor = System.Drawing.Color.OrangeRed;

                    toolStripStatusInf.Text = "Ci / Teseq Power Source (Fw < 3.1) is selected";
                    globalVar.iSourceControlFlag = 2;
                    
                    ReadCustomCommands("Ci_Teseq_1_SrcCommands.xml");
                    break;

                case 3:  

                    // CISPR/Teseq via USB-LXI Fw > 4.0

                    btnConfigurePs.Enabled = true;
                    txtSrcVolt.BackColor = System.Drawing.Color.Yellow;
                    txtSrcFreq.BackColor = System.Drawing.Color.Yellow;
                    txtSrcVolt.ForeColor = System.Drawing.Color.OrangeRed;
                    txtSrcFreq.ForeColor = System.Drawing.Color.OrangeRed;

                    toolStripStatusInf.Text = "Ci / Teseq Power Source (Fw > 4.0) is selected";
                    globalVar.iSourceControlFlag = 3;

                    ReadCustomCommands("Ci_Teseq_2_SrcCommands.xml");
                    break;

                case 4:   // Other Power Source

                    btnConfigurePs.Enabled = true;
                    txtSrcVolt.BackColor = System.Drawing.Color.Yellow;
                    txtSrcFreq.BackColor = System.Drawing.Color.Yellow;
                    txtSrcVolt.ForeColor = System.Drawing.Color.OrangeRed;
                    txtSrcFreq.ForeColor = System.Drawing.Color.OrangeRed;

                    toolStripStatusInf.Text = "Other Power Source is selected";
                    globalVar.iSourceControlFlag = 4;

                    ReadCustomCommands("Other_SrcCommands.xml");

                    break;

                default:
                    break;
            }
        }
        //*************************************************
        void HarmonicsRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        //*************************************************
        {
            // WinForms raises CheckedChanged for both the button being cleared and the one being
            // set, so the Checked guard lets only the newly selected button act. The branch is
            // chosen by caption text, so a changed caption must still match one of these strings
            // exactly, or the click does nothing.
            if (((System.Windows.Forms.RadioButton)sender).Checked)
            {
                switch (((System.Windows.Forms.RadioButton)sender).Text)
                {
                    // IEC class codes stored in iTestClassLimitsSelected are: A 0, B 1, C measured
                    // 2, D measured 3, C rated 4, C dimmer 5, C under 25 W 6, D rated 7, D VSD 8.
                    // Classes A and B disable both sub-class groups.
                    case "Class-A":  // Class A Table 1, or Class A Table 1A (1000W to 16kW)
                        globalVar.iTestClassLimitsSelected = 0;
                        toolStripStatusLabelTestClass.Text = "(Class A Test)  ";
                        groupBoxIecClassC.Enabled = false;
                        groupBoxIecClassD.Enabled = false;
                        break;

                    case "Class-B":
                        globalVar.iTestClassLimitsSelected = 1;
                        toolStripStatusLabelTestClass.Text = "(Class B Test)  ";
                        groupBoxIecClassC.Enabled = false;
                        groupBoxIecClassD.Enabled = false;
                        break;

                    case "Class-C":
                    case "Measured": // Class C Table 2 (To be evaluated as Class-C)
                    case "Rated Current / PF":  // Class C Table 2 (To be evaluated as Class-C)
                    case "Dimmer":  // Class C Table 2 (To be evaluated as Class-C)
                    // The class button and its sub-class buttons share one branch, and the double
                    // space in this caption is part of the match. The stored code changes only
                    // while rbtnClassC is checked. If no sub-class button is checked, the previous
                    // code and status text stay.
                    case "5 W < Eut <  25 W":
                        groupBoxIecClassC.Enabled = true;
                        groupBoxIecClassD.Enabled = false;

                        if (rbtnClassC.Checked)
                        {
                            if (rbtnSubClassCMeasured.Checked)
                            {
                                globalVar.iTestClassLimitsSelected = 2;
                                toolStripStatusLabelTestClass.Text = "(Class C - Measured)  ";
                            }
                            else if (rbtnSubClassCRated.Checked)
                            {
                                globalVar.iTestClassLimitsSelected = 4;
                                toolStripStatusLabelTestClass.Text = "(Class C - Rated)  ";
                            }
                            else if (rbtnSubClassCDimmer.Checked)
                            {
                                globalVar.iTestClassLimitsSelected = 5;
                                toolStripStatusLabelTestClass.Text = "(Class C - Dimmer)  ";
                            }
                            else if (rbtnSubClassCLess25W.Checked)
                            {
                                globalVar.iTestClassLimitsSelected = 6;
                                toolStripStatusLabelTestClass.Text = "(Class C - < 25 Watts)  ";
                            }
                        }
                        break;

                    case "Class-D":  // Class D Table 3  (To be evaluated as Class-D)
                    case "Measured Power":  // Class D Table 3  (To be evaluated as Class-D)
                    case "Rated Power":  // Class D Table 3  (To be evaluated as Class-D)
                    case "VSD Refrig Rated Pwr.":  // Class D Table 3  (To be evaluated as Class-D)

                        // The Class D branch works the same way. Clicking Class D or any of its
                        // sub-class captions enables only the Class D group. The code is set only
                        // while rbtnClassD is checked and one of its three sub-class buttons is
                        // checked too.
                        groupBoxIecClassC.Enabled = false;
                        groupBoxIecClassD.Enabled = true;

                        if (rbtnClassD.Checked)
                        {
                            if (rbtnSubClassDMeasured.Checked)
                            {
                                globalVar.iTestClassLimitsSelected = 3;
                                toolStripStatusLabelTestClass.Text = "(Class D - Measured)  ";
                            }
                            else if (rbtnSubClassDRated.Checked)
                            {
                                globalVar.iTestClassLimitsSelected = 7;
                                toolStripStatusLabelTestClass.Text = "(Class D - Rated)  ";
                            }
                            else if (rbtnSubClassDVSD.Checked)
                            {
                                globalVar.iTestClassLimitsSelected = 8;
                                toolStripStatusLabelTestClass.Text = "(Class D VSD)  ";
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }
        //*************************************************
        void HarmonicsJisRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        //*************************************************
        {
            // This mirrors the IEC handler but writes iTestClassJisLimitsSelected. A caption such
            // as Class-B or Measured that also appears in the IEC groups therefore updates only
            // the field of the handler it is wired to.
            if (((System.Windows.Forms.RadioButton)sender).Checked)
            {
                switch (((System.Windows.Forms.RadioButton)sender).Text)
                {
                    // JIS class codes are: A Table-1 0, A Table-1A 1, B 2, C measured 3, C rated
                    // 4, C dimmer 5, C under 35 W 6, D measured 7, D rated 8. These numbers differ
                    // from the IEC codes, where D measured is 3.
                    case "Class-A Table-1 / Table 1-1":
                        globalVar.iTestClassJisLimitsSelected = 0;
                        toolStripStatusLabelTestClass.Text = "(Class-A Table-1 / Table 1-1)  ";
                        groupBoxJisClassC.Enabled = false;
                        groupBoxJisClassD.Enabled = false;
                        break;

                    case "Class-A Table-1A / Table 1-1A":
                        globalVar.iTestClassJisLimitsSelected = 1;
                        toolStripStatusLabelTestClass.Text = "(Class-A Table-1A / Table 1-1A)  ";
                        groupBoxJisClassC.Enabled = false;
                        groupBoxJisClassD.Enabled = false;
                        break;

                    case "Class-B":
                        globalVar.iTestClassJisLimitsSelected = 2;
                        toolStripStatusLabelTestClass.Text = "(Class B Test)  ";
                        groupBoxJisClassC.Enabled = false;
                        groupBoxJisClassD.Enabled = false;
                        break;

                    case "Class-C":
                    case "Measured": // Class C Table 2 (JIS C 61000-3-2)
                    case "Rated Current / PF": // Class C Table 2 (JIS C 61000-3-2)
                    case "Dimmer":  // Class C Table 2 (JIS C 61000-3-2)
                    // This caption begins with a space, and the match needs it. The sub-class code
                    // is set only while rBtnClassCJis is checked.
                    case " < 35 Watts":
                        groupBoxJisClassC.Enabled = true;
                        groupBoxJisClassD.Enabled = false;
                        
                        if (rBtnClassCJis.Checked)
                        {
                            if (rBtnSubClassCJisMeasured.Checked)
                            {
                                globalVar.iTestClassJisLimitsSelected = 3;
                                toolStripStatusLabelTestClass.Text = "(Class C - Measured)  ";
                            }
                            else if (rBtnSubClassCJisRated.Checked)
                            {
                                globalVar.iTestClassJisLimitsSelected = 4;
                                toolStripStatusLabelTestClass.Text = "(Class C - Rated)  ";
                            }
                            else if (rBtnSubClassCJisDimmer.Checked)
                            {
                                globalVar.iTestClassJisLimitsSelected = 5;
                                toolStripStatusLabelTestClass.Text = "(Class C - Dimmer)  ";
                            }
                            else if (rBtnSubClassCJisLess35W.Checked)
                            {
                                globalVar.iTestClassJisLimitsSelected = 6;
                                toolStripStatusLabelTestClass.Text = "(Class C - < 35 Watts)  ";
                            }
                            
                        }
                        break;

                    case "Class-D":   // Class D Table 3 (JIS C 61000-3-2)
                    case "Measured Power":   // Class D Table 3 (JIS C 61000-3-2)
                    case "Rated Power":   // Class D Table 3 (JIS C 61000-3-2)

                        groupBoxJisClassC.Enabled = false;
                        groupBoxJisClassD.Enabled = true;

                        // Class D under JIS has only the measured and rated sub-classes. With
                        // neither checked, the stored code is left as it was.
                        if (rBtnClassDJis.Checked)
                        {
                            if (rBtnSubClassDJisMeasured.Checked)
                            {
                                globalVar.iTestClassJisLimitsSelected = 7;
                                toolStripStatusLabelTestClass.Text = "(Class D - Measured)  ";
                            }
                            else if (rBtnSubClassDJisRated.Checked)
                            {
                                globalVar.iTestClassJisLimitsSelected = 8;
                                toolStripStatusLabelTestClass.Text = "(Class D - Rated)  ";
                            }
                        }
                        break;

                    default:
                        break;
                }
            }
        }
        //**********************************************************
        private void lblAdCalDate_DoubleClick(object sender, EventArgs e)
        //**********************************************************
        {
            // Before the calibration dialog opens, the program tab switches to the page for the
            // selected test. Both harmonic tests select the harmonic tab, single-phase flicker
            // selects the flicker tab, and flicker at any other phase selects page index 2 as a
            // literal. Any other test type leaves the current tab.
            calibraionForm calDlg = new calibraionForm();

            // switch over to the tab of the selected test
            if ((globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm) || (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm))
            {
                TabProgram.SelectedIndex = (int)globalVar.TestTab.Harmonic;
            }
            else if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
            {
                if (globalVar.iTestPhase == (int)globalVar.PHASE.SINGLE)
                {
                    TabProgram.SelectedIndex = (int)globalVar.TestTab.Flicker;
                }
                else
                {
                    TabProgram.SelectedIndex = 2;
                }
            }

            // ShowDialog blocks until the dialog closes. A form shown modally is not disposed when
            // it closes, so Dispose is called afterwards to release it.
            calDlg.ShowDialog();
            calDlg.Dispose();
        }
        //**********************************************************
        private void rbtnSamplingClock_CheckedChanged(object sender, EventArgs e)
        //**********************************************************
        {
            // The sampling clock is matched on caption, with External (the PLL button) stored as 0
            // and Internal (Fixed) as 1. Clearing a button does nothing, thanks to the checked guard.
            if (((System.Windows.Forms.RadioButton)sender).Checked)
            {
                // A caption other than these four leaves iSamplingClock unchanged.
                switch (((System.Windows.Forms.RadioButton)sender).Text)
                {
                    case "External":
                    case "PLL":
                        globalVar.iSamplingClock = 0;
                        break;
                    case "Internal":
                    case "Fixed":
                        globalVar.iSamplingClock = 1;
                        break;
                }
            }
        }
        //**********************************************************
        private void MainForm_ResizeBegin(object sender, EventArgs e)
        //**********************************************************
        {
            // SuspendLayout defers the form's layout logic while the user drags the border, so
            // child controls are not laid out again at every size step.
            this.SuspendLayout(); // This stops external resizing during begin.
        }
        //**********************************************************
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        //**********************************************************
        {
            // ResumeLayout(true) balances the SuspendLayout from ResizeBegin and performs the
            // layout that was deferred, so the controls settle once at the final size.
            this.ResumeLayout(true); // This resumes external resizing.
        }
        //*****************************************************************
        private void txtTestFreq_KeyDown(object sender, KeyEventArgs e)
        //******************************************************************
        {
            double dValue;
            // KeyData holds the key together with its modifiers, so only a plain Enter matches.
            // Shift+Enter or Ctrl+Enter leaves the text alone.
            if (e.KeyData == Keys.Return && double.TryParse(txtTestFreq.Text, out dValue))
            {
                // Text is parsed and reformatted in the current culture, for example "50" becomes
                // "50.00" and "49.987" becomes "49.99". Empty or non-numeric text is left as it is.
                txtTestFreq.Text = dValue.ToString("0.00");
            }
        }
        //*****************************************************************
        private void txtTestTime_KeyDown(object sender, KeyEventArgs e)
        //******************************************************************
        {
            double dValue;
            if (e.KeyData == Keys.Return && double.TryParse(txtTestTime.Text, out dValue))
            {
                // One decimal place is kept; for example, "60" becomes "60.0". Text that does not
                // parse is left unchanged.
                txtTestTime.Text = dValue.ToString("0.0");
            }
        }
        //*****************************************************************
        private void txtTestVolt_KeyDown(object sender, KeyEventArgs e)
        //******************************************************************
        {
            double dValue;
            if (e.KeyData == Keys.Return && double.TryParse(txtTestVolt.Text, out dValue))
            {
                // Example: "230" becomes "230.0", and "229.96" rounds to "230.0".
                txtTestVolt.Text = dValue.ToString("0.0");
            }
        }
        //***************************************************************************************
        private void IEC6100032Ed50ToolStripMenuItem_Click(object sender, EventArgs e)
        //***************************************************************************************
        {
            // The clicked edition is checked and the other one of the pair cleared.
            iEC6100032Ed50ToolStripMenuItem.Checked = true;
            iEC6100032Ed32ToolStripMenuItem.Checked = false;

            // This item stores 0 in iHarmTestStandard and shows the dimmer and VSD sub-class
            // buttons along with their rated-value boxes and unit labels. The Ed32 item stores 1
            // and hides the same six controls.
            globalVar.iHarmTestStandard = 0;
            rbtnSubClassCDimmer.Visible = true;
            txtDimmerCurr.Visible = true;
            lblDimmerUnit.Visible = true;
            rbtnSubClassDVSD.Visible = true;
            txtRatedVSD.Visible = true;
            lblVsdUnit.Visible = true;
            // ReadReportParameters runs after iHarmTestStandard is set. The group box caption is
            // copied from sHarmTestStandard only after that call returns, so the caption shows
            // whatever the call leaves in the field.
            ReadReportParameters("ReportTemplate.xml");
            grpBoxHarmIec.Text = globalVar.sHarmTestStandard;
        }
        //*********************************************************************
        private void IEC6100032Ed32ToolStripMenuItem_Click(object sender, EventArgs e)
        //*********************************************************************
        {
            // This mirrors the Ed50 handler with the check marks reversed, code 1, and the dimmer
            // and VSD controls hidden.
            iEC6100032Ed32ToolStripMenuItem.Checked = true;
            iEC6100032Ed50ToolStripMenuItem.Checked = false;

            globalVar.iHarmTestStandard = 1;
            rbtnSubClassCDimmer.Visible = false;
            txtDimmerCurr.Visible = false;
            lblDimmerUnit.Visible = false;
            rbtnSubClassDVSD.Visible = false;
            txtRatedVSD.Visible = false;
            lblVsdUnit.Visible = false;
            ReadReportParameters("ReportTemplate.xml");
            grpBoxHarmIec.Text = globalVar.sHarmTestStandard;
        }
        //*****************************************************************
        private void IEC6100033Ed31ToolStripMenuItem_Click(object sender, EventArgs e)
        //*****************************************************************
        {
            iEC6100033Ed31ToolStripMenuItem.Checked = true;
            iEC6100033Ed12ToolStripMenuItem.Checked = false;

            // The flicker editions follow the same pattern: Ed31 stores 0 and Ed12 stores 1 in
            // iFlkTestStandard. ReadReportParameters then reloads the template, and grpBoxFlickIec
            // takes its caption from sFlkTestStandard.
            globalVar.iFlkTestStandard = 0;
            ReadReportParameters("ReportTemplate.xml");
            grpBoxFlickIec.Text = globalVar.sFlkTestStandard;
        }
        //**********************************************************
        private void IEC6100033Ed12ToolStripMenuItem_Click(object sender, EventArgs e)
        //**********************************************************
        {
            iEC6100033Ed12ToolStripMenuItem.Checked = true;
            iEC6100033Ed31ToolStripMenuItem.Checked = false;

            globalVar.iFlkTestStandard = 1;
            ReadReportParameters("ReportTemplate.xml");
            grpBoxFlickIec.Text = globalVar.sFlkTestStandard;
        }
        //************************************************************
        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        //************************************************************
        {
            // The English and Chinese items act as a pair: the clicked language is checked, and
            // the captions are refreshed after the check marks change.
            englishToolStripMenuItem.Checked = true;
            chineseToolStripMenuItem.Checked = false;

            UpdateCaptionString();
        }
        //*************************************************************
        private void chineseToolStripMenuItem_Click(object sender, EventArgs e)
        //*************************************************************
        {
            // This is the same pair as the English item, with the roles reversed.
            chineseToolStripMenuItem.Checked = true;
            englishToolStripMenuItem.Checked = false;

            UpdateCaptionString();
        }
        //*************************************************************
        private void autoConnectToolStripMenuItem_Click(object sender, EventArgs e)
        //*************************************************************
        {
            // Each click flips the check mark and bAutoConnect together, so the two always match.
            // A checked item with the flag true becomes cleared and false, and the next click
            // restores both.
            if (autoConnectToolStripMenuItem.Checked)
            {
                autoConnectToolStripMenuItem.Checked = false;
                globalVar.bAutoConnect = false;
            }
            else
            {
                autoConnectToolStripMenuItem.Checked = true;
                globalVar.bAutoConnect = true;
            }
        }
        //*************************************************************
        private void inWindowsToolStripMenuItem_Click(object sender, EventArgs e)
        //*************************************************************
        {
            // bWinVsTime is true for this item and false for the time-domain item. The two items
            // stay mutually exclusive because each handler checks itself and clears the other.
            inWindowsToolStripMenuItem.Checked = true;
            inTimeDomainToolStripMenuItem.Checked = false;

            globalVar.bWinVsTime = true;
        }
        //*************************************************************
        private void inTimeDomainToolStripMenuItem_Click(object sender, EventArgs e)
        //*************************************************************
        {
            inTimeDomainToolStripMenuItem.Checked = true;
            inWindowsToolStripMenuItem.Checked = false;

            globalVar.bWinVsTime = false;
        }
    }
}
