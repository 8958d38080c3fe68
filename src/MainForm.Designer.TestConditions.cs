/*
 * Lays out the test-conditions panel as nested tables of labels, input boxes and harmonics class
 * radio buttons, with each group of buttons wired to a shared CheckedChanged handler.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting;
using System.Windows.Forms;
using NationalInstruments.Visa;
using Ivi.Visa;
using ChartFX.WinForms;
using ChartFX.WinForms.Adornments;
using System.ComponentModel.Design;
using MccDaq;
using System.IO.Compression;
using SautinSoft;
using Application = System.Windows.Forms.Application;


namespace Hfa
{
	public partial class MainForm: System.Windows.Forms.Form
	{

        /// <summary>
        /// The IEC class buttons carry Tag strings "0" to "3" for Class A to D; their sub-class
        /// buttons have no Tag.
        /// </summary>
        private void InitializeComponentPart3()
        {
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.239936F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.099946F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.666163F));
           this.tableLayoutPanelTC.Controls.Add(this.lblTestOperator, 5, 5);
           this.tableLayoutPanelTC.Controls.Add(this.lblTestCondition, 0, 0);
           this.tableLayoutPanelTC.Controls.Add(this.lblEquipment, 0, 4);
           this.tableLayoutPanelTC.Controls.Add(this.lblCustomer, 0, 5);
           this.tableLayoutPanelTC.Controls.Add(this.lblTestVolt, 0, 3);
           this.tableLayoutPanelTC.Controls.Add(this.lblTestFreq, 3, 3);
           this.tableLayoutPanelTC.Controls.Add(this.lblTestTime, 6, 3);
           this.tableLayoutPanelTC.Controls.Add(this.grpBoxHarmIec, 0, 2);
           this.tableLayoutPanelTC.Controls.Add(this.grpBoxTestSettings, 0, 1);
           this.tableLayoutPanelTC.Controls.Add(this.grpBoxHarmJis, 10, 2);
           this.tableLayoutPanelTC.Controls.Add(this.grpBoxFlickIec, 5, 2);
           this.tableLayoutPanelTC.Controls.Add(this.lblTemperature, 9, 3);
           this.tableLayoutPanelTC.Controls.Add(this.lblHumidity, 12, 3);
           this.tableLayoutPanelTC.Controls.Add(this.txtCustomer, 2, 5);
           this.tableLayoutPanelTC.Controls.Add(this.txtEquipment, 2, 4);
           this.tableLayoutPanelTC.Controls.Add(this.txtHumidity, 14, 3);
           this.tableLayoutPanelTC.Controls.Add(this.txtTemperature, 11, 3);
           this.tableLayoutPanelTC.Controls.Add(this.txtTestTime, 8, 3);
           this.tableLayoutPanelTC.Controls.Add(this.txtTestFreq, 5, 3);
           this.tableLayoutPanelTC.Controls.Add(this.txtTestVolt, 2, 3);
           this.tableLayoutPanelTC.Controls.Add(this.txtTcComments, 11, 5);
           this.tableLayoutPanelTC.Controls.Add(this.lblTcComments, 9, 5);
           this.tableLayoutPanelTC.Controls.Add(this.txtTestOperator, 7, 5);
           this.tableLayoutPanelTC.Controls.Add(this.txtTcOptFileName, 11, 4);
           this.tableLayoutPanelTC.Controls.Add(this.lblTcOptionalFileName, 9, 4);
           this.tableLayoutPanelTC.Location = new System.Drawing.Point(0, 0);
           this.tableLayoutPanelTC.Name = "tableLayoutPanelTC";
           this.tableLayoutPanelTC.RowCount = 6;
           this.tableLayoutPanelTC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.182274F));
           this.tableLayoutPanelTC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.493047F));
           this.tableLayoutPanelTC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 67.70961F));
           this.tableLayoutPanelTC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.871686F));
           this.tableLayoutPanelTC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.871686F));
           this.tableLayoutPanelTC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.871686F));
           this.tableLayoutPanelTC.Size = new System.Drawing.Size(784, 518);
           this.tableLayoutPanelTC.TabIndex = 0;
           // 
           // lblTestOperator
           // 
           this.lblTestOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblTestOperator.AutoSize = true;
           this.tableLayoutPanelTC.SetColumnSpan(this.lblTestOperator, 2);
           this.lblTestOperator.ForeColor = System.Drawing.Color.White;
           this.lblTestOperator.Location = new System.Drawing.Point(263, 485);
           this.lblTestOperator.Name = "lblTestOperator";
           this.lblTestOperator.Size = new System.Drawing.Size(98, 33);
           this.lblTestOperator.TabIndex = 18;
           this.lblTestOperator.Text = "Test Operator :";
           this.lblTestOperator.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
           // 
           // lblTestCondition
           // 
           this.lblTestCondition.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblTestCondition.AutoSize = true;
           this.tableLayoutPanelTC.SetColumnSpan(this.lblTestCondition, 14);
           this.lblTestCondition.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblTestCondition.ForeColor = System.Drawing.Color.White;
           this.lblTestCondition.Location = new System.Drawing.Point(3, 0);
           this.lblTestCondition.Name = "lblTestCondition";
           this.lblTestCondition.Size = new System.Drawing.Size(721, 26);
           this.lblTestCondition.TabIndex = 0;
           this.lblTestCondition.Text = "Test Conditions && Settings";
           this.lblTestCondition.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
           // 
           // lblEquipment
           // 
           this.lblEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblEquipment.AutoSize = true;
           this.tableLayoutPanelTC.SetColumnSpan(this.lblEquipment, 2);
           this.lblEquipment.ForeColor = System.Drawing.Color.White;
           this.lblEquipment.Location = new System.Drawing.Point(3, 455);
           this.lblEquipment.Name = "lblEquipment";
           this.lblEquipment.Size = new System.Drawing.Size(98, 30);
           this.lblEquipment.TabIndex = 5;
           this.lblEquipment.Text = "Equipment :";
           this.lblEquipment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
           // 
           // lblCustomer
           // 
           this.lblCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblCustomer.AutoSize = true;
           this.tableLayoutPanelTC.SetColumnSpan(this.lblCustomer, 2);
           this.lblCustomer.ForeColor = System.Drawing.Color.White;
           this.lblCustomer.Location = new System.Drawing.Point(3, 485);
           this.lblCustomer.Name = "lblCustomer";
           this.lblCustomer.Size = new System.Drawing.Size(98, 33);
           this.lblCustomer.TabIndex = 7;
           this.lblCustomer.Text = "Customer :";
           this.lblCustomer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
           // 
           // lblTestVolt
           // 
           this.lblTestVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblTestVolt.AutoSize = true;
           this.tableLayoutPanelTC.SetColumnSpan(this.lblTestVolt, 2);
           this.lblTestVolt.ForeColor = System.Drawing.Color.White;
           this.lblTestVolt.Location = new System.Drawing.Point(3, 425);
           this.lblTestVolt.Name = "lblTestVolt";
           this.lblTestVolt.Size = new System.Drawing.Size(98, 30);
           this.lblTestVolt.TabIndex = 0;
           this.lblTestVolt.Text = "Test Volt (V) :";
           this.lblTestVolt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
           // 
           // lblTestFreq
           // 
           this.lblTestFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblTestFreq.AutoSize = true;
           this.tableLayoutPanelTC.SetColumnSpan(this.lblTestFreq, 2);
           this.lblTestFreq.ForeColor = System.Drawing.Color.White;
           this.lblTestFreq.Location = new System.Drawing.Point(159, 425);
           this.lblTestFreq.Name = "lblTestFreq";
           this.lblTestFreq.Size = new System.Drawing.Size(98, 30);
           this.lblTestFreq.TabIndex = 1;
           this.lblTestFreq.Text = "Test Freq (Hz) :";
           this.lblTestFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
           // 
           // lblTestTime
           // 
           this.lblTestTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblTestTime.AutoSize = true;
           this.tableLayoutPanelTC.SetColumnSpan(this.lblTestTime, 2);
           this.lblTestTime.ForeColor = System.Drawing.Color.White;
           this.lblTestTime.Location = new System.Drawing.Point(315, 425);
           this.lblTestTime.Name = "lblTestTime";
           this.lblTestTime.Size = new System.Drawing.Size(102, 30);
           this.lblTestTime.TabIndex = 2;
           this.lblTestTime.Text = "Test Time (Min) :";
           this.lblTestTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
           // 
           // grpBoxHarmIec
           // 
           this.grpBoxHarmIec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.grpBoxHarmIec.BackColor = System.Drawing.Color.Gray;
           this.tableLayoutPanelTC.SetColumnSpan(this.grpBoxHarmIec, 5);
           this.grpBoxHarmIec.Controls.Add(this.tableLayoutPanelHarmIec);
           this.grpBoxHarmIec.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.grpBoxHarmIec.ForeColor = System.Drawing.Color.White;
           this.grpBoxHarmIec.Location = new System.Drawing.Point(3, 78);
           this.grpBoxHarmIec.Name = "grpBoxHarmIec";
           this.grpBoxHarmIec.Size = new System.Drawing.Size(254, 344);
           this.grpBoxHarmIec.TabIndex = 1;
           this.grpBoxHarmIec.TabStop = false;
           this.grpBoxHarmIec.Text = "IEC 61000-3-2 Ed. 5.0  (2018)";
           // 
           // tableLayoutPanelHarmIec
           // 
           this.tableLayoutPanelHarmIec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelHarmIec.ColumnCount = 2;
           this.tableLayoutPanelHarmIec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.98381F));
           this.tableLayoutPanelHarmIec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.01619F));
           this.tableLayoutPanelHarmIec.Controls.Add(this.rbtnClassC, 0, 2);
           this.tableLayoutPanelHarmIec.Controls.Add(this.rbtnClassB, 0, 1);
           this.tableLayoutPanelHarmIec.Controls.Add(this.rbtnClassA, 0, 0);
           this.tableLayoutPanelHarmIec.Controls.Add(this.rbtnClassD, 0, 7);
           this.tableLayoutPanelHarmIec.Controls.Add(this.groupBoxIecClassC, 1, 2);
           this.tableLayoutPanelHarmIec.Controls.Add(this.groupBoxIecClassD, 1, 7);
           this.tableLayoutPanelHarmIec.Location = new System.Drawing.Point(3, 18);
           this.tableLayoutPanelHarmIec.Name = "tableLayoutPanelHarmIec";
           this.tableLayoutPanelHarmIec.RowCount = 12;
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.457711F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.457711F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.457711F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.291873F));
           this.tableLayoutPanelHarmIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
           this.tableLayoutPanelHarmIec.Size = new System.Drawing.Size(248, 320);
           this.tableLayoutPanelHarmIec.TabIndex = 0;
           // 
           // rbtnClassC
           // 
           this.rbtnClassC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnClassC.AutoSize = true;
           this.rbtnClassC.Location = new System.Drawing.Point(3, 57);
           this.rbtnClassC.Name = "rbtnClassC";
           this.rbtnClassC.Size = new System.Drawing.Size(73, 21);
           this.rbtnClassC.TabIndex = 2;
           this.rbtnClassC.TabStop = true;
           this.rbtnClassC.Tag = "2";
           this.rbtnClassC.Text = "Class-C";
           this.rbtnClassC.UseVisualStyleBackColor = true;
           this.rbtnClassC.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // rbtnClassB
           // 
           this.rbtnClassB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnClassB.AutoSize = true;
           this.tableLayoutPanelHarmIec.SetColumnSpan(this.rbtnClassB, 2);
           this.rbtnClassB.Location = new System.Drawing.Point(3, 30);
           this.rbtnClassB.Name = "rbtnClassB";
           this.rbtnClassB.Size = new System.Drawing.Size(242, 21);
           this.rbtnClassB.TabIndex = 1;
           this.rbtnClassB.TabStop = true;
           this.rbtnClassB.Tag = "1";
           this.rbtnClassB.Text = "Class-B";
           this.rbtnClassB.UseVisualStyleBackColor = true;
           this.rbtnClassB.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // rbtnClassA
           // 
           this.rbtnClassA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnClassA.AutoSize = true;
           this.rbtnClassA.Checked = true;
           this.tableLayoutPanelHarmIec.SetColumnSpan(this.rbtnClassA, 2);
           this.rbtnClassA.Location = new System.Drawing.Point(3, 3);
           this.rbtnClassA.Name = "rbtnClassA";
           this.rbtnClassA.Size = new System.Drawing.Size(242, 21);
           this.rbtnClassA.TabIndex = 0;
           this.rbtnClassA.TabStop = true;
           this.rbtnClassA.Tag = "0";
           this.rbtnClassA.Text = "Class-A";
           this.rbtnClassA.UseVisualStyleBackColor = true;
           this.rbtnClassA.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // rbtnClassD
           // 
           this.rbtnClassD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnClassD.AutoSize = true;
           this.rbtnClassD.Location = new System.Drawing.Point(3, 188);
           this.rbtnClassD.Name = "rbtnClassD";
           this.rbtnClassD.Size = new System.Drawing.Size(73, 20);
           this.rbtnClassD.TabIndex = 3;
           this.rbtnClassD.TabStop = true;
           this.rbtnClassD.Tag = "3";
           this.rbtnClassD.Text = "Class-D";
           this.rbtnClassD.UseVisualStyleBackColor = true;
           this.rbtnClassD.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // groupBoxIecClassC
           // 
           this.groupBoxIecClassC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.groupBoxIecClassC.Controls.Add(this.tableLayoutPanelIecClassC);
           this.groupBoxIecClassC.Location = new System.Drawing.Point(82, 54);
           this.groupBoxIecClassC.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
           this.groupBoxIecClassC.Name = "groupBoxIecClassC";
           this.tableLayoutPanelHarmIec.SetRowSpan(this.groupBoxIecClassC, 5);
           this.groupBoxIecClassC.Size = new System.Drawing.Size(163, 131);
           this.groupBoxIecClassC.TabIndex = 9;
           this.groupBoxIecClassC.TabStop = false;
           // 
           // tableLayoutPanelIecClassC
           // 
           this.tableLayoutPanelIecClassC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelIecClassC.ColumnCount = 4;
           this.tableLayoutPanelIecClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.22818F));
           this.tableLayoutPanelIecClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.77852F));
           this.tableLayoutPanelIecClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.22818F));
           this.tableLayoutPanelIecClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.7651F));
           this.tableLayoutPanelIecClassC.Controls.Add(this.rbtnSubClassCRated, 0, 1);
           this.tableLayoutPanelIecClassC.Controls.Add(this.rbtnSubClassCMeasured, 0, 0);
           this.tableLayoutPanelIecClassC.Controls.Add(this.txtRatedIfund, 0, 2);
           this.tableLayoutPanelIecClassC.Controls.Add(this.txtRatedPf, 2, 2);
           this.tableLayoutPanelIecClassC.Controls.Add(this.txtDimmerCurr, 2, 3);
           this.tableLayoutPanelIecClassC.Controls.Add(this.rbtnSubClassCDimmer, 0, 3);
           this.tableLayoutPanelIecClassC.Controls.Add(this.lblRatedIfundUnit, 1, 2);
           this.tableLayoutPanelIecClassC.Controls.Add(this.lblDimmerUnit, 3, 3);
           this.tableLayoutPanelIecClassC.Controls.Add(this.rbtnSubClassCLess25W, 0, 4);
           this.tableLayoutPanelIecClassC.Location = new System.Drawing.Point(6, 12);
           this.tableLayoutPanelIecClassC.Name = "tableLayoutPanelIecClassC";
           this.tableLayoutPanelIecClassC.RowCount = 5;
           this.tableLayoutPanelIecClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassC.Size = new System.Drawing.Size(151, 113);
           this.tableLayoutPanelIecClassC.TabIndex = 0;
           // 
           // rbtnSubClassCRated
           // 
           this.rbtnSubClassCRated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnSubClassCRated.AutoSize = true;
           this.tableLayoutPanelIecClassC.SetColumnSpan(this.rbtnSubClassCRated, 4);
           this.rbtnSubClassCRated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnSubClassCRated.Location = new System.Drawing.Point(3, 25);
           this.rbtnSubClassCRated.Name = "rbtnSubClassCRated";
           this.rbtnSubClassCRated.Size = new System.Drawing.Size(145, 16);
           this.rbtnSubClassCRated.TabIndex = 1;
           this.rbtnSubClassCRated.TabStop = true;
           this.rbtnSubClassCRated.Text = "Rated Current / PF";
           this.rbtnSubClassCRated.UseVisualStyleBackColor = true;
           this.rbtnSubClassCRated.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // rbtnSubClassCMeasured
           // 
           this.rbtnSubClassCMeasured.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnSubClassCMeasured.AutoSize = true;
           this.rbtnSubClassCMeasured.Checked = true;
           this.tableLayoutPanelIecClassC.SetColumnSpan(this.rbtnSubClassCMeasured, 3);
           this.rbtnSubClassCMeasured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnSubClassCMeasured.Location = new System.Drawing.Point(3, 3);
           this.rbtnSubClassCMeasured.Name = "rbtnSubClassCMeasured";
           this.rbtnSubClassCMeasured.Size = new System.Drawing.Size(121, 16);
           this.rbtnSubClassCMeasured.TabIndex = 0;
           this.rbtnSubClassCMeasured.TabStop = true;
           this.rbtnSubClassCMeasured.Text = "Measured";
           this.rbtnSubClassCMeasured.UseVisualStyleBackColor = true;
           this.rbtnSubClassCMeasured.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // txtRatedIfund
           // 
           this.txtRatedIfund.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.txtRatedIfund.Location = new System.Drawing.Point(3, 44);
           this.txtRatedIfund.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
           this.txtRatedIfund.Name = "txtRatedIfund";
           this.txtRatedIfund.Size = new System.Drawing.Size(45, 22);
           this.txtRatedIfund.TabIndex = 2;
           this.txtRatedIfund.Text = "1.002";
           this.txtRatedIfund.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
           // 
           // txtRatedPf
           // 
           this.txtRatedPf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.txtRatedPf.Location = new System.Drawing.Point(79, 44);
           this.txtRatedPf.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
           this.txtRatedPf.Name = "txtRatedPf";
           this.txtRatedPf.Size = new System.Drawing.Size(45, 22);
           this.txtRatedPf.TabIndex = 3;
           this.txtRatedPf.Text = "0.989";
           this.txtRatedPf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
           // 
           // txtDimmerCurr
           // 
           this.txtDimmerCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.txtDimmerCurr.Location = new System.Drawing.Point(79, 66);
           this.txtDimmerCurr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
           this.txtDimmerCurr.Name = "txtDimmerCurr";
           this.txtDimmerCurr.Size = new System.Drawing.Size(45, 22);
           this.txtDimmerCurr.TabIndex = 5;
           this.txtDimmerCurr.Text = "1.023";
           this.txtDimmerCurr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
           // 
           // rbtnSubClassCDimmer
           // 
           this.rbtnSubClassCDimmer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnSubClassCDimmer.AutoSize = true;
           this.tableLayoutPanelIecClassC.SetColumnSpan(this.rbtnSubClassCDimmer, 2);
           this.rbtnSubClassCDimmer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnSubClassCDimmer.Location = new System.Drawing.Point(3, 69);
           this.rbtnSubClassCDimmer.Name = "rbtnSubClassCDimmer";
           this.rbtnSubClassCDimmer.Size = new System.Drawing.Size(70, 16);
           this.rbtnSubClassCDimmer.TabIndex = 4;
           this.rbtnSubClassCDimmer.TabStop = true;
           this.rbtnSubClassCDimmer.Text = "Dimmer";
           this.rbtnSubClassCDimmer.UseVisualStyleBackColor = true;
           this.rbtnSubClassCDimmer.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // lblRatedIfundUnit
           // 
           this.lblRatedIfundUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblRatedIfundUnit.AutoSize = true;
           this.lblRatedIfundUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblRatedIfundUnit.Location = new System.Drawing.Point(54, 47);
           this.lblRatedIfundUnit.Margin = new System.Windows.Forms.Padding(3);
           this.lblRatedIfundUnit.Name = "lblRatedIfundUnit";
           this.lblRatedIfundUnit.Size = new System.Drawing.Size(19, 16);
           this.lblRatedIfundUnit.TabIndex = 10;
           this.lblRatedIfundUnit.Text = "A";
           this.lblRatedIfundUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           // 
           // lblDimmerUnit
           // 
           this.lblDimmerUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblDimmerUnit.AutoSize = true;
           this.lblDimmerUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblDimmerUnit.Location = new System.Drawing.Point(130, 69);
           this.lblDimmerUnit.Margin = new System.Windows.Forms.Padding(3);
           this.lblDimmerUnit.Name = "lblDimmerUnit";
           this.lblDimmerUnit.Size = new System.Drawing.Size(18, 16);
           this.lblDimmerUnit.TabIndex = 11;
           this.lblDimmerUnit.Text = "A";
           this.lblDimmerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           // 
           // rbtnSubClassCLess25W
           // 
           this.rbtnSubClassCLess25W.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnSubClassCLess25W.AutoSize = true;
           this.tableLayoutPanelIecClassC.SetColumnSpan(this.rbtnSubClassCLess25W, 4);
           this.rbtnSubClassCLess25W.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnSubClassCLess25W.Location = new System.Drawing.Point(3, 91);
           this.rbtnSubClassCLess25W.Name = "rbtnSubClassCLess25W";
           this.rbtnSubClassCLess25W.Size = new System.Drawing.Size(145, 19);
           this.rbtnSubClassCLess25W.TabIndex = 6;
           this.rbtnSubClassCLess25W.TabStop = true;
           this.rbtnSubClassCLess25W.Text = "5 W < Eut <  25 W";
           this.rbtnSubClassCLess25W.UseVisualStyleBackColor = true;
           this.rbtnSubClassCLess25W.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // groupBoxIecClassD
           // 
           this.groupBoxIecClassD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.groupBoxIecClassD.Controls.Add(this.tableLayoutPanelIecClassD);
           this.groupBoxIecClassD.Location = new System.Drawing.Point(82, 185);
           this.groupBoxIecClassD.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
           this.groupBoxIecClassD.Name = "groupBoxIecClassD";
           this.tableLayoutPanelHarmIec.SetRowSpan(this.groupBoxIecClassD, 5);
           this.groupBoxIecClassD.Size = new System.Drawing.Size(163, 135);
           this.groupBoxIecClassD.TabIndex = 0;
           this.groupBoxIecClassD.TabStop = false;
           // 
           // tableLayoutPanelIecClassD
           // 
           this.tableLayoutPanelIecClassD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelIecClassD.ColumnCount = 2;
           this.tableLayoutPanelIecClassD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
           this.tableLayoutPanelIecClassD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
           this.tableLayoutPanelIecClassD.Controls.Add(this.rbtnSubClassDRated, 0, 1);
           this.tableLayoutPanelIecClassD.Controls.Add(this.rbtnSubClassDMeasured, 0, 0);
           this.tableLayoutPanelIecClassD.Controls.Add(this.txtRatedVSD, 0, 4);
           this.tableLayoutPanelIecClassD.Controls.Add(this.lblVsdUnit, 1, 4);
           this.tableLayoutPanelIecClassD.Controls.Add(this.rbtnSubClassDVSD, 0, 3);
           this.tableLayoutPanelIecClassD.Controls.Add(this.txtRatedPower, 0, 2);
           this.tableLayoutPanelIecClassD.Controls.Add(this.lblRatedPowerUnit, 1, 2);
           this.tableLayoutPanelIecClassD.Location = new System.Drawing.Point(6, 11);
           this.tableLayoutPanelIecClassD.Name = "tableLayoutPanelIecClassD";
           this.tableLayoutPanelIecClassD.RowCount = 5;
           this.tableLayoutPanelIecClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelIecClassD.Size = new System.Drawing.Size(151, 118);
           this.tableLayoutPanelIecClassD.TabIndex = 0;
           // 
           // rbtnSubClassDRated
           // 
           this.rbtnSubClassDRated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnSubClassDRated.AutoSize = true;
           this.tableLayoutPanelIecClassD.SetColumnSpan(this.rbtnSubClassDRated, 2);
           this.rbtnSubClassDRated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnSubClassDRated.Location = new System.Drawing.Point(3, 26);
           this.rbtnSubClassDRated.Name = "rbtnSubClassDRated";
           this.rbtnSubClassDRated.Size = new System.Drawing.Size(145, 17);
           this.rbtnSubClassDRated.TabIndex = 1;
           this.rbtnSubClassDRated.TabStop = true;
           this.rbtnSubClassDRated.Text = "Rated Power";
           this.rbtnSubClassDRated.UseVisualStyleBackColor = true;
           this.rbtnSubClassDRated.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // rbtnSubClassDMeasured
           // 
           this.rbtnSubClassDMeasured.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnSubClassDMeasured.AutoSize = true;
           this.rbtnSubClassDMeasured.Checked = true;
           this.tableLayoutPanelIecClassD.SetColumnSpan(this.rbtnSubClassDMeasured, 2);
           this.rbtnSubClassDMeasured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnSubClassDMeasured.Location = new System.Drawing.Point(3, 3);
           this.rbtnSubClassDMeasured.Name = "rbtnSubClassDMeasured";
           this.rbtnSubClassDMeasured.Size = new System.Drawing.Size(145, 17);
           this.rbtnSubClassDMeasured.TabIndex = 0;
           this.rbtnSubClassDMeasured.TabStop = true;
           this.rbtnSubClassDMeasured.Text = "Measured Power";
           this.rbtnSubClassDMeasured.UseVisualStyleBackColor = true;
           this.rbtnSubClassDMeasured.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // txtRatedVSD
           // 
           this.txtRatedVSD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.txtRatedVSD.Location = new System.Drawing.Point(3, 95);
           this.txtRatedVSD.Name = "txtRatedVSD";
           this.txtRatedVSD.Size = new System.Drawing.Size(69, 22);
           this.txtRatedVSD.TabIndex = 4;
           this.txtRatedVSD.Text = "125";
           this.txtRatedVSD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
           // 
           // lblVsdUnit
           // 
           this.lblVsdUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblVsdUnit.AutoSize = true;
           this.lblVsdUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblVsdUnit.Location = new System.Drawing.Point(78, 92);
           this.lblVsdUnit.Name = "lblVsdUnit";
           this.lblVsdUnit.Size = new System.Drawing.Size(70, 26);
           this.lblVsdUnit.TabIndex = 6;
           this.lblVsdUnit.Text = "Watt";
           this.lblVsdUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           // 
           // rbtnSubClassDVSD
           // 
           this.rbtnSubClassDVSD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnSubClassDVSD.AutoSize = true;
           this.tableLayoutPanelIecClassD.SetColumnSpan(this.rbtnSubClassDVSD, 2);
           this.rbtnSubClassDVSD.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnSubClassDVSD.Location = new System.Drawing.Point(3, 72);
           this.rbtnSubClassDVSD.Name = "rbtnSubClassDVSD";
           this.rbtnSubClassDVSD.Size = new System.Drawing.Size(145, 17);
           this.rbtnSubClassDVSD.TabIndex = 3;
           this.rbtnSubClassDVSD.TabStop = true;
           this.rbtnSubClassDVSD.Text = "VSD Refrig Rated Pwr.";
           this.rbtnSubClassDVSD.UseVisualStyleBackColor = true;
           this.rbtnSubClassDVSD.CheckedChanged += new System.EventHandler(this.HarmonicsRadioBtn_CheckedChanged);
           // 
           // txtRatedPower
           // 
           this.txtRatedPower.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.txtRatedPower.Location = new System.Drawing.Point(3, 49);
           this.txtRatedPower.Name = "txtRatedPower";
           this.txtRatedPower.Size = new System.Drawing.Size(69, 22);
           this.txtRatedPower.TabIndex = 2;
           this.txtRatedPower.Text = "525";
           this.txtRatedPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
           // 
           // lblRatedPowerUnit
           // 
           this.lblRatedPowerUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.lblRatedPowerUnit.AutoSize = true;
           this.lblRatedPowerUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.lblRatedPowerUnit.Location = new System.Drawing.Point(78, 46);
           this.lblRatedPowerUnit.Name = "lblRatedPowerUnit";
           this.lblRatedPowerUnit.Size = new System.Drawing.Size(70, 23);
           this.lblRatedPowerUnit.TabIndex = 5;
           this.lblRatedPowerUnit.Text = "Watt";
           this.lblRatedPowerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
           // 
           // grpBoxTestSettings
           // 
           this.grpBoxTestSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelTC.SetColumnSpan(this.grpBoxTestSettings, 15);
           this.grpBoxTestSettings.Controls.Add(this.tableLayoutPanelTestSettings);
           this.grpBoxTestSettings.ForeColor = System.Drawing.Color.White;
           this.grpBoxTestSettings.Location = new System.Drawing.Point(3, 29);
           this.grpBoxTestSettings.Name = "grpBoxTestSettings";
           this.grpBoxTestSettings.Size = new System.Drawing.Size(778, 43);
           this.grpBoxTestSettings.TabIndex = 0;
           this.grpBoxTestSettings.TabStop = false;
           this.grpBoxTestSettings.Text = "Test Settings :";
           // 
           // tableLayoutPanelTestSettings
           // 
           this.tableLayoutPanelTestSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelTestSettings.ColumnCount = 4;
           this.tableLayoutPanelTestSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
           this.tableLayoutPanelTestSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
           this.tableLayoutPanelTestSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
           this.tableLayoutPanelTestSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14F));
           this.tableLayoutPanelTestSettings.Controls.Add(this.rbtnHarmIec, 0, 0);
           this.tableLayoutPanelTestSettings.Controls.Add(this.rbtnHarmJis, 2, 0);
           this.tableLayoutPanelTestSettings.Controls.Add(this.rbtnFlickIec, 1, 0);
           this.tableLayoutPanelTestSettings.Controls.Add(this.ckbJisImp, 3, 0);
           this.tableLayoutPanelTestSettings.Location = new System.Drawing.Point(6, 11);
           this.tableLayoutPanelTestSettings.Name = "tableLayoutPanelTestSettings";
           this.tableLayoutPanelTestSettings.RowCount = 1;
           this.tableLayoutPanelTestSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
           this.tableLayoutPanelTestSettings.Size = new System.Drawing.Size(766, 26);
           this.tableLayoutPanelTestSettings.TabIndex = 0;
           // 
           // rbtnHarmIec
           // 
           this.rbtnHarmIec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnHarmIec.AutoSize = true;
           this.rbtnHarmIec.Checked = true;
           this.rbtnHarmIec.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnHarmIec.ForeColor = System.Drawing.Color.OrangeRed;
           this.rbtnHarmIec.Location = new System.Drawing.Point(3, 3);
           this.rbtnHarmIec.Name = "rbtnHarmIec";
           this.rbtnHarmIec.Size = new System.Drawing.Size(223, 20);
           this.rbtnHarmIec.TabIndex = 0;
           this.rbtnHarmIec.TabStop = true;
           this.rbtnHarmIec.Text = "Harmonics IEC 61000-3-2";
           this.rbtnHarmIec.UseVisualStyleBackColor = true;
           this.rbtnHarmIec.CheckedChanged += new System.EventHandler(this.rbtnTestSettings);
           // 
           // rbtnHarmJis
           // 
           this.rbtnHarmJis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnHarmJis.AutoSize = true;
           this.rbtnHarmJis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnHarmJis.Location = new System.Drawing.Point(461, 3);
           this.rbtnHarmJis.Name = "rbtnHarmJis";
           this.rbtnHarmJis.Size = new System.Drawing.Size(193, 20);
           this.rbtnHarmJis.TabIndex = 2;
           this.rbtnHarmJis.Text = "Harmonics JIS-C 61000-3-2";
           this.rbtnHarmJis.UseVisualStyleBackColor = true;
           this.rbtnHarmJis.CheckedChanged += new System.EventHandler(this.rbtnTestSettings);
           // 
           // rbtnFlickIec
           // 
           this.rbtnFlickIec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rbtnFlickIec.AutoSize = true;
           this.rbtnFlickIec.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rbtnFlickIec.Location = new System.Drawing.Point(232, 3);
           this.rbtnFlickIec.Name = "rbtnFlickIec";
           this.rbtnFlickIec.Size = new System.Drawing.Size(223, 20);
           this.rbtnFlickIec.TabIndex = 1;
           this.rbtnFlickIec.Text = "Flicker IEC 61000-3-3";
           this.rbtnFlickIec.UseVisualStyleBackColor = true;
           this.rbtnFlickIec.CheckedChanged += new System.EventHandler(this.rbtnTestSettings);
           // 
           // ckbJisImp
           // 
           this.ckbJisImp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.ckbJisImp.AutoSize = true;
           this.ckbJisImp.Location = new System.Drawing.Point(660, 3);
           this.ckbJisImp.Name = "ckbJisImp";
           this.ckbJisImp.Size = new System.Drawing.Size(103, 20);
           this.ckbJisImp.TabIndex = 3;
           this.ckbJisImp.TabStop = false;
           this.ckbJisImp.Text = "Without Imp.";
           this.ckbJisImp.UseVisualStyleBackColor = true;
           this.ckbJisImp.CheckedChanged += new System.EventHandler(this.ckbJisImp_CheckedChanged);
           // 
           // grpBoxHarmJis
           // 
           this.grpBoxHarmJis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelTC.SetColumnSpan(this.grpBoxHarmJis, 5);
           this.grpBoxHarmJis.Controls.Add(this.tableLayoutPanelHarmJis);
           this.grpBoxHarmJis.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.grpBoxHarmJis.ForeColor = System.Drawing.Color.White;
           this.grpBoxHarmJis.Location = new System.Drawing.Point(522, 78);
           this.grpBoxHarmJis.Name = "grpBoxHarmJis";
           this.grpBoxHarmJis.Size = new System.Drawing.Size(259, 344);
           this.grpBoxHarmJis.TabIndex = 3;
           this.grpBoxHarmJis.TabStop = false;
           this.grpBoxHarmJis.Text = "JIS-C 61000-3-2 Ed. 5.0 (2018)";
           // 
           // tableLayoutPanelHarmJis
           // 
           this.tableLayoutPanelHarmJis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelHarmJis.ColumnCount = 2;
           this.tableLayoutPanelHarmJis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.5F));
           this.tableLayoutPanelHarmJis.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.5F));
           this.tableLayoutPanelHarmJis.Controls.Add(this.rBtnClassATable1A, 0, 1);
           this.tableLayoutPanelHarmJis.Controls.Add(this.rBtnClassATable1, 0, 0);
           this.tableLayoutPanelHarmJis.Controls.Add(this.rBtnClassBJis, 0, 2);
           this.tableLayoutPanelHarmJis.Controls.Add(this.rBtnClassCJis, 0, 3);
           this.tableLayoutPanelHarmJis.Controls.Add(this.rBtnClassDJis, 0, 7);
           this.tableLayoutPanelHarmJis.Controls.Add(this.groupBoxJisClassC, 1, 3);
           this.tableLayoutPanelHarmJis.Controls.Add(this.groupBoxJisClassD, 1, 7);
           this.tableLayoutPanelHarmJis.Location = new System.Drawing.Point(6, 20);
           this.tableLayoutPanelHarmJis.Name = "tableLayoutPanelHarmJis";
           this.tableLayoutPanelHarmJis.RowCount = 9;
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.290038F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.290038F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 9.290038F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.16352F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.10009F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.19622F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 6.686047F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.33721F));
           this.tableLayoutPanelHarmJis.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.89535F));
           this.tableLayoutPanelHarmJis.Size = new System.Drawing.Size(250, 317);
           this.tableLayoutPanelHarmJis.TabIndex = 0;
           // 
           // rBtnClassATable1A
           // 
           this.rBtnClassATable1A.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rBtnClassATable1A.AutoSize = true;
           this.tableLayoutPanelHarmJis.SetColumnSpan(this.rBtnClassATable1A, 2);
           this.rBtnClassATable1A.Location = new System.Drawing.Point(3, 31);
           this.rBtnClassATable1A.Name = "rBtnClassATable1A";
           this.rBtnClassATable1A.Size = new System.Drawing.Size(244, 22);
           this.rBtnClassATable1A.TabIndex = 1;
           this.rBtnClassATable1A.Text = "Class-A Table-1A / Table 1-1A";
           this.rBtnClassATable1A.UseVisualStyleBackColor = true;
           this.rBtnClassATable1A.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
           // 
           // rBtnClassATable1
           // 
           this.rBtnClassATable1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rBtnClassATable1.AutoSize = true;
           this.rBtnClassATable1.Checked = true;
           this.tableLayoutPanelHarmJis.SetColumnSpan(this.rBtnClassATable1, 2);
           this.rBtnClassATable1.Location = new System.Drawing.Point(3, 3);
           this.rBtnClassATable1.Name = "rBtnClassATable1";
           this.rBtnClassATable1.Size = new System.Drawing.Size(244, 22);
           this.rBtnClassATable1.TabIndex = 0;
           this.rBtnClassATable1.TabStop = true;
           this.rBtnClassATable1.Text = "Class-A Table-1 / Table 1-1";
           this.rBtnClassATable1.UseVisualStyleBackColor = true;
           this.rBtnClassATable1.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
           // 
           // rBtnClassBJis
           // 
           this.rBtnClassBJis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rBtnClassBJis.AutoSize = true;
           this.rBtnClassBJis.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
           this.tableLayoutPanelHarmJis.SetColumnSpan(this.rBtnClassBJis, 2);
           this.rBtnClassBJis.Location = new System.Drawing.Point(3, 59);
           this.rBtnClassBJis.Name = "rBtnClassBJis";
           this.rBtnClassBJis.Size = new System.Drawing.Size(244, 22);
           this.rBtnClassBJis.TabIndex = 2;
           this.rBtnClassBJis.Text = "Class-B";
           this.rBtnClassBJis.UseVisualStyleBackColor = true;
           this.rBtnClassBJis.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
           // 
           // rBtnClassCJis
           // 
           this.rBtnClassCJis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rBtnClassCJis.AutoSize = true;
           this.rBtnClassCJis.Location = new System.Drawing.Point(3, 87);
           this.rBtnClassCJis.Name = "rBtnClassCJis";
           this.rBtnClassCJis.Size = new System.Drawing.Size(75, 25);
           this.rBtnClassCJis.TabIndex = 3;
           this.rBtnClassCJis.Text = "Class-C";
           this.rBtnClassCJis.UseVisualStyleBackColor = true;
           this.rBtnClassCJis.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
           // 
           // rBtnClassDJis
           // 
           this.rBtnClassDJis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rBtnClassDJis.AutoSize = true;
           this.rBtnClassDJis.Location = new System.Drawing.Point(3, 221);
           this.rBtnClassDJis.Name = "rBtnClassDJis";
           this.rBtnClassDJis.Size = new System.Drawing.Size(75, 29);
           this.rBtnClassDJis.TabIndex = 4;
           this.rBtnClassDJis.Text = "Class-D";
           this.rBtnClassDJis.UseVisualStyleBackColor = true;
           this.rBtnClassDJis.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
           // 
           // groupBoxJisClassC
           // 
           this.groupBoxJisClassC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.groupBoxJisClassC.Controls.Add(this.tableLayoutPanelJisClassC);
           this.groupBoxJisClassC.Location = new System.Drawing.Point(84, 84);
           this.groupBoxJisClassC.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
           this.groupBoxJisClassC.Name = "groupBoxJisClassC";
           this.tableLayoutPanelHarmJis.SetRowSpan(this.groupBoxJisClassC, 4);
           this.groupBoxJisClassC.Size = new System.Drawing.Size(163, 134);
           this.groupBoxJisClassC.TabIndex = 8;
           this.groupBoxJisClassC.TabStop = false;
           // 
           // tableLayoutPanelJisClassC
           // 
           this.tableLayoutPanelJisClassC.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                       | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.tableLayoutPanelJisClassC.ColumnCount = 4;
           this.tableLayoutPanelJisClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
           this.tableLayoutPanelJisClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.04762F));
           this.tableLayoutPanelJisClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.69388F));
           this.tableLayoutPanelJisClassC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.92517F));
           this.tableLayoutPanelJisClassC.Controls.Add(this.rBtnSubClassCJisLess35W, 0, 4);
           this.tableLayoutPanelJisClassC.Controls.Add(this.rBtnSubClassCJisMeasured, 0, 0);
           this.tableLayoutPanelJisClassC.Controls.Add(this.rBtnSubClassCJisRated, 0, 1);
           this.tableLayoutPanelJisClassC.Controls.Add(this.txtJisRatedIfund, 0, 2);
           this.tableLayoutPanelJisClassC.Controls.Add(this.lblJisRatedIfundUnit, 1, 2);
           this.tableLayoutPanelJisClassC.Controls.Add(this.txtJisRatedPf, 2, 2);
           this.tableLayoutPanelJisClassC.Controls.Add(this.rBtnSubClassCJisDimmer, 0, 3);
           this.tableLayoutPanelJisClassC.Controls.Add(this.txtJisDimmerCurr, 2, 3);
           this.tableLayoutPanelJisClassC.Controls.Add(this.lblJisDimmerUnit, 3, 3);
           this.tableLayoutPanelJisClassC.Location = new System.Drawing.Point(6, 15);
           this.tableLayoutPanelJisClassC.Name = "tableLayoutPanelJisClassC";
           this.tableLayoutPanelJisClassC.RowCount = 5;
           this.tableLayoutPanelJisClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelJisClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelJisClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelJisClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelJisClassC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
           this.tableLayoutPanelJisClassC.Size = new System.Drawing.Size(152, 111);
           this.tableLayoutPanelJisClassC.TabIndex = 0;
           // 
           // rBtnSubClassCJisLess35W
           // 
           this.rBtnSubClassCJisLess35W.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rBtnSubClassCJisLess35W.AutoSize = true;
           this.tableLayoutPanelJisClassC.SetColumnSpan(this.rBtnSubClassCJisLess35W, 3);
           this.rBtnSubClassCJisLess35W.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rBtnSubClassCJisLess35W.Location = new System.Drawing.Point(3, 91);
           this.rBtnSubClassCJisLess35W.Name = "rBtnSubClassCJisLess35W";
           this.rBtnSubClassCJisLess35W.Size = new System.Drawing.Size(124, 17);
           this.rBtnSubClassCJisLess35W.TabIndex = 3;
           this.rBtnSubClassCJisLess35W.TabStop = true;
           this.rBtnSubClassCJisLess35W.Text = " < 35 Watts";
           this.rBtnSubClassCJisLess35W.UseVisualStyleBackColor = true;
           this.rBtnSubClassCJisLess35W.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
           // 
           // rBtnSubClassCJisMeasured
           // 
           this.rBtnSubClassCJisMeasured.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
           this.rBtnSubClassCJisMeasured.AutoSize = true;
           this.rBtnSubClassCJisMeasured.Checked = true;
           this.tableLayoutPanelJisClassC.SetColumnSpan(this.rBtnSubClassCJisMeasured, 3);
           this.rBtnSubClassCJisMeasured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           this.rBtnSubClassCJisMeasured.Location = new System.Drawing.Point(3, 3);
           this.rBtnSubClassCJisMeasured.Name = "rBtnSubClassCJisMeasured";
           this.rBtnSubClassCJisMeasured.Size = new System.Drawing.Size(124, 16);
           this.rBtnSubClassCJisMeasured.TabIndex = 0;
           this.rBtnSubClassCJisMeasured.TabStop = true;
           this.rBtnSubClassCJisMeasured.Text = "Measured";
           this.rBtnSubClassCJisMeasured.UseVisualStyleBackColor = true;
           this.rBtnSubClassCJisMeasured.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
        }
	}
}
