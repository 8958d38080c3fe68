/*
 * Sets up the harmonics and flicker tabs of the main form. Each method numbers and styles a 40-row
 * result grid, then sets the gallery type, titles, colours and fixed axis ranges on each chart.
 * Axis ranges come from the shared globalVar.dTestVolt, so it must hold the test voltage before
 * either method runs. Once the axes are set, each method calls the form's per-phase draw methods,
 * and the flicker setup also draws the three-cycle chart for globalVar.iLastPhaseDisplay. Both
 * methods end by clearing data from some of the charts.
 */
using System;
using System.Windows.Forms;
using ChartFX.WinForms;
using ChartFX.WinForms.Adornments;

namespace Hfa
{
	public partial class MainForm : Form
	{

		// Harmonics
		public void InitializeHarmChart()
		{
			// The program tab height comes from PACKETSIZE, and the voltage/current tab strip is
			// fixed at 24 pixels high. The same two lines are repeated in InitializeFlkChart, so
			// whichever method runs last sets the final size.
			TabProgram.ItemSize = new System.Drawing.Size(67, PACKETSIZE);
			TabCurrVoltChart.ItemSize = new System.Drawing.Size(67, 24);

			// Adds rows for 1 through 39. The next loop indexes rows 0 to 39, so the grid must
			// hold at least 40 rows by then or Rows[i] throws. It writes harmonic numbers 1 to 40
			// into the first column.
			for (int j = 1; j < 40; j++)
			{
				this.dataGridViewHarm.Rows.Add(j);
			}
			for (int i = 0; i < 40; i++)
			{
				dataGridViewHarm.Rows[i].Cells[0].Value = i + 1;
			}

			// Column headers corrections
			foreach (DataGridViewColumn col in this.dataGridViewHarm.Columns)
			{
				// Sorting is turned off so the rows always stay in harmonic order.
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			// No row resizing
			this.dataGridViewHarm.AllowUserToResizeRows = false;

			this.dataGridViewHarm.AllowUserToAddRows = false;
			this.dataGridViewHarm.RowHeadersVisible = false;

			// No Column resizing
			dataGridViewHarm.Columns[0].Resizable = DataGridViewTriState.False;
			// Every index from 0 to 8 is used, so the grid must have at least nine columns.
			dataGridViewHarm.Columns[1].Resizable = DataGridViewTriState.False;
			dataGridViewHarm.Columns[2].Resizable = DataGridViewTriState.False;
			dataGridViewHarm.Columns[3].Resizable = DataGridViewTriState.False;
			dataGridViewHarm.Columns[4].Resizable = DataGridViewTriState.False;
			dataGridViewHarm.Columns[5].Resizable = DataGridViewTriState.False;
			dataGridViewHarm.Columns[6].Resizable = DataGridViewTriState.False;
			dataGridViewHarm.Columns[7].Resizable = DataGridViewTriState.False;
			dataGridViewHarm.Columns[8].Resizable = DataGridViewTriState.False;

			dataGridViewHarm.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			// The header back colour only shows once EnableHeadersVisualStyles is false, which the
			// next line sets.
			dataGridViewHarm.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewHarm.EnableHeadersVisualStyles = false;
			dataGridViewHarm.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewHarm.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewHarm.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			// Pins the grid to exactly 40 rows after user row adding has been turned off.
			dataGridViewHarm.RowCount = 40;
			dataGridViewHarm.DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;

			ViChart.Gallery = Gallery.Lines;
			ViChart.LegendBox.Visible = false;
			ViChart.AxisY.Title.Text = "Voltage (Volts)";
			// The six series form three phase pairs. Even indexes are voltage traces on the
			// primary Y axis, and odd indexes are current traces bound to the secondary AxisY2.
			ViChart.Data.Series = 6;
			SeriesAttributes s1_1 = ViChart.Series[0];
			s1_1.Gallery = Gallery.Lines;
			// A test voltage below 150 gives a ±200 V range, and anything else gives ±400 V. For
			// example, 120 gives ±200 and 230 gives ±400.
			if (globalVar.dTestVolt < 150.0)
			{
				s1_1.AxisY.Min = -200;
				s1_1.AxisY.Max = 200;
			}
			else
			{
				s1_1.AxisY.Min = -400;
				s1_1.AxisY.Max = 400;
			}
			s1_1.AxisY.TextColor = System.Drawing.Color.White;
			s1_1.AxisX.TextColor = System.Drawing.Color.White;
			s1_1.AxisY.Step = 0.0;


			SeriesAttributes s2_1 = ViChart.Series[1];
			// All three current series share AxisY2, so each of them writes the same ±20 A range
			// to it.
			s2_1.AxisY = ViChart.AxisY2;
			s2_1.Gallery = Gallery.Lines;
			s2_1.AxisY.Min = -20;
			s2_1.AxisY.Max = 20;
			s2_1.AxisY.TextColor = System.Drawing.Color.White;
			s2_1.AxisY.Step = 0.0;

			SeriesAttributes s1_2 = ViChart.Series[2];
			s1_2.Gallery = Gallery.Lines;
			if (globalVar.dTestVolt < 150.0)
			{
				s1_2.AxisY.Min = -200;
				s1_2.AxisY.Max = 200;
			}
			else
			{
				s1_2.AxisY.Min = -400;
				s1_2.AxisY.Max = 400;
			}
			s1_2.AxisY.TextColor = System.Drawing.Color.White;
			s1_2.AxisX.TextColor = System.Drawing.Color.White;
			s1_2.AxisY.Step = 0.0;


			SeriesAttributes s2_2 = ViChart.Series[3];
			s2_2.AxisY = ViChart.AxisY2;
			s2_2.Gallery = Gallery.Lines;
			s2_2.AxisY.Min = -20;
			s2_2.AxisY.Max = 20;
			s2_2.AxisY.TextColor = System.Drawing.Color.White;
			s2_2.AxisY.Step = 0.0;

			SeriesAttributes s1_3 = ViChart.Series[4];
			s1_3.Gallery = Gallery.Lines;
			if (globalVar.dTestVolt < 150.0)
			{
				s1_3.AxisY.Min = -200;
				s1_3.AxisY.Max = 200;
			}
			else
			{
				s1_3.AxisY.Min = -400;
				s1_3.AxisY.Max = 400;
			}
			s1_3.AxisY.TextColor = System.Drawing.Color.White;
			s1_3.AxisX.TextColor = System.Drawing.Color.White;
			s1_3.AxisY.Step = 0.0;

			SeriesAttributes s2_3 = ViChart.Series[5];
			s2_3.AxisY = ViChart.AxisY2;
			s2_3.Gallery = Gallery.Lines;
			s2_3.AxisY.Min = -20;
			s2_3.AxisY.Max = 20;
			s2_3.AxisY.TextColor = System.Drawing.Color.White;
			s2_3.AxisY.Step = 0.0;

			// The secondary axis title is set only after all series are bound to AxisY2.
			ViChart.AxisY2.Title.Text = "Current (Amps)";
			ViChart.AxisY2.Title.TextColor = System.Drawing.Color.White;
			ViChart.AxisY.Title.TextColor = System.Drawing.Color.White;

			// Char 1
			for (int i = 0; i < 3; i++)
			{
				// Draws phases 0, 1 and 2, after every axis range and colour above is in place.
				DrawVoltCurrChart(i);
			}

			// The current spectrum is set to bars on its first series and drawn in yellow. The
			// voltage spectrum below sets its gallery on the whole chart and uses deep sky blue.
			HarmCurrChart.Series[0].Gallery = Gallery.Bar;
			HarmCurrChart.LegendBox.Visible = false;
			HarmCurrChart.AxisY.Title.Text = "Current RMS (Amps)";
			HarmCurrChart.AxisX.Title.Text = "Harmonic #";
			HarmCurrChart.AxisY.Title.TextColor = System.Drawing.Color.White;

			HarmCurrChart.AxisX.TextColor = System.Drawing.Color.White;
			HarmCurrChart.AxisY.TextColor = System.Drawing.Color.White;
			HarmCurrChart.AxisY2.TextColor = System.Drawing.Color.White;
			HarmCurrChart.AxisX.Title.TextColor = System.Drawing.Color.White;
			HarmCurrChart.Series[0].Color = System.Drawing.Color.Yellow;

			HarmVoltChart.Gallery = Gallery.Bar;
			HarmVoltChart.LegendBox.Visible = false;
			HarmVoltChart.AxisY.Title.Text = "Voltage RMS (Volts)";
			HarmVoltChart.AxisX.Title.Text = "Harmonic #";
			HarmVoltChart.AxisY.Title.TextColor = System.Drawing.Color.White;

			HarmVoltChart.AxisX.TextColor = System.Drawing.Color.White;
			HarmVoltChart.AxisY.TextColor = System.Drawing.Color.White;
			HarmVoltChart.AxisY2.TextColor = System.Drawing.Color.White;
			HarmVoltChart.AxisX.Title.TextColor = System.Drawing.Color.White;
			HarmVoltChart.Series[0].Color = System.Drawing.Color.DeepSkyBlue;

			// Reapplies the chart's primary Y range. Above 200 it is ±400 and below 150 it is
			// ±200. From 150 to 200 neither branch runs, so the earlier settings stay; for
			// example, 180 keeps what was set before.
			if (globalVar.dTestVolt > 200.0)
			{
				ViChart.AxisY.Min = -400;
				ViChart.AxisY.Max = 400;
				ViChart.AxisY.Step = 0.0;
			}
			else if (globalVar.dTestVolt < 150.0)
			{
				ViChart.AxisY.Min = -200;
				ViChart.AxisY.Max = 200;
				ViChart.AxisY.Step = 0.0;
			}
			// Clears the data of these two charts as the last step, after the per-phase draw
			// calls.
			HarmCurrChart.Data.Clear();
			ViChart.Data.Clear();
		}

		// Flicker Chart Initialization with Max/Min by Test Voltage
		public void InitializeFlkChart()
		{
			// Uses the same tab sizing and row numbering as the harmonics grid, and the same
			// 40-row precondition applies to dataGridViewFlicker.
			TabProgram.ItemSize = new System.Drawing.Size(67, PACKETSIZE);
			TabCurrVoltChart.ItemSize = new System.Drawing.Size(67, 24);

			for (int j = 1; j < 40; j++)
			{
				dataGridViewFlicker.Rows.Add(j);
			}
			for (int i = 0; i < 40; i++)
			{
				dataGridViewFlicker.Rows[i].Cells[0].Value = i + 1;
			}

			// Column headers corrections
			foreach (DataGridViewColumn col in dataGridViewFlicker.Columns)
			{
				col.SortMode = DataGridViewColumnSortMode.NotSortable;
			}

			// No row resizing
			dataGridViewFlicker.AllowUserToResizeRows = false;

			dataGridViewFlicker.AllowUserToAddRows = false;
			dataGridViewFlicker.RowHeadersVisible = false;

			// No Column resizing
			dataGridViewFlicker.Columns[0].Resizable = DataGridViewTriState.False;
			// Only columns 0 and 1 are fixed and centred, so this grid needs at least two columns.
			dataGridViewFlicker.Columns[1].Resizable = DataGridViewTriState.False;

			dataGridViewFlicker.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewFlicker.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.LightBlue;
			dataGridViewFlicker.EnableHeadersVisualStyles = false;
			dataGridViewFlicker.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewFlicker.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewFlicker.RowsDefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewFlicker.DefaultCellStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewFlicker.RowCount = 40;
			dataGridViewFlicker.DefaultCellStyle.BackColor = System.Drawing.Color.LightCyan;

			// Two series: the voltage trace on the primary axis and the current trace on AxisY2.
			FlkVoltCurrChart.Gallery = Gallery.Lines;
			FlkVoltCurrChart.LegendBox.Visible = false;
			FlkVoltCurrChart.AxisY.Title.Text = "Voltage (dc-dmax)";
			FlkVoltCurrChart.Data.Series = 2;
			FlkVoltCurrChart.AxisY2.Title.Text = "Current (rms)";
			FlkVoltCurrChart.AxisY2.Title.TextColor = System.Drawing.Color.White;
			FlkVoltCurrChart.AxisY.Title.TextColor = System.Drawing.Color.White;

			SeriesAttributes s1 = FlkVoltCurrChart.Series[0];
			s1.Gallery = Gallery.Lines;
			s1.AxisY.TextColor = System.Drawing.Color.White;
			s1.AxisX.TextColor = System.Drawing.Color.White;
			// A narrow voltage window is chosen by band, using strict bounds. For example, 230
			// gives 222 to 232, 200 gives 190 to 202, and 115 gives 110 to 122. Values outside
			// every band, such as 240 or exactly 222, leave the axis range untouched.
			if (globalVar.dTestVolt > 222.0 && globalVar.dTestVolt < 232.0)
			{
				s1.AxisY.Min = 222;
				s1.AxisY.Max = 232;
				s1.AxisY.Step = 0.0;
			}
			else if (globalVar.dTestVolt > 190.0 && globalVar.dTestVolt < 202.0)
			{
				s1.AxisY.Min = 190;
				s1.AxisY.Max = 202;
				s1.AxisY.Step = 0.0;
			}
			else if (globalVar.dTestVolt > 110.0 && globalVar.dTestVolt < 122.0)
			{
				s1.AxisY.Min = 110;
				s1.AxisY.Max = 122;
				s1.AxisY.Step = 0.0;
			}

			SeriesAttributes s2 = FlkVoltCurrChart.Series[1];
			s2.AxisY = FlkVoltCurrChart.AxisY2;
			s2.Gallery = Gallery.Lines;
			// Current starts at 0 because this trace holds rms values, unlike the ±20 A waveform
			// axes.
			s2.AxisY.Min = 0;
			s2.AxisY.Max = 20;
			s2.AxisY.TextColor = System.Drawing.Color.White;
			s2.AxisY.Step = 0.0;

			// Char 1
			for (int i = 0; i < 3; i++)
			{
				// Draws phases 0 to 2 once the two-series chart is configured.
				DrawFlkVoltCurrCharts(i);
			}

			// The three-cycle chart repeats the ViChart layout: six series in voltage/current
			// pairs for three phases.
			FlkViCharts.Gallery = Gallery.Lines;
			FlkViCharts.LegendBox.Visible = false;
			FlkViCharts.AxisY.Title.Text = "Voltage (Volts)";
			FlkViCharts.Data.Series = 6;
			FlkViCharts.AxisY2.Title.Text = "Current (Amps)";
			FlkViCharts.AxisY2.Title.TextColor = System.Drawing.Color.White;
			FlkViCharts.AxisY.Title.TextColor = System.Drawing.Color.White;

			SeriesAttributes ks1_1 = FlkViCharts.Series[0];
			ks1_1.Gallery = Gallery.Lines;
			if (globalVar.dTestVolt < 150.0)
			{
				ks1_1.AxisY.Min = -200;
				ks1_1.AxisY.Max = 200;
			}
			else
			{
				ks1_1.AxisY.Min = -400;
				ks1_1.AxisY.Max = 400;
			}
			ks1_1.AxisY.TextColor = System.Drawing.Color.White;
			ks1_1.AxisX.TextColor = System.Drawing.Color.White;
			ks1_1.AxisY.Step = 0.0;


			SeriesAttributes ks2_1 = FlkViCharts.Series[1];
			ks2_1.AxisY = FlkViCharts.AxisY2;
			ks2_1.Gallery = Gallery.Lines;
			ks2_1.AxisY.Min = -20;
			ks2_1.AxisY.Max = 20;
			ks2_1.AxisY.TextColor = System.Drawing.Color.White;
			ks2_1.AxisY.Step = 0.0;

			SeriesAttributes ks1_2 = FlkViCharts.Series[2];
			ks1_2.Gallery = Gallery.Lines;
			if (globalVar.dTestVolt < 150.0)
			{
				ks1_2.AxisY.Min = -200;
				ks1_2.AxisY.Max = 200;
			}
			else
			{
				ks1_2.AxisY.Min = -400;
				ks1_2.AxisY.Max = 400;
			}
			ks1_2.AxisY.TextColor = System.Drawing.Color.White;
			ks1_2.AxisX.TextColor = System.Drawing.Color.White;
			ks1_2.AxisY.Step = 0.0;


			SeriesAttributes ks2_2 = FlkViCharts.Series[3];
			ks2_2.AxisY = FlkViCharts.AxisY2;
			ks2_2.Gallery = Gallery.Lines;
			ks2_2.AxisY.Min = -20;
			ks2_2.AxisY.Max = 20;
			ks2_2.AxisY.TextColor = System.Drawing.Color.White;
			ks2_2.AxisY.Step = 0.0;

			SeriesAttributes ks1_3 = FlkViCharts.Series[4];
			ks1_3.Gallery = Gallery.Lines;
			// Unlike the other two voltage series, the third one is always ±400 V, whatever the
			// test voltage.
			ks1_3.AxisY.Min = -400;
			ks1_3.AxisY.Max = 400;
			ks1_3.AxisY.TextColor = System.Drawing.Color.White;
			ks1_3.AxisX.TextColor = System.Drawing.Color.White;
			ks1_3.AxisY.Step = 0.0;


			SeriesAttributes ks2_3 = FlkViCharts.Series[5];
			ks2_3.AxisY = FlkViCharts.AxisY2;
			ks2_3.Gallery = Gallery.Lines;
			ks2_3.AxisY.Min = -20;
			ks2_3.AxisY.Max = 20;
			ks2_3.AxisY.TextColor = System.Drawing.Color.White;
			ks2_3.AxisY.Step = 0.0;

			// Same rule as the harmonics chart, applied here to the first voltage series: above
			// 200 gives ±400, below 150 gives ±200, and 150 to 200 keeps the earlier value.
			if (globalVar.dTestVolt > 200.0)
			{
				ks1_1.AxisY.Min = -400;
				ks1_1.AxisY.Max = 400;
				ks1_1.AxisY.Step = 0.0;
			}
			else if (globalVar.dTestVolt < 150.0)
			{
				ks1_1.AxisY.Min = -200;
				ks1_1.AxisY.Max = 200;
				ks1_1.AxisY.Step = 0.0;
			}

			// Draws the three-cycle chart for the last phase the user displayed, which is held in
			// globalVar.
			DrawFlkViCharts(globalVar.iLastPhaseDisplay);

			
			for (int i = 0; i < 3; i++)
			{
				// Draws the three phase charts a second time, after the three-cycle chart has been
				// drawn.
				DrawFlkVoltCurrCharts(i);
			}
			
			//flicker
			tableLayoutPanelPstPltChart.Width = 355;
			// The Pst/Plt panel gets a fixed 355×225 size here, which overrides its designer size.
			tableLayoutPanelPstPltChart.Height = 225;

			// Pst and Plt bar charts each use one series.
			FlkPstCharts.Gallery = Gallery.Bar;
			FlkPstCharts.LegendBox.Visible = false;
			FlkPstCharts.AxisY.Title.Text = "Pst Reading";
			FlkPstCharts.AxisX.Title.Text = "Pst #";
			FlkPstCharts.Data.Series = 1;
			FlkPstCharts.AxisY.Title.TextColor = System.Drawing.Color.Blue;
			FlkPstCharts.AxisX.TextColor = System.Drawing.Color.Wheat;

			FlkPltCharts.Gallery = Gallery.Bar;
			FlkPltCharts.LegendBox.Visible = false;
			FlkPltCharts.AxisY.Title.Text = "Plt Reading";
			FlkPltCharts.AxisX.Title.Text = "Plt #";
			FlkPltCharts.Data.Series = 1;
			FlkPltCharts.AxisY.Title.TextColor = System.Drawing.Color.Blue;
			FlkPltCharts.AxisX.TextColor = System.Drawing.Color.Wheat;

			SeriesAttributes s1_p = FlkPstCharts.Series[0];
			s1_p.Gallery = Gallery.Bar;
			// Both readings are plotted on a fixed 0 to 2 scale with one decimal on the labels.
			// For example, a reading of 1.25 sits just above the 1.2 gridline.
			s1_p.AxisY.Min = 0;
			s1_p.AxisY.Max = 2;
			s1_p.AxisY.Step = 0.0;
			s1_p.AxisY.LabelsFormat.Decimals = 1;
			s1_p.AxisY.TextColor = System.Drawing.Color.White;
			s1_p.AxisX.TextColor = System.Drawing.Color.White;

			SeriesAttributes s1_t = FlkPltCharts.Series[0];
			s1_t.Gallery = Gallery.Bar;
			s1_t.AxisY.Min = 0;
			s1_t.AxisY.Max = 2;
			s1_t.AxisY.Step = 0.0;
			s1_t.AxisY.LabelsFormat.Decimals = 1;
			s1_t.AxisY.TextColor = System.Drawing.Color.White;
			s1_t.AxisX.TextColor = System.Drawing.Color.White;

			// Empties both bar charts so they start with no bars.
			FlkPstCharts.Data.Clear();
			FlkPltCharts.Data.Clear();
		}
	}
}
