/*
 * Fills the ChartFX charts on the main form from measurement arrays held in globalVar, with one
 * method per chart group. Each method clears its chart, sets the series and point counts, and
 * copies rows indexed by phase from the arrays into the series. Phases 0 to 2 draw one phase; in
 * the two waveform charts, phase 3 draws all three. The half-cycle and Pst/Plt methods replace any
 * phase above 2 with globalVar.iLastPhaseDisplay. Point counts and data come only from globalVar,
 * so callers must fill those fields and arrays before calling.
 */
using System.Drawing;
using System.Windows.Forms;
using Ivi.Visa;
using MccDaq;
using ChartFX.WinForms;

namespace Hfa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Draws the voltage and current waveforms for phase 0, 1 or 2, or for all phases when
        /// phase is 3. The six series come in pairs: series 2k is the voltage and series 2k+1 the
        /// current of phase k. A single-phase call writes only its own pair, and the other series
        /// stay cleared and hidden.
        /// </summary>
        public void DrawVoltCurrChart(int phase)
        {
            ViChart.Data.Clear();
            ViChart.Data.Series = 6;
            // Every loop below runs to Data.Points, so each row of dVoltData and dCurrData must
            // hold at least iThmsDataPoints values.
            ViChart.Data.Points = globalVar.iThmsDataPoints;
            SeriesAttributes v1 = ViChart.Series[0];
            SeriesAttributes i1 = ViChart.Series[1];
            SeriesAttributes v2 = ViChart.Series[2];
            SeriesAttributes i2 = ViChart.Series[3];
            SeriesAttributes v3 = ViChart.Series[4];
            SeriesAttributes i3 = ViChart.Series[5];
            // The all-phase branch does not touch any Y axis, so each voltage series keeps the
            // scale a previous single-phase call gave it.
            if (phase == 3)
            {
                v1.Visible = true;
                i1.Visible = true;
                v2.Visible = true;
                i2.Visible = true;
                v3.Visible = true;
                i3.Visible = true;
                v1.Color = Color.DeepSkyBlue;
                i1.Color = Color.Yellow;
                v2.Color = Color.Chartreuse;
                i2.Color = Color.Magenta;
                v3.Color = Color.Red;
                i3.Color = Color.Cyan;
                for (int i = 0; i < ViChart.Data.Points; i++)
                {
                    ViChart.Data[0, i] = globalVar.dVoltData[0, i];
                    ViChart.Data[1, i] = globalVar.dCurrData[0, i];
                    ViChart.Data[2, i] = globalVar.dVoltData[1, i];
                    ViChart.Data[3, i] = globalVar.dCurrData[1, i];
                    ViChart.Data[4, i] = globalVar.dVoltData[2, i];
                    ViChart.Data[5, i] = globalVar.dCurrData[2, i];
                }
            }
            else
            {
                //Volt channel pct checker
                if (globalVar.dVoltRms[phase] > 300)
                {
                    // A measured RMS above 300 sets a fixed ±800 scale for that phase's voltage
                    // series. For example, an RMS of 320 on phase 1 scales v2 to −800..800.
                    if (phase == 0)
                    {
                        v1.Gallery = Gallery.Lines;
                        v1.AxisY.Min = -800;     //Default Axis Min, Max Values
                        v1.AxisY.Max = 800;
                        v1.AxisY.Step = 0;
                    }
                    else if (phase == 1)
                    {
                        v2.Gallery = Gallery.Lines;
                        v2.AxisY.Min = -800;     //Default Axis Min, Max Values
                        v2.AxisY.Max = 800;
                        v2.AxisY.Step = 0;
                    }
                    else if (phase == 2)
                    {
                        v3.Gallery = Gallery.Lines;
                        v3.AxisY.Min = -800;     //Default Axis Min, Max Values
                        v3.AxisY.Max = 800;
                        v3.AxisY.Step = 0;
                    }
                }
                else
                {
                    //Set Axis Automatically;
                    if (phase == 0)
                    {
                        // When the measured RMS is 300 or less, the scale follows the test voltage
                        // setpoint, not the measured RMS. A dTestVolt of 120 gives ±200, and 230
                        // gives ±400.
                        v1.Gallery = Gallery.Lines;
                        v1.AxisY.Step = 0;
                        if (globalVar.dTestVolt < 150)
                        {
                            v1.AxisY.Min = -200;
                            v1.AxisY.Max = 200;
                        }
                        else
                        {
                            v1.AxisY.Min = -400;
                            v1.AxisY.Max = 400;
                        }
                    }
                    else if (phase == 1)
                    {
                        v2.Gallery = Gallery.Lines;
                        v2.AxisY.Step = 0;
                        if (globalVar.dTestVolt < 150)
                        {
                            v2.AxisY.Min = -200;
                            v2.AxisY.Max = 200;
                        }
                        else
                        {
                            v2.AxisY.Min = -400;
                            v2.AxisY.Max = 400;
                        }
                    }
                    else if (phase == 2)
                    {
                        v3.Gallery = Gallery.Lines;
                        v3.AxisY.Step = 0;
                        if (globalVar.dTestVolt < 150)
                        {
                            v3.AxisY.Min = -200;
                            v3.AxisY.Max = 200;
                        }
                        else
                        {
                            v3.AxisY.Min = -400;
                            v3.AxisY.Max = 400;
                        }
                    }
                }
                // The colours here match the all-phase branch, so a phase looks the same in both
                // views. The only visible pair is the one whose data is written, e.g. phase 1
                // copies row 1 into series 2 and 3.
                if (phase == 0)
                {
                    v1.Color = Color.DeepSkyBlue;
                    i1.Color = Color.Yellow;
                    v1.Visible = true;
                    i1.Visible = true;
                    v2.Visible = false;
                    i2.Visible = false;
                    v3.Visible = false;
                    i3.Visible = false;
                    for (int i = 0; i < ViChart.Data.Points; i++)
                    {
                        ViChart.Data[0, i] = globalVar.dVoltData[phase, i];
                        ViChart.Data[1, i] = globalVar.dCurrData[phase, i];
                    }
                }
                else if (phase == 1)
                {
                    v2.Color = Color.Chartreuse;
                    i2.Color = Color.Magenta;
                    v1.Visible = false;
                    i1.Visible = false;
                    v2.Visible = true;
                    i2.Visible = true;
                    v3.Visible = false;
                    i3.Visible = false;
                    for (int i = 0; i < ViChart.Data.Points; i++)
                    {
                        ViChart.Data[2, i] = globalVar.dVoltData[phase, i];
                        ViChart.Data[3, i] = globalVar.dCurrData[phase, i];
                    }
                }
                else if (phase == 2)
                {
                    v3.Color = Color.Red;
                    i3.Color = Color.Cyan;
                    v1.Visible = false;
                    i1.Visible = false;
                    v2.Visible = false;
                    i2.Visible = false;
                    v3.Visible = true;
                    i3.Visible = true;
                    for (int i = 0; i < ViChart.Data.Points; i++)
                    {
                        ViChart.Data[4, i] = globalVar.dVoltData[phase, i];
                        ViChart.Data[5, i] = globalVar.dCurrData[phase, i];
                    }
                }
            }
        }
        /// <summary>
        /// Plots the per-half-cycle RMS voltage and current of one phase as two series.
        /// </summary>
        public void DrawFlkVoltCurrCharts(int phase)
        {
            SeriesAttributes v = FlkVoltCurrChart.Series[0];
            SeriesAttributes i = FlkVoltCurrChart.Series[1];
            // The "all phases" value 3 and any higher value fall back to the last single phase
            // shown, because this chart holds only one voltage/current pair.
            if (phase > 2)
                phase = globalVar.iLastPhaseDisplay;

            // The count uses integer division, so a remainder is dropped; an iHalfCycleSize of
            // zero throws DivideByZeroException. For example, 12000 / 100 gives 120.
            int halfcyclecount = globalVar.iDATAFREQ / globalVar.iHalfCycleSize;
            // Only a count of exactly 120 selects the first label. Any other count shows the
            // 100-half-cycle text, whatever its real value.
            if (halfcyclecount == 120)
            {
                lblHcRmsValue.Text = "120 half cycles RMS values";
            }
            else
            {
                lblHcRmsValue.Text = "100 half cycles RMS value";
            }

            FlkVoltCurrChart.Data.Clear();
            FlkVoltCurrChart.Data.Series = 2;
            FlkVoltCurrChart.Data.Points = halfcyclecount;

            // Series 0 is always voltage and series 1 current. The phase changes only their
            // colours and the source row, and it uses the same colour scheme as the waveform
            // charts.
            if (phase == 0)
            {
                v.Color = Color.DeepSkyBlue;
                i.Color = Color.Yellow;
            }
            else if (phase == 1)
            {
                v.Color = Color.Chartreuse;
                i.Color = Color.Magenta;
            }
            else if (phase == 2)
            {
                v.Color = Color.Red;
                i.Color = Color.Cyan;
            }

            // Reads halfcyclecount entries from the phase row of dFlkHcVoltData and
            // dFlkHcCurrData, which must be at least that long.
            for (int c = 0; c < halfcyclecount; c++)
            {
                FlkVoltCurrChart.Data[0, c] = globalVar.dFlkHcVoltData[phase, c];
                FlkVoltCurrChart.Data[1, c] = globalVar.dFlkHcCurrData[phase, c];
            }
        }
        /// <summary>
        /// Draws the flicker-segment waveforms with the same six-series pairing and colours as
        /// DrawVoltCurrChart, but with no axis scaling. A phase outside 0 to 3 leaves the chart
        /// cleared and sized, with no data and its old colours and visibility.
        /// </summary>
        public void DrawFlkViCharts(int phase)
        {
            FlkViCharts.Data.Clear();
            FlkViCharts.Data.Series = 6;
            // Each series spans three segments, e.g. an iSegTotalPoints of 1000 gives 3000 points.
            // Each row of dFlkVoltData and dFlkCurrData must hold at least that many values.
            FlkViCharts.Data.Points = globalVar.iSegTotalPoints * 3;
            SeriesAttributes v1 = FlkViCharts.Series[0];
            SeriesAttributes i1 = FlkViCharts.Series[1];
            SeriesAttributes v2 = FlkViCharts.Series[2];
            SeriesAttributes i2 = FlkViCharts.Series[3];
            SeriesAttributes v3 = FlkViCharts.Series[4];
            SeriesAttributes i3 = FlkViCharts.Series[5];
            if (phase == 3)
            {
                v1.Visible = true;
                i1.Visible = true;
                v2.Visible = true;
                i2.Visible = true;
                v3.Visible = true;
                i3.Visible = true;
                v1.Color = Color.DeepSkyBlue;
                i1.Color = Color.Yellow;
                v2.Color = Color.Chartreuse;
                i2.Color = Color.Magenta;
                v3.Color = Color.Red;
                i3.Color = Color.Cyan;
                // The loop bound is iSegTotalPoints * 3 rather than Data.Points, so it matches the
                // count set above only while that field does not change between the two reads.
                for (int i = 0; i < globalVar.iSegTotalPoints * 3; i++)
                {
                    FlkViCharts.Data[0, i] = globalVar.dFlkVoltData[0, i];
                    FlkViCharts.Data[1, i] = globalVar.dFlkCurrData[0, i];
                    FlkViCharts.Data[2, i] = globalVar.dFlkVoltData[1, i];
                    FlkViCharts.Data[3, i] = globalVar.dFlkCurrData[1, i];
                    FlkViCharts.Data[4, i] = globalVar.dFlkVoltData[2, i];
                    FlkViCharts.Data[5, i] = globalVar.dFlkCurrData[2, i];
                }
            }
            else
            {
                if (phase == 0)
                {
                    v1.Color = Color.DeepSkyBlue;
                    i1.Color = Color.Yellow;
                    v1.Visible = true;
                    i1.Visible = true;
                    v2.Visible = false;
                    i2.Visible = false;
                    v3.Visible = false;
                    i3.Visible = false;
                    for (int i = 0; i < globalVar.iSegTotalPoints * 3; i++)
                    {
                        FlkViCharts.Data[0, i] = globalVar.dFlkVoltData[phase, i];
                        FlkViCharts.Data[1, i] = globalVar.dFlkCurrData[phase, i];
                    }
                }
                else if (phase == 1)
                {
                    v2.Color = Color.Chartreuse;
                    i2.Color = Color.Magenta;
                    v1.Visible = false;
                    i1.Visible = false;
                    v2.Visible = true;
                    i2.Visible = true;
                    v3.Visible = false;
                    i3.Visible = false;
                    for (int i = 0; i < globalVar.iSegTotalPoints * 3; i++)
                    {
                        FlkViCharts.Data[2, i] = globalVar.dFlkVoltData[phase, i];
                        FlkViCharts.Data[3, i] = globalVar.dFlkCurrData[phase, i];
                    }
                }
                else if (phase == 2)
                {
                    v3.Color = Color.Red;
                    i3.Color = Color.Cyan;
                    v1.Visible = false;
                    i1.Visible = false;
                    v2.Visible = false;
                    i2.Visible = false;
                    v3.Visible = true;
                    i3.Visible = true;
                    for (int i = 0; i < globalVar.iSegTotalPoints * 3; i++)
                    {
                        FlkViCharts.Data[4, i] = globalVar.dFlkVoltData[phase, i];
                        FlkViCharts.Data[5, i] = globalVar.dFlkCurrData[phase, i];
                    }
                }
            }
        }
        /// <summary>
        /// Fills the Pst chart (13 points) and the Plt chart (2 points) for one phase. Series 0 of
        /// each chart holds the measured values and series 1 a constant reference line.
        /// </summary>
        public void DrawPstPltCharts(int phase)
        {
            //clear previous plotted values
            FlkPstCharts.Data.Clear();
            FlkPltCharts.Data.Clear();

            FlkPstCharts.Data.Series = 2;
            FlkPstCharts.Data.Points = 13;

            FlkPltCharts.Data.Series = 2;
            FlkPltCharts.Data.Points = 2;

            SeriesAttributes sp = FlkPstCharts.Series[0];
            SeriesAttributes sp1 = FlkPstCharts.Series[1];
            // The reference series is drawn as a plain line with no markers, so it shows as a
            // horizontal limit. The measured series keeps whatever gallery and markers it already
            // had.
            sp1.Gallery = Gallery.Lines;
            sp1.MarkerShape = MarkerShape.None;

            SeriesAttributes sa = FlkPltCharts.Series[0];
            SeriesAttributes sa1 = FlkPltCharts.Series[1];
            sa1.Gallery = Gallery.Lines;          //Line Display
            sa1.MarkerShape = MarkerShape.None;   //No Markers

            // Axis labels and titles are set to white on both charts each time the method runs.
            FlkPstCharts.AxisX.TextColor = Color.White;
            FlkPstCharts.AxisY.TextColor = Color.White;

            FlkPltCharts.AxisX.TextColor = Color.White;
            FlkPltCharts.AxisY.TextColor = Color.White;
            FlkPstCharts.AxisX.Title.TextColor = Color.White;
            FlkPltCharts.AxisX.Title.TextColor = Color.White;
            FlkPstCharts.AxisY.Title.TextColor = Color.White;
            FlkPltCharts.AxisY.Title.TextColor = Color.White;

            sp1.Color = Color.Red;  //Point color
            sa1.Color = Color.Red;  //Point color
            // The phase fallback comes after the shared series setup and before the per-phase
            // colours and data reads, so it only affects which row and colours are used.
            if (phase > 2)
                phase = globalVar.iLastPhaseDisplay;

            if (phase == 0)
            {
                sp.Color = Color.Blue;
                sa.Color = Color.Blue;
            }
            else if (phase == 1)
            {
                sp.Color = Color.Green;
                sa.Color = Color.Green;
            }
            else if (phase == 2)
            {
                sp.Color = Color.DarkRed;
                sa.Color = Color.DarkRed;
            }

            // Writes the Pst reference value 1 into points 0 through 11.
            for (int i = 0; i < 12; i++)
            {
                FlkPstCharts.Data[1, i] = 1;
            }

            // Point i takes dTenPst entry i+1, so entry 0 of the row is never plotted. For
            // example, an iPstCount of 3 plots entries 1, 2 and 3 at points 0, 1 and 2. The count
            // must not exceed 13, the number of chart points.
            for (int i = 0; i < globalVar.iPstCount[phase]; i++)
            {
                FlkPstCharts.Data[0, i] = globalVar.dTenPst[phase, i + 1];
            }

            // Writes the Plt reference value 0.65 into both points, so the reference spans the
            // full chart width.
            for (int i = 0; i < 2; i++)
            {
                FlkPltCharts.Data[1, i] = 0.65;
            }

            // The loop runs once, so only point 0 gets the instantaneous Plt of the phase, and
            // point 1 of the measured series stays cleared.
            for (int i = 0; i < 1; i++)
            {
                FlkPltCharts.Data[0, i] = globalVar.dInstPlt[phase];
            }
        }

    }
}
