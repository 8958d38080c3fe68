/*
 * Lays out the form's power-source, system-configuration and system-information panels, nesting
 * group boxes in table layout panels and wiring control events to handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ChartFX.WinForms;
using ChartFX.WinForms.Adornments;
using SautinSoft.Document;
using static System.Double;

namespace Hfa
{
    public partial class MainForm
    {
        #region CODE HIDING -- hides code for Initialize component in IDE environment
        /// <summary>
        /// The power-source buttons and the voltage and frequency boxes start disabled; the preset
        /// choices are European region, programmable impedance, ASCII files, PLL clock, single
        /// phase and Wye.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.groupBoxPsOnOff.SetBounds(0, 0, 170, 189, BoundsSpecified.Size);
            this.groupBoxPsOnOff.TabIndex = 5;
            this.groupBoxPsOnOff.TabStop = false;
            this.groupBoxPsOnOff.Text = @"Pwr Src Control :";
            this.tableLayoutPanelInfConn.SetRowSpan(this.groupBoxPsOnOff, 5);
            // 
            // tableLayoutPanelPsOnOff
            // 
            this.tableLayoutPanelPsOnOff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelPsOnOff.ColumnCount = 2;
            this.tableLayoutPanelPsOnOff.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPsOnOff.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelPsOnOff.Controls.Add(this.btnConfigurePs, 0, 0);
            this.tableLayoutPanelPsOnOff.Controls.Add(this.btnPwrSrcOn, 0, 1);
            this.tableLayoutPanelPsOnOff.Controls.Add(this.btnPwrSrcOff, 0, 2);
            this.tableLayoutPanelPsOnOff.Controls.Add(this.txtSrcVolt, 0, 4);
            this.tableLayoutPanelPsOnOff.Controls.Add(this.txtSrcFreq, 1, 4);
            this.tableLayoutPanelPsOnOff.Controls.Add(this.lblSrcVolt, 0, 3);
            this.tableLayoutPanelPsOnOff.Controls.Add(this.lblSrcFreq, 1, 3);
            this.tableLayoutPanelPsOnOff.Location = new System.Drawing.Point(6, 21);
            this.tableLayoutPanelPsOnOff.Name = "tableLayoutPanelPsOnOff";
            this.tableLayoutPanelPsOnOff.RowCount = 5;
            this.tableLayoutPanelPsOnOff.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            this.tableLayoutPanelPsOnOff.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            this.tableLayoutPanelPsOnOff.RowStyles.Add(new RowStyle(SizeType.Percent, 22F));
            this.tableLayoutPanelPsOnOff.RowStyles.Add(new RowStyle(SizeType.Percent, 14F));
            this.tableLayoutPanelPsOnOff.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPsOnOff.Size = new System.Drawing.Size(158, 158);
            this.tableLayoutPanelPsOnOff.TabIndex = 0;
            // btnConfigurePs
            // 
            this.btnConfigurePs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelPsOnOff.SetColumnSpan(this.btnConfigurePs, 2);
            this.btnConfigurePs.Enabled = false;
            this.btnConfigurePs.ForeColor = Color.Black;
            this.btnConfigurePs.Location = new System.Drawing.Point(3, 3);
            this.btnConfigurePs.Name = "btnConfigurePs";
            this.btnConfigurePs.Size = new System.Drawing.Size(152, 28);
            this.btnConfigurePs.TabIndex = 0;
            this.btnConfigurePs.Text = @"Configure";
            this.btnConfigurePs.UseVisualStyleBackColor = true;
            this.btnConfigurePs.Click += new System.EventHandler(this.btnConfigurePs_Click);
            // 
            // btnPwrSrcOn
            // 
            this.btnPwrSrcOn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelPsOnOff.SetColumnSpan(this.btnPwrSrcOn, 2);
            this.btnPwrSrcOn.Enabled = false;
            this.btnPwrSrcOn.ForeColor = Color.Black;
            this.btnPwrSrcOn.Location = new System.Drawing.Point(3, 37);
            this.btnPwrSrcOn.Name = "btnPwrSrcOn";
            this.btnPwrSrcOn.Size = new System.Drawing.Size(152, 28);
            this.btnPwrSrcOn.TabIndex = 1;
            this.btnPwrSrcOn.Text = @"On";
            this.btnPwrSrcOn.UseVisualStyleBackColor = true;
            this.btnPwrSrcOn.Click += new System.EventHandler(this.btnPwrSrcOn_Click);
            // 
            // btnPwrSrcOff
            // 
            this.btnPwrSrcOff.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelPsOnOff.SetColumnSpan(this.btnPwrSrcOff, 2);
            this.btnPwrSrcOff.Enabled = false;
            this.btnPwrSrcOff.ForeColor = Color.Black;
            this.btnPwrSrcOff.Location = new System.Drawing.Point(3, 71);
            this.btnPwrSrcOff.Name = "btnPwrSrcOff";
            this.btnPwrSrcOff.Size = new System.Drawing.Size(152, 28);
            this.btnPwrSrcOff.TabIndex = 2;
            this.btnPwrSrcOff.Text = @"Off";
            this.btnPwrSrcOff.UseVisualStyleBackColor = true;
            this.btnPwrSrcOff.Click += new System.EventHandler(this.btnPwrSrcOff_Click);
            // 
            // txtSrcVolt
            // 
            this.txtSrcVolt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSrcVolt.BackColor = Color.White;
            this.txtSrcVolt.Enabled = false;
            this.txtSrcVolt.ForeColor = Color.OrangeRed;
            this.txtSrcVolt.Location = new System.Drawing.Point(3, 132);
            this.txtSrcVolt.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.txtSrcVolt.Name = "txtSrcVolt";
            this.txtSrcVolt.Size = new System.Drawing.Size(73, 22);
            this.txtSrcVolt.TabIndex = 3;
            this.txtSrcVolt.Text = @"230.0";
            this.txtSrcVolt.TextAlign = HorizontalAlignment.Center;
            // 
            // txtSrcFreq
            // 
            this.txtSrcFreq.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSrcFreq.BackColor = Color.White;
            this.txtSrcFreq.Enabled = false;
            this.txtSrcFreq.ForeColor = Color.OrangeRed;
            this.txtSrcFreq.Location = new System.Drawing.Point(82, 132);
            this.txtSrcFreq.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.txtSrcFreq.Name = "txtSrcFreq";
            this.txtSrcFreq.Size = new System.Drawing.Size(73, 22);
            this.txtSrcFreq.TabIndex = 4;
            this.txtSrcFreq.Text = @"50.00";
            this.txtSrcFreq.TextAlign = HorizontalAlignment.Center;
            // 
            // lblSrcVolt
            // 
            this.lblSrcVolt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSrcVolt.AutoSize = true;
            this.lblSrcVolt.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcVolt.Location = new System.Drawing.Point(3, 102);
            this.lblSrcVolt.Name = "lblSrcVolt";
            this.lblSrcVolt.Size = new System.Drawing.Size(73, 22);
            this.lblSrcVolt.TabIndex = 5;
            this.lblSrcVolt.Text = @"Voltage";
            this.lblSrcVolt.TextAlign = ContentAlignment.BottomCenter;
            // 
            // lblSrcFreq
            // 
            this.lblSrcFreq.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblSrcFreq.AutoSize = true;
            this.lblSrcFreq.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcFreq.Location = new System.Drawing.Point(82, 102);
            this.lblSrcFreq.Name = "lblSrcFreq";
            this.lblSrcFreq.Size = new System.Drawing.Size(73, 22);
            this.lblSrcFreq.TabIndex = 6;
            this.lblSrcFreq.Text = @"Frequency";
            this.lblSrcFreq.TextAlign = ContentAlignment.BottomCenter;
            /* 
             * groupBoxSystemConfig 
             */
            this.groupBoxSystemConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxSystemConfig.Controls.Add(this.tableLayoutPanelSystConfig);
            this.tableLayoutPanelSS.SetColumnSpan(this.groupBoxSystemConfig, 2);
            this.groupBoxSystemConfig.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSystemConfig.ForeColor = Color.White;
            this.groupBoxSystemConfig.Location = new System.Drawing.Point(3, 262);
            this.groupBoxSystemConfig.Name = "groupBoxSystemConfig";
            this.groupBoxSystemConfig.Size = new System.Drawing.Size(777, 253);
            this.groupBoxSystemConfig.TabIndex = 1;
            this.groupBoxSystemConfig.TabStop = false;
            this.groupBoxSystemConfig.Text = @"System Configuration :";
            /*
             * tableLayoutPanelSystConfig
             */
            this.tableLayoutPanelSystConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelSystConfig.ColumnCount = 2;
            this.tableLayoutPanelSystConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSystConfig.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSystConfig.Controls.Add(this.groupBoxImpSettings, 1, 0);
            this.tableLayoutPanelSystConfig.Controls.Add(this.groupBoxHarmSettings, 0, 0);
            this.tableLayoutPanelSystConfig.Controls.Add(this.groupBoxSaveFileFormat, 0, 1);
            this.tableLayoutPanelSystConfig.Location = new System.Drawing.Point(6, 21);
            this.tableLayoutPanelSystConfig.Name = "tableLayoutPanelSystConfig";
            this.tableLayoutPanelSystConfig.RowCount = 2;
            this.tableLayoutPanelSystConfig.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSystConfig.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSystConfig.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelSystConfig.Size = new System.Drawing.Size(764, 221);
            this.tableLayoutPanelSystConfig.TabIndex = 0;
            /*
             * groupBoxImpSettings 
             */
            this.groupBoxImpSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxImpSettings.AutoSize = true;
            this.groupBoxImpSettings.Controls.Add(this.tableLayoutPanelFlkImp);
            this.groupBoxImpSettings.ForeColor = Color.White;
            this.tableLayoutPanelSystConfig.SetRowSpan(this.groupBoxImpSettings, 2);
            this.groupBoxImpSettings.Location = new System.Drawing.Point(385, 3);
            this.groupBoxImpSettings.Name = "groupBoxImpSettings";
            this.groupBoxImpSettings.Size = new System.Drawing.Size(376, 215);
            this.groupBoxImpSettings.TabIndex = 0;
            this.groupBoxImpSettings.TabStop = false;
            this.groupBoxImpSettings.Text = @"Flicker Settings :";
            /*
             * tableLayoutPanelFlkImp 
             */
            this.tableLayoutPanelFlkImp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelFlkImp.ColumnCount = 5;
            this.tableLayoutPanelFlkImp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.50550F));
            this.tableLayoutPanelFlkImp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.70330F));
            this.tableLayoutPanelFlkImp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.03297F));
            this.tableLayoutPanelFlkImp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 19.78022F));
            this.tableLayoutPanelFlkImp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.97802F));
            this.tableLayoutPanelFlkImp.Controls.Add(this.groupBoxImpRegion, 0, 0);
            this.tableLayoutPanelFlkImp.Controls.Add(this.lblImpThreePhase, 4, 1);
            this.tableLayoutPanelFlkImp.Controls.Add(this.groupBoxImpSelections, 2, 0);
            this.tableLayoutPanelFlkImp.Controls.Add(this.lblImpSinglePhase, 3, 1);
            this.tableLayoutPanelFlkImp.Controls.Add(this.txtSinglePhsL, 3, 3);
            this.tableLayoutPanelFlkImp.Controls.Add(this.txtThreePhsL, 4, 3);
            this.tableLayoutPanelFlkImp.Controls.Add(this.lblImpL, 2, 3);
            this.tableLayoutPanelFlkImp.Controls.Add(this.txtThreePhsR, 4, 2);
            this.tableLayoutPanelFlkImp.Controls.Add(this.txtSinglePhsR, 3, 2);
            this.tableLayoutPanelFlkImp.Controls.Add(this.lblImpR, 1, 2);
            this.tableLayoutPanelFlkImp.Location = new System.Drawing.Point(6, 14);
            this.tableLayoutPanelFlkImp.Name = "tableLayoutPanelFlkImp";
            this.tableLayoutPanelFlkImp.RowCount = 4;
            this.tableLayoutPanelFlkImp.RowStyles.Add(new RowStyle(SizeType.Percent, 55F));
            this.tableLayoutPanelFlkImp.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelFlkImp.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tableLayoutPanelFlkImp.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5F));
            this.tableLayoutPanelFlkImp.Size = new System.Drawing.Size(365, 193);
            this.tableLayoutPanelFlkImp.TabIndex = 0;
            /* 
            * groupBoxImpRegion
            */
            this.groupBoxImpRegion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxImpRegion.Controls.Add(this.tableLayoutPanelFlkImpRegion);
            this.groupBoxImpRegion.ForeColor = Color.White;
            this.groupBoxImpRegion.Location = new System.Drawing.Point(3, 3);
            this.groupBoxImpRegion.Name = "groupBoxImpRegion";
            this.groupBoxImpRegion.Size = new System.Drawing.Size(144, 100);
            this.groupBoxImpRegion.TabIndex = 0;
            this.groupBoxImpRegion.TabStop = false;
            this.groupBoxImpRegion.Text = @"Region :";
            this.tableLayoutPanelFlkImp.SetColumnSpan(this.groupBoxImpRegion, 2);
            /*
             * tableLayoutPanelFlkImpRegion 
             */
            this.tableLayoutPanelFlkImpRegion.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelFlkImpRegion.ColumnCount = 1;
            this.tableLayoutPanelFlkImpRegion.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelFlkImpRegion.Controls.Add(this.rBtnFlkImpRegion0, 0, 0);
            this.tableLayoutPanelFlkImpRegion.Controls.Add(this.rBtnFlkImpRegion1, 0, 1);
            this.tableLayoutPanelFlkImpRegion.Controls.Add(this.rBtnFlkImpRegion2, 0, 2);
            this.tableLayoutPanelFlkImpRegion.Location = new System.Drawing.Point(6, 14);
            this.tableLayoutPanelFlkImpRegion.Name = "tableLayoutPanelFlkImpRegion";
            this.tableLayoutPanelFlkImpRegion.RowCount = 3;
            this.tableLayoutPanelFlkImpRegion.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelFlkImpRegion.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelFlkImpRegion.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelFlkImpRegion.Size = new System.Drawing.Size(132, 80);
            this.tableLayoutPanelFlkImpRegion.TabIndex = 0;
            /*
             * rBtnFlkImpRegion0 
             */
            this.rBtnFlkImpRegion0.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnFlkImpRegion0.AutoSize = true;
            this.rBtnFlkImpRegion0.Checked = true;
            this.rBtnFlkImpRegion0.Location = new System.Drawing.Point(3, 3);
            this.rBtnFlkImpRegion0.Name = "rBtnFlkImpRegion0";
            this.rBtnFlkImpRegion0.Size = new System.Drawing.Size(126, 20);
            this.rBtnFlkImpRegion0.TabIndex = 0;
            this.rBtnFlkImpRegion0.TabStop = true;
            this.rBtnFlkImpRegion0.Text = @"European";
            this.rBtnFlkImpRegion0.UseVisualStyleBackColor = true;
            this.rBtnFlkImpRegion0.CheckedChanged += new System.EventHandler(this.rbtnSelectRegionImpUsed);
            /*
             * rBtnFlkImpRegion1 
             */
            this.rBtnFlkImpRegion1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnFlkImpRegion1.AutoSize = true;
            this.rBtnFlkImpRegion1.Location = new System.Drawing.Point(3, 29);
            this.rBtnFlkImpRegion1.Name = "rBtnFlkImpRegion1";
            this.rBtnFlkImpRegion1.Size = new System.Drawing.Size(126, 20);
            this.rBtnFlkImpRegion1.TabIndex = 1;
            this.rBtnFlkImpRegion1.Text = @"Japanese";
            this.rBtnFlkImpRegion1.UseVisualStyleBackColor = true;
            this.rBtnFlkImpRegion1.CheckedChanged += new System.EventHandler(this.rbtnSelectRegionImpUsed);
            /*
             * rBtnFlkImpRegion2 
             */
            this.rBtnFlkImpRegion2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnFlkImpRegion2.AutoSize = true;
            this.rBtnFlkImpRegion2.Location = new System.Drawing.Point(3, 55);
            this.rBtnFlkImpRegion2.Name = "rBtnFlkImpRegion2";
            this.rBtnFlkImpRegion2.Size = new System.Drawing.Size(126, 22);
            this.rBtnFlkImpRegion2.TabIndex = 2;
            this.rBtnFlkImpRegion2.TabStop = true;
            this.rBtnFlkImpRegion2.Text = @"Other";
            this.rBtnFlkImpRegion2.UseVisualStyleBackColor = true;
            this.rBtnFlkImpRegion2.CheckedChanged += new System.EventHandler(this.rbtnSelectRegionImpUsed);
            /*
            * lblImpThreePhase
            */
            this.lblImpThreePhase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblImpThreePhase.AutoSize = true;
            this.lblImpThreePhase.Location = new System.Drawing.Point(287, 106);
            this.lblImpThreePhase.Name = "lblImpThreePhase";
            this.lblImpThreePhase.Size = new System.Drawing.Size(75, 38);
            this.lblImpThreePhase.TabIndex = 3;
            this.lblImpThreePhase.Text = @"Three Phase";
            this.lblImpThreePhase.TextAlign = ContentAlignment.MiddleCenter;
            /* 
             *  groupBoxImpSelections
             */
            this.groupBoxImpSelections.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxImpSelections.Controls.Add(this.tableLayoutPanelImpSelect);
            this.groupBoxImpSelections.Cursor = Cursors.Default;
            this.groupBoxImpSelections.ForeColor = Color.White;
            this.groupBoxImpSelections.Location = new System.Drawing.Point(153, 3);
            this.groupBoxImpSelections.Name = "groupBoxImpSelections";
            this.tableLayoutPanelFlkImp.SetColumnSpan(this.groupBoxImpSelections, 3);
            this.groupBoxImpSelections.Size = new System.Drawing.Size(209, 100);
            this.groupBoxImpSelections.TabIndex = 9;
            this.groupBoxImpSelections.TabStop = false;
            this.groupBoxImpSelections.Text = @"Impedance Selections : ";
            /*
             * tableLayoutPanelImpSelect 
             */
            this.tableLayoutPanelImpSelect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelImpSelect.ColumnCount = 2;
            this.tableLayoutPanelImpSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15.15152F));
            this.tableLayoutPanelImpSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 84.84848F));
            this.tableLayoutPanelImpSelect.Controls.Add(this.rBtnProgImp, 1, 0);
            this.tableLayoutPanelImpSelect.Controls.Add(this.rBtnRefImp, 1, 1);
            this.tableLayoutPanelImpSelect.Controls.Add(this.rBtnVirtualImp, 1, 2);
            this.tableLayoutPanelImpSelect.Location = new System.Drawing.Point(5, 18);
            this.tableLayoutPanelImpSelect.Name = "tableLayoutPanelImpSelect";
            this.tableLayoutPanelImpSelect.RowCount = 3;
            this.tableLayoutPanelImpSelect.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanelImpSelect.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            this.tableLayoutPanelImpSelect.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            this.tableLayoutPanelImpSelect.Size = new System.Drawing.Size(198, 76);
            this.tableLayoutPanelImpSelect.TabIndex = 0;
            /*
             * rBtnProgImp
            */
            this.rBtnProgImp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnProgImp.AutoSize = true;
            this.rBtnProgImp.Checked = true;
            this.rBtnProgImp.Location = new System.Drawing.Point(30, 0);
            this.rBtnProgImp.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnProgImp.Name = "rBtnProgImp";
            this.rBtnProgImp.Size = new System.Drawing.Size(168, 25);
            this.rBtnProgImp.TabIndex = 0;
            this.rBtnProgImp.TabStop = true;
            this.rBtnProgImp.Text = @"Programmable";
            this.rBtnProgImp.UseVisualStyleBackColor = true;
            this.rBtnProgImp.CheckedChanged += new System.EventHandler(this.rbtnSelectImpUsed);
            /*
             * rBtnRefImp
            */
            this.rBtnRefImp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnRefImp.AutoSize = true;
            this.rBtnRefImp.Location = new System.Drawing.Point(30, 25);
            this.rBtnRefImp.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnRefImp.Name = "rBtnRefImp";
            this.rBtnRefImp.Size = new System.Drawing.Size(168, 25);
            this.rBtnRefImp.TabIndex = 1;
            this.rBtnRefImp.Text = @"Z-Ref";
            this.rBtnRefImp.UseVisualStyleBackColor = true;
            this.rBtnRefImp.CheckedChanged += new System.EventHandler(this.rbtnSelectImpUsed);
            /*
             * rBtnVirtualImp 
             */
            this.rBtnVirtualImp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnVirtualImp.AutoSize = true;
            this.rBtnVirtualImp.Location = new System.Drawing.Point(30, 50);
            this.rBtnVirtualImp.Margin = new System.Windows.Forms.Padding(0);
            this.rBtnVirtualImp.Name = "rBtnVirtualImp";
            this.rBtnVirtualImp.Size = new System.Drawing.Size(168, 26);
            this.rBtnVirtualImp.TabIndex = 2;
            this.rBtnVirtualImp.Text = @"Flicker from current";
            this.rBtnVirtualImp.UseVisualStyleBackColor = true;
            this.rBtnVirtualImp.CheckedChanged += new System.EventHandler(this.rbtnSelectImpUsed);
            /*
             * lblImpSinglePhase
            */
            this.lblImpSinglePhase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblImpSinglePhase.AutoSize = true;
            this.lblImpSinglePhase.Location = new System.Drawing.Point(215, 106);
            this.lblImpSinglePhase.Name = "lblImpSinglePhase";
            this.lblImpSinglePhase.Size = new System.Drawing.Size(66, 38);
            this.lblImpSinglePhase.TabIndex = 1;
            this.lblImpSinglePhase.Text = @"Single Phase";
            this.lblImpSinglePhase.TextAlign = ContentAlignment.MiddleCenter;
            /*
             * txtSinglePhsL 
             */
            this.txtSinglePhsL.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSinglePhsL.Enabled = false;
            this.txtSinglePhsL.Location = new System.Drawing.Point(215, 171);
            this.txtSinglePhsL.Name = "txtSinglePhsL";
            this.txtSinglePhsL.Size = new System.Drawing.Size(66, 22);
            this.txtSinglePhsL.TabIndex = 7;
            this.txtSinglePhsL.Text = @"796";
            this.txtSinglePhsL.TextAlign = HorizontalAlignment.Center;
            this.txtSinglePhsL.KeyDown += new KeyEventHandler(this.txtSinglePhsL_KeyDown);
            /*
             * txtThreePhsL 
             */
            this.txtThreePhsL.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtThreePhsL.Enabled = false;
            this.txtThreePhsL.Location = new System.Drawing.Point(287, 171);
            this.txtThreePhsL.Name = "txtThreePhsL";
            this.txtThreePhsL.Size = new System.Drawing.Size(75, 22);
            this.txtThreePhsL.TabIndex = 8;
            this.txtThreePhsL.Text = @"477";
            this.txtThreePhsL.TextAlign = HorizontalAlignment.Center;
            this.txtThreePhsL.KeyDown += new KeyEventHandler(this.txtThreePhsL_KeyDown);
            /*
             * lblImpL
             */
            this.lblImpL.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblImpL.AutoSize = true;
            this.lblImpL.Location = new System.Drawing.Point(153, 168);
            this.lblImpL.Name = "lblImpL";
            this.lblImpL.Size = new System.Drawing.Size(56, 25);
            this.lblImpL.TabIndex = 4;
            this.lblImpL.Text = @"L (uH)";
            this.lblImpL.TextAlign = ContentAlignment.MiddleRight;
            /*
             * txtThreePhsR
             */
            this.txtThreePhsR.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtThreePhsR.Enabled = false;
            this.txtThreePhsR.Location = new System.Drawing.Point(287, 147);
            this.txtThreePhsR.Name = "txtThreePhsR";
            this.txtThreePhsR.Size = new System.Drawing.Size(75, 22);
            this.txtThreePhsR.TabIndex = 6;
            this.txtThreePhsR.Text = @"240";
            this.txtThreePhsR.TextAlign = HorizontalAlignment.Center;
            this.txtThreePhsR.KeyDown += new KeyEventHandler(this.txtThreePhsR_KeyDown);
            /*
             * txtSinglePhsR 
             */
            this.txtSinglePhsR.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSinglePhsR.Enabled = false;
            this.txtSinglePhsR.Location = new System.Drawing.Point(215, 147);
            this.txtSinglePhsR.Name = "txtSinglePhsR";
            this.txtSinglePhsR.Size = new System.Drawing.Size(66, 22);
            this.txtSinglePhsR.TabIndex = 5;
            this.txtSinglePhsR.Text = @"400";
            this.txtSinglePhsR.TextAlign = HorizontalAlignment.Center;
            this.txtSinglePhsR.KeyDown += new KeyEventHandler(this.txtSinglePhsR_KeyDown);
            /*
             * lblImpR
             */
            this.lblImpR.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblImpR.AutoSize = true;
            this.lblImpR.Location = new System.Drawing.Point(74, 144);
            this.lblImpR.Name = "lblImpR";
            this.lblImpR.Size = new System.Drawing.Size(135, 24);
            this.lblImpR.TabIndex = 2;
            this.lblImpR.Text = @"R (mOhms)";
            this.lblImpR.TextAlign = ContentAlignment.MiddleRight;
            this.tableLayoutPanelFlkImp.SetColumnSpan(this.lblImpR, 2);
            /*
             * groupBoxHarmSettings
             */
            this.groupBoxHarmSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxHarmSettings.Controls.Add(this.tableLayoutPanelHarmLimitEval);
            this.groupBoxHarmSettings.ForeColor = Color.White;
            this.groupBoxHarmSettings.Location = new System.Drawing.Point(3, 3);
            this.groupBoxHarmSettings.Name = "groupBoxHarmSettings";
            this.groupBoxHarmSettings.Size = new System.Drawing.Size(376, 104);
            this.groupBoxHarmSettings.TabIndex = 1;
            this.groupBoxHarmSettings.TabStop = false;
            this.groupBoxHarmSettings.Text = @"Harmonics Settings :";
            // 
            // tableLayoutPanelHarmLimitEval
            // 
            this.tableLayoutPanelHarmLimitEval.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelHarmLimitEval.ColumnCount = 3;
            this.tableLayoutPanelHarmLimitEval.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42F));
            this.tableLayoutPanelHarmLimitEval.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28F));
            this.tableLayoutPanelHarmLimitEval.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelHarmLimitEval.Controls.Add(this.checkBoxInterHarms, 1, 0);
            this.tableLayoutPanelHarmLimitEval.Controls.Add(this.lblInterHarms, 0, 0);
            this.tableLayoutPanelHarmLimitEval.Location = new System.Drawing.Point(8, 18);
            this.tableLayoutPanelHarmLimitEval.Name = "tableLayoutPanelHarmLimitEval";
            this.tableLayoutPanelHarmLimitEval.RowCount = 3;
            this.tableLayoutPanelHarmLimitEval.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            this.tableLayoutPanelHarmLimitEval.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            this.tableLayoutPanelHarmLimitEval.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelHarmLimitEval.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelHarmLimitEval.Size = new System.Drawing.Size(361, 77);
            this.tableLayoutPanelHarmLimitEval.TabIndex = 0;
            /*
             * checkBoxInterHarms
             */
            this.checkBoxInterHarms.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.checkBoxInterHarms.AutoSize = true;
            this.checkBoxInterHarms.Checked = true;
            this.checkBoxInterHarms.CheckState = CheckState.Checked;
            this.checkBoxInterHarms.Location = new System.Drawing.Point(154, 3);
            this.checkBoxInterHarms.Name = "checkBoxInterHarms";
            this.checkBoxInterHarms.Size = new System.Drawing.Size(95, 20);
            this.checkBoxInterHarms.TabIndex = 1;
            this.checkBoxInterHarms.Text = @"ON / OFF";
            this.checkBoxInterHarms.UseVisualStyleBackColor = true;
            this.checkBoxInterHarms.CheckedChanged += new System.EventHandler(this.checkBoxInterHarms_CheckedChanged);
            /*
             * lblInterHarms
             */
            this.lblInterHarms.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInterHarms.AutoSize = true;
            this.lblInterHarms.Location = new System.Drawing.Point(3, 0);
            this.lblInterHarms.Name = "lblInterHarms";
            this.lblInterHarms.Size = new System.Drawing.Size(145, 26);
            this.lblInterHarms.TabIndex = 0;
            this.lblInterHarms.Text = @"Inter-Harmonics";
            this.lblInterHarms.TextAlign = ContentAlignment.MiddleRight;
            /* 
             * groupBoxSaveFileFormat
             */
            this.groupBoxSaveFileFormat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxSaveFileFormat.Controls.Add(this.tableLayoutPanelSaveFileFormat);
            this.groupBoxSaveFileFormat.ForeColor = Color.White;
            this.groupBoxSaveFileFormat.Location = new System.Drawing.Point(3, 113);
            this.groupBoxSaveFileFormat.Name = "groupBoxSaveFileFormat";
            this.groupBoxSaveFileFormat.Size = new System.Drawing.Size(376, 105);
            this.groupBoxSaveFileFormat.TabIndex = 2;
            this.groupBoxSaveFileFormat.TabStop = false;
            this.groupBoxSaveFileFormat.Text = @"Saved File Format :";
            // 
            // tableLayoutPanelSaveFileFormat
            // 
            this.tableLayoutPanelSaveFileFormat.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelSaveFileFormat.ColumnCount = 3;
            this.tableLayoutPanelSaveFileFormat.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanelSaveFileFormat.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            this.tableLayoutPanelSaveFileFormat.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelSaveFileFormat.Controls.Add(this.rbtnRawFile, 0, 0);
            this.tableLayoutPanelSaveFileFormat.Controls.Add(this.rbtnZippedFile, 1, 0);
            this.tableLayoutPanelSaveFileFormat.Location = new System.Drawing.Point(9, 23);
            this.tableLayoutPanelSaveFileFormat.Name = "tableLayoutPanelSaveFileFormat";
            this.tableLayoutPanelSaveFileFormat.RowCount = 2;
            this.tableLayoutPanelSaveFileFormat.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSaveFileFormat.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSaveFileFormat.Size = new System.Drawing.Size(361, 73);
            this.tableLayoutPanelSaveFileFormat.TabIndex = 0;
            // 
            // rbtnRawFile
            // 
            this.rbtnRawFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rbtnRawFile.AutoSize = true;
            this.rbtnRawFile.Checked = true;
            this.rbtnRawFile.Location = new System.Drawing.Point(3, 3);
            this.rbtnRawFile.Name = "rbtnRawFile";
            this.rbtnRawFile.Size = new System.Drawing.Size(138, 30);
            this.rbtnRawFile.TabIndex = 0;
            this.rbtnRawFile.TabStop = true;
            this.rbtnRawFile.Text = @"ASCII File";
            this.rbtnRawFile.UseVisualStyleBackColor = true;
            this.rbtnRawFile.Click += new System.EventHandler(this.SelectSavedFileFormat);
            // 
            // rbtnZippedFile
            // 
            this.rbtnZippedFile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rbtnZippedFile.AutoSize = true;
            this.rbtnZippedFile.Location = new System.Drawing.Point(147, 3);
            this.rbtnZippedFile.Name = "rbtnZippedFile";
            this.rbtnZippedFile.Size = new System.Drawing.Size(138, 30);
            this.rbtnZippedFile.TabIndex = 1;
            this.rbtnZippedFile.Text = @"Zipped File";
            this.rbtnZippedFile.UseVisualStyleBackColor = true;
            this.rbtnZippedFile.Click += new System.EventHandler(this.SelectSavedFileFormat);
            /*
             * tableLayoutPanelSystemInfo
             */
            this.tableLayoutPanelSystemInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelSystemInfo.ColumnCount = 2;
            this.tableLayoutPanelSystemInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSystemInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSystemInfo.Controls.Add(this.groupBoxSampClock, 0, 2);
            this.tableLayoutPanelSystemInfo.Controls.Add(this.groupBoxSystemInfo, 0, 0);
            this.tableLayoutPanelSystemInfo.Controls.Add(this.groupBoxPhsSelection, 0, 1);
            this.tableLayoutPanelSystemInfo.Location = new System.Drawing.Point(394, 3);
            this.tableLayoutPanelSystemInfo.Name = "tableLayoutPanelSystemInfo";
            this.tableLayoutPanelSystemInfo.RowCount = 3;
            this.tableLayoutPanelSystemInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 40F));
            this.tableLayoutPanelSystemInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            this.tableLayoutPanelSystemInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 25F));
            this.tableLayoutPanelSystemInfo.Size = new System.Drawing.Size(386, 253);
            this.tableLayoutPanelSystemInfo.TabIndex = 2;
            /*
             * groupBoxSampClock
             */
            this.groupBoxSampClock.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxSampClock.AutoSize = true;
            this.groupBoxSampClock.Controls.Add(this.tableLayoutPanelSamplClk);
            this.groupBoxSampClock.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSampClock.ForeColor = Color.White;
            this.tableLayoutPanelSystemInfo.SetColumnSpan(this.groupBoxSampClock, 2);
            this.groupBoxSampClock.Location = new System.Drawing.Point(3, 192);
            this.groupBoxSampClock.Name = "groupBoxSampClock";
            this.groupBoxSampClock.Size = new System.Drawing.Size(380, 58);
            this.groupBoxSampClock.TabIndex = 2;
            this.groupBoxSampClock.TabStop = false;
            this.groupBoxSampClock.Text = @"Sampling Clock :";
            /*
             * tableLayoutPanelSamplClk 
             */
            this.tableLayoutPanelSamplClk.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelSamplClk.ColumnCount = 2;
            this.tableLayoutPanelSamplClk.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSamplClk.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSamplClk.Controls.Add(this.rbtnSclockInt, 1, 0);
            this.tableLayoutPanelSamplClk.Controls.Add(this.rbtnSclockExt, 0, 0);
            this.tableLayoutPanelSamplClk.Location = new System.Drawing.Point(9, 18);
            this.tableLayoutPanelSamplClk.Name = "tableLayoutPanelSamplClk";
            this.tableLayoutPanelSamplClk.RowCount = 1;
            this.tableLayoutPanelSamplClk.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelSamplClk.Size = new System.Drawing.Size(364, 33);
            this.tableLayoutPanelSamplClk.TabIndex = 0;
            /* 
             * rbtnSclockInt
             */
            this.rbtnSclockInt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rbtnSclockInt.AutoSize = true;
            this.rbtnSclockInt.Location = new System.Drawing.Point(185, 3);
            this.rbtnSclockInt.Name = "rbtnSclockInt";
            this.rbtnSclockInt.Size = new System.Drawing.Size(176, 27);
            this.rbtnSclockInt.TabIndex = 1;
            this.rbtnSclockInt.Text = @"Fixed";
            this.rbtnSclockInt.UseVisualStyleBackColor = true;
            this.rbtnSclockInt.CheckedChanged += new System.EventHandler(this.rbtnSamplingClock_CheckedChanged);
            /*
             * rbtnSclockExt
             */
            this.rbtnSclockExt.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rbtnSclockExt.AutoSize = true;
            this.rbtnSclockExt.Checked = true;
            this.rbtnSclockExt.Location = new System.Drawing.Point(3, 3);
            this.rbtnSclockExt.Name = "rbtnSclockExt";
            this.rbtnSclockExt.Size = new System.Drawing.Size(176, 27);
            this.rbtnSclockExt.TabIndex = 0;
            this.rbtnSclockExt.TabStop = true;
            this.rbtnSclockExt.Text = @"PLL";
            this.rbtnSclockExt.UseVisualStyleBackColor = true;
            this.rbtnSclockExt.CheckedChanged += new System.EventHandler(this.rbtnSamplingClock_CheckedChanged);
            /* 
             * groupBoxSystemInfo
             */
            this.groupBoxSystemInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxSystemInfo.Controls.Add(this.tableLayoutPanelSystInfo);
            this.groupBoxSystemInfo.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxSystemInfo.ForeColor = Color.White;
            this.tableLayoutPanelSystemInfo.SetColumnSpan(this.groupBoxSystemInfo, 2);
            this.groupBoxSystemInfo.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSystemInfo.Name = "groupBoxSystemInfo";
            this.groupBoxSystemInfo.Size = new System.Drawing.Size(380, 95);
            this.groupBoxSystemInfo.TabIndex = 2;
            this.groupBoxSystemInfo.TabStop = false;
            this.groupBoxSystemInfo.Text = @"System Information :";
            /*
            * tableLayoutPanelSystInfo
            */
            this.tableLayoutPanelSystInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelSystInfo.ColumnCount = 2;
            this.tableLayoutPanelSystInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 56F));
            this.tableLayoutPanelSystInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 44F));
            this.tableLayoutPanelSystInfo.Controls.Add(this.lblDateTimeNow, 1, 1);
            this.tableLayoutPanelSystInfo.Controls.Add(this.lblAdSn, 0, 0);
            this.tableLayoutPanelSystInfo.Controls.Add(this.lblAdCalDate, 0, 1);
            this.tableLayoutPanelSystInfo.Controls.Add(this.lblBoardSn, 1, 0);
            this.tableLayoutPanelSystInfo.Controls.Add(this.lblPacConfig, 0, 2);
            this.tableLayoutPanelSystInfo.Controls.Add(this.lblDioStatus, 1, 2);
            this.tableLayoutPanelSystInfo.Location = new System.Drawing.Point(6, 21);
            this.tableLayoutPanelSystInfo.Name = "tableLayoutPanelSystInfo";
            this.tableLayoutPanelSystInfo.RowCount = 3;
            this.tableLayoutPanelSystInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            this.tableLayoutPanelSystInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            this.tableLayoutPanelSystInfo.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanelSystInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelSystInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanelSystInfo.Size = new System.Drawing.Size(368, 65);
            this.tableLayoutPanelSystInfo.TabIndex = 0;
            /*
             * lblDateTimeNow 
             */
            this.lblDateTimeNow.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDateTimeNow.AutoSize = true;
            this.lblDateTimeNow.Location = new System.Drawing.Point(209, 22);
            this.lblDateTimeNow.Name = "lblDateTimeNow";
            this.lblDateTimeNow.Size = new System.Drawing.Size(156, 22);
            this.lblDateTimeNow.TabIndex = 3;
            this.lblDateTimeNow.Text = @"10/18/2017 10:30 AM";
            this.lblDateTimeNow.TextAlign = ContentAlignment.MiddleLeft;
            /*
             * lblAdSn 
             */
            this.lblAdSn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblAdSn.AutoSize = true;
            this.lblAdSn.Location = new System.Drawing.Point(3, 0);
            this.lblAdSn.Name = "lblAdSn";
            this.lblAdSn.Size = new System.Drawing.Size(200, 22);
            this.lblAdSn.TabIndex = 0;
            this.lblAdSn.Text = @"A/D Module Serial Number :";
            this.lblAdSn.TextAlign = ContentAlignment.MiddleRight;
            /* 
             * lblAdCalDate 
             */
            this.lblAdCalDate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblAdCalDate.AutoSize = true;
            this.lblAdCalDate.Location = new System.Drawing.Point(3, 22);
            this.lblAdCalDate.Name = "lblAdCalDate";
            this.lblAdCalDate.Size = new System.Drawing.Size(200, 22);
            this.lblAdCalDate.TabIndex = 1;
            this.lblAdCalDate.Text = @"A/D Module Calibration Date :";
            this.lblAdCalDate.TextAlign = ContentAlignment.MiddleRight;
            this.lblAdCalDate.Click += new System.EventHandler(this.lblAdCalDate_Click);
            this.lblAdCalDate.DoubleClick += new System.EventHandler(this.lblAdCalDate_DoubleClick);
            /*
             * lblBoardSn 
             */
            this.lblBoardSn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBoardSn.AutoSize = true;
            this.lblBoardSn.Location = new System.Drawing.Point(209, 0);
            this.lblBoardSn.Name = "lblBoardSn";
            this.lblBoardSn.Size = new System.Drawing.Size(156, 22);
            this.lblBoardSn.TabIndex = 2;
            this.lblBoardSn.Text = @"1A970A3";
            this.lblBoardSn.TextAlign = ContentAlignment.MiddleLeft;
            /*
             * lblPacConfig 
             */
            this.lblPacConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblPacConfig.AutoSize = true;
            this.lblPacConfig.Location = new System.Drawing.Point(3, 44);
            this.lblPacConfig.Name = "lblPacConfig";
            this.lblPacConfig.Size = new System.Drawing.Size(200, 21);
            this.lblPacConfig.TabIndex = 4;
            this.lblPacConfig.Text = @"HFA Configuration :";
            this.lblPacConfig.TextAlign = ContentAlignment.MiddleRight;
            /*
             * lblDioStatus
             */
            this.lblDioStatus.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblDioStatus.AutoSize = true;
            this.lblDioStatus.Location = new System.Drawing.Point(209, 44);
            this.lblDioStatus.Name = "lblDioStatus";
            this.lblDioStatus.Size = new System.Drawing.Size(156, 21);
            this.lblDioStatus.TabIndex = 5;
            this.lblDioStatus.Text = @"No module exists";
            this.lblDioStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // groupBoxPhsSelection
            // 
            this.groupBoxPhsSelection.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelSystemInfo.SetColumnSpan(this.groupBoxPhsSelection, 2);
            this.groupBoxPhsSelection.Controls.Add(this.tableLayoutPanelPhsSelect);
            this.groupBoxPhsSelection.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPhsSelection.ForeColor = Color.White;
            this.groupBoxPhsSelection.Location = new System.Drawing.Point(3, 104);
            this.groupBoxPhsSelection.Name = "groupBoxPhsSelection";
            this.groupBoxPhsSelection.Size = new System.Drawing.Size(380, 82);
            this.groupBoxPhsSelection.TabIndex = 3;
            this.groupBoxPhsSelection.TabStop = false;
            this.groupBoxPhsSelection.Text = @"Phase Selection :";
            // 
            // tableLayoutPanelPhsSelect
            // 
            this.tableLayoutPanelPhsSelect.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelPhsSelect.ColumnCount = 3;
            this.tableLayoutPanelPhsSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPhsSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tableLayoutPanelPhsSelect.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            this.tableLayoutPanelPhsSelect.Controls.Add(this.rBtnSinglePhase, 0, 0);
            this.tableLayoutPanelPhsSelect.Controls.Add(this.rBtnThreePhase, 1, 0);
            this.tableLayoutPanelPhsSelect.Controls.Add(this.groupBoxPhaseConfig, 2, 0);
            this.tableLayoutPanelPhsSelect.Location = new System.Drawing.Point(6, 11);
            this.tableLayoutPanelPhsSelect.Name = "tableLayoutPanelPhsSelect";
            this.tableLayoutPanelPhsSelect.RowCount = 1;
            this.tableLayoutPanelPhsSelect.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelPhsSelect.Size = new System.Drawing.Size(370, 65);
            this.tableLayoutPanelPhsSelect.TabIndex = 0;
            // 
            // rBtnSinglePhase
            // 
            this.rBtnSinglePhase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnSinglePhase.AutoSize = true;
            this.rBtnSinglePhase.Checked = true;
            this.rBtnSinglePhase.Location = new System.Drawing.Point(3, 3);
            this.rBtnSinglePhase.Name = "rBtnSinglePhase";
            this.rBtnSinglePhase.Size = new System.Drawing.Size(68, 59);
            this.rBtnSinglePhase.TabIndex = 0;
            this.rBtnSinglePhase.TabStop = true;
            this.rBtnSinglePhase.Text = "1Ø";
            this.rBtnSinglePhase.UseVisualStyleBackColor = true;
            this.rBtnSinglePhase.Click += new System.EventHandler(this.rBtnSelectPhase);
            // 
            // rBtnThreePhase
            // 
            this.rBtnThreePhase.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rBtnThreePhase.AutoSize = true;
            this.rBtnThreePhase.Location = new System.Drawing.Point(77, 3);
            this.rBtnThreePhase.Name = "rBtnThreePhase";
            this.rBtnThreePhase.Size = new System.Drawing.Size(68, 59);
            this.rBtnThreePhase.TabIndex = 1;
            this.rBtnThreePhase.Text = "3Ø";
            this.rBtnThreePhase.UseVisualStyleBackColor = true;
            this.rBtnThreePhase.Click += new System.EventHandler(this.rBtnSelectPhase);
            // 
            // groupBoxPhaseConfig
            // 
            this.groupBoxPhaseConfig.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxPhaseConfig.Controls.Add(this.tableLayoutPanelWyeDelta);
            this.groupBoxPhaseConfig.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.groupBoxPhaseConfig.ForeColor = Color.White;
            this.groupBoxPhaseConfig.Location = new System.Drawing.Point(151, 3);
            this.groupBoxPhaseConfig.Name = "groupBoxPhaseConfig";
            this.groupBoxPhaseConfig.Size = new System.Drawing.Size(216, 59);
            this.groupBoxPhaseConfig.TabIndex = 2;
            this.groupBoxPhaseConfig.TabStop = false;
            this.groupBoxPhaseConfig.Text = @"Phase Configuration :";
            // 
            // tableLayoutPanelWyeDelta
            // 
            this.tableLayoutPanelWyeDelta.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelWyeDelta.ColumnCount = 2;
            this.tableLayoutPanelWyeDelta.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelWyeDelta.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanelWyeDelta.Controls.Add(this.rbtnWye, 0, 0);
            this.tableLayoutPanelWyeDelta.Controls.Add(this.rbtnDelta, 1, 0);
            this.tableLayoutPanelWyeDelta.Location = new System.Drawing.Point(6, 16);
            this.tableLayoutPanelWyeDelta.Name = "tableLayoutPanelWyeDelta";
            this.tableLayoutPanelWyeDelta.RowCount = 1;
            this.tableLayoutPanelWyeDelta.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelWyeDelta.RowStyles.Add(new RowStyle(SizeType.Absolute, 37F));
            this.tableLayoutPanelWyeDelta.Size = new System.Drawing.Size(207, 37);
            this.tableLayoutPanelWyeDelta.TabIndex = 0;
            // 
            // rbtnWye
            // 
            this.rbtnWye.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rbtnWye.AutoSize = true;
            this.rbtnWye.Checked = true;
            this.rbtnWye.Location = new System.Drawing.Point(12, 3);
            this.rbtnWye.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.rbtnWye.Name = "rbtnWye";
            this.rbtnWye.Size = new System.Drawing.Size(79, 31);
            this.rbtnWye.TabIndex = 0;
            this.rbtnWye.TabStop = true;
            this.rbtnWye.Text = @"Wye";
            this.rbtnWye.UseVisualStyleBackColor = true;
            this.rbtnWye.Click += new System.EventHandler(this.rbtnWye_Click);
            // 
            // rbtnDelta
            // 
            this.rbtnDelta.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.rbtnDelta.AutoSize = true;
            this.rbtnDelta.Location = new System.Drawing.Point(115, 3);
            this.rbtnDelta.Margin = new System.Windows.Forms.Padding(12, 3, 12, 3);
            this.rbtnDelta.Name = "rbtnDelta";
            this.rbtnDelta.Size = new System.Drawing.Size(80, 31);
            this.rbtnDelta.TabIndex = 1;
            this.rbtnDelta.Text = @"Delta";
            this.rbtnDelta.UseVisualStyleBackColor = true;
            // 
            // TabTestCon
            // 
            this.TabTestCon.BackColor = System.Drawing.Color.Transparent;
            this.TabTestCon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabTestCon.BackgroundImage")));
            this.TabTestCon.BackgroundImageLayout = ImageLayout.Stretch;
            this.TabTestCon.Controls.Add(this.tableLayoutPanelTC);
            this.TabTestCon.Location = new System.Drawing.Point(4, 27);
            this.TabTestCon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TabTestCon.Name = "TabTestCon";
            this.TabTestCon.Size = new System.Drawing.Size(788, 528);
            this.TabTestCon.TabIndex = 3;
            this.TabTestCon.Text = @"Test Conditions";
            // 
            // tableLayoutPanelTC
            // 
            this.tableLayoutPanelTC.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanelTC.ColumnCount = 15;
            this.tableLayoutPanelTC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.666163F));
            this.tableLayoutPanelTC.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6.666163F));
        }
        #endregion
    }
}
