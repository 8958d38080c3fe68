/*
 * Sets layout, default text and event wiring for the JIS harmonic class options, IEC flicker
 * choices, test-condition fields and the harmonic results tab.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

#endregion

namespace Hfa
{
    public partial class MainForm
    {
        /// <summary>
        /// Each radio group routes its CheckedChanged events to one shared handler, with the Dmax
        /// limit buttons on a separate one.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            rBtnSubClassCJisRated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            rBtnSubClassCJisRated.AutoSize = true;
            this.tableLayoutPanelJisClassC.SetColumnSpan(this.rBtnSubClassCJisRated, 4);
            rBtnSubClassCJisRated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rBtnSubClassCJisRated.Location = new System.Drawing.Point(3, 25);
            rBtnSubClassCJisRated.Name = "rBtnSubClassCJisRated";
            rBtnSubClassCJisRated.Size = new System.Drawing.Size(146, 16);
            rBtnSubClassCJisRated.TabIndex = 1;
            rBtnSubClassCJisRated.TabStop = true;
            rBtnSubClassCJisRated.Text = "Rated Current / PF";
            rBtnSubClassCJisRated.UseVisualStyleBackColor = true;
            rBtnSubClassCJisRated.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
            // 
            // txtJisRatedIfund
            // 
            txtJisRatedIfund.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtJisRatedIfund.Location = new System.Drawing.Point(3, 44);
            txtJisRatedIfund.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            txtJisRatedIfund.Name = "txtJisRatedIfund";
            txtJisRatedIfund.Size = new System.Drawing.Size(44, 22);
            txtJisRatedIfund.TabIndex = 2;
            txtJisRatedIfund.Text = "1.002";
            txtJisRatedIfund.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblJisRatedIfundUnit
            // 
            lblJisRatedIfundUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblJisRatedIfundUnit.AutoSize = true;
            lblJisRatedIfundUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblJisRatedIfundUnit.Location = new System.Drawing.Point(53, 47);
            lblJisRatedIfundUnit.Margin = new System.Windows.Forms.Padding(3);
            lblJisRatedIfundUnit.Name = "lblJisRatedIfundUnit";
            lblJisRatedIfundUnit.Size = new System.Drawing.Size(22, 16);
            lblJisRatedIfundUnit.TabIndex = 11;
            lblJisRatedIfundUnit.Text = "A";
            lblJisRatedIfundUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtJisRatedPf
            // 
            txtJisRatedPf.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtJisRatedPf.Location = new System.Drawing.Point(81, 44);
            txtJisRatedPf.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            txtJisRatedPf.Name = "txtJisRatedPf";
            txtJisRatedPf.Size = new System.Drawing.Size(46, 22);
            txtJisRatedPf.TabIndex = 3;
            txtJisRatedPf.Text = "0.989";
            txtJisRatedPf.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // rBtnSubClassCJisDimmer
            // 
            rBtnSubClassCJisDimmer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            rBtnSubClassCJisDimmer.AutoSize = true;
            this.tableLayoutPanelJisClassC.SetColumnSpan(this.rBtnSubClassCJisDimmer, 2);
            rBtnSubClassCJisDimmer.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rBtnSubClassCJisDimmer.Location = new System.Drawing.Point(3, 69);
            rBtnSubClassCJisDimmer.Name = "rBtnSubClassCJisDimmer";
            rBtnSubClassCJisDimmer.Size = new System.Drawing.Size(72, 16);
            rBtnSubClassCJisDimmer.TabIndex = 2;
            rBtnSubClassCJisDimmer.TabStop = true;
            rBtnSubClassCJisDimmer.Text = "Dimmer";
            rBtnSubClassCJisDimmer.UseVisualStyleBackColor = true;
            rBtnSubClassCJisDimmer.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
            // 
            // txtJisDimmerCurr
            // 
            txtJisDimmerCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtJisDimmerCurr.Location = new System.Drawing.Point(81, 66);
            txtJisDimmerCurr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            txtJisDimmerCurr.Name = "txtJisDimmerCurr";
            txtJisDimmerCurr.Size = new System.Drawing.Size(46, 22);
            txtJisDimmerCurr.TabIndex = 5;
            txtJisDimmerCurr.Text = "1.023";
            txtJisDimmerCurr.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblJisDimmerUnit
            // 
            lblJisDimmerUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            lblJisDimmerUnit.AutoSize = true;
            lblJisDimmerUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblJisDimmerUnit.Location = new System.Drawing.Point(133, 69);
            lblJisDimmerUnit.Margin = new System.Windows.Forms.Padding(3);
            lblJisDimmerUnit.Name = "lblJisDimmerUnit";
            lblJisDimmerUnit.Size = new System.Drawing.Size(16, 16);
            lblJisDimmerUnit.TabIndex = 15;
            lblJisDimmerUnit.Text = "A";
            lblJisDimmerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxJisClassD
            // 
            this.groupBoxJisClassD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxJisClassD.Controls.Add(this.tableLayoutPanelJisClassD);
            this.groupBoxJisClassD.ForeColor = System.Drawing.Color.White;
            this.groupBoxJisClassD.Location = new System.Drawing.Point(84, 218);
            this.groupBoxJisClassD.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.groupBoxJisClassD.Name = "groupBoxJisClassD";
            this.tableLayoutPanelHarmJis.SetRowSpan(this.groupBoxJisClassD, 2);
            this.groupBoxJisClassD.Size = new System.Drawing.Size(163, 99);
            this.groupBoxJisClassD.TabIndex = 9;
            this.groupBoxJisClassD.TabStop = false;
            // 
            // tableLayoutPanelJisClassD
            // 
            this.tableLayoutPanelJisClassD.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelJisClassD.ColumnCount = 2;
            this.tableLayoutPanelJisClassD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanelJisClassD.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelJisClassD.Controls.Add(this.rBtnSubClassDJisMeasured, 0, 0);
            this.tableLayoutPanelJisClassD.Controls.Add(this.txtJisRatedPower, 0, 2);
            this.tableLayoutPanelJisClassD.Controls.Add(this.lblJisRatedPowerUnit, 1, 2);
            this.tableLayoutPanelJisClassD.Controls.Add(this.rBtnSubClassDJisRated, 0, 1);
            this.tableLayoutPanelJisClassD.Location = new System.Drawing.Point(6, 14);
            this.tableLayoutPanelJisClassD.Name = "tableLayoutPanelJisClassD";
            this.tableLayoutPanelJisClassD.RowCount = 3;
            this.tableLayoutPanelJisClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanelJisClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30.66667F));
            this.tableLayoutPanelJisClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 37.33333F));
            this.tableLayoutPanelJisClassD.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelJisClassD.Size = new System.Drawing.Size(151, 80);
            this.tableLayoutPanelJisClassD.TabIndex = 0;
            // 
            // rBtnSubClassDJisMeasured
            // 
            this.rBtnSubClassDJisMeasured.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnSubClassDJisMeasured.AutoSize = true;
            this.rBtnSubClassDJisMeasured.Checked = true;
            this.tableLayoutPanelJisClassD.SetColumnSpan(this.rBtnSubClassDJisMeasured, 2);
            this.rBtnSubClassDJisMeasured.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rBtnSubClassDJisMeasured.Location = new System.Drawing.Point(3, 3);
            this.rBtnSubClassDJisMeasured.Name = "rBtnSubClassDJisMeasured";
            this.rBtnSubClassDJisMeasured.Size = new System.Drawing.Size(145, 20);
            this.rBtnSubClassDJisMeasured.TabIndex = 0;
            this.rBtnSubClassDJisMeasured.TabStop = true;
            this.rBtnSubClassDJisMeasured.Text = "Measured Power";
            this.rBtnSubClassDJisMeasured.UseVisualStyleBackColor = true;
            this.rBtnSubClassDJisMeasured.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
            // 
            // txtJisRatedPower
            // 
            this.txtJisRatedPower.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtJisRatedPower.Location = new System.Drawing.Point(3, 53);
            this.txtJisRatedPower.Name = "txtJisRatedPower";
            this.txtJisRatedPower.Size = new System.Drawing.Size(94, 22);
            this.txtJisRatedPower.TabIndex = 2;
            this.txtJisRatedPower.TabStop = false;
            this.txtJisRatedPower.Text = "525";
            this.txtJisRatedPower.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblJisRatedPowerUnit
            // 
            this.lblJisRatedPowerUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJisRatedPowerUnit.AutoSize = true;
            this.lblJisRatedPowerUnit.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJisRatedPowerUnit.Location = new System.Drawing.Point(103, 50);
            this.lblJisRatedPowerUnit.Name = "lblJisRatedPowerUnit";
            this.lblJisRatedPowerUnit.Size = new System.Drawing.Size(45, 30);
            this.lblJisRatedPowerUnit.TabIndex = 9;
            this.lblJisRatedPowerUnit.Text = "Watt";
            this.lblJisRatedPowerUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rBtnSubClassDJisRated
            // 
            this.rBtnSubClassDJisRated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnSubClassDJisRated.AutoSize = true;
            this.tableLayoutPanelJisClassD.SetColumnSpan(this.rBtnSubClassDJisRated, 2);
            this.rBtnSubClassDJisRated.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rBtnSubClassDJisRated.Location = new System.Drawing.Point(3, 29);
            this.rBtnSubClassDJisRated.Name = "rBtnSubClassDJisRated";
            this.rBtnSubClassDJisRated.Size = new System.Drawing.Size(145, 18);
            this.rBtnSubClassDJisRated.TabIndex = 1;
            this.rBtnSubClassDJisRated.Text = "Rated Power";
            this.rBtnSubClassDJisRated.UseVisualStyleBackColor = true;
            this.rBtnSubClassDJisRated.CheckedChanged += new System.EventHandler(this.HarmonicsJisRadioBtn_CheckedChanged);
            // 
            // grpBoxFlickIec
            // 
            this.grpBoxFlickIec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTC.SetColumnSpan(this.grpBoxFlickIec, 5);
            this.grpBoxFlickIec.Controls.Add(this.tableLayoutPanelFlickIec);
            this.grpBoxFlickIec.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxFlickIec.ForeColor = System.Drawing.Color.White;
            this.grpBoxFlickIec.Location = new System.Drawing.Point(263, 78);
            this.grpBoxFlickIec.Name = "grpBoxFlickIec";
            this.grpBoxFlickIec.Size = new System.Drawing.Size(253, 344);
            this.grpBoxFlickIec.TabIndex = 2;
            this.grpBoxFlickIec.TabStop = false;
            this.grpBoxFlickIec.Text = "IEC 61000-3-3 Ed. 3.1 (2017)";
            // 
            // tableLayoutPanelFlickIec
            // 
            this.tableLayoutPanelFlickIec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlickIec.ColumnCount = 2;
            this.tableLayoutPanelFlickIec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlickIec.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFlickIec.Controls.Add(this.rBtnFlkAllParams, 0, 0);
            this.tableLayoutPanelFlickIec.Controls.Add(this.rBtnFlkPstDcDmaxTmax, 0, 1);
            this.tableLayoutPanelFlickIec.Controls.Add(this.rBtnFlkDcDmax, 0, 2);
            this.tableLayoutPanelFlickIec.Controls.Add(this.rBtnFlkInrush, 0, 3);
            this.tableLayoutPanelFlickIec.Controls.Add(this.grpBoxDmaxLimits, 0, 5);
            this.tableLayoutPanelFlickIec.Controls.Add(this.rBtnFlk24Dmax, 0, 4);
            this.tableLayoutPanelFlickIec.Location = new System.Drawing.Point(6, 20);
            this.tableLayoutPanelFlickIec.Name = "tableLayoutPanelFlickIec";
            this.tableLayoutPanelFlickIec.RowCount = 6;
            this.tableLayoutPanelFlickIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.81818F));
            this.tableLayoutPanelFlickIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.81818F));
            this.tableLayoutPanelFlickIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.81818F));
            this.tableLayoutPanelFlickIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.81818F));
            this.tableLayoutPanelFlickIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.81818F));
            this.tableLayoutPanelFlickIec.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.90909F));
            this.tableLayoutPanelFlickIec.Size = new System.Drawing.Size(241, 318);
            this.tableLayoutPanelFlickIec.TabIndex = 0;
            // 
            // rBtnFlkAllParams
            // 
            this.rBtnFlkAllParams.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlkAllParams.AutoSize = true;
            this.rBtnFlkAllParams.Checked = true;
            this.tableLayoutPanelFlickIec.SetColumnSpan(this.rBtnFlkAllParams, 2);
            this.rBtnFlkAllParams.Location = new System.Drawing.Point(3, 3);
            this.rBtnFlkAllParams.Name = "rBtnFlkAllParams";
            this.rBtnFlkAllParams.Size = new System.Drawing.Size(235, 31);
            this.rBtnFlkAllParams.TabIndex = 0;
            this.rBtnFlkAllParams.TabStop = true;
            this.rBtnFlkAllParams.Text = "All parameters";
            this.rBtnFlkAllParams.UseVisualStyleBackColor = true;
            this.rBtnFlkAllParams.CheckedChanged += new EventHandler(this.rBtnFlkParamsSet);
            // 
            // rBtnFlkPstDcDmaxTmax
            // 
            this.rBtnFlkPstDcDmaxTmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlkPstDcDmaxTmax.AutoSize = true;
            this.tableLayoutPanelFlickIec.SetColumnSpan(this.rBtnFlkPstDcDmaxTmax, 2);
            this.rBtnFlkPstDcDmaxTmax.Location = new System.Drawing.Point(3, 40);
            this.rBtnFlkPstDcDmaxTmax.Name = "rBtnFlkPstDcDmaxTmax";
            this.rBtnFlkPstDcDmaxTmax.Size = new System.Drawing.Size(235, 31);
            this.rBtnFlkPstDcDmaxTmax.TabIndex = 1;
            this.rBtnFlkPstDcDmaxTmax.Text = "Pst - dc - dmax - Tmax";
            this.rBtnFlkPstDcDmaxTmax.UseVisualStyleBackColor = true;
            this.rBtnFlkPstDcDmaxTmax.CheckedChanged += new EventHandler(this.rBtnFlkParamsSet);
            // 
            // rBtnFlkDcDmax
            // 
            this.rBtnFlkDcDmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlkDcDmax.AutoSize = true;
            this.tableLayoutPanelFlickIec.SetColumnSpan(this.rBtnFlkDcDmax, 2);
            this.rBtnFlkDcDmax.Location = new System.Drawing.Point(3, 77);
            this.rBtnFlkDcDmax.Name = "rBtnFlkDcDmax";
            this.rBtnFlkDcDmax.Size = new System.Drawing.Size(235, 31);
            this.rBtnFlkDcDmax.TabIndex = 2;
            this.rBtnFlkDcDmax.TabStop = true;
            this.rBtnFlkDcDmax.Text = "dc - dmax - Tmax";
            this.rBtnFlkDcDmax.UseVisualStyleBackColor = true;
            this.rBtnFlkDcDmax.CheckedChanged += new EventHandler(this.rBtnFlkParamsSet);
            // 
            // rBtnFlkInrush
            // 
            this.rBtnFlkInrush.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlkInrush.AutoSize = true;
            this.tableLayoutPanelFlickIec.SetColumnSpan(this.rBtnFlkInrush, 2);
            this.rBtnFlkInrush.Location = new System.Drawing.Point(3, 114);
            this.rBtnFlkInrush.Name = "rBtnFlkInrush";
            this.rBtnFlkInrush.Size = new System.Drawing.Size(235, 31);
            this.rBtnFlkInrush.TabIndex = 3;
            this.rBtnFlkInrush.Text = "Inrush < 20A && Ripple test";
            this.rBtnFlkInrush.UseVisualStyleBackColor = true;
            this.rBtnFlkInrush.CheckedChanged += new EventHandler(this.rBtnFlkParamsSet);
            // 
            // grpBoxDmaxLimits
            // 
            this.grpBoxDmaxLimits.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlickIec.SetColumnSpan(this.grpBoxDmaxLimits, 2);
            this.grpBoxDmaxLimits.Controls.Add(this.tableLayoutPanelFlickDmax);
            this.grpBoxDmaxLimits.ForeColor = System.Drawing.Color.White;
            this.grpBoxDmaxLimits.Location = new System.Drawing.Point(3, 188);
            this.grpBoxDmaxLimits.Name = "grpBoxDmaxLimits";
            this.grpBoxDmaxLimits.Size = new System.Drawing.Size(235, 127);
            this.grpBoxDmaxLimits.TabIndex = 5;
            this.grpBoxDmaxLimits.TabStop = false;
            this.grpBoxDmaxLimits.Text = "Dmax Limits";
            // 
            // tableLayoutPanelFlickDmax
            // 
            this.tableLayoutPanelFlickDmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFlickDmax.ColumnCount = 2;
            this.tableLayoutPanelFlickDmax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.96491F));
            this.tableLayoutPanelFlickDmax.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 89.03509F));
            this.tableLayoutPanelFlickDmax.Controls.Add(this.rBtnFlkDmax6pct, 1, 1);
            this.tableLayoutPanelFlickDmax.Controls.Add(this.rBtnFlkDmax4pct, 1, 0);
            this.tableLayoutPanelFlickDmax.Controls.Add(this.rBtnFlkDmax7pct, 1, 2);
            this.tableLayoutPanelFlickDmax.Location = new System.Drawing.Point(6, 18);
            this.tableLayoutPanelFlickDmax.Name = "tableLayoutPanelFlickDmax";
            this.tableLayoutPanelFlickDmax.RowCount = 3;
            this.tableLayoutPanelFlickDmax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.11111F));
            this.tableLayoutPanelFlickDmax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 29.38889F));
            this.tableLayoutPanelFlickDmax.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34.5F));
            this.tableLayoutPanelFlickDmax.Size = new System.Drawing.Size(223, 103);
            this.tableLayoutPanelFlickDmax.TabIndex = 0;
            // 
            // rBtnFlkDmax6pct
            // 
            this.rBtnFlkDmax6pct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlkDmax6pct.AutoSize = true;
            this.rBtnFlkDmax6pct.Location = new System.Drawing.Point(27, 40);
            this.rBtnFlkDmax6pct.Name = "rBtnFlkDmax6pct";
            this.rBtnFlkDmax6pct.Size = new System.Drawing.Size(193, 24);
            this.rBtnFlkDmax6pct.TabIndex = 1;
            this.rBtnFlkDmax6pct.Text = "6% dmax limit";
            this.rBtnFlkDmax6pct.UseVisualStyleBackColor = true;
            this.rBtnFlkDmax6pct.CheckedChanged += new EventHandler(this.rBtnFlkDmaxLimitsSet);
            // 
            // rBtnFlkDmax4pct
            // 
            this.rBtnFlkDmax4pct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlkDmax4pct.AutoSize = true;
            this.rBtnFlkDmax4pct.Checked = true;
            this.rBtnFlkDmax4pct.Location = new System.Drawing.Point(27, 3);
            this.rBtnFlkDmax4pct.Name = "rBtnFlkDmax4pct";
            this.rBtnFlkDmax4pct.Size = new System.Drawing.Size(193, 31);
            this.rBtnFlkDmax4pct.TabIndex = 0;
            this.rBtnFlkDmax4pct.TabStop = true;
            this.rBtnFlkDmax4pct.Text = "Standard 4% dmax limit";
            this.rBtnFlkDmax4pct.UseVisualStyleBackColor = true;
            this.rBtnFlkDmax4pct.CheckedChanged += new EventHandler(this.rBtnFlkDmaxLimitsSet);
            // 
            // rBtnFlkDmax7pct
            // 
            this.rBtnFlkDmax7pct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlkDmax7pct.AutoSize = true;
            this.rBtnFlkDmax7pct.Location = new System.Drawing.Point(27, 70);
            this.rBtnFlkDmax7pct.Name = "rBtnFlkDmax7pct";
            this.rBtnFlkDmax7pct.Size = new System.Drawing.Size(193, 30);
            this.rBtnFlkDmax7pct.TabIndex = 2;
            this.rBtnFlkDmax7pct.Text = "7% dmax limit";
            this.rBtnFlkDmax7pct.UseVisualStyleBackColor = true;
            this.rBtnFlkDmax7pct.CheckedChanged += new EventHandler(this.rBtnFlkDmaxLimitsSet);
            // 
            // rBtnFlk24Dmax
            // 
            this.rBtnFlk24Dmax.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rBtnFlk24Dmax.AutoSize = true;
            this.rBtnFlk24Dmax.Location = new System.Drawing.Point(3, 151);
            this.rBtnFlk24Dmax.Name = "rBtnFlk24Dmax";
            this.rBtnFlk24Dmax.Size = new System.Drawing.Size(114, 31);
            this.rBtnFlk24Dmax.TabIndex = 4;
            this.rBtnFlk24Dmax.Text = "24 x dmax";
            this.rBtnFlk24Dmax.UseVisualStyleBackColor = true;
            this.rBtnFlk24Dmax.CheckedChanged += new EventHandler(this.rBtnFlkParamsSet);
            // 
            // lblTemperature
            // 
            this.lblTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTemperature.AutoSize = true;
            this.tableLayoutPanelTC.SetColumnSpan(this.lblTemperature, 2);
            this.lblTemperature.ForeColor = System.Drawing.Color.White;
            this.lblTemperature.Location = new System.Drawing.Point(470, 425);
            this.lblTemperature.Name = "lblTemperature";
            this.lblTemperature.Size = new System.Drawing.Size(98, 30);
            this.lblTemperature.TabIndex = 3;
            this.lblTemperature.Text = "Temp (°C) :";
            this.lblTemperature.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblHumidity
            // 
            this.lblHumidity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHumidity.AutoSize = true;
            this.tableLayoutPanelTC.SetColumnSpan(this.lblHumidity, 2);
            this.lblHumidity.ForeColor = System.Drawing.Color.White;
            this.lblHumidity.Location = new System.Drawing.Point(626, 425);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new System.Drawing.Size(98, 30);
            this.lblHumidity.TabIndex = 4;
            this.lblHumidity.Text = "Hum. (% RH) :";
            this.lblHumidity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCustomer
            // 
            this.txtCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTC.SetColumnSpan(this.txtCustomer, 3);
            this.txtCustomer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomer.Location = new System.Drawing.Point(107, 492);
            this.txtCustomer.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.txtCustomer.MaxLength = 100;
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(150, 22);
            this.txtCustomer.TabIndex = 16;
            this.txtCustomer.Text = "Customer";
            this.txtCustomer.KeyPress += new KeyPressEventHandler(this.txtCustomer_KeyPress);
            // 
            // txtEquipment
            // 
            this.txtEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTC.SetColumnSpan(this.txtEquipment, 7);
            this.txtEquipment.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEquipment.Location = new System.Drawing.Point(107, 462);
            this.txtEquipment.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.txtEquipment.MaxLength = 100;
            this.txtEquipment.Name = "txtEquipment";
            this.txtEquipment.Size = new System.Drawing.Size(357, 22);
            this.txtEquipment.TabIndex = 14;
            this.txtEquipment.Text = "Equipment";
            this.txtEquipment.KeyPress += new KeyPressEventHandler(this.txtEquipment_KeyPress);
            // 
            // txtHumidity
            // 
            this.txtHumidity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtHumidity.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHumidity.Location = new System.Drawing.Point(730, 428);
            this.txtHumidity.Name = "txtHumidity";
            this.txtHumidity.Size = new System.Drawing.Size(51, 22);
            this.txtHumidity.TabIndex = 13;
            this.txtHumidity.Text = "30.0";
            this.txtHumidity.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTemperature
            // 
            this.txtTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTemperature.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTemperature.Location = new System.Drawing.Point(574, 428);
            this.txtTemperature.Name = "txtTemperature";
            this.txtTemperature.Size = new System.Drawing.Size(46, 22);
            this.txtTemperature.TabIndex = 12;
            this.txtTemperature.Text = "30.0";
            this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtTestTime
            // 
            this.txtTestTime.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTestTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTestTime.Location = new System.Drawing.Point(423, 428);
            this.txtTestTime.Name = "txtTestTime";
            this.txtTestTime.Size = new System.Drawing.Size(41, 22);
            this.txtTestTime.TabIndex = 11;
            this.txtTestTime.Text = "120";
            this.txtTestTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTestTime.KeyDown += new KeyEventHandler(this.txtTestTime_KeyDown);
            // 
            // txtTestFreq
            // 
            this.txtTestFreq.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTestFreq.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTestFreq.Location = new System.Drawing.Point(263, 428);
            this.txtTestFreq.Name = "txtTestFreq";
            this.txtTestFreq.Size = new System.Drawing.Size(46, 22);
            this.txtTestFreq.TabIndex = 10;
            this.txtTestFreq.Text = "50.0";
            this.txtTestFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTestFreq.KeyDown += new KeyEventHandler(this.txtTestFreq_KeyDown);
            // 
            // txtTestVolt
            // 
            this.txtTestVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTestVolt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTestVolt.Location = new System.Drawing.Point(107, 428);
            this.txtTestVolt.Name = "txtTestVolt";
            this.txtTestVolt.Size = new System.Drawing.Size(46, 22);
            this.txtTestVolt.TabIndex = 9;
            this.txtTestVolt.Text = "230.0";
            this.txtTestVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTestVolt.KeyDown += new KeyEventHandler(this.txtTestVolt_KeyDown);
            this.txtTestVolt.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtTestVolt_PreviewKeyDown);
            // 
            // txtTcComments
            // 
            this.txtTcComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTC.SetColumnSpan(this.txtTcComments, 4);
            this.txtTcComments.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTcComments.Location = new System.Drawing.Point(574, 492);
            this.txtTcComments.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.txtTcComments.MaxLength = 100;
            this.txtTcComments.Name = "txtTcComments";
            this.txtTcComments.Size = new System.Drawing.Size(207, 22);
            this.txtTcComments.TabIndex = 17;
            this.txtTcComments.Text = "Comments";
            this.txtTcComments.KeyPress += new KeyPressEventHandler(this.txtTcComments_KeyPress);
            this.txtTcComments.PreviewKeyDown += new PreviewKeyDownEventHandler(this.txtTcComments_PreviewKeyDown);
            // 
            // lblTcComments
            // 
            this.lblTcComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTcComments.AutoSize = true;
            this.tableLayoutPanelTC.SetColumnSpan(this.lblTcComments, 2);
            this.lblTcComments.ForeColor = System.Drawing.Color.White;
            this.lblTcComments.Location = new System.Drawing.Point(470, 485);
            this.lblTcComments.Name = "lblTcComments";
            this.lblTcComments.Size = new System.Drawing.Size(98, 33);
            this.lblTcComments.TabIndex = 8;
            this.lblTcComments.Text = "Comments :";
            this.lblTcComments.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtTestOperator
            // 
            this.txtTestOperator.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTC.SetColumnSpan(this.txtTestOperator, 2);
            this.txtTestOperator.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTestOperator.Location = new System.Drawing.Point(367, 492);
            this.txtTestOperator.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.txtTestOperator.MaxLength = 100;
            this.txtTestOperator.Name = "txtTestOperator";
            this.txtTestOperator.Size = new System.Drawing.Size(97, 22);
            this.txtTestOperator.TabIndex = 19;
            this.txtTestOperator.Text = "Operator";
            // 
            // txtTcOptFileName
            // 
            this.txtTcOptFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTC.SetColumnSpan(this.txtTcOptFileName, 4);
            this.txtTcOptFileName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTcOptFileName.Location = new System.Drawing.Point(574, 462);
            this.txtTcOptFileName.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.txtTcOptFileName.MaxLength = 100;
            this.txtTcOptFileName.Name = "txtTcOptFileName";
            this.txtTcOptFileName.Size = new System.Drawing.Size(207, 22);
            this.txtTcOptFileName.TabIndex = 15;
            this.txtTcOptFileName.TextChanged += new EventHandler(this.txtTcOptFileName_TextChanged);
            this.txtTcOptFileName.KeyPress += new KeyPressEventHandler(this.txtTcOptFileName_KeyPress);
            // 
            // lblTcOptionalFileName
            // 
            this.lblTcOptionalFileName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTcOptionalFileName.AutoSize = true;
            this.tableLayoutPanelTC.SetColumnSpan(this.lblTcOptionalFileName, 2);
            this.lblTcOptionalFileName.ForeColor = System.Drawing.Color.White;
            this.lblTcOptionalFileName.Location = new System.Drawing.Point(470, 455);
            this.lblTcOptionalFileName.Name = "lblTcOptionalFileName";
            this.lblTcOptionalFileName.Size = new System.Drawing.Size(98, 30);
            this.lblTcOptionalFileName.TabIndex = 6;
            this.lblTcOptionalFileName.Text = "Opt File Name :";
            this.lblTcOptionalFileName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // TabHarmonic
            // 
            this.TabHarmonic.BackColor = System.Drawing.Color.Transparent;
            this.TabHarmonic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TabHarmonic.BackgroundImage")));
            this.TabHarmonic.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TabHarmonic.Controls.Add(this.tableLayoutPanelHarm);
            this.TabHarmonic.Location = new System.Drawing.Point(4, 27);
            this.TabHarmonic.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TabHarmonic.Name = "TabHarmonic";
            this.TabHarmonic.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TabHarmonic.Size = new System.Drawing.Size(788, 528);
            this.TabHarmonic.TabIndex = 0;
            this.TabHarmonic.Text = "Harmonic Test";
            // 
            // tableLayoutPanelHarm
            // 
            this.tableLayoutPanelHarm.ColumnCount = 3;
            this.tableLayoutPanelHarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.15F));
            this.tableLayoutPanelHarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.84F));
            this.tableLayoutPanelHarm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.01F));
            this.tableLayoutPanelHarm.Controls.Add(this.dataGridViewHarm, 0, 0);
            this.tableLayoutPanelHarm.Controls.Add(this.ViChart, 1, 1);
            this.tableLayoutPanelHarm.Controls.Add(this.tableLayoutPanelMeas, 2, 0);
            this.tableLayoutPanelHarm.Controls.Add(this.tableLayoutPanelMisc, 2, 1);
            this.tableLayoutPanelHarm.Controls.Add(this.tableLayoutPanelHarmChart, 1, 0);
            this.tableLayoutPanelHarm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelHarm.Location = new System.Drawing.Point(4, 3);
            this.tableLayoutPanelHarm.Name = "tableLayoutPanelHarm";
            this.tableLayoutPanelHarm.RowCount = 2;
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 56F));
            this.tableLayoutPanelHarm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 44F));
            this.tableLayoutPanelHarm.Size = new System.Drawing.Size(780, 522);
            this.tableLayoutPanelHarm.TabIndex = 12;
            // 
            // dataGridViewHarm
            // 
            this.dataGridViewHarm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewHarm.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dataGridViewHarm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHarm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HarmNo,
            this.HarmAve,
            this.HarmLimit,
            this.PctOfLimits,
            this.ResultsAve,
            this.ResultsMax,
            this.HarmWinValue,
            this.HarmMaxLimit,
            this.PctOfMax});
            this.dataGridViewHarm.Location = new System.Drawing.Point(4, 3);
            this.dataGridViewHarm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.dataGridViewHarm.Name = "dataGridViewHarm";
            this.tableLayoutPanelHarm.SetRowSpan(this.dataGridViewHarm, 2);
            this.dataGridViewHarm.Size = new System.Drawing.Size(227, 516);
            this.dataGridViewHarm.TabIndex = 7;
            // 
            // HarmNo
            // 
            this.HarmNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.HarmNo.DefaultCellStyle = dataGridViewCellStyle1;
            this.HarmNo.HeaderText = "Harm. No.";
            this.HarmNo.MinimumWidth = 40;
            this.HarmNo.Name = "HarmNo";
            // 
            // HarmAve
            // 
            this.HarmAve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.HarmAve.DefaultCellStyle = dataGridViewCellStyle2;
            this.HarmAve.HeaderText = "Harm. Ave.";
            this.HarmAve.MinimumWidth = 46;
            this.HarmAve.Name = "HarmAve";
            // 
            // HarmLimit
            // 
            this.HarmLimit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HarmLimit.HeaderText = "Harm. Limit (100%)";
            this.HarmLimit.MinimumWidth = 46;
            this.HarmLimit.Name = "HarmLimit";
            // 
            // PctOfLimits
            // 
            this.PctOfLimits.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PctOfLimits.DefaultCellStyle = dataGridViewCellStyle3;
            this.PctOfLimits.HeaderText = "% Of Limits";
            this.PctOfLimits.MinimumWidth = 50;
            this.PctOfLimits.Name = "PctOfLimits";
            // 
            // ResultsAve
            // 
            this.ResultsAve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ResultsAve.HeaderText = "Results (Ave.)";
            this.ResultsAve.MinimumWidth = 53;
            this.ResultsAve.Name = "ResultsAve";
            // 
            // ResultsMax
            // 
            this.ResultsMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ResultsMax.HeaderText = "Results (Max.)";
            this.ResultsMax.MinimumWidth = 53;
            this.ResultsMax.Name = "ResultsMax";
            // 
            // HarmWinValue
            // 
            this.HarmWinValue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HarmWinValue.HeaderText = "Harm. Win. Value";
            this.HarmWinValue.MinimumWidth = 53;
            this.HarmWinValue.Name = "HarmWinValue";
            // 
            // HarmMaxLimit
            // 
            this.HarmMaxLimit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HarmMaxLimit.HeaderText = "Harm. Limit (150%)";
            this.HarmMaxLimit.MinimumWidth = 46;
            this.HarmMaxLimit.Name = "HarmMaxLimit";
            // 
            // PctOfMax
            // 
            this.PctOfMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PctOfMax.HeaderText = "% Of Max";
            this.PctOfMax.MinimumWidth = 53;
            this.PctOfMax.Name = "PctOfMax";
            // 
            // tableLayoutPanelMeas
            // 
            this.tableLayoutPanelMeas.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMeas.ColumnCount = 2;
            this.tableLayoutPanelMeas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMeas.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMeas.Controls.Add(this.lblMeasVoltRms, 0, 1);
            this.tableLayoutPanelMeas.Controls.Add(this.txtMeasVoltRms, 1, 1);
            this.tableLayoutPanelMeas.Controls.Add(this.lblMeasCurrRms, 0, 2);
            this.tableLayoutPanelMeas.Controls.Add(this.txtMeasCurrRms, 1, 2);
            this.tableLayoutPanelMeas.Controls.Add(this.groupBoxHarmTestNumber, 0, 0);
            this.tableLayoutPanelMeas.Controls.Add(this.txtMeasCurrFund, 1, 3);
            this.tableLayoutPanelMeas.Controls.Add(this.txtMeasCurrPeak, 1, 4);
            this.tableLayoutPanelMeas.Controls.Add(this.txtMeasPowerVA, 1, 5);
            this.tableLayoutPanelMeas.Controls.Add(this.txtMeasPowerW, 1, 6);
            this.tableLayoutPanelMeas.Controls.Add(this.txtMeasPowerFactor, 1, 7);
            this.tableLayoutPanelMeas.Controls.Add(this.lblMeasCurrFund, 0, 3);
            this.tableLayoutPanelMeas.Controls.Add(this.lblMeasCurrPeak, 0, 4);
            this.tableLayoutPanelMeas.Controls.Add(this.lblMeasPowerVA, 0, 5);
            this.tableLayoutPanelMeas.Controls.Add(this.lblMeasPowerW, 0, 6);
            this.tableLayoutPanelMeas.Controls.Add(this.lblMeasPowerFactor, 0, 7);
            this.tableLayoutPanelMeas.Location = new System.Drawing.Point(634, 3);
            this.tableLayoutPanelMeas.Name = "tableLayoutPanelMeas";
            this.tableLayoutPanelMeas.RowCount = 8;
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.9F));
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3F));
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3F));
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3F));
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3F));
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3F));
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3F));
            this.tableLayoutPanelMeas.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.3F));
            this.tableLayoutPanelMeas.Size = new System.Drawing.Size(143, 286);
            this.tableLayoutPanelMeas.TabIndex = 12;
            // 
            // lblMeasVoltRms
            // 
            this.lblMeasVoltRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasVoltRms.AutoSize = true;
            this.lblMeasVoltRms.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMeasVoltRms.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasVoltRms.Location = new System.Drawing.Point(3, 42);
            this.lblMeasVoltRms.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasVoltRms.Name = "lblMeasVoltRms";
            this.lblMeasVoltRms.Size = new System.Drawing.Size(65, 29);
            this.lblMeasVoltRms.TabIndex = 1;
            this.lblMeasVoltRms.Text = "V (rms)";
            this.lblMeasVoltRms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMeasVoltRms
            // 
            this.txtMeasVoltRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasVoltRms.BackColor = System.Drawing.Color.Black;
            this.txtMeasVoltRms.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasVoltRms.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasVoltRms.Location = new System.Drawing.Point(74, 44);
            this.txtMeasVoltRms.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtMeasVoltRms.Name = "txtMeasVoltRms";
            this.txtMeasVoltRms.Size = new System.Drawing.Size(66, 29);
            this.txtMeasVoltRms.TabIndex = 0;
            this.txtMeasVoltRms.Text = "000.00";
            this.txtMeasVoltRms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMeasCurrRms
            // 
            this.lblMeasCurrRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasCurrRms.AutoSize = true;
            this.lblMeasCurrRms.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMeasCurrRms.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasCurrRms.Location = new System.Drawing.Point(3, 77);
            this.lblMeasCurrRms.Margin = new System.Windows.Forms.Padding(3);
            this.lblMeasCurrRms.Name = "lblMeasCurrRms";
            this.lblMeasCurrRms.Size = new System.Drawing.Size(65, 29);
            this.lblMeasCurrRms.TabIndex = 3;
            this.lblMeasCurrRms.Text = "I (rms)";
            this.lblMeasCurrRms.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMeasCurrRms
            // 
            this.txtMeasCurrRms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasCurrRms.BackColor = System.Drawing.Color.Black;
            this.txtMeasCurrRms.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasCurrRms.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasCurrRms.Location = new System.Drawing.Point(74, 79);
            this.txtMeasCurrRms.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtMeasCurrRms.Name = "txtMeasCurrRms";
            this.txtMeasCurrRms.Size = new System.Drawing.Size(66, 29);
            this.txtMeasCurrRms.TabIndex = 4;
            this.txtMeasCurrRms.Text = "00.000";
            this.txtMeasCurrRms.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBoxHarmTestNumber
            // 
            this.groupBoxHarmTestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelMeas.SetColumnSpan(this.groupBoxHarmTestNumber, 2);
            this.groupBoxHarmTestNumber.Controls.Add(this.tableLayoutPanelTn);
            this.groupBoxHarmTestNumber.Location = new System.Drawing.Point(1, 1);
            this.groupBoxHarmTestNumber.Margin = new System.Windows.Forms.Padding(1);
            this.groupBoxHarmTestNumber.Name = "groupBoxHarmTestNumber";
            this.groupBoxHarmTestNumber.Padding = new System.Windows.Forms.Padding(0);
            this.groupBoxHarmTestNumber.Size = new System.Drawing.Size(141, 37);
            this.groupBoxHarmTestNumber.TabIndex = 20;
            this.groupBoxHarmTestNumber.TabStop = false;
            // 
            // tableLayoutPanelTn
            // 
            this.tableLayoutPanelTn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelTn.ColumnCount = 2;
            this.tableLayoutPanelTn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelTn.Controls.Add(this.lblHarmTestNumber, 1, 0);
            this.tableLayoutPanelTn.Controls.Add(this.lblHTestNumber, 0, 0);
            this.tableLayoutPanelTn.Location = new System.Drawing.Point(3, 9);
            this.tableLayoutPanelTn.Name = "tableLayoutPanelTn";
            this.tableLayoutPanelTn.RowCount = 1;
            this.tableLayoutPanelTn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelTn.Size = new System.Drawing.Size(135, 25);
            this.tableLayoutPanelTn.TabIndex = 0;
            // 
            // lblHarmTestNumber
            // 
            this.lblHarmTestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHarmTestNumber.AutoSize = true;
            this.lblHarmTestNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHarmTestNumber.ForeColor = System.Drawing.SystemColors.Window;
            this.lblHarmTestNumber.Location = new System.Drawing.Point(70, 5);
            this.lblHarmTestNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblHarmTestNumber.Name = "lblHarmTestNumber";
            this.lblHarmTestNumber.Size = new System.Drawing.Size(62, 15);
            this.lblHarmTestNumber.TabIndex = 19;
            this.lblHarmTestNumber.Text = "001";
            this.lblHarmTestNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHTestNumber
            // 
            this.lblHTestNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblHTestNumber.AutoSize = true;
            this.lblHTestNumber.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHTestNumber.ForeColor = System.Drawing.SystemColors.Window;
            this.lblHTestNumber.Location = new System.Drawing.Point(3, 5);
            this.lblHTestNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.lblHTestNumber.Name = "lblHTestNumber";
            this.lblHTestNumber.Size = new System.Drawing.Size(61, 15);
            this.lblHTestNumber.TabIndex = 18;
            this.lblHTestNumber.Text = "Test #";
            this.lblHTestNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMeasCurrFund
            // 
            this.txtMeasCurrFund.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasCurrFund.BackColor = System.Drawing.Color.Black;
            this.txtMeasCurrFund.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasCurrFund.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasCurrFund.Location = new System.Drawing.Point(74, 114);
            this.txtMeasCurrFund.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtMeasCurrFund.Name = "txtMeasCurrFund";
            this.txtMeasCurrFund.Size = new System.Drawing.Size(66, 29);
            this.txtMeasCurrFund.TabIndex = 5;
            this.txtMeasCurrFund.Text = "0.000";
            this.txtMeasCurrFund.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMeasCurrPeak
            // 
            this.txtMeasCurrPeak.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasCurrPeak.BackColor = System.Drawing.Color.Black;
            this.txtMeasCurrPeak.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasCurrPeak.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasCurrPeak.Location = new System.Drawing.Point(74, 149);
            this.txtMeasCurrPeak.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtMeasCurrPeak.Name = "txtMeasCurrPeak";
            this.txtMeasCurrPeak.Size = new System.Drawing.Size(66, 29);
            this.txtMeasCurrPeak.TabIndex = 6;
            this.txtMeasCurrPeak.Text = "0.000";
            this.txtMeasCurrPeak.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMeasPowerVA
            // 
            this.txtMeasPowerVA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasPowerVA.BackColor = System.Drawing.Color.Black;
            this.txtMeasPowerVA.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasPowerVA.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasPowerVA.Location = new System.Drawing.Point(74, 184);
            this.txtMeasPowerVA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtMeasPowerVA.Name = "txtMeasPowerVA";
            this.txtMeasPowerVA.Size = new System.Drawing.Size(66, 29);
            this.txtMeasPowerVA.TabIndex = 7;
            this.txtMeasPowerVA.Text = "0.000";
            this.txtMeasPowerVA.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMeasPowerW
            // 
            this.txtMeasPowerW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasPowerW.BackColor = System.Drawing.Color.Black;
            this.txtMeasPowerW.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasPowerW.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasPowerW.Location = new System.Drawing.Point(74, 219);
            this.txtMeasPowerW.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtMeasPowerW.Name = "txtMeasPowerW";
            this.txtMeasPowerW.Size = new System.Drawing.Size(66, 29);
            this.txtMeasPowerW.TabIndex = 8;
            this.txtMeasPowerW.Text = "0.000";
            this.txtMeasPowerW.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtMeasPowerFactor
            // 
            this.txtMeasPowerFactor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMeasPowerFactor.BackColor = System.Drawing.Color.Black;
            this.txtMeasPowerFactor.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeasPowerFactor.ForeColor = System.Drawing.Color.Chartreuse;
            this.txtMeasPowerFactor.Location = new System.Drawing.Point(74, 254);
            this.txtMeasPowerFactor.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.txtMeasPowerFactor.Name = "txtMeasPowerFactor";
            this.txtMeasPowerFactor.Size = new System.Drawing.Size(66, 29);
            this.txtMeasPowerFactor.TabIndex = 9;
            this.txtMeasPowerFactor.Text = "0.000";
            this.txtMeasPowerFactor.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMeasCurrFund
            // 
            this.lblMeasCurrFund.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMeasCurrFund.AutoSize = true;
            this.lblMeasCurrFund.ForeColor = System.Drawing.SystemColors.Window;
            this.lblMeasCurrFund.Location = new System.Drawing.Point(3, 109);
            this.lblMeasCurrFund.Name = "lblMeasCurrFund";
            this.lblMeasCurrFund.Size = new System.Drawing.Size(65, 35);
            this.lblMeasCurrFund.TabIndex = 10;
        }
    }
}
