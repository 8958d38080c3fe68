/*
 * Sets layout, styling and event wiring for flicker readouts and charts, the report tab, status
 * strip, navigation buttons and menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Media;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm : Form
    {

        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            ChartFX.WinForms.Adornments.GradientBackground gradientBackground1 = new ChartFX.WinForms.Adornments.GradientBackground();
            ChartFX.WinForms.SeriesAttributes seriesAttributes1 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes2 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.Adornments.GradientBackground gradientBackground2 = new ChartFX.WinForms.Adornments.GradientBackground();
            ChartFX.WinForms.SeriesAttributes seriesAttributes3 = new ChartFX.WinForms.SeriesAttributes();
            ChartFX.WinForms.SeriesAttributes seriesAttributes4 = new ChartFX.WinForms.SeriesAttributes();
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            // this.tableLayoutPanelFlkMeas2
            // 
            this.tableLayoutPanelFlkMeas2.Size = new System.Drawing.Size(138, 511);
            this.tableLayoutPanelFlkMeas2.TabIndex = 4;
            // 
            // lblFlkMeasInRushPeak
            // 
            this.lblFlkMeasInRushPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasInRushPeak.AutoSize = true;
            this.lblFlkMeasInRushPeak.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasInRushPeak.Location = new System.Drawing.Point(3, 217);
            this.lblFlkMeasInRushPeak.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasInRushPeak.Name = "lblFlkMeasInRushPeak";
            this.lblFlkMeasInRushPeak.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasInRushPeak.TabIndex = 29;
            this.lblFlkMeasInRushPeak.Text = "I (rms) Pk";
            this.lblFlkMeasInRushPeak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasInRushPeak
            // 
            this.txtFlkMeasInRushPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasInRushPeak.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasInRushPeak.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasInRushPeak.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasInRushPeak.Location = new System.Drawing.Point(69, 219);
            this.txtFlkMeasInRushPeak.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasInRushPeak.Name = "txtFlkMeasInRushPeak";
            this.txtFlkMeasInRushPeak.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasInRushPeak.TabIndex = 28;
            this.txtFlkMeasInRushPeak.Text = "000.00";
            this.txtFlkMeasInRushPeak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFlkMeasVoltRms
            // 
            this.txtFlkMeasVoltRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasVoltRms.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasVoltRms.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasVoltRms.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasVoltRms.Location = new System.Drawing.Point(69, 41);
            this.txtFlkMeasVoltRms.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasVoltRms.Name = "txtFlkMeasVoltRms";
            this.txtFlkMeasVoltRms.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasVoltRms.TabIndex = 1;
            this.txtFlkMeasVoltRms.Text = "000.00";
            this.txtFlkMeasVoltRms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFlkMeasCurrRms
            // 
            this.txtFlkMeasCurrRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasCurrRms.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasCurrRms.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasCurrRms.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasCurrRms.Location = new System.Drawing.Point(69, 77);
            this.txtFlkMeasCurrRms.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasCurrRms.Name = "txtFlkMeasCurrRms";
            this.txtFlkMeasCurrRms.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasCurrRms.TabIndex = 2;
            this.txtFlkMeasCurrRms.Text = "000.00";
            this.txtFlkMeasCurrRms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasVoltRms
            // 
            this.lblFlkMeasVoltRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasVoltRms.AutoSize = true;
            this.lblFlkMeasVoltRms.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFlkMeasVoltRms.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasVoltRms.Location = new System.Drawing.Point(3, 39);
            this.lblFlkMeasVoltRms.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasVoltRms.Name = "lblFlkMeasVoltRms";
            this.lblFlkMeasVoltRms.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasVoltRms.TabIndex = 5;
            this.lblFlkMeasVoltRms.Text = "V (rms)";
            this.lblFlkMeasVoltRms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlkMeasCurrRms
            // 
            this.lblFlkMeasCurrRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasCurrRms.AutoSize = true;
            this.lblFlkMeasCurrRms.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblFlkMeasCurrRms.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasCurrRms.Location = new System.Drawing.Point(3, 75);
            this.lblFlkMeasCurrRms.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasCurrRms.Name = "lblFlkMeasCurrRms";
            this.lblFlkMeasCurrRms.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasCurrRms.TabIndex = 6;
            this.lblFlkMeasCurrRms.Text = "I (rms)";
            this.lblFlkMeasCurrRms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBoxFlkTestNumber
            // 
            this.groupBoxFlkTestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkMeas2.SetColumnSpan(this.groupBoxFlkTestNumber, 2);
            this.groupBoxFlkTestNumber.Controls.Add(this.tableLayoutPanelFlkTestNumber);
            this.groupBoxFlkTestNumber.ForeColor = System.Drawing.Color.White;
            this.groupBoxFlkTestNumber.Location = new System.Drawing.Point(0, 0);
            this.groupBoxFlkTestNumber.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxFlkTestNumber.Name = "groupBoxFlkTestNumber";
            this.groupBoxFlkTestNumber.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxFlkTestNumber.Size = new System.Drawing.Size(138, 36);
            this.groupBoxFlkTestNumber.TabIndex = 23;
            this.groupBoxFlkTestNumber.TabStop = false;
            // 
            // tableLayoutPanelFlkTestNumber
            // 
            this.tableLayoutPanelFlkTestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkTestNumber.ColumnCount = 2;
            this.tableLayoutPanelFlkTestNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlkTestNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlkTestNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFlkTestNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFlkTestNumber.Controls.Add(this.lblFTestNumber, 0, 0);
            this.tableLayoutPanelFlkTestNumber.Controls.Add(this.lblFlkTestNumber, 1, 0);
            this.tableLayoutPanelFlkTestNumber.Location = new System.Drawing.Point(3, 10);
            this.tableLayoutPanelFlkTestNumber.Name = "tableLayoutPanelFlkTestNumber";
            this.tableLayoutPanelFlkTestNumber.RowCount = 1;
            this.tableLayoutPanelFlkTestNumber.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFlkTestNumber.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanelFlkTestNumber.Size = new System.Drawing.Size(132, 23);
            this.tableLayoutPanelFlkTestNumber.TabIndex = 0;
            // 
            // lblFTestNumber
            // 
            this.lblFTestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFTestNumber.AutoSize = true;
            this.lblFTestNumber.Location = new System.Drawing.Point(3, 0);
            this.lblFTestNumber.Name = "lblFTestNumber";
            this.lblFTestNumber.Size = new System.Drawing.Size(60, 23);
            this.lblFTestNumber.TabIndex = 0;
            this.lblFTestNumber.Text = "Test #";
            this.lblFTestNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlkTestNumber
            // 
            this.lblFlkTestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkTestNumber.AutoSize = true;
            this.lblFlkTestNumber.Location = new System.Drawing.Point(69, 0);
            this.lblFlkTestNumber.Name = "lblFlkTestNumber";
            this.lblFlkTestNumber.Size = new System.Drawing.Size(60, 23);
            this.lblFlkTestNumber.TabIndex = 1;
            this.lblFlkTestNumber.Text = "001";
            this.lblFlkTestNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFlkSimulationMode
            // 
            this.lblFlkSimulationMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkSimulationMode.AutoSize = true;
            this.tableLayoutPanelFlkMeas2.SetColumnSpan(this.lblFlkSimulationMode, 2);
            this.lblFlkSimulationMode.Font = new System.Drawing.Font("Arial", 14.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFlkSimulationMode.ForeColor = System.Drawing.Color.Red;
            this.lblFlkSimulationMode.Location = new System.Drawing.Point(3, 361);
            this.lblFlkSimulationMode.Name = "lblFlkSimulationMode";
            this.lblFlkSimulationMode.Size = new System.Drawing.Size(132, 77);
            this.lblFlkSimulationMode.TabIndex = 24;
            this.lblFlkSimulationMode.Text = "Simulation Mode";
            this.lblFlkSimulationMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanelFlkLogo
            // 
            this.tableLayoutPanelFlkLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelFlkLogo.ColumnCount = 1;
            this.tableLayoutPanelFlkMeas2.SetColumnSpan(this.tableLayoutPanelFlkLogo, 2);
            this.tableLayoutPanelFlkLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlkLogo.Location = new System.Drawing.Point(3, 441);
            this.tableLayoutPanelFlkLogo.Name = "tableLayoutPanelFlkLogo";
            this.tableLayoutPanelFlkLogo.RowCount = 1;
            this.tableLayoutPanelFlkLogo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlkLogo.Size = new System.Drawing.Size(132, 67);
            this.tableLayoutPanelFlkLogo.TabIndex = 25;
            // 
            // lblFlkMeasVthd
            // 
            this.lblFlkMeasVthd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasVthd.AutoSize = true;
            this.lblFlkMeasVthd.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasVthd.Location = new System.Drawing.Point(3, 181);
            this.lblFlkMeasVthd.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasVthd.Name = "lblFlkMeasVthd";
            this.lblFlkMeasVthd.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasVthd.TabIndex = 15;
            this.lblFlkMeasVthd.Text = "V-THD (%)";
            this.lblFlkMeasVthd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasVthd
            // 
            this.txtFlkMeasVthd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasVthd.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasVthd.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasVthd.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasVthd.Location = new System.Drawing.Point(69, 183);
            this.txtFlkMeasVthd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasVthd.Name = "txtFlkMeasVthd";
            this.txtFlkMeasVthd.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasVthd.TabIndex = 4;
            this.txtFlkMeasVthd.Text = "000.00";
            this.txtFlkMeasVthd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtFlkMeasPowerW
            // 
            this.txtFlkMeasPowerW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasPowerW.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasPowerW.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasPowerW.Location = new System.Drawing.Point(69, 146);
            this.txtFlkMeasPowerW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasPowerW.Name = "txtFlkMeasPowerW";
            this.txtFlkMeasPowerW.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasPowerW.TabIndex = 3;
            this.txtFlkMeasPowerW.Text = "000.00";
            this.txtFlkMeasPowerW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasPowerW
            // 
            this.lblFlkMeasPowerW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasPowerW.AutoSize = true;
            this.lblFlkMeasPowerW.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasPowerW.Location = new System.Drawing.Point(3, 144);
            this.lblFlkMeasPowerW.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasPowerW.Name = "lblFlkMeasPowerW";
            this.lblFlkMeasPowerW.Size = new System.Drawing.Size(60, 31);
            this.lblFlkMeasPowerW.TabIndex = 14;
            this.lblFlkMeasPowerW.Text = "Pwr (W)";
            this.lblFlkMeasPowerW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlkMeasCurrPeak
            // 
            this.lblFlkMeasCurrPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasCurrPeak.AutoSize = true;
            this.lblFlkMeasCurrPeak.ForeColor = System.Drawing.Color.White;
            this.lblFlkMeasCurrPeak.Location = new System.Drawing.Point(3, 108);
            this.lblFlkMeasCurrPeak.Name = "lblFlkMeasCurrPeak";
            this.lblFlkMeasCurrPeak.Size = new System.Drawing.Size(60, 33);
            this.lblFlkMeasCurrPeak.TabIndex = 26;
            this.lblFlkMeasCurrPeak.Text = "I (Peak)";
            this.lblFlkMeasCurrPeak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasCurrPeak
            // 
            this.txtFlkMeasCurrPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasCurrPeak.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasCurrPeak.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasCurrPeak.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasCurrPeak.Location = new System.Drawing.Point(69, 111);
            this.txtFlkMeasCurrPeak.Name = "txtFlkMeasCurrPeak";
            this.txtFlkMeasCurrPeak.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasCurrPeak.TabIndex = 27;
            this.txtFlkMeasCurrPeak.Text = "000.00";
            this.txtFlkMeasCurrPeak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanelFlkCharts
            // 
            this.tableLayoutPanelFlkCharts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkCharts.ColumnCount = 3;
            this.tableLayoutPanelFlkCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 51.84042F));
            this.tableLayoutPanelFlkCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23.00159F));
            this.tableLayoutPanelFlkCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.15799F));
            this.tableLayoutPanelFlkCharts.Controls.Add(this.tableLayoutPanelFlkPhase, 0, 0);
            this.tableLayoutPanelFlkCharts.Controls.Add(this.FlkVoltCurrChart, 0, 2);
            this.tableLayoutPanelFlkCharts.Controls.Add(this.lblHcRmsValue, 0, 1);
            this.tableLayoutPanelFlkCharts.Controls.Add(this.lblSteadyStateVoltage, 1, 1);
            this.tableLayoutPanelFlkCharts.Controls.Add(this.txtSteadyStateVoltage, 2, 1);
            this.tableLayoutPanelFlkCharts.Controls.Add(this.tabControlFlk3CycPstPlt, 0, 3);
            this.tableLayoutPanelFlkCharts.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelFlkCharts.Name = "tableLayoutPanelFlkCharts";
            this.tableLayoutPanelFlkCharts.RowCount = 5;
            this.tableLayoutPanelFlicker.SetRowSpan(this.tableLayoutPanelFlkCharts, 2);
            this.tableLayoutPanelFlkCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanelFlkCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanelFlkCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 41.5F));
            this.tableLayoutPanelFlkCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.tableLayoutPanelFlkCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.5F));
            this.tableLayoutPanelFlkCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFlkCharts.Size = new System.Drawing.Size(369, 511);
            this.tableLayoutPanelFlkCharts.TabIndex = 5;
            // 
            // tableLayoutPanelFlkPhase
            // 
            this.tableLayoutPanelFlkPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkPhase.ColumnCount = 2;
            this.tableLayoutPanelFlkCharts.SetColumnSpan(this.tableLayoutPanelFlkPhase, 3);
            this.tableLayoutPanelFlkPhase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanelFlkPhase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelFlkPhase.Controls.Add(this.lblFlkPhase, 0, 0);
            this.tableLayoutPanelFlkPhase.Controls.Add(this.comboBoxFlkPhase, 1, 0);
            this.tableLayoutPanelFlkPhase.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelFlkPhase.Name = "tableLayoutPanelFlkPhase";
            this.tableLayoutPanelFlkPhase.RowCount = 1;
            this.tableLayoutPanelFlkPhase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFlkPhase.Size = new System.Drawing.Size(363, 24);
            this.tableLayoutPanelFlkPhase.TabIndex = 0;
            // 
            // lblFlkPhase
            // 
            this.lblFlkPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkPhase.AutoSize = true;
            this.lblFlkPhase.ForeColor = System.Drawing.Color.White;
            this.lblFlkPhase.Location = new System.Drawing.Point(3, 0);
            this.lblFlkPhase.Name = "lblFlkPhase";
            this.lblFlkPhase.Size = new System.Drawing.Size(266, 24);
            this.lblFlkPhase.TabIndex = 3;
            this.lblFlkPhase.Text = "Phase Selection";
            this.lblFlkPhase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBoxFlkPhase
            // 
            this.comboBoxFlkPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFlkPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFlkPhase.FormattingEnabled = true;
            this.comboBoxFlkPhase.Items.AddRange(new object[] {
            "Phase A",
            "Phase B",
            "Phase C",
            "All Phases"});
            this.comboBoxFlkPhase.Location = new System.Drawing.Point(275, 5);
            this.comboBoxFlkPhase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.comboBoxFlkPhase.Name = "comboBoxFlkPhase";
            this.comboBoxFlkPhase.Size = new System.Drawing.Size(85, 23);
            this.comboBoxFlkPhase.TabIndex = 2;
            this.comboBoxFlkPhase.SelectedIndexChanged += new System.EventHandler(this.comboBoxHarmFlkPhase_SelectedIndexChanged);
            // 
            // lblHcRmsValue
            // 
            this.lblHcRmsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHcRmsValue.AutoSize = true;
            this.lblHcRmsValue.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblHcRmsValue.ForeColor = System.Drawing.SystemColors.Window;
            this.lblHcRmsValue.Location = new System.Drawing.Point(3, 33);
            this.lblHcRmsValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblHcRmsValue.Name = "lblHcRmsValue";
            this.lblHcRmsValue.Size = new System.Drawing.Size(185, 24);
            this.lblHcRmsValue.TabIndex = 7;
            this.lblHcRmsValue.Text = "100 half cycles rms values";
            this.lblHcRmsValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSteadyStateVoltage
            // 
            this.lblSteadyStateVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSteadyStateVoltage.AutoSize = true;
            this.lblSteadyStateVoltage.ForeColor = System.Drawing.Color.White;
            this.lblSteadyStateVoltage.Location = new System.Drawing.Point(194, 33);
            this.lblSteadyStateVoltage.Margin = new System.Windows.Forms.Padding(3);
            this.lblSteadyStateVoltage.Name = "lblSteadyStateVoltage";
            this.lblSteadyStateVoltage.Size = new System.Drawing.Size(78, 24);
            this.lblSteadyStateVoltage.TabIndex = 9;
            this.lblSteadyStateVoltage.Text = "S. S. Voltage";
            this.lblSteadyStateVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtSteadyStateVoltage
            // 
            this.txtSteadyStateVoltage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSteadyStateVoltage.BackColor = System.Drawing.Color.Black;
            this.txtSteadyStateVoltage.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSteadyStateVoltage.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtSteadyStateVoltage.Location = new System.Drawing.Point(278, 33);
            this.txtSteadyStateVoltage.Name = "txtSteadyStateVoltage";
            this.txtSteadyStateVoltage.Size = new System.Drawing.Size(88, 26);
            this.txtSteadyStateVoltage.TabIndex = 10;
            this.txtSteadyStateVoltage.Text = "000.00";
            this.txtSteadyStateVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tabControlFlk3CycPstPlt
            // 
            this.tabControlFlk3CycPstPlt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkCharts.SetColumnSpan(this.tabControlFlk3CycPstPlt, 3);
            this.tabControlFlk3CycPstPlt.Controls.Add(this.tabPage3Cycles);
            this.tabControlFlk3CycPstPlt.Controls.Add(this.tabPagePstPlt);
            this.tabControlFlk3CycPstPlt.Location = new System.Drawing.Point(3, 275);
            this.tabControlFlk3CycPstPlt.Name = "tabControlFlk3CycPstPlt";
            this.tableLayoutPanelFlkCharts.SetRowSpan(this.tabControlFlk3CycPstPlt, 2);
            this.tabControlFlk3CycPstPlt.SelectedIndex = 0;
            this.tabControlFlk3CycPstPlt.Size = new System.Drawing.Size(363, 233);
            this.tabControlFlk3CycPstPlt.TabIndex = 11;
            this.tabControlFlk3CycPstPlt.SelectedIndexChanged += new System.EventHandler(this.tabControlFlk3CycPstPlt_SelectedIndexChanged);
            // 
            // tabPage3Cycles
            // 
            this.tabPage3Cycles.Controls.Add(this.FlkViCharts);
            this.tabPage3Cycles.Location = new System.Drawing.Point(4, 24);
            this.tabPage3Cycles.Name = "tabPage3Cycles";
            this.tabPage3Cycles.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3Cycles.Size = new System.Drawing.Size(355, 205);
            this.tabPage3Cycles.TabIndex = 0;
            this.tabPage3Cycles.Text = "3 cycles with maximum current";
            this.tabPage3Cycles.UseVisualStyleBackColor = true;
            // 
            // tabPagePstPlt
            // 
            this.tabPagePstPlt.Controls.Add(this.tableLayoutPanelPstPltChart);
            this.tabPagePstPlt.Location = new System.Drawing.Point(4, 24);
            this.tabPagePstPlt.Name = "tabPagePstPlt";
            this.tabPagePstPlt.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePstPlt.Size = new System.Drawing.Size(355, 205);
            this.tabPagePstPlt.TabIndex = 1;
            this.tabPagePstPlt.Text = "Pst / Plt";
            this.tabPagePstPlt.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelPstPltChart
            // 
            this.tableLayoutPanelPstPltChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelPstPltChart.ColumnCount = 2;
            this.tableLayoutPanelPstPltChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanelPstPltChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanelPstPltChart.Controls.Add(this.FlkPltCharts, 0, 0);
            this.tableLayoutPanelPstPltChart.Controls.Add(this.FlkPstCharts, 0, 0);
            this.tableLayoutPanelPstPltChart.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPstPltChart.Name = "tableLayoutPanelPstPltChart";
            this.tableLayoutPanelPstPltChart.RowCount = 1;
            this.tableLayoutPanelPstPltChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPstPltChart.Size = new System.Drawing.Size(355, 830);
            this.tableLayoutPanelPstPltChart.TabIndex = 0;
            // 
            // FlkPltCharts
            // 
            this.FlkPltCharts.AllowDrop = true;
            this.FlkPltCharts.AllSeries.Gallery = ChartFX.WinForms.Gallery.Bar;
            this.FlkPltCharts.AllSeries.MarkerTemplate = null;
            this.FlkPltCharts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FlkPltCharts.AxisX.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlkPltCharts.AxisY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlkPltCharts.BackColor = System.Drawing.Color.Black;
            gradientBackground1.ColorTo = System.Drawing.Color.Black;
            this.FlkPltCharts.Background = gradientBackground1;
            this.FlkPltCharts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlkPltCharts.Location = new System.Drawing.Point(216, 3);
            this.FlkPltCharts.Name = "FlkPltCharts";
            this.FlkPltCharts.RandomData.Series = 2;
            seriesAttributes1.Color = System.Drawing.Color.Blue;
            seriesAttributes1.MarkerTemplate = null;
            seriesAttributes2.Color = System.Drawing.Color.Green;
            seriesAttributes2.Gallery = ChartFX.WinForms.Gallery.Lines;
            seriesAttributes2.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes2.MarkerTemplate = null;
            this.FlkPltCharts.Series.Add(seriesAttributes1);
            this.FlkPltCharts.Series.Add(seriesAttributes2);
            this.FlkPltCharts.Size = new System.Drawing.Size(136, 824);
            this.FlkPltCharts.TabIndex = 14;
            this.FlkPltCharts.ToolBar.Visible = true;
            // 
            // FlkPstCharts
            // 
            this.FlkPstCharts.AllowDrop = true;
            this.FlkPstCharts.AllSeries.Gallery = ChartFX.WinForms.Gallery.Bar;
            this.FlkPstCharts.AllSeries.MarkerTemplate = null;
            this.FlkPstCharts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FlkPstCharts.AxisX.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlkPstCharts.AxisY.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlkPstCharts.BackColor = System.Drawing.Color.Black;
            gradientBackground2.ColorTo = System.Drawing.Color.Black;
            this.FlkPstCharts.Background = gradientBackground2;
            this.FlkPstCharts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FlkPstCharts.Location = new System.Drawing.Point(3, 3);
            this.FlkPstCharts.Name = "FlkPstCharts";
            this.FlkPstCharts.RandomData.Series = 2;
            seriesAttributes3.Color = System.Drawing.Color.Blue;
            seriesAttributes3.MarkerTemplate = null;
            seriesAttributes4.Color = System.Drawing.Color.Red;
            seriesAttributes4.Gallery = ChartFX.WinForms.Gallery.Lines;
            seriesAttributes4.MarkerShape = ChartFX.WinForms.MarkerShape.None;
            seriesAttributes4.MarkerTemplate = null;
            this.FlkPstCharts.Series.Add(seriesAttributes3);
            this.FlkPstCharts.Series.Add(seriesAttributes4);
            this.FlkPstCharts.Size = new System.Drawing.Size(207, 824);
            this.FlkPstCharts.TabIndex = 13;
            this.FlkPstCharts.ToolBar.Visible = true;
            // 
            // TabReport
            // 
            this.TabReport.BackColor = System.Drawing.Color.Transparent;
            this.TabReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabReport.BackgroundImage")));
            this.TabReport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TabReport.Controls.Add(this.tableLayoutPanellTestReport);
            this.TabReport.Location = new System.Drawing.Point(4, 27);
            this.TabReport.Name = "TabReport";
            this.TabReport.Size = new System.Drawing.Size(788, 528);
            this.TabReport.TabIndex = 4;
            this.TabReport.Text = "Report Generation";
            // 
            // tableLayoutPanellTestReport
            // 
            this.tableLayoutPanellTestReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanellTestReport.ColumnCount = 3;
            this.tableLayoutPanellTestReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.1673F));
            this.tableLayoutPanellTestReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.11878F));
            this.tableLayoutPanellTestReport.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.71392F));
            this.tableLayoutPanellTestReport.Controls.Add(this.richTextBoxTestReport, 0, 0);
            this.tableLayoutPanellTestReport.Location = new System.Drawing.Point(1, 3);
            this.tableLayoutPanellTestReport.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanellTestReport.Name = "tableLayoutPanellTestReport";
            this.tableLayoutPanellTestReport.RowCount = 1;
            this.tableLayoutPanellTestReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanellTestReport.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 517F));
            this.tableLayoutPanellTestReport.Size = new System.Drawing.Size(784, 517);
            this.tableLayoutPanellTestReport.TabIndex = 0;
            // 
            // richTextBoxTestReport
            // 
            this.richTextBoxTestReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanellTestReport.SetColumnSpan(this.richTextBoxTestReport, 3);
            this.richTextBoxTestReport.HideSelection = false;
            this.richTextBoxTestReport.Location = new System.Drawing.Point(3, 3);
            this.richTextBoxTestReport.Name = "richTextBoxTestReport";
            this.richTextBoxTestReport.Size = new System.Drawing.Size(778, 511);
            this.richTextBoxTestReport.TabIndex = 0;
            this.richTextBoxTestReport.Text = "";
            // 
            // tableLayoutPanelStatus
            // 
            this.tableLayoutPanelStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelStatus.ColumnCount = 2;
            this.tableLayoutPanelProgram.SetColumnSpan(this.tableLayoutPanelStatus, 2);
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77F));
            this.tableLayoutPanelStatus.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.tableLayoutPanelStatus.Controls.Add(this.statusStripHF, 0, 0);
            this.tableLayoutPanelStatus.Controls.Add(this.toolStripProgressBar, 1, 0);
            this.tableLayoutPanelStatus.Location = new System.Drawing.Point(3, 599);
            this.tableLayoutPanelStatus.Name = "tableLayoutPanelStatus";
            this.tableLayoutPanelStatus.RowCount = 1;
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelStatus.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelStatus.Size = new System.Drawing.Size(593, 36);
            this.tableLayoutPanelStatus.TabIndex = 2;
            // 
            // statusStripHF
            // 
            this.statusStripHF.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statusStripHF.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStripHF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusStripHF.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelHF,
            this.toolStripStatusLabelTestClass,
            this.toolStripStatusLabelTesting});
            this.statusStripHF.Location = new System.Drawing.Point(0, 0);
            this.statusStripHF.Name = "statusStripHF";
            this.statusStripHF.Size = new System.Drawing.Size(456, 36);
            this.statusStripHF.TabIndex = 2;
            this.statusStripHF.Text = "   Ready for test ...";
            // 
            // toolStripStatusLabelHF
            // 
            this.toolStripStatusLabelHF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelHF.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabelHF.LinkColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabelHF.Name = "toolStripStatusLabelHF";
            this.toolStripStatusLabelHF.Size = new System.Drawing.Size(113, 31);
            this.toolStripStatusLabelHF.Text = "  Ready for test ...";
            this.toolStripStatusLabelHF.DoubleClickEnabled = true;
            this.toolStripStatusLabelHF.DoubleClick += new System.EventHandler(this.ToolStripStatusLabelHF_DoubleClick);
            // 
            // toolStripStatusLabelTestClass
            // 
            this.toolStripStatusLabelTestClass.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelTestClass.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabelTestClass.Name = "toolStripStatusLabelTestClass";
            this.toolStripStatusLabelTestClass.Size = new System.Drawing.Size(91, 31);
            this.toolStripStatusLabelTestClass.Text = "Class A - Test";
            // 
            // toolStripStatusLabelTesting
            // 
            this.toolStripStatusLabelTesting.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripStatusLabelTesting.ForeColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabelTesting.LinkColor = System.Drawing.Color.Blue;
            this.toolStripStatusLabelTesting.Name = "toolStripStatusLabelTesting";
            this.toolStripStatusLabelTesting.Size = new System.Drawing.Size(155, 31);
            this.toolStripStatusLabelTesting.Text = "Measured values is used ";
            this.toolStripStatusLabelTesting.Visible = false;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStripProgressBar.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripProgressBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBarTest});
            this.toolStripProgressBar.Location = new System.Drawing.Point(456, 0);
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(137, 36);
            this.toolStripProgressBar.TabIndex = 3;
            this.toolStripProgressBar.Text = "toolStripProgressBar";
            // 
            // toolStripProgressBarTest
            // 
            this.toolStripProgressBarTest.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBarTest.Maximum = 1000;
            this.toolStripProgressBarTest.Name = "toolStripProgressBarTest";
            this.toolStripProgressBarTest.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.toolStripProgressBarTest.Size = new System.Drawing.Size(120, 33);
            this.toolStripProgressBarTest.Step = 1;
            //
            // tableLayoutPanelDetailWindow
            // 
            this.tableLayoutPanelDetailWindow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelDetailWindow.ColumnCount = 5;
            this.tableLayoutPanelDetailWindow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelDetailWindow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelDetailWindow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelDetailWindow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelDetailWindow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelDetailWindow.Controls.Add(this.btnBackWardByOne, 0, 0);
            this.tableLayoutPanelDetailWindow.Controls.Add(this.btnBackWardByTen, 0, 0);
            this.tableLayoutPanelDetailWindow.Controls.Add(this.btnForWardByTen, 3, 0);
            this.tableLayoutPanelDetailWindow.Controls.Add(this.btnForWardByOne, 2, 0);
            this.tableLayoutPanelDetailWindow.Location = new System.Drawing.Point(3, 568);
            this.tableLayoutPanelDetailWindow.Name = "tableLayoutPanelDetailWindow";
            this.tableLayoutPanelDetailWindow.RowCount = 1;
            this.tableLayoutPanelDetailWindow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelDetailWindow.Size = new System.Drawing.Size(562, 25);
            this.tableLayoutPanelDetailWindow.TabIndex = 3;
            // 
            // btnBackWardByOne
            // 
            this.btnBackWardByOne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackWardByOne.BackColor = System.Drawing.Color.Transparent;
            this.btnBackWardByOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackWardByOne.BackgroundImage")));
            this.btnBackWardByOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBackWardByOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackWardByOne.Location = new System.Drawing.Point(115, 3);
            this.btnBackWardByOne.Name = "btnBackWardByOne";
            this.btnBackWardByOne.Size = new System.Drawing.Size(78, 19);
            this.btnBackWardByOne.TabIndex = 30;
            this.btnBackWardByOne.UseVisualStyleBackColor = false;
            this.btnBackWardByOne.Click += new System.EventHandler(this.BtnBackWardByOne_Click);
            // 
            // btnBackWardByTen
            // 
            this.btnBackWardByTen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackWardByTen.BackColor = System.Drawing.Color.Transparent;
            this.btnBackWardByTen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBackWardByTen.BackgroundImage")));
            this.btnBackWardByTen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnBackWardByTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBackWardByTen.Location = new System.Drawing.Point(3, 3);
            this.btnBackWardByTen.Name = "btnBackWardByTen";
            this.btnBackWardByTen.Size = new System.Drawing.Size(106, 19);
            this.btnBackWardByTen.TabIndex = 29;
            this.btnBackWardByTen.UseVisualStyleBackColor = false;
            this.btnBackWardByTen.Click += new System.EventHandler(this.BtnBackWardByTen_Click);
            // 
            // btnForWardByTen
            // 
            this.btnForWardByTen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnForWardByTen.BackColor = System.Drawing.Color.Transparent;
            this.btnForWardByTen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnForWardByTen.BackgroundImage")));
            this.btnForWardByTen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnForWardByTen.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnForWardByTen.Location = new System.Drawing.Point(283, 3);
            this.btnForWardByTen.Name = "btnForWardByTen";
            this.btnForWardByTen.Size = new System.Drawing.Size(106, 19);
            this.btnForWardByTen.TabIndex = PACKETSIZE;
            this.btnForWardByTen.UseVisualStyleBackColor = false;
            this.btnForWardByTen.Click += new System.EventHandler(this.BtnForWardByTen_Click);
            // 
            // btnForWardByOne
            // 
            this.btnForWardByOne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnForWardByOne.BackColor = System.Drawing.Color.Transparent;
            this.btnForWardByOne.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnForWardByOne.BackgroundImage")));
            this.btnForWardByOne.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnForWardByOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnForWardByOne.Location = new System.Drawing.Point(199, 3);
            this.btnForWardByOne.Name = "btnForWardByOne";
            this.btnForWardByOne.Size = new System.Drawing.Size(78, 19);
            this.btnForWardByOne.TabIndex = 31;
            this.btnForWardByOne.UseVisualStyleBackColor = false;
            this.btnForWardByOne.Click += new System.EventHandler(this.BtnForWardByOne_Click);
            // 
            // menuStripHfa
            // 
            this.menuStripHfa.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.optionsToolStripMenuItem});
            this.menuStripHfa.Location = new System.Drawing.Point(0, 0);
            this.menuStripHfa.Name = "menuStripHfa";
            this.menuStripHfa.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStripHfa.Size = new System.Drawing.Size(804, 24);
            this.menuStripHfa.TabIndex = 14;
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.replayTestToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.openToolStripMenuItem.Text = "New Test";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // replayTestToolStripMenuItem
            // 
            this.replayTestToolStripMenuItem.Name = "replayTestToolStripMenuItem";
            this.replayTestToolStripMenuItem.Size = new System.Drawing.Size(132, 22);
            this.replayTestToolStripMenuItem.Text = "Replay Test";
            this.replayTestToolStripMenuItem.Click += new System.EventHandler(this.replayTestToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testStandardToolStripMenuItem,
            this.languageToolStripMenuItem,
            this.soundWaveToolStripMenuItem,
            this.testProgressToolStripMenuItem,
            this.remoteInterfaceToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // testStandardToolStripMenuItem
            // 
            this.testStandardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.iEC6100032Ed50ToolStripMenuItem,
            this.iEC6100032Ed32ToolStripMenuItem,
            this.iEC6100033Ed31ToolStripMenuItem,
            this.iEC6100033Ed12ToolStripMenuItem});
            this.testStandardToolStripMenuItem.Name = "testStandardToolStripMenuItem";
            this.testStandardToolStripMenuItem.Size = new System.Drawing.Size(164, 22);
            this.testStandardToolStripMenuItem.Text = "Test Standard";
            // 
            // iEC6100032Ed50ToolStripMenuItem
            // 
            this.iEC6100032Ed50ToolStripMenuItem.Name = "iEC6100032Ed50ToolStripMenuItem";
            this.iEC6100032Ed50ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.iEC6100032Ed50ToolStripMenuItem.Text = "IEC61000-3.2 Ed. 5.0";
            this.iEC6100032Ed50ToolStripMenuItem.Click += new System.EventHandler(this.IEC6100032Ed50ToolStripMenuItem_Click);
            // 
            // iEC6100032Ed32ToolStripMenuItem
            // 
            this.iEC6100032Ed32ToolStripMenuItem.Name = "iEC6100032Ed32ToolStripMenuItem";
            this.iEC6100032Ed32ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.iEC6100032Ed32ToolStripMenuItem.Text = "IEC61000-3.2 Ed. 3.2";
            this.iEC6100032Ed32ToolStripMenuItem.Click += new System.EventHandler(this.IEC6100032Ed32ToolStripMenuItem_Click);
            // 
            // iEC6100033Ed31ToolStripMenuItem
            // 
            this.iEC6100033Ed31ToolStripMenuItem.Name = "iEC6100033Ed31ToolStripMenuItem";
        }
    }
}
