using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        //**********************************************************
        private void comboBoxHarmFlkPhase_SelectedIndexChanged(object sender, EventArgs e)
        //**********************************************************
        {
            int index = ((ComboBox)sender).SelectedIndex;
            if (index < 0) return;

            // 0..2 is one phase, 3 is "All Phases", which falls back on the last single phase.
            globalVar.iDisplayedPhase = index;
            if (index < 3) globalVar.iLastPhaseDisplay = index;

            // The harmonic and flicker selectors show the same phase.
            if (comboBoxHarmPhase.SelectedIndex != index) comboBoxHarmPhase.SelectedIndex = index;
            if (comboBoxFlkPhase.SelectedIndex != index) comboBoxFlkPhase.SelectedIndex = index;

            if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk)
            {
                DisplayFlkMeasData(globalVar.iDisplayedPhase);
                UpdateFlkVoltHarmGrid(globalVar.iDisplayedPhase);
                DrawFlkVoltCurrCharts(globalVar.iDisplayedPhase);
                tabControlFlk3CycPstPlt_SelectedIndexChanged(tabControlFlk3CycPstPlt, e);
            }
            else
            {
                // Redrawn as a test window redraws them; the chart tab's handler would first
                // clear every phase's flags and peaks.
                UpdateCurrHarmGrid(globalVar.iDisplayedPhase, 1);
                UpdateVoltHarmGrid(globalVar.iDisplayedPhase);
                DrawVoltCurrChart(globalVar.iDisplayedPhase);
                DisplayMeasData(globalVar.iDisplayedPhase);
            }
        }

        /// <summary>
        /// Moves the window shown by a paused replay by step windows, within the windows already
        /// run. The next tick re-reads that window's block and ReplayOneWindowTasks shows it.
        /// </summary>
        private void StepReplayWindow(int step)
        {
            // One block is five windows, or one for three-phase flicker. Block b starts at the
            // file offset recorded in dReplayWindowIndex[b] and holds windows b + 1 to b + n.
            int windowsPerBlock = (globalVar.iTestPhase == (int)globalVar.PHASE.THREE && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk) ? 1 : 5;
            // Before the first test window has run there is no window to show.
            int window = Math.Min(globalVar.iReplayPauseWindowNumber, Math.Max(1, globalVar.iTestWindow + step));
            if (window < 1) return;

            globalVar.iSpecificReplayWindow = (window - 1) % windowsPerBlock;
            globalVar.iFileStartPointer = (long)globalVar.dReplayWindowIndex[window - 1 - globalVar.iSpecificReplayWindow];
            globalVar.iTestWindow = window;
            globalVar.bReplayOneWindowFlag = true;
            toolStripStatusLabelHF.Text = "  Replay window #" + window.ToString();
        }

        private void BtnBackWardByOne_Click(object sender, EventArgs e)
        {
            StepReplayWindow(-1);
        }

        private void BtnBackWardByTen_Click(object sender, EventArgs e)
        {
            StepReplayWindow(-10);
        }

        private void BtnForWardByOne_Click(object sender, EventArgs e)
        {
            StepReplayWindow(1);
        }

        private void BtnForWardByTen_Click(object sender, EventArgs e)
        {
            StepReplayWindow(10);
        }

        //**********************************************************
        private void SelectSavedFileFormat(object sender, EventArgs e)
        //**********************************************************
        {
            if (rbtnRawFile.Checked) globalVar.iSavedFileFormat = (int)globalVar.FileFormatSave.Raw;
            else globalVar.iSavedFileFormat = (int)globalVar.FileFormatSave.Csv;
        }

        //**********************************************************
        private void btnPwrSrcOn_Click(object sender, EventArgs e)
        //**********************************************************
        {
            SetSourceOutput(" 1");
            btnPwrSrcOn.Enabled = false;
            btnPwrSrcOff.Enabled = true;
            btnPwrSrcOn.BackColor = Color.Red;
        }

        //**********************************************************
        private void btnPwrSrcOff_Click(object sender, EventArgs e)
        //**********************************************************
        {
            SetSourceOutput(" 0");
            btnPwrSrcOff.Enabled = false;
            btnPwrSrcOn.Enabled = true;
            btnPwrSrcOn.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// Sends the source's output command with the given state, as ProgramSource does.
        /// </summary>
        private void SetSourceOutput(string state)
        {
            vApiCall = new NiVisa.DotNetApi();
            vApiCall.WriteData(globalVar.sCustomCommands[(int)initDevice.Commands.ACSourceOutputState] + state);
            System.Threading.Thread.Sleep(globalVar.iCommandDelays);

            if (globalVar.iDebugEnable == 1)
            {
                vApiCall.QueryData(globalVar.sCustomCommands[(int)initDevice.Commands.ERR]);
            }
        }

        //**********************************************************
        private void rBtnPowerSource1_Click(object sender, EventArgs e)
        //**********************************************************
        {
            // The Pacific models, in the order of iPpsSourceSelectFlag 1, 2 and 3.
            if (contextMenuStripPps.Items.Count == 0)
            {
                contextMenuStripPps.Items.Add("AFX");
                contextMenuStripPps.Items.Add("AMX/ASX (FORM 1 or 3)");
                contextMenuStripPps.Items.Add("AMX (FORM 2)");
            }
            contextMenuStripPps.Show(rBtnPowerSource1, new Point(0, rBtnPowerSource1.Height));
        }

        //**********************************************************
        private void contextMenuStripPps_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        //**********************************************************
        {
            globalVar.iPpsSourceSelectFlag = contextMenuStripPps.Items.IndexOf(e.ClickedItem) + 1;
            RegClass.registryCall.SaveSetting("HFASETTINGS", "sPpsSourceSelect", globalVar.iPpsSourceSelectFlag.ToString());

            if (globalVar.iPpsSourceSelectFlag == 1)
            {
                ReadCustomCommands("Afx_SrcCommands.xml");
                toolStripStatusInf.Text = "AFX Power Source is selected";
            }
            else if (globalVar.iPpsSourceSelectFlag == 2)
            {
                ReadCustomCommands("Amx_SrcCommands.xml");
                toolStripStatusInf.Text = "AMX Power Source (FORM 1 or 3) is selected";
            }
            else if (globalVar.iPpsSourceSelectFlag == 3)
            {
                ReadCustomCommands("Amx_F2_SrcCommands.xml");
                toolStripStatusInf.Text = "AMX Power Source (FORM 2) is selected";
            }
        }

        //**********************************************************
        private void lblAdCalDate_Click(object sender, EventArgs e)
        //**********************************************************
        {
            // The calibration dialog opens on a double-click; a single click tells so.
            toolStripStatusInf.Text = "Double-click for A/D module calibration";
        }

        //**********************************************************
        private void tmrBlinkSetup_Tick(object sender, EventArgs e)
        //**********************************************************
        {
            // Blinks the Test Conditions heading while that tab is shown.
            if (lblTestCondition.ForeColor == Color.White) lblTestCondition.ForeColor = Color.Yellow;
            else lblTestCondition.ForeColor = Color.White;
        }

        /// <summary>
        /// On Enter, reformats the "Other" region impedance in box and keeps it in
        /// sFlkOtherImp[index], which SaveSettingsToRegistry saves.
        /// </summary>
        private void KeepOtherImpedance(TextBox box, int index, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                box.Text = Convert.ToDouble(box.Text).ToString("0.000");
                globalVar.sFlkOtherImp[index] = box.Text;
            }
        }

        private void txtSinglePhsR_KeyDown(object sender, KeyEventArgs e)
        {
            KeepOtherImpedance(txtSinglePhsR, 0, e);
        }

        private void txtSinglePhsL_KeyDown(object sender, KeyEventArgs e)
        {
            KeepOtherImpedance(txtSinglePhsL, 1, e);
        }

        private void txtThreePhsR_KeyDown(object sender, KeyEventArgs e)
        {
            KeepOtherImpedance(txtThreePhsR, 2, e);
        }

        private void txtThreePhsL_KeyDown(object sender, KeyEventArgs e)
        {
            KeepOtherImpedance(txtThreePhsL, 3, e);
        }

        //**********************************************************
        private void txtTestVolt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        //**********************************************************
        {
            // Leaving the box with Tab reformats it as Enter does.
            if (e.KeyCode == Keys.Tab)
            {
                txtTestVolt.Text = Convert.ToDouble(txtTestVolt.Text).ToString("0.0");
            }
        }

        /// <summary>
        /// The texts go into the raw file header, whose rows split on tab, fields on ';' and
        /// names on ':', so those characters are kept out.
        /// </summary>
        private static void KeepOutHeaderBreaks(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t' || e.KeyChar == ':' || e.KeyChar == ';') e.Handled = true;
        }

        private void txtCustomer_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeepOutHeaderBreaks(e);
        }

        private void txtEquipment_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeepOutHeaderBreaks(e);
        }

        private void txtTcComments_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeepOutHeaderBreaks(e);
        }

        //**********************************************************
        private void txtTcComments_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        //**********************************************************
        {
            // Tab moves on to the next box instead of being typed into the comments.
            if (e.KeyCode == Keys.Tab) e.IsInputKey = false;
        }

        //**********************************************************
        private void txtTcOptFileName_KeyPress(object sender, KeyPressEventArgs e)
        //**********************************************************
        {
            // The optional name is also part of the data, report and image file names, whose paths
            // are built with backslashes, which Mono's invalid file name characters lack.
            KeepOutHeaderBreaks(e);
            if ((Array.IndexOf(Path.GetInvalidFileNameChars(), e.KeyChar) > -1 || e.KeyChar == '\\') && !char.IsControl(e.KeyChar)) e.Handled = true;
        }

        //**********************************************************
        private void txtTcOptFileName_TextChanged(object sender, EventArgs e)
        //**********************************************************
        {
            // Pasted text bypasses KeyPress, so what a file name cannot hold is removed here.
            string sName = txtTcOptFileName.Text;
            foreach (char c in Path.GetInvalidFileNameChars()) sName = sName.Replace(c.ToString(), "");
            sName = sName.Replace(":", "").Replace(";", "").Replace("\t", "").Replace("\\", "");
            if (sName != txtTcOptFileName.Text) txtTcOptFileName.Text = sName;
        }
    }
}
