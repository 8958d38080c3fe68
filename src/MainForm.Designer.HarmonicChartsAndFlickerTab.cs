using System;
using System.Drawing;
using System.Windows.Forms;

namespace Hfa
{
    public partial class MainForm
    {
        /// <summary>
        /// Lays out the rest of the harmonic readouts, the harmonic chart tabs and phase selector,
        /// and the Flicker tab with its grid and first readout panel, up to the row styles of the
        /// second flicker readout panel, which Part6 finishes.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblMeasCurrFund.Text = "I (fund)";
            this.lblMeasCurrFund.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasCurrPeak
            // 
            this.lblMeasCurrPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasCurrPeak.AutoSize = true;
            this.lblMeasCurrPeak.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasCurrPeak.Location = new System.Drawing.Point(3, 144);
            this.lblMeasCurrPeak.Name = "lblMeasCurrPeak";
            this.lblMeasCurrPeak.Size = new System.Drawing.Size(65, 35);
            this.lblMeasCurrPeak.TabIndex = 11;
            this.lblMeasCurrPeak.Text = "I (Peak)";
            this.lblMeasCurrPeak.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasPowerVA
            // 
            this.lblMeasPowerVA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasPowerVA.AutoSize = true;
            this.lblMeasPowerVA.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasPowerVA.Location = new System.Drawing.Point(3, 179);
            this.lblMeasPowerVA.Name = "lblMeasPowerVA";
            this.lblMeasPowerVA.Size = new System.Drawing.Size(65, 35);
            this.lblMeasPowerVA.TabIndex = 12;
            this.lblMeasPowerVA.Text = "Pwr (VA)";
            this.lblMeasPowerVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasPowerW
            // 
            this.lblMeasPowerW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasPowerW.AutoSize = true;
            this.lblMeasPowerW.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasPowerW.Location = new System.Drawing.Point(3, 214);
            this.lblMeasPowerW.Name = "lblMeasPowerW";
            this.lblMeasPowerW.Size = new System.Drawing.Size(65, 35);
            this.lblMeasPowerW.TabIndex = 13;
            this.lblMeasPowerW.Text = "Pwr (W)";
            this.lblMeasPowerW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasPowerFactor
            // 
            this.lblMeasPowerFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasPowerFactor.AutoSize = true;
            this.lblMeasPowerFactor.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasPowerFactor.Location = new System.Drawing.Point(3, 249);
            this.lblMeasPowerFactor.Name = "lblMeasPowerFactor";
            this.lblMeasPowerFactor.Size = new System.Drawing.Size(65, 35);
            this.lblMeasPowerFactor.TabIndex = 14;
            this.lblMeasPowerFactor.Text = "PF";
            this.lblMeasPowerFactor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tableLayoutPanelMisc
            // 
            this.tableLayoutPanelMisc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMisc.ColumnCount = 2;
            this.tableLayoutPanelMisc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMisc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMisc.Controls.Add(this.lblMeasVthd, 0, 0);
            this.tableLayoutPanelMisc.Controls.Add(this.txtMeasVthd, 1, 0);
            this.tableLayoutPanelMisc.Controls.Add(this.lblMeasIthd, 0, 1);
            this.tableLayoutPanelMisc.Controls.Add(this.txtMeasIthd, 1, 1);
            this.tableLayoutPanelMisc.Controls.Add(this.lblMeasIthc, 0, 2);
            this.tableLayoutPanelMisc.Controls.Add(this.txtMeasIthc, 1, 2);
            this.tableLayoutPanelMisc.Controls.Add(this.lblMeasPohc, 0, 3);
            this.tableLayoutPanelMisc.Controls.Add(this.txtMeasPohc, 1, 3);
            this.tableLayoutPanelMisc.Controls.Add(this.lblH5Phase, 0, 4);
            this.tableLayoutPanelMisc.Controls.Add(this.txtH5Phase, 1, 4);
            this.tableLayoutPanelMisc.Controls.Add(this.tableLayoutPanelHarmLogo, 0, 5);
            this.tableLayoutPanelMisc.Location = new System.Drawing.Point(634, 295);
            this.tableLayoutPanelMisc.Name = "tableLayoutPanelMisc";
            this.tableLayoutPanelMisc.RowCount = 6;
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.5F));
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.5F));
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.5F));
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.5F));
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.5F));
            this.tableLayoutPanelMisc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 22.5F));
            this.tableLayoutPanelMisc.Size = new System.Drawing.Size(143, 224);
            this.tableLayoutPanelMisc.TabIndex = 13;
            // 
            // txtMeasPohc
            // 
            this.txtMeasPohc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasPohc.BackColor = System.Drawing.Color.Black;
            this.txtMeasPohc.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasPohc.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasPohc.Location = new System.Drawing.Point(74, 108);
            this.txtMeasPohc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.txtMeasPohc.Name = "txtMeasPohc";
            this.txtMeasPohc.Size = new System.Drawing.Size(66, 29);
            this.txtMeasPohc.TabIndex = 7;
            this.txtMeasPohc.Text = "0.000";
            this.txtMeasPohc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMeasPohc
            // 
            this.lblMeasPohc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasPohc.AutoSize = true;
            this.lblMeasPohc.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasPohc.Location = new System.Drawing.Point(3, 107);
            this.lblMeasPohc.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasPohc.Name = "lblMeasPohc";
            this.lblMeasPohc.Size = new System.Drawing.Size(65, 29);
            this.lblMeasPohc.TabIndex = 6;
            this.lblMeasPohc.Text = "POHC (A)";
            this.lblMeasPohc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasIthc
            // 
            this.lblMeasIthc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasIthc.AutoSize = true;
            this.lblMeasIthc.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasIthc.Location = new System.Drawing.Point(3, 72);
            this.lblMeasIthc.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasIthc.Name = "lblMeasIthc";
            this.lblMeasIthc.Size = new System.Drawing.Size(65, 29);
            this.lblMeasIthc.TabIndex = 4;
            this.lblMeasIthc.Text = "I-THC (A)";
            this.lblMeasIthc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeasVthd
            // 
            this.lblMeasVthd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasVthd.AutoSize = true;
            this.lblMeasVthd.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasVthd.Location = new System.Drawing.Point(3, 3);
            this.lblMeasVthd.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasVthd.Name = "lblMeasVthd";
            this.lblMeasVthd.Size = new System.Drawing.Size(65, 29);
            this.lblMeasVthd.TabIndex = 0;
            this.lblMeasVthd.Text = "V-THD (%)";
            this.lblMeasVthd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMeasVthd
            // 
            this.txtMeasVthd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasVthd.BackColor = System.Drawing.Color.Black;
            this.txtMeasVthd.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasVthd.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasVthd.Location = new System.Drawing.Point(74, 4);
            this.txtMeasVthd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.txtMeasVthd.Name = "txtMeasVthd";
            this.txtMeasVthd.Size = new System.Drawing.Size(66, 29);
            this.txtMeasVthd.TabIndex = 1;
            this.txtMeasVthd.Text = "0.00";
            this.txtMeasVthd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMeasIthd
            // 
            this.lblMeasIthd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasIthd.AutoSize = true;
            this.lblMeasIthd.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasIthd.Location = new System.Drawing.Point(3, 38);
            this.lblMeasIthd.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasIthd.Name = "lblMeasIthd";
            this.lblMeasIthd.Size = new System.Drawing.Size(65, 29);
            this.lblMeasIthd.TabIndex = 2;
            this.lblMeasIthd.Text = "I-THD (%)";
            this.lblMeasIthd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMeasIthd
            // 
            this.txtMeasIthd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasIthd.BackColor = System.Drawing.Color.Black;
            this.txtMeasIthd.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasIthd.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasIthd.Location = new System.Drawing.Point(74, 39);
            this.txtMeasIthd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.txtMeasIthd.Name = "txtMeasIthd";
            this.txtMeasIthd.Size = new System.Drawing.Size(66, 29);
            this.txtMeasIthd.TabIndex = 3;
            this.txtMeasIthd.Text = "0.00";
            this.txtMeasIthd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanelHarmLogo
            // 
            this.tableLayoutPanelHarmLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelHarmLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tableLayoutPanelHarmLogo.ColumnCount = 1;
            this.tableLayoutPanelMisc.SetColumnSpan(this.tableLayoutPanelHarmLogo, 2);
            this.tableLayoutPanelHarmLogo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelHarmLogo.Location = new System.Drawing.Point(3, 177);
            this.tableLayoutPanelHarmLogo.Name = "tableLayoutPanelHarmLogo";
            this.tableLayoutPanelHarmLogo.RowCount = 1;
            this.tableLayoutPanelHarmLogo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelHarmLogo.Size = new System.Drawing.Size(137, 44);
            this.tableLayoutPanelHarmLogo.TabIndex = 10;
            // 
            // txtMeasIthc
            // 
            this.txtMeasIthc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasIthc.BackColor = System.Drawing.Color.Black;
            this.txtMeasIthc.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasIthc.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasIthc.Location = new System.Drawing.Point(74, 73);
            this.txtMeasIthc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.txtMeasIthc.Name = "txtMeasIthc";
            this.txtMeasIthc.Size = new System.Drawing.Size(66, 29);
            this.txtMeasIthc.TabIndex = 5;
            this.txtMeasIthc.Text = "0.000";
            this.txtMeasIthc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblH5Phase
            // 
            this.lblH5Phase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblH5Phase.AutoSize = true;
            this.lblH5Phase.ForeColor = System.Drawing.SystemColors.Window;
            this.lblH5Phase.Location = new System.Drawing.Point(3, 142);
            this.lblH5Phase.Margin = new System.Windows.Forms.Padding(3);
            this.lblH5Phase.Name = "lblH5Phase";
            this.lblH5Phase.Size = new System.Drawing.Size(65, 29);
            this.lblH5Phase.TabIndex = 8;
            this.lblH5Phase.Text = "H5 (deg)";
            this.lblH5Phase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtH5Phase
            // 
            this.txtH5Phase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtH5Phase.BackColor = System.Drawing.Color.Black;
            this.txtH5Phase.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtH5Phase.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtH5Phase.Location = new System.Drawing.Point(74, 143);
            this.txtH5Phase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.txtH5Phase.Name = "txtH5Phase";
            this.txtH5Phase.Size = new System.Drawing.Size(66, 29);
            this.txtH5Phase.TabIndex = 9;
            this.txtH5Phase.Text = "0.0";
            this.txtH5Phase.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanelHarmChart
            // 
            this.tableLayoutPanelHarmChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelHarmChart.ColumnCount = 2;
            this.tableLayoutPanelHarmChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanelHarmChart.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanelHarmChart.Controls.Add(this.TabCurrVoltChart, 0, 1);
            this.tableLayoutPanelHarmChart.Controls.Add(this.tableLayoutPanelHarmPhase, 1, 0);
            this.tableLayoutPanelHarmChart.Controls.Add(this.lblHarmSimulationMode, 0, 0);
            this.tableLayoutPanelHarmChart.Location = new System.Drawing.Point(238, 3);
            this.tableLayoutPanelHarmChart.Name = "tableLayoutPanelHarmChart";
            this.tableLayoutPanelHarmChart.RowCount = 2;
            this.tableLayoutPanelHarmChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanelHarmChart.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHarmChart.Size = new System.Drawing.Size(390, 286);
            this.tableLayoutPanelHarmChart.TabIndex = 14;
            // 
            // TabCurrVoltChart
            // 
            this.TabCurrVoltChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelHarmChart.SetColumnSpan(this.TabCurrVoltChart, 2);
            this.TabCurrVoltChart.Controls.Add(this.TabChartCurr);
            this.TabCurrVoltChart.Controls.Add(this.TabChartVolt);
            this.TabCurrVoltChart.Location = new System.Drawing.Point(3, 39);
            this.TabCurrVoltChart.Name = "TabCurrVoltChart";
            this.TabCurrVoltChart.SelectedIndex = 0;
            this.TabCurrVoltChart.Size = new System.Drawing.Size(384, 244);
            this.TabCurrVoltChart.TabIndex = 0;
            this.TabCurrVoltChart.SelectedIndexChanged += new System.EventHandler(this.TabCurrVoltChart_SelectedIndexChanged);
            // 
            // TabChartCurr
            // 
            this.TabChartCurr.Controls.Add(this.HarmCurrChart);
            this.TabChartCurr.Location = new System.Drawing.Point(4, 28);
            this.TabChartCurr.Name = "TabChartCurr";
            this.TabChartCurr.Padding = new System.Windows.Forms.Padding(3);
            this.TabChartCurr.Size = new System.Drawing.Size(376, 212);
            this.TabChartCurr.TabIndex = 0;
            this.TabChartCurr.Text = "Current";
            this.TabChartCurr.UseVisualStyleBackColor = true;
            // 
            // HarmCurrChart
            // 
            this.HarmCurrChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HarmCurrChart.Location = new System.Drawing.Point(3, 3);
            this.HarmCurrChart.Name = "HarmCurrChart";
            this.HarmCurrChart.Size = new System.Drawing.Size(370, 206);
            this.HarmCurrChart.TabIndex = 0;
            // 
            // TabChartVolt
            // 
            this.TabChartVolt.Controls.Add(this.HarmVoltChart);
            this.TabChartVolt.Location = new System.Drawing.Point(4, 28);
            this.TabChartVolt.Name = "TabChartVolt";
            this.TabChartVolt.Padding = new System.Windows.Forms.Padding(3);
            this.TabChartVolt.Size = new System.Drawing.Size(376, 212);
            this.TabChartVolt.TabIndex = 1;
            this.TabChartVolt.Text = "Voltage";
            this.TabChartVolt.UseVisualStyleBackColor = true;
            // 
            // HarmVoltChart
            // 
            this.HarmVoltChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HarmVoltChart.Location = new System.Drawing.Point(3, 3);
            this.HarmVoltChart.Name = "HarmVoltChart";
            this.HarmVoltChart.Size = new System.Drawing.Size(370, 206);
            this.HarmVoltChart.TabIndex = 0;
            // 
            // tableLayoutPanelHarmPhase
            // 
            this.tableLayoutPanelHarmPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelHarmPhase.ColumnCount = 2;
            this.tableLayoutPanelHarmPhase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanelHarmPhase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanelHarmPhase.Controls.Add(this.lblHarmPhase, 0, 0);
            this.tableLayoutPanelHarmPhase.Controls.Add(this.comboBoxHarmPhase, 1, 0);
            this.tableLayoutPanelHarmPhase.Location = new System.Drawing.Point(178, 3);
            this.tableLayoutPanelHarmPhase.Name = "tableLayoutPanelHarmPhase";
            this.tableLayoutPanelHarmPhase.RowCount = 1;
            this.tableLayoutPanelHarmPhase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHarmPhase.Size = new System.Drawing.Size(209, 30);
            this.tableLayoutPanelHarmPhase.TabIndex = 1;
            // 
            // comboBoxHarmPhase
            // 
            this.comboBoxHarmPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxHarmPhase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHarmPhase.FormattingEnabled = true;
            this.comboBoxHarmPhase.Items.AddRange(new object[] {
            "Phase A",
            "Phase B",
            "Phase C",
            "All Phases"});
            this.comboBoxHarmPhase.Location = new System.Drawing.Point(118, 4);
            this.comboBoxHarmPhase.Margin = new System.Windows.Forms.Padding(3, 4, 3, 3);
            this.comboBoxHarmPhase.Name = "comboBoxHarmPhase";
            this.comboBoxHarmPhase.Size = new System.Drawing.Size(88, 23);
            this.comboBoxHarmPhase.TabIndex = 2;
            this.comboBoxHarmPhase.SelectedIndexChanged += new System.EventHandler(this.comboBoxHarmFlkPhase_SelectedIndexChanged);
            // 
            // lblHarmPhase
            // 
            this.lblHarmPhase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHarmPhase.AutoSize = true;
            this.lblHarmPhase.ForeColor = System.Drawing.Color.White;
            this.lblHarmPhase.Location = new System.Drawing.Point(3, 0);
            this.lblHarmPhase.Name = "lblHarmPhase";
            this.lblHarmPhase.Size = new System.Drawing.Size(109, 30);
            this.lblHarmPhase.TabIndex = 3;
            this.lblHarmPhase.Text = "Phase Selection";
            this.lblHarmPhase.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHarmSimulationMode
            // 
            this.lblHarmSimulationMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHarmSimulationMode.AutoSize = true;
            this.lblHarmSimulationMode.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHarmSimulationMode.ForeColor = System.Drawing.Color.Red;
            this.lblHarmSimulationMode.Location = new System.Drawing.Point(3, 0);
            this.lblHarmSimulationMode.Name = "lblHarmSimulationMode";
            this.lblHarmSimulationMode.Size = new System.Drawing.Size(169, 36);
            this.lblHarmSimulationMode.TabIndex = 2;
            this.lblHarmSimulationMode.Text = "Simulation Mode";
            this.lblHarmSimulationMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabFlicker
            // 
            this.TabFlicker.BackColor = System.Drawing.Color.Transparent;
            this.TabFlicker.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabFlicker.BackgroundImage")));
            this.TabFlicker.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TabFlicker.Controls.Add(this.tableLayoutPanelFlicker);
            this.TabFlicker.Location = new System.Drawing.Point(4, 27);
            this.TabFlicker.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TabFlicker.Name = "TabFlicker";
            this.TabFlicker.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TabFlicker.Size = new System.Drawing.Size(788, 528);
            this.TabFlicker.TabIndex = 1;
            this.TabFlicker.Text = "Flicker";
            // 
            // tableLayoutPanelFlicker
            // 
            this.tableLayoutPanelFlicker.ColumnCount = 4;
            this.tableLayoutPanelFlicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46F));
            this.tableLayoutPanelFlicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17F));
            this.tableLayoutPanelFlicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.5F));
            this.tableLayoutPanelFlicker.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.5F));
            this.tableLayoutPanelFlicker.Controls.Add(this.tableLayoutPanelFlkCharts, 0, 0);
            this.tableLayoutPanelFlicker.Controls.Add(this.dataGridViewFlicker, 1, 0);
            this.tableLayoutPanelFlicker.Controls.Add(this.tableLayoutPanelFlkMeas1, 2, 0);
            this.tableLayoutPanelFlicker.Controls.Add(this.tableLayoutPanelFlkMeas2, 3, 0);
            this.tableLayoutPanelFlicker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelFlicker.Location = new System.Drawing.Point(4, 3);
            this.tableLayoutPanelFlicker.Name = "tableLayoutPanelFlicker";
            this.tableLayoutPanelFlicker.RowCount = 2;
            this.tableLayoutPanelFlicker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlicker.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlicker.Size = new System.Drawing.Size(780, 522);
            this.tableLayoutPanelFlicker.TabIndex = 0;
            // 
            // dataGridViewFlicker
            // 
            this.dataGridViewFlicker.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFlicker.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridViewFlicker.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFlicker.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FlkHarmNo,
            this.FlkPctOfVfund});
            this.dataGridViewFlicker.Location = new System.Drawing.Point(363, 3);
            this.dataGridViewFlicker.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dataGridViewFlicker.Name = "dataGridViewFlicker";
            this.tableLayoutPanelFlicker.SetRowSpan(this.dataGridViewFlicker, 2);
            this.dataGridViewFlicker.Size = new System.Drawing.Size(125, 516);
            this.dataGridViewFlicker.TabIndex = 1;
            // 
            // FlkHarmNo
            // 
            this.FlkHarmNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FlkHarmNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.FlkHarmNo.HeaderText = "Harm. No.";
            this.FlkHarmNo.MinimumWidth = 40;
            this.FlkHarmNo.Name = "FlkHarmNo";
            // 
            // FlkPctOfVfund
            // 
            this.FlkPctOfVfund.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FlkPctOfVfund.DefaultCellStyle = dataGridViewCellStyle2;
            this.FlkPctOfVfund.HeaderText = "% Of Vfund";
            this.FlkPctOfVfund.MinimumWidth = 50;
            this.FlkPctOfVfund.Name = "FlkPctOfVfund";
            // 
            // tableLayoutPanelFlkMeas1
            // 
            this.tableLayoutPanelFlkMeas1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkMeas1.ColumnCount = 2;
            this.tableLayoutPanelFlkMeas1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanelFlkMeas1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasTmPst, 1, 6);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasPstNum, 0, 6);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasInstPst, 1, 7);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasInstPst, 0, 7);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasDmax, 1, 3);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasDmax, 0, 3);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasDc, 1, 1);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasDc, 0, 1);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasHiDmax, 1, 4);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasHiDmax, 0, 4);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasHiDc, 1, 2);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasHiDc, 0, 2);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasTmaxs, 0, 5);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasTmaxs, 1, 5);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkMeasPlt, 0, 8);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkMeasPlt, 1, 8);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.lblFlkTestResult, 0, 0);
            this.tableLayoutPanelFlkMeas1.Controls.Add(this.txtFlkTestResult, 1, 0);
            this.tableLayoutPanelFlkMeas1.Location = new System.Drawing.Point(494, 3);
            this.tableLayoutPanelFlkMeas1.Name = "tableLayoutPanelFlkMeas1";
            this.tableLayoutPanelFlkMeas1.RowCount = 10;
            this.tableLayoutPanelFlicker.SetRowSpan(this.tableLayoutPanelFlkMeas1, 2);
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.tableLayoutPanelFlkMeas1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.tableLayoutPanelFlkMeas1.Size = new System.Drawing.Size(138, 511);
            this.tableLayoutPanelFlkMeas1.TabIndex = 3;
            // 
            // txtFlkMeasTmPst
            // 
            this.txtFlkMeasTmPst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasTmPst.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasTmPst.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasTmPst.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasTmPst.Location = new System.Drawing.Point(69, 220);
            this.txtFlkMeasTmPst.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasTmPst.Name = "txtFlkMeasTmPst";
            this.txtFlkMeasTmPst.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasTmPst.TabIndex = 13;
            this.txtFlkMeasTmPst.Text = "0.000";
            this.txtFlkMeasTmPst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasPstNum
            // 
            this.lblFlkMeasPstNum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasPstNum.AutoSize = true;
            this.lblFlkMeasPstNum.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasPstNum.Location = new System.Drawing.Point(3, 218);
            this.lblFlkMeasPstNum.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasPstNum.Name = "lblFlkMeasPstNum";
            this.lblFlkMeasPstNum.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasPstNum.TabIndex = 12;
            this.lblFlkMeasPstNum.Text = "Pst";
            this.lblFlkMeasPstNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasInstPst
            // 
            this.txtFlkMeasInstPst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasInstPst.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasInstPst.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasInstPst.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasInstPst.Location = new System.Drawing.Point(69, 255);
            this.txtFlkMeasInstPst.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasInstPst.Name = "txtFlkMeasInstPst";
            this.txtFlkMeasInstPst.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasInstPst.TabIndex = 15;
            this.txtFlkMeasInstPst.Text = "0.000";
            this.txtFlkMeasInstPst.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasInstPst
            // 
            this.lblFlkMeasInstPst.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasInstPst.AutoSize = true;
            this.lblFlkMeasInstPst.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasInstPst.Location = new System.Drawing.Point(3, 253);
            this.lblFlkMeasInstPst.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasInstPst.Name = "lblFlkMeasInstPst";
            this.lblFlkMeasInstPst.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasInstPst.TabIndex = 14;
            this.lblFlkMeasInstPst.Text = "Pst (Inst)";
            this.lblFlkMeasInstPst.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasDmax
            // 
            this.txtFlkMeasDmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasDmax.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasDmax.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasDmax.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasDmax.Location = new System.Drawing.Point(69, 112);
            this.txtFlkMeasDmax.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasDmax.Name = "txtFlkMeasDmax";
            this.txtFlkMeasDmax.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasDmax.TabIndex = 7;
            this.txtFlkMeasDmax.Text = "0.00";
            this.txtFlkMeasDmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasDmax
            // 
            this.lblFlkMeasDmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasDmax.AutoSize = true;
            this.lblFlkMeasDmax.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasDmax.Location = new System.Drawing.Point(3, 110);
            this.lblFlkMeasDmax.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasDmax.Name = "lblFlkMeasDmax";
            this.lblFlkMeasDmax.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasDmax.TabIndex = 6;
            this.lblFlkMeasDmax.Text = "dmax (%)";
            this.lblFlkMeasDmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasDc
            // 
            this.txtFlkMeasDc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasDc.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasDc.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasDc.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasDc.Location = new System.Drawing.Point(69, 41);
            this.txtFlkMeasDc.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasDc.Name = "txtFlkMeasDc";
            this.txtFlkMeasDc.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasDc.TabIndex = 3;
            this.txtFlkMeasDc.Text = "0.00";
            this.txtFlkMeasDc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasDc
            // 
            this.lblFlkMeasDc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasDc.AutoSize = true;
            this.lblFlkMeasDc.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasDc.Location = new System.Drawing.Point(3, 39);
            this.lblFlkMeasDc.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasDc.Name = "lblFlkMeasDc";
            this.lblFlkMeasDc.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasDc.TabIndex = 2;
            this.lblFlkMeasDc.Text = "dc (%)";
            this.lblFlkMeasDc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasHiDmax
            // 
            this.txtFlkMeasHiDmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasHiDmax.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasHiDmax.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasHiDmax.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasHiDmax.Location = new System.Drawing.Point(69, 148);
            this.txtFlkMeasHiDmax.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasHiDmax.Name = "txtFlkMeasHiDmax";
            this.txtFlkMeasHiDmax.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasHiDmax.TabIndex = 9;
            this.txtFlkMeasHiDmax.Text = "0.00";
            this.txtFlkMeasHiDmax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasHiDmax
            // 
            this.lblFlkMeasHiDmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasHiDmax.AutoSize = true;
            this.lblFlkMeasHiDmax.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasHiDmax.Location = new System.Drawing.Point(3, 146);
            this.lblFlkMeasHiDmax.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasHiDmax.Name = "lblFlkMeasHiDmax";
            this.lblFlkMeasHiDmax.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasHiDmax.TabIndex = 8;
            this.lblFlkMeasHiDmax.Text = "Hi dmax (%)";
            this.lblFlkMeasHiDmax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasHiDc
            // 
            this.txtFlkMeasHiDc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasHiDc.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasHiDc.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasHiDc.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasHiDc.Location = new System.Drawing.Point(69, 77);
            this.txtFlkMeasHiDc.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasHiDc.Name = "txtFlkMeasHiDc";
            this.txtFlkMeasHiDc.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasHiDc.TabIndex = 5;
            this.txtFlkMeasHiDc.Text = "0.00";
            this.txtFlkMeasHiDc.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasHiDc
            // 
            this.lblFlkMeasHiDc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasHiDc.AutoSize = true;
            this.lblFlkMeasHiDc.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasHiDc.Location = new System.Drawing.Point(3, 75);
            this.lblFlkMeasHiDc.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasHiDc.Name = "lblFlkMeasHiDc";
            this.lblFlkMeasHiDc.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasHiDc.TabIndex = 4;
            this.lblFlkMeasHiDc.Text = "Hi dc (%)";
            this.lblFlkMeasHiDc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFlkMeasTmaxs
            // 
            this.lblFlkMeasTmaxs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasTmaxs.AutoSize = true;
            this.lblFlkMeasTmaxs.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasTmaxs.Location = new System.Drawing.Point(3, 182);
            this.lblFlkMeasTmaxs.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasTmaxs.Name = "lblFlkMeasTmaxs";
            this.lblFlkMeasTmaxs.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasTmaxs.TabIndex = 10;
            this.lblFlkMeasTmaxs.Text = "Tmax (ms)";
            this.lblFlkMeasTmaxs.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasTmaxs
            // 
            this.txtFlkMeasTmaxs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasTmaxs.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasTmaxs.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasTmaxs.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasTmaxs.Location = new System.Drawing.Point(69, 184);
            this.txtFlkMeasTmaxs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasTmaxs.Name = "txtFlkMeasTmaxs";
            this.txtFlkMeasTmaxs.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasTmaxs.TabIndex = 11;
            this.txtFlkMeasTmaxs.Text = "0";
            this.txtFlkMeasTmaxs.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkMeasPlt
            // 
            this.lblFlkMeasPlt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkMeasPlt.AutoSize = true;
            this.lblFlkMeasPlt.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkMeasPlt.Location = new System.Drawing.Point(3, 289);
            this.lblFlkMeasPlt.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkMeasPlt.Name = "lblFlkMeasPlt";
            this.lblFlkMeasPlt.Size = new System.Drawing.Size(60, 30);
            this.lblFlkMeasPlt.TabIndex = 16;
            this.lblFlkMeasPlt.Text = "Plt";
            this.lblFlkMeasPlt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkMeasPlt
            // 
            this.txtFlkMeasPlt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkMeasPlt.BackColor = System.Drawing.Color.Black;
            this.txtFlkMeasPlt.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkMeasPlt.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkMeasPlt.Location = new System.Drawing.Point(69, 291);
            this.txtFlkMeasPlt.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkMeasPlt.Name = "txtFlkMeasPlt";
            this.txtFlkMeasPlt.Size = new System.Drawing.Size(66, 29);
            this.txtFlkMeasPlt.TabIndex = 17;
            this.txtFlkMeasPlt.Text = "0.000";
            this.txtFlkMeasPlt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFlkTestResult
            // 
            this.lblFlkTestResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFlkTestResult.AutoSize = true;
            this.lblFlkTestResult.ForeColor = System.Drawing.SystemColors.Window;
            this.lblFlkTestResult.Location = new System.Drawing.Point(3, 3);
            this.lblFlkTestResult.Margin = new System.Windows.Forms.Padding(3);
            this.lblFlkTestResult.Name = "lblFlkTestResult";
            this.lblFlkTestResult.Size = new System.Drawing.Size(60, 30);
            this.lblFlkTestResult.TabIndex = 0;
            this.lblFlkTestResult.Text = "Result";
            this.lblFlkTestResult.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtFlkTestResult
            // 
            this.txtFlkTestResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFlkTestResult.BackColor = System.Drawing.Color.Black;
            this.txtFlkTestResult.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFlkTestResult.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtFlkTestResult.Location = new System.Drawing.Point(69, 5);
            this.txtFlkTestResult.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtFlkTestResult.Name = "txtFlkTestResult";
            this.txtFlkTestResult.Size = new System.Drawing.Size(66, 29);
            this.txtFlkTestResult.TabIndex = 1;
            this.txtFlkTestResult.Text = "PASS";
            this.txtFlkTestResult.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanelFlkMeas2
            // 
            this.tableLayoutPanelFlkMeas2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlkMeas2.ColumnCount = 2;
            this.tableLayoutPanelFlkMeas2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.tableLayoutPanelFlkMeas2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52F));
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.lblFlkMeasInRushPeak, 0, 6);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.txtFlkMeasInRushPeak, 1, 6);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.txtFlkMeasVoltRms, 1, 1);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.txtFlkMeasCurrRms, 1, 2);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.lblFlkMeasVoltRms, 0, 1);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.lblFlkMeasCurrRms, 0, 2);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.groupBoxFlkTestNumber, 0, 0);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.lblFlkSimulationMode, 0, 8);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.tableLayoutPanelFlkLogo, 0, 9);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.lblFlkMeasVthd, 0, 5);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.txtFlkMeasVthd, 1, 5);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.txtFlkMeasPowerW, 1, 4);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.lblFlkMeasPowerW, 0, 4);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.lblFlkMeasCurrPeak, 0, 3);
            this.tableLayoutPanelFlkMeas2.Controls.Add(this.txtFlkMeasCurrPeak, 1, 3);
            this.tableLayoutPanelFlkMeas2.Location = new System.Drawing.Point(639, 3);
            this.tableLayoutPanelFlkMeas2.Name = "tableLayoutPanelFlkMeas2";
            this.tableLayoutPanelFlkMeas2.RowCount = 10;
            this.tableLayoutPanelFlicker.SetRowSpan(this.tableLayoutPanelFlkMeas2, 2);
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.045F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.045F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.045F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.458F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.241F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.045F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.045F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 21.722F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.068F));
            this.tableLayoutPanelFlkMeas2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.286F));
        }
    }
}
