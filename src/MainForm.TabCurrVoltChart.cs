using System;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Switch between current harmonic and voltage harmonic chart
        /// </summary>
       private void TabCurrVoltChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Status is reset before either chart is redrawn.
            ResetHarmStatus();

            //
            // based on whether the current harmonic tab or the voltage harmonic tab is selected on the screen
            // in the program
            //
            switch(((TabControl) sender).SelectedIndex)
            {
                case 0:
                    // 1 marks the current chart and 0 the voltage chart.
                    globalVar.iViHarmChartSelected = 1;

                    /* Draw harmonic Chart, fill harmonic data in the grid and output current
                     * of the selected phase
                     */
                    if (globalVar.iDisplayedPhase > 2)
                    {
                        // A displayed phase above 2 is shifted down by one before indexing; for
                        // example, 3 draws phase 2.
                        DrawCurrHarmChart(globalVar.iDisplayedPhase - 1);
                        UpdateCurrHarmGrid(globalVar.iDisplayedPhase - 1, 1);
                    }
                    else
                    {
                        DrawCurrHarmChart(globalVar.iDisplayedPhase);
                        UpdateCurrHarmGrid(globalVar.iDisplayedPhase, 1);
                    }
                    /* display harmonic grids: top 1 and top 2 */
                    dataGridViewHarm.Columns[5].Visible = true;
                    // The voltage tab hides columns 6 to 8, so they are shown again here.
                    dataGridViewHarm.Columns[6].Visible = true;
                    dataGridViewHarm.Columns[7].Visible = true;
                    dataGridViewHarm.Columns[8].Visible = true;
                    /* update harmonic grid heading */
                    this.dataGridViewHarm.Columns[1].HeaderText = "Harm. Ave.";
                    this.dataGridViewHarm.Columns[4].HeaderText = "Result (Ave.)";
                    this.dataGridViewHarm.Columns[5].HeaderText = "Result (Max.)";
                    break;

                case 1:
                    // Same phase shift as the current tab; the voltage grid update takes no extra
                    // flag.
                    globalVar.iViHarmChartSelected = 0;

                    /* Draw harmonic Chart, fill harmonic data in the grid 
                     */
                    if (globalVar.iDisplayedPhase > 2)
                    {
                        DrawVoltHarmChart(globalVar.iDisplayedPhase - 1);
                        UpdateVoltHarmGrid(globalVar.iDisplayedPhase - 1);
                    }
                    else
                    {
                        DrawVoltHarmChart(globalVar.iDisplayedPhase);
                        UpdateVoltHarmGrid(globalVar.iDisplayedPhase);
                    }
                    /* hide harmonic grid on THD and Class A columns */
                    dataGridViewHarm.Columns[6].Visible = false;
                    // Column 5 stays visible and is relabelled "Result" below.
                    dataGridViewHarm.Columns[7].Visible = false;
                    dataGridViewHarm.Columns[8].Visible = false;
                    /* display and edit harmonic grid heading */
                    this.dataGridViewHarm.Columns[1].HeaderText = "Harm. Value";
                    this.dataGridViewHarm.Columns[4].HeaderText = "% Of V-Fund";
                    this.dataGridViewHarm.Columns[5].HeaderText = "Result";
                    break;
            }
        }
    }
}
