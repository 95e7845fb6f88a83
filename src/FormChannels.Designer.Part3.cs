using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region COMPONENTS
        // -------------------------------------------------------
        // INITIALIZE COMPONENTS
        // -------------------------------------------------------
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannels));
            // 
            // lblViewerStartRegister
            // 
            lblViewerStartRegister.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblViewerStartRegister, "lblViewerStartRegister");
            lblViewerStartRegister.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            lblViewerStartRegister.Name = "lblViewerStartRegister";
            // 
            // dgvRegisters
            // 
            dgvRegisters.BackgroundColor = System.Drawing.Color.White;
            dgvRegisters.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvRegisters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRegisters.GridColor = System.Drawing.Color.Black;
            resources.ApplyResources(dgvRegisters, "dgvRegisters");
            dgvRegisters.Name = "dgvRegisters";
            dgvRegisters.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(dgvRegisters_CellBeginEdit);
            dgvRegisters.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(dgvRegisters_CellContentClick);
            dgvRegisters.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(dgvRegisters_CellEndEdit);
            dgvRegisters.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(dgvRegisters_CellValidating);
            dgvRegisters.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(DgvRegisters_DataError);
            dgvRegisters.SelectionChanged += new System.EventHandler(dgvRegisters_SelectionChanged);
            dgvRegisters.KeyDown += new System.Windows.Forms.KeyEventHandler(dgvRegisters_KeyDown);
            // 
            // btnStartStop
            // 
            btnStartStop.BackColor = System.Drawing.SystemColors.InactiveBorder;
            btnStartStop.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnStartStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            btnStartStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(btnStartStop, "btnStartStop");
            btnStartStop.ForeColor = System.Drawing.Color.Black;
            btnStartStop.Name = "btnStartStop";
            btnStartStop.UseVisualStyleBackColor = false;
            btnStartStop.Click += new System.EventHandler(btnStartStop_Click);
            // 
            // pnlID
            // 
            pnlID.BackColor = System.Drawing.Color.White;
            pnlID.Controls.Add(this.label68);
            pnlID.Controls.Add(this.lblStatusDisabledID);
            pnlID.Controls.Add(this.lblStatusSerialNumber);
            pnlID.Controls.Add(this.lblStatusDateCalibration);
            pnlID.Controls.Add(this.lblStatusEnabledID);
            pnlID.Controls.Add(this.label17);
            pnlID.Controls.Add(this.lblIDIdentification);
            pnlID.Controls.Add(this.panel4);
            pnlID.Controls.Add(this.nudValueIDDisable);
            pnlID.Controls.Add(this.nudRegisterIDDisable);
            pnlID.Controls.Add(this.nudAddressDisable);
            pnlID.Controls.Add(this.btnDisabledID);
            pnlID.Controls.Add(this.nudRegisterIDNSMSB);
            pnlID.Controls.Add(this.nudAddressIDNSMSB);
            pnlID.Controls.Add(this.nudRegisterIDNSLSB);
            pnlID.Controls.Add(this.nudAddressIDNSLSB);
            pnlID.Controls.Add(this.btnSerialNumber);
            pnlID.Controls.Add(this.nudRegisterIDYear);
            pnlID.Controls.Add(this.nudAddressIDYear);
            pnlID.Controls.Add(this.lblCommandID);
            pnlID.Controls.Add(this.nudRegisterIDMonth);
            pnlID.Controls.Add(this.nudAddressIDMonth);
            pnlID.Controls.Add(this.nudRegisterIDDay);
            pnlID.Controls.Add(this.nudAddressIDDay);
            pnlID.Controls.Add(this.nudValueIDEnabled);
            pnlID.Controls.Add(this.nudRegisterIDEnabled);
            pnlID.Controls.Add(this.nudAddressEnabled);
            pnlID.Controls.Add(this.lblValueID);
            pnlID.Controls.Add(this.lblRegisterID);
            pnlID.Controls.Add(this.lblAddressID);
            pnlID.Controls.Add(this.btnCalibrationDate);
            pnlID.Controls.Add(this.btnEnabledID);
            pnlID.Controls.Add(this.nudSerialNumber);
            pnlID.Controls.Add(this.dtpCalibrationDate);
            pnlID.Controls.Add(this.panel3);
            pnlID.Controls.Add(this.label12);
            resources.ApplyResources(this.pnlID, "pnlID");
            this.pnlID.Name = "pnlID";
            // 
            // label68
            // 
            resources.ApplyResources(this.label68, "label68");
            this.label68.Name = "label68";
            // 
            // lblStatusDisabledID
            // 
            this.lblStatusDisabledID.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusDisabledID, "lblStatusDisabledID");
            this.lblStatusDisabledID.Name = "lblStatusDisabledID";
            // 
            // lblStatusSerialNumber
            // 
            this.lblStatusSerialNumber.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusSerialNumber, "lblStatusSerialNumber");
            this.lblStatusSerialNumber.Name = "lblStatusSerialNumber";
            // 
            // lblStatusDateCalibration
            // 
            this.lblStatusDateCalibration.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusDateCalibration, "lblStatusDateCalibration");
            this.lblStatusDateCalibration.Name = "lblStatusDateCalibration";
            // 
            // lblStatusEnabledID
            // 
            this.lblStatusEnabledID.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusEnabledID, "lblStatusEnabledID");
            this.lblStatusEnabledID.Name = "lblStatusEnabledID";
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // lblIDIdentification
            // 
            this.lblIDIdentification.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.lblIDIdentification, "lblIDIdentification");
            this.lblIDIdentification.ForeColor = System.Drawing.Color.White;
            this.lblIDIdentification.Name = "lblIDIdentification";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel4.Controls.Add(this.btnCloseID);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // btnCloseID
            // 
            this.btnCloseID.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCloseID.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseID.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCloseID.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnCloseID, "btnCloseID");
            this.btnCloseID.ForeColor = System.Drawing.Color.Black;
            this.btnCloseID.Name = "btnCloseID";
            this.btnCloseID.UseVisualStyleBackColor = false;
            this.btnCloseID.Click += new System.EventHandler(this.btnCloseID_Click);
            // 
            // nudValueIDDisable
            // 
            resources.ApplyResources(this.nudValueIDDisable, "nudValueIDDisable");
            this.nudValueIDDisable.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueIDDisable.Name = "nudValueIDDisable";
            // 
            // nudRegisterIDDisable
            // 
            resources.ApplyResources(this.nudRegisterIDDisable, "nudRegisterIDDisable");
            this.nudRegisterIDDisable.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDDisable.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDDisable.Name = "nudRegisterIDDisable";
            this.nudRegisterIDDisable.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            // 
            // nudAddressDisable
            // 
            resources.ApplyResources(this.nudAddressDisable, "nudAddressDisable");
            this.nudAddressDisable.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressDisable.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressDisable.Name = "nudAddressDisable";
            this.nudAddressDisable.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnDisabledID
            // 
            this.btnDisabledID.BackColor = System.Drawing.Color.MintCream;
            this.btnDisabledID.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDisabledID.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnDisabledID.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnDisabledID, "btnDisabledID");
            this.btnDisabledID.ForeColor = System.Drawing.Color.Black;
            this.btnDisabledID.Name = "btnDisabledID";
            this.btnDisabledID.UseVisualStyleBackColor = false;
            this.btnDisabledID.Click += new System.EventHandler(this.btnIDDisable_Click);
            // 
            // nudRegisterIDNSMSB
            // 
            resources.ApplyResources(this.nudRegisterIDNSMSB, "nudRegisterIDNSMSB");
            this.nudRegisterIDNSMSB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDNSMSB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDNSMSB.Name = "nudRegisterIDNSMSB";
            this.nudRegisterIDNSMSB.Value = new decimal(new int[] {
            140,
            0,
            0,
            0});
            // 
            // nudAddressIDNSMSB
            // 
            resources.ApplyResources(this.nudAddressIDNSMSB, "nudAddressIDNSMSB");
            this.nudAddressIDNSMSB.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressIDNSMSB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressIDNSMSB.Name = "nudAddressIDNSMSB";
            this.nudAddressIDNSMSB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudRegisterIDNSLSB
            // 
            resources.ApplyResources(this.nudRegisterIDNSLSB, "nudRegisterIDNSLSB");
            this.nudRegisterIDNSLSB.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDNSLSB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDNSLSB.Name = "nudRegisterIDNSLSB";
            this.nudRegisterIDNSLSB.Value = new decimal(new int[] {
            139,
            0,
            0,
            0});
            // 
            // nudAddressIDNSLSB
            // 
            resources.ApplyResources(this.nudAddressIDNSLSB, "nudAddressIDNSLSB");
            this.nudAddressIDNSLSB.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressIDNSLSB.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressIDNSLSB.Name = "nudAddressIDNSLSB";
            this.nudAddressIDNSLSB.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnSerialNumber
            // 
            this.btnSerialNumber.BackColor = System.Drawing.Color.MintCream;
            this.btnSerialNumber.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnSerialNumber.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnSerialNumber.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnSerialNumber, "btnSerialNumber");
            this.btnSerialNumber.ForeColor = System.Drawing.Color.Black;
            this.btnSerialNumber.Name = "btnSerialNumber";
            this.btnSerialNumber.UseVisualStyleBackColor = false;
            this.btnSerialNumber.Click += new System.EventHandler(this.btnSerialNumber_Click);
            // 
            // nudRegisterIDYear
            // 
            resources.ApplyResources(this.nudRegisterIDYear, "nudRegisterIDYear");
            this.nudRegisterIDYear.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDYear.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDYear.Name = "nudRegisterIDYear";
            this.nudRegisterIDYear.Value = new decimal(new int[] {
            138,
            0,
            0,
            0});
            // 
            // nudAddressIDYear
            // 
            resources.ApplyResources(this.nudAddressIDYear, "nudAddressIDYear");
            this.nudAddressIDYear.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressIDYear.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressIDYear.Name = "nudAddressIDYear";
            this.nudAddressIDYear.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblCommandID
            // 
            this.lblCommandID.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblCommandID, "lblCommandID");
            this.lblCommandID.Name = "lblCommandID";
            // 
            // nudRegisterIDMonth
            // 
            resources.ApplyResources(this.nudRegisterIDMonth, "nudRegisterIDMonth");
            this.nudRegisterIDMonth.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDMonth.Name = "nudRegisterIDMonth";
            this.nudRegisterIDMonth.Value = new decimal(new int[] {
            137,
            0,
            0,
            0});
            // 
            // nudAddressIDMonth
            // 
            resources.ApplyResources(this.nudAddressIDMonth, "nudAddressIDMonth");
            this.nudAddressIDMonth.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressIDMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressIDMonth.Name = "nudAddressIDMonth";
            this.nudAddressIDMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudRegisterIDDay
            // 
            resources.ApplyResources(this.nudRegisterIDDay, "nudRegisterIDDay");
            this.nudRegisterIDDay.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDDay.Name = "nudRegisterIDDay";
            this.nudRegisterIDDay.Value = new decimal(new int[] {
            136,
            0,
            0,
            0});
            // 
            // nudAddressIDDay
            // 
            resources.ApplyResources(this.nudAddressIDDay, "nudAddressIDDay");
            this.nudAddressIDDay.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressIDDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressIDDay.Name = "nudAddressIDDay";
            this.nudAddressIDDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudValueIDEnabled
            // 
            resources.ApplyResources(this.nudValueIDEnabled, "nudValueIDEnabled");
            this.nudValueIDEnabled.Maximum = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.nudValueIDEnabled.Name = "nudValueIDEnabled";
            this.nudValueIDEnabled.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            // 
            // nudRegisterIDEnabled
            // 
            resources.ApplyResources(this.nudRegisterIDEnabled, "nudRegisterIDEnabled");
            this.nudRegisterIDEnabled.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterIDEnabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterIDEnabled.Name = "nudRegisterIDEnabled";
            this.nudRegisterIDEnabled.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            // 
            // nudAddressEnabled
            // 
            resources.ApplyResources(this.nudAddressEnabled, "nudAddressEnabled");
            this.nudAddressEnabled.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressEnabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressEnabled.Name = "nudAddressEnabled";
            this.nudAddressEnabled.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressEnabled.ValueChanged += new System.EventHandler(this.nudAddressIDEnable_ValueChanged);
            // 
            // lblValueID
            // 
            this.lblValueID.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblValueID, "lblValueID");
            this.lblValueID.Name = "lblValueID";
            // 
            // lblRegisterID
            // 
            resources.ApplyResources(this.lblRegisterID, "lblRegisterID");
            this.lblRegisterID.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRegisterID.Name = "lblRegisterID";
            // 
            // lblAddressID
            // 
            this.lblAddressID.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblAddressID, "lblAddressID");
            this.lblAddressID.Name = "lblAddressID";
            // 
            // btnCalibrationDate
            // 
            this.btnCalibrationDate.BackColor = System.Drawing.Color.MintCream;
            this.btnCalibrationDate.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCalibrationDate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCalibrationDate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnCalibrationDate, "btnCalibrationDate");
            this.btnCalibrationDate.ForeColor = System.Drawing.Color.Black;
            this.btnCalibrationDate.Name = "btnCalibrationDate";
            this.btnCalibrationDate.UseVisualStyleBackColor = false;
            this.btnCalibrationDate.Click += new System.EventHandler(this.btnCalibrationDate_Click);
            // 
            // btnEnabledID
            // 
            this.btnEnabledID.BackColor = System.Drawing.Color.MintCream;
            this.btnEnabledID.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnEnabledID.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnEnabledID.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnEnabledID, "btnEnabledID");
            this.btnEnabledID.ForeColor = System.Drawing.Color.Black;
            this.btnEnabledID.Name = "btnEnabledID";
            this.btnEnabledID.UseVisualStyleBackColor = false;
            this.btnEnabledID.Click += new System.EventHandler(this.btnIDEnable_Click);
            // 
            // nudSerialNumber
            // 
            resources.ApplyResources(this.nudSerialNumber, "nudSerialNumber");
            this.nudSerialNumber.Maximum = new decimal(new int[] {
            -16,
            0,
            0,
            0});
            this.nudSerialNumber.Name = "nudSerialNumber";
            // 
            // dtpCalibrationDate
            // 
            resources.ApplyResources(this.dtpCalibrationDate, "dtpCalibrationDate");
            this.dtpCalibrationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpCalibrationDate.Name = "dtpCalibrationDate";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.txtHardwareVersionP2);
            this.panel6.Controls.Add(this.label49);
            this.panel6.Controls.Add(this.txtHardwareVersionP1);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.ForeColor = System.Drawing.Color.Black;
            this.panel6.Name = "panel6";
            // 
            // txtHardwareVersionP2
            // 
            this.txtHardwareVersionP2.BackColor = System.Drawing.Color.White;
            this.txtHardwareVersionP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtHardwareVersionP2, "txtHardwareVersionP2");
            this.txtHardwareVersionP2.ForeColor = System.Drawing.Color.Black;
            this.txtHardwareVersionP2.Name = "txtHardwareVersionP2";
            this.txtHardwareVersionP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmwareVersionP1_KeyPress);
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.ForeColor = System.Drawing.Color.Black;
            this.label49.Name = "label49";
            // 
            // txtHardwareVersionP1
            // 
            this.txtHardwareVersionP1.BackColor = System.Drawing.Color.White;
            this.txtHardwareVersionP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtHardwareVersionP1, "txtHardwareVersionP1");
            this.txtHardwareVersionP1.ForeColor = System.Drawing.Color.Black;
            this.txtHardwareVersionP1.Name = "txtHardwareVersionP1";
            this.txtHardwareVersionP1.Enter += new System.EventHandler(this.txtHardwareVersionP1_Enter);
            this.txtHardwareVersionP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmwareVersionP1_KeyPress);
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.txtFirmwareVersionP1);
            this.panel5.Controls.Add(this.txtFirmwareVersionP2);
            this.panel5.Controls.Add(this.lblDot);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.ForeColor = System.Drawing.Color.Black;
            this.panel5.Name = "panel5";
            // 
            // txtFirmwareVersionP1
            // 
            this.txtFirmwareVersionP1.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("txtFirmwareVersionP1.AutoCompleteCustomSource")});
            this.txtFirmwareVersionP1.BackColor = System.Drawing.Color.White;
            this.txtFirmwareVersionP1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtFirmwareVersionP1, "txtFirmwareVersionP1");
            this.txtFirmwareVersionP1.ForeColor = System.Drawing.Color.Black;
            this.txtFirmwareVersionP1.Name = "txtFirmwareVersionP1";
            this.txtFirmwareVersionP1.TextChanged += new System.EventHandler(this.txtFirmwareVersionP1_TextChanged);
            this.txtFirmwareVersionP1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmwareVersionP1_KeyPress);
            // 
            // txtFirmwareVersionP2
            // 
            this.txtFirmwareVersionP2.BackColor = System.Drawing.Color.White;
            this.txtFirmwareVersionP2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtFirmwareVersionP2, "txtFirmwareVersionP2");
            this.txtFirmwareVersionP2.ForeColor = System.Drawing.Color.Black;
            this.txtFirmwareVersionP2.Name = "txtFirmwareVersionP2";
            this.txtFirmwareVersionP2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFirmwareVersionP1_KeyPress);
            // 
            // lblDot
            // 
            this.lblDot.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblDot, "lblDot");
            this.lblDot.ForeColor = System.Drawing.Color.Black;
            this.lblDot.Name = "lblDot";
            // 
            // pnlBurning
            // 
            pnlBurning.BackColor = System.Drawing.Color.White;
            pnlBurning.Controls.Add(this.label126);
            pnlBurning.Controls.Add(this.label132);
            pnlBurning.Controls.Add(this.nudRegisterTimeDD);
            pnlBurning.Controls.Add(this.nudRegisterTimeHH);
            pnlBurning.Controls.Add(this.nudRegisterTimeMM);
            pnlBurning.Controls.Add(this.nudAddressTime);
            pnlBurning.Controls.Add(this.lblStatusTime);
            pnlBurning.Controls.Add(this.label69);
            pnlBurning.Controls.Add(this.lblStatusBurningValues);
            pnlBurning.Controls.Add(this.lblStatusBurning);
            pnlBurning.Controls.Add(this.panel2);
            pnlBurning.Controls.Add(this.lblTitleBurning);
            pnlBurning.Controls.Add(this.lblCommandBurning);
            pnlBurning.Controls.Add(this.nudRegisterStop);
            pnlBurning.Controls.Add(this.nudAddressStop);
            pnlBurning.Controls.Add(this.nudRegisterResetStart);
            pnlBurning.Controls.Add(this.nudAddressResetStart);
            pnlBurning.Controls.Add(this.nudValueStop);
            pnlBurning.Controls.Add(this.nudValueResetStart);
            pnlBurning.Controls.Add(this.nudValueStart);
            pnlBurning.Controls.Add(this.nudRegisterStart);
            pnlBurning.Controls.Add(this.nudAddressStart);
            pnlBurning.Controls.Add(this.lblValueBurning);
            pnlBurning.Controls.Add(this.lblRegisterBurning);
            pnlBurning.Controls.Add(this.lblAddressBurning);
            pnlBurning.Controls.Add(this.btnStop);
            pnlBurning.Controls.Add(this.btnResetStart);
            pnlBurning.Controls.Add(this.btnStart);
            pnlBurning.Controls.Add(this.panel1);
            pnlBurning.Controls.Add(this.label10);
            resources.ApplyResources(this.pnlBurning, "pnlBurning");
            this.pnlBurning.Name = "pnlBurning";
            // 
            // label126
            // 
            resources.ApplyResources(this.label126, "label126");
            this.label126.BackColor = System.Drawing.Color.Gainsboro;
            this.label126.Name = "label126";
            // 
            // label132
            // 
            this.label132.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label132, "label132");
            this.label132.Name = "label132";
            // 
            // nudRegisterTimeDD
            // 
            resources.ApplyResources(this.nudRegisterTimeDD, "nudRegisterTimeDD");
            this.nudRegisterTimeDD.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterTimeDD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterTimeDD.Name = "nudRegisterTimeDD";
            this.nudRegisterTimeDD.Value = new decimal(new int[] {
            91,
            0,
            0,
            0});
            // 
            // nudRegisterTimeHH
            // 
            resources.ApplyResources(this.nudRegisterTimeHH, "nudRegisterTimeHH");
            this.nudRegisterTimeHH.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterTimeHH.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterTimeHH.Name = "nudRegisterTimeHH";
            this.nudRegisterTimeHH.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // nudRegisterTimeMM
            // 
            resources.ApplyResources(this.nudRegisterTimeMM, "nudRegisterTimeMM");
            this.nudRegisterTimeMM.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterTimeMM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterTimeMM.Name = "nudRegisterTimeMM";
            this.nudRegisterTimeMM.Value = new decimal(new int[] {
            89,
            0,
            0,
            0});
            // 
            // nudAddressTime
            // 
            resources.ApplyResources(this.nudAddressTime, "nudAddressTime");
            this.nudAddressTime.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressTime.Name = "nudAddressTime";
            this.nudAddressTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblStatusTime
            // 
            this.lblStatusTime.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusTime, "lblStatusTime");
            this.lblStatusTime.Name = "lblStatusTime";
            // 
            // label69
            // 
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            // 
            // lblStatusBurningValues
            // 
            this.lblStatusBurningValues.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusBurningValues, "lblStatusBurningValues");
            this.lblStatusBurningValues.Name = "lblStatusBurningValues";
            // 
            // lblStatusBurning
            // 
            this.lblStatusBurning.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblStatusBurning, "lblStatusBurning");
            this.lblStatusBurning.Name = "lblStatusBurning";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel2.Controls.Add(this.btnCloseBurning);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // btnCloseBurning
            // 
            this.btnCloseBurning.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCloseBurning.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseBurning.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCloseBurning.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnCloseBurning, "btnCloseBurning");
            this.btnCloseBurning.ForeColor = System.Drawing.Color.Black;
            this.btnCloseBurning.Name = "btnCloseBurning";
            this.btnCloseBurning.UseVisualStyleBackColor = false;
            this.btnCloseBurning.Click += new System.EventHandler(this.btnCloseBurning_Click);
            // 
            // lblTitleBurning
            // 
            this.lblTitleBurning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.lblTitleBurning, "lblTitleBurning");
            this.lblTitleBurning.ForeColor = System.Drawing.Color.White;
            this.lblTitleBurning.Name = "lblTitleBurning";
            // 
            // lblCommandBurning
            // 
            this.lblCommandBurning.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblCommandBurning, "lblCommandBurning");
            this.lblCommandBurning.Name = "lblCommandBurning";
            // 
            // nudRegisterStop
            // 
            resources.ApplyResources(this.nudRegisterStop, "nudRegisterStop");
            this.nudRegisterStop.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterStop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterStop.Name = "nudRegisterStop";
            this.nudRegisterStop.Value = new decimal(new int[] {
            159,
            0,
            0,
            0});
            // 
            // nudAddressStop
            // 
            resources.ApplyResources(this.nudAddressStop, "nudAddressStop");
            this.nudAddressStop.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressStop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressStop.Name = "nudAddressStop";
            this.nudAddressStop.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudRegisterResetStart
            // 
            resources.ApplyResources(this.nudRegisterResetStart, "nudRegisterResetStart");
            this.nudRegisterResetStart.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterResetStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterResetStart.Name = "nudRegisterResetStart";
            this.nudRegisterResetStart.Value = new decimal(new int[] {
            159,
            0,
            0,
            0});
            // 
            // nudAddressResetStart
            // 
            resources.ApplyResources(this.nudAddressResetStart, "nudAddressResetStart");
            this.nudAddressResetStart.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressResetStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressResetStart.Name = "nudAddressResetStart";
            this.nudAddressResetStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudValueStop
            // 
            resources.ApplyResources(this.nudValueStop, "nudValueStop");
            this.nudValueStop.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueStop.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueStop.Name = "nudValueStop";
            this.nudValueStop.Value = new decimal(new int[] {
            256,
            0,
            0,
            0});
            // 
            // nudValueResetStart
            // 
            resources.ApplyResources(this.nudValueResetStart, "nudValueResetStart");
            this.nudValueResetStart.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueResetStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueResetStart.Name = "nudValueResetStart";
            this.nudValueResetStart.Value = new decimal(new int[] {
            258,
            0,
            0,
            0});
            // 
            // nudValueStart
            // 
            resources.ApplyResources(this.nudValueStart, "nudValueStart");
            this.nudValueStart.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueStart.Name = "nudValueStart";
            this.nudValueStart.Value = new decimal(new int[] {
            257,
            0,
            0,
            0});
            // 
            // nudRegisterStart
            // 
            resources.ApplyResources(this.nudRegisterStart, "nudRegisterStart");
            this.nudRegisterStart.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterStart.Name = "nudRegisterStart";
            this.nudRegisterStart.Value = new decimal(new int[] {
            159,
            0,
            0,
            0});
            // 
            // nudAddressStart
            // 
            resources.ApplyResources(this.nudAddressStart, "nudAddressStart");
            this.nudAddressStart.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressStart.Name = "nudAddressStart";
            this.nudAddressStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblValueBurning
            // 
            this.lblValueBurning.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblValueBurning, "lblValueBurning");
            this.lblValueBurning.Name = "lblValueBurning";
            // 
            // lblRegisterBurning
            // 
            resources.ApplyResources(this.lblRegisterBurning, "lblRegisterBurning");
            this.lblRegisterBurning.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRegisterBurning.Name = "lblRegisterBurning";
            // 
            // lblAddressBurning
            // 
            this.lblAddressBurning.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblAddressBurning, "lblAddressBurning");
            this.lblAddressBurning.Name = "lblAddressBurning";
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.MintCream;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnStop, "btnStop");
            this.btnStop.ForeColor = System.Drawing.Color.Black;
            this.btnStop.Name = "btnStop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStopBurning_Click);
            // 
            // btnResetStart
            // 
            this.btnResetStart.BackColor = System.Drawing.Color.MintCream;
            this.btnResetStart.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnResetStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnResetStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnResetStart, "btnResetStart");
            this.btnResetStart.ForeColor = System.Drawing.Color.Black;
            this.btnResetStart.Name = "btnResetStart";
            this.btnResetStart.UseVisualStyleBackColor = false;
            this.btnResetStart.Click += new System.EventHandler(this.btnResetStartBurning_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.MintCream;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnStart, "btnStart");
            this.btnStart.ForeColor = System.Drawing.Color.Black;
            this.btnStart.Name = "btnStart";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStartBurning_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // pnlDashboard
            // 
            pnlDashboard.BackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            pnlDashboard.Controls.Add(this.label65);
            pnlDashboard.Controls.Add(this.label7);
            pnlDashboard.Controls.Add(this.label6);
            pnlDashboard.Controls.Add(this.cmbDataBits);
            pnlDashboard.Controls.Add(this.label4);
            pnlDashboard.Controls.Add(this.cmbStopBits);
            pnlDashboard.Controls.Add(this.label5);
            pnlDashboard.Controls.Add(this.cmbParity);
            pnlDashboard.Controls.Add(this.lblTitleDashboard);
            pnlDashboard.Controls.Add(this.btnConfigExit);
            pnlDashboard.Controls.Add(this.chkPortActive);
            pnlDashboard.Controls.Add(this.label16);
            pnlDashboard.Controls.Add(this.btnStartStop);
            pnlDashboard.Controls.Add(this.label15);
            pnlDashboard.Controls.Add(this.label14);
            pnlDashboard.Controls.Add(this.nudAddress);
            pnlDashboard.Controls.Add(this.lblConfigurationAddress);
            pnlDashboard.Controls.Add(this.label11);
            pnlDashboard.Controls.Add(this.nudTimeout);
            pnlDashboard.Controls.Add(this.nudPollTime);
            pnlDashboard.Controls.Add(this.label9);
            pnlDashboard.Controls.Add(this.lblConfigurationMode);
            pnlDashboard.Controls.Add(this.cmbMasterSlave);
            pnlDashboard.Controls.Add(this.label8);
            pnlDashboard.Controls.Add(this.cmbBaudRate);
            pnlDashboard.Controls.Add(this.lblConfigurationSerialPort);
            pnlDashboard.Controls.Add(this.cmbSerialPort);
            resources.ApplyResources(this.pnlDashboard, "pnlDashboard");
            this.pnlDashboard.Name = "pnlDashboard";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbDataBits, "cmbDataBits");
            this.cmbDataBits.FormattingEnabled = true;
            this.cmbDataBits.Items.AddRange(new object[] {
            resources.GetString("cmbDataBits.Items"),
            resources.GetString("cmbDataBits.Items1")});
            this.cmbDataBits.Name = "cmbDataBits";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbStopBits, "cmbStopBits");
            this.cmbStopBits.FormattingEnabled = true;
            this.cmbStopBits.Items.AddRange(new object[] {
            resources.GetString("cmbStopBits.Items"),
            resources.GetString("cmbStopBits.Items1"),
            resources.GetString("cmbStopBits.Items2"),
            resources.GetString("cmbStopBits.Items3")});
            this.cmbStopBits.Name = "cmbStopBits";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // cmbParity
            // 
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbParity, "cmbParity");
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.Items.AddRange(new object[] {
            resources.GetString("cmbParity.Items"),
            resources.GetString("cmbParity.Items1"),
            resources.GetString("cmbParity.Items2")});
            this.cmbParity.Name = "cmbParity";
            // 
            // lblTitleDashboard
            // 
            resources.ApplyResources(this.lblTitleDashboard, "lblTitleDashboard");
            this.lblTitleDashboard.ForeColor = System.Drawing.Color.White;
            this.lblTitleDashboard.Name = "lblTitleDashboard";
            // 
            // btnConfigExit
            // 
            resources.ApplyResources(this.btnConfigExit, "btnConfigExit");
            this.btnConfigExit.Name = "btnConfigExit";
            this.btnConfigExit.UseVisualStyleBackColor = true;
            this.btnConfigExit.Click += new System.EventHandler(this.BtnConfigExit_Click);
            // 
            // chkPortActive
            // 
            this.chkPortActive.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.chkPortActive, "chkPortActive");
            this.chkPortActive.Name = "chkPortActive";
            this.chkPortActive.UseVisualStyleBackColor = true;
            this.chkPortActive.CheckedChanged += new System.EventHandler(this.chkPortActive_CheckedChanged);
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Name = "label14";
            // 
            // nudAddress
            // 
            resources.ApplyResources(this.nudAddress, "nudAddress");
            this.nudAddress.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddress.Name = "nudAddress";
            this.nudAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblConfigurationAddress
            // 
            resources.ApplyResources(this.lblConfigurationAddress, "lblConfigurationAddress");
            this.lblConfigurationAddress.ForeColor = System.Drawing.Color.White;
            this.lblConfigurationAddress.Name = "lblConfigurationAddress";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Name = "label11";
            // 
            // nudTimeout
            // 
            resources.ApplyResources(this.nudTimeout, "nudTimeout");
            this.nudTimeout.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudTimeout.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.nudTimeout.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudTimeout.Name = "nudTimeout";
            this.nudTimeout.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // nudPollTime
            // 
            resources.ApplyResources(this.nudPollTime, "nudPollTime");
            this.nudPollTime.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudPollTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPollTime.Name = "nudPollTime";
            this.nudPollTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // lblConfigurationMode
            // 
            resources.ApplyResources(this.lblConfigurationMode, "lblConfigurationMode");
            this.lblConfigurationMode.ForeColor = System.Drawing.Color.White;
            this.lblConfigurationMode.Name = "lblConfigurationMode";
            // 
            // cmbMasterSlave
            // 
            this.cmbMasterSlave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbMasterSlave, "cmbMasterSlave");
            this.cmbMasterSlave.FormattingEnabled = true;
            this.cmbMasterSlave.Items.AddRange(new object[] {
            resources.GetString("cmbMasterSlave.Items"),
            resources.GetString("cmbMasterSlave.Items1")});
            this.cmbMasterSlave.Name = "cmbMasterSlave";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Name = "label8";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbBaudRate, "cmbBaudRate");
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.Items.AddRange(new object[] {
            resources.GetString("cmbBaudRate.Items"),
            resources.GetString("cmbBaudRate.Items1"),
            resources.GetString("cmbBaudRate.Items2"),
            resources.GetString("cmbBaudRate.Items3"),
            resources.GetString("cmbBaudRate.Items4"),
            resources.GetString("cmbBaudRate.Items5"),
            resources.GetString("cmbBaudRate.Items6")});
            this.cmbBaudRate.Name = "cmbBaudRate";
            // 
            // lblConfigurationSerialPort
            // 
            resources.ApplyResources(this.lblConfigurationSerialPort, "lblConfigurationSerialPort");
            this.lblConfigurationSerialPort.ForeColor = System.Drawing.Color.White;
            this.lblConfigurationSerialPort.Name = "lblConfigurationSerialPort";
            // 
            // cmbSerialPort
            // 
            this.cmbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbSerialPort, "cmbSerialPort");
            this.cmbSerialPort.FormattingEnabled = true;
            this.cmbSerialPort.Name = "cmbSerialPort";
            this.cmbSerialPort.SelectedIndexChanged += new System.EventHandler(this.cmbSerialPort_SelectedIndexChanged);
            // 
            // myIL
            // 
            this.myIL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myIL.ImageStream")));
            this.myIL.TransparentColor = System.Drawing.Color.Transparent;
            this.myIL.Images.SetKeyName(0, "Configuracao38x38Transparent.png");
            this.myIL.Images.SetKeyName(1, "Mais38x38Transparent.png");
            // 
            // pnlButtons
            // 
            pnlButtons.BackColor = System.Drawing.Color.White;
            pnlButtons.Controls.Add(this.label70);
            pnlButtons.Controls.Add(this.panel8);
            pnlButtons.Controls.Add(this.btnAgroup);
            pnlButtons.Controls.Add(this.lblResultADw);
            pnlButtons.Controls.Add(this.lblResultAUp);
            pnlButtons.Controls.Add(this.lblResultESC);
            pnlButtons.Controls.Add(this.lblResultSET);
            pnlButtons.Controls.Add(this.nudValueADw3);
            pnlButtons.Controls.Add(this.nudValueAUp3);
            pnlButtons.Controls.Add(this.nudValueESC3);
            pnlButtons.Controls.Add(this.nudValueSET3);
            pnlButtons.Controls.Add(this.nudAddressADw2);
            pnlButtons.Controls.Add(this.nudAddressAUp2);
            pnlButtons.Controls.Add(this.nudAddressESC2);
            pnlButtons.Controls.Add(this.nudAddressSET2);
            pnlButtons.Controls.Add(this.lblStatusADw);
            pnlButtons.Controls.Add(this.lblStatusAUp);
            pnlButtons.Controls.Add(this.lblStatusESC);
            pnlButtons.Controls.Add(this.lblStatusSET);
            pnlButtons.Controls.Add(this.nudValueADw2);
            pnlButtons.Controls.Add(this.nudValueAUp2);
            pnlButtons.Controls.Add(this.nudValueESC2);
            pnlButtons.Controls.Add(this.nudValueSET2);
            pnlButtons.Controls.Add(this.label1);
            pnlButtons.Controls.Add(this.lblTitleButtons);
            pnlButtons.Controls.Add(this.lblStatusEnableBtn);
            pnlButtons.Controls.Add(this.lblStatusDisableBtn);
            pnlButtons.Controls.Add(this.nudValueDisableBtn);
            pnlButtons.Controls.Add(this.nudValueEnableBtn);
            pnlButtons.Controls.Add(this.nudValueADw1);
            pnlButtons.Controls.Add(this.nudValueAUp1);
            pnlButtons.Controls.Add(this.nudValueESC1);
            pnlButtons.Controls.Add(this.nudValueSET1);
            pnlButtons.Controls.Add(this.lblValueBtn);
            pnlButtons.Controls.Add(this.nudRegisterADw1);
            pnlButtons.Controls.Add(this.nudRegisterAUp1);
            pnlButtons.Controls.Add(this.nudRegisterESC1);
            pnlButtons.Controls.Add(this.nudRegisterSET1);
            pnlButtons.Controls.Add(this.nudRegisterDisableBtn0);
            pnlButtons.Controls.Add(this.nudAddressDisableBtn);
            pnlButtons.Controls.Add(this.btnDisableBtn);
            pnlButtons.Controls.Add(this.nudRegisterEnableBtn0);
            pnlButtons.Controls.Add(this.nudAddressEnableBtn);
            pnlButtons.Controls.Add(this.btnEnableBtn);
            pnlButtons.Controls.Add(this.nudStatusESC);
            pnlButtons.Controls.Add(this.rdbAutomaticBtn);
            pnlButtons.Controls.Add(this.rdbManualBtn);
            pnlButtons.Controls.Add(this.lblOptionBtn);
            pnlButtons.Controls.Add(this.nudStatusADw);
            pnlButtons.Controls.Add(this.btnADw);
            pnlButtons.Controls.Add(this.btnAUp);
            pnlButtons.Controls.Add(this.nudRegisterADw2);
            pnlButtons.Controls.Add(this.nudAddressADw1);
            pnlButtons.Controls.Add(this.lblCommandBtn);
            pnlButtons.Controls.Add(this.nudRegisterAUp2);
            pnlButtons.Controls.Add(this.nudAddressAUp1);
            pnlButtons.Controls.Add(this.nudRegisterESC2);
            pnlButtons.Controls.Add(this.nudAddressESC1);
            pnlButtons.Controls.Add(this.nudStatusSET);
            pnlButtons.Controls.Add(this.nudRegisterSET2);
            pnlButtons.Controls.Add(this.nudAddressSET1);
            pnlButtons.Controls.Add(this.lblStatusBtn);
            pnlButtons.Controls.Add(this.lblRegisterMBBtn);
            pnlButtons.Controls.Add(this.lblAddressBtn);
            pnlButtons.Controls.Add(this.btnESC);
            pnlButtons.Controls.Add(this.btnSET);
            pnlButtons.Controls.Add(this.nudStatusAUp);
            pnlButtons.Controls.Add(this.panel7);
            resources.ApplyResources(pnlButtons, "pnlButtons");
            pnlButtons.Name = "pnlButtons";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.Name = "label70";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel8.Controls.Add(this.btnCloseBtn);
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // btnCloseBtn
            // 
            this.btnCloseBtn.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCloseBtn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnCloseBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnCloseBtn, "btnCloseBtn");
            this.btnCloseBtn.ForeColor = System.Drawing.Color.Black;
            this.btnCloseBtn.Name = "btnCloseBtn";
            this.btnCloseBtn.UseVisualStyleBackColor = false;
            this.btnCloseBtn.Click += new System.EventHandler(this.btnCloseBtn_Click);
            // 
            // btnAgroup
            // 
            this.btnAgroup.BackColor = System.Drawing.Color.MintCream;
            this.btnAgroup.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnAgroup.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnAgroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
            resources.ApplyResources(this.btnAgroup, "btnAgroup");
            this.btnAgroup.Name = "btnAgroup";
            this.btnAgroup.UseVisualStyleBackColor = false;
            this.btnAgroup.Click += new System.EventHandler(this.btnAgroup_Click);
            // 
            // lblResultADw
            // 
            this.lblResultADw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblResultADw, "lblResultADw");
            this.lblResultADw.Name = "lblResultADw";
            // 
            // lblResultAUp
            // 
            this.lblResultAUp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblResultAUp, "lblResultAUp");
            this.lblResultAUp.Name = "lblResultAUp";
            // 
            // lblResultESC
            // 
            this.lblResultESC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblResultESC, "lblResultESC");
            this.lblResultESC.Name = "lblResultESC";
            // 
            // lblResultSET
            // 
            this.lblResultSET.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblResultSET, "lblResultSET");
            this.lblResultSET.Name = "lblResultSET";
            this.lblResultSET.Click += new System.EventHandler(this.lblResultSET_Click);
            // 
            // nudValueADw3
            // 
            resources.ApplyResources(this.nudValueADw3, "nudValueADw3");
            this.nudValueADw3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueADw3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueADw3.Name = "nudValueADw3";
            this.nudValueADw3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudValueAUp3
            // 
            resources.ApplyResources(this.nudValueAUp3, "nudValueAUp3");
            this.nudValueAUp3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueAUp3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueAUp3.Name = "nudValueAUp3";
            this.nudValueAUp3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudValueESC3
            // 
            resources.ApplyResources(this.nudValueESC3, "nudValueESC3");
            this.nudValueESC3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueESC3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueESC3.Name = "nudValueESC3";
            this.nudValueESC3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudValueSET3
            // 
            resources.ApplyResources(this.nudValueSET3, "nudValueSET3");
            this.nudValueSET3.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueSET3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueSET3.Name = "nudValueSET3";
            this.nudValueSET3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudAddressADw2
            // 
            resources.ApplyResources(this.nudAddressADw2, "nudAddressADw2");
            this.nudAddressADw2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressADw2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressADw2.Name = "nudAddressADw2";
            this.nudAddressADw2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudAddressAUp2
            // 
            resources.ApplyResources(this.nudAddressAUp2, "nudAddressAUp2");
            this.nudAddressAUp2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressAUp2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressAUp2.Name = "nudAddressAUp2";
            this.nudAddressAUp2.UseWaitCursor = true;
            this.nudAddressAUp2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudAddressESC2
            // 
            resources.ApplyResources(this.nudAddressESC2, "nudAddressESC2");
            this.nudAddressESC2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressESC2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressESC2.Name = "nudAddressESC2";
            this.nudAddressESC2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudAddressSET2
            // 
            resources.ApplyResources(this.nudAddressSET2, "nudAddressSET2");
            this.nudAddressSET2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSET2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSET2.Name = "nudAddressSET2";
            this.nudAddressSET2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblStatusADw
            // 
            this.lblStatusADw.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusADw, "lblStatusADw");
            this.lblStatusADw.Name = "lblStatusADw";
            // 
            // lblStatusAUp
            // 
            this.lblStatusAUp.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusAUp, "lblStatusAUp");
            this.lblStatusAUp.Name = "lblStatusAUp";
            // 
            // lblStatusESC
            // 
            this.lblStatusESC.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusESC, "lblStatusESC");
            this.lblStatusESC.Name = "lblStatusESC";
            // 
            // lblStatusSET
            // 
            this.lblStatusSET.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusSET, "lblStatusSET");
            this.lblStatusSET.Name = "lblStatusSET";
            // 
            // nudValueADw2
            // 
            resources.ApplyResources(this.nudValueADw2, "nudValueADw2");
            this.nudValueADw2.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueADw2.Name = "nudValueADw2";
            this.nudValueADw2.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // nudValueAUp2
            // 
            resources.ApplyResources(this.nudValueAUp2, "nudValueAUp2");
            this.nudValueAUp2.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueAUp2.Name = "nudValueAUp2";
            this.nudValueAUp2.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            // 
            // nudValueESC2
            // 
            resources.ApplyResources(this.nudValueESC2, "nudValueESC2");
            this.nudValueESC2.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueESC2.Name = "nudValueESC2";
            this.nudValueESC2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudValueSET2
            // 
            resources.ApplyResources(this.nudValueSET2, "nudValueSET2");
            this.nudValueSET2.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueSET2.Name = "nudValueSET2";
            this.nudValueSET2.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblTitleButtons
            // 
            this.lblTitleButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.lblTitleButtons, "lblTitleButtons");
            this.lblTitleButtons.ForeColor = System.Drawing.Color.White;
            this.lblTitleButtons.Name = "lblTitleButtons";
            // 
            // lblStatusEnableBtn
            // 
            this.lblStatusEnableBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusEnableBtn, "lblStatusEnableBtn");
            this.lblStatusEnableBtn.Name = "lblStatusEnableBtn";
            // 
            // lblStatusDisableBtn
            // 
            this.lblStatusDisableBtn.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusDisableBtn, "lblStatusDisableBtn");
            this.lblStatusDisableBtn.Name = "lblStatusDisableBtn";
            // 
            // nudValueDisableBtn
            // 
            resources.ApplyResources(this.nudValueDisableBtn, "nudValueDisableBtn");
            this.nudValueDisableBtn.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueDisableBtn.Name = "nudValueDisableBtn";
            // 
            // nudValueEnableBtn
            // 
            resources.ApplyResources(this.nudValueEnableBtn, "nudValueEnableBtn");
            this.nudValueEnableBtn.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueEnableBtn.Name = "nudValueEnableBtn";
            this.nudValueEnableBtn.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // nudValueADw1
            // 
            resources.ApplyResources(this.nudValueADw1, "nudValueADw1");
            this.nudValueADw1.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueADw1.Name = "nudValueADw1";
            this.nudValueADw1.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            // 
            // nudValueAUp1
            // 
            resources.ApplyResources(this.nudValueAUp1, "nudValueAUp1");
            this.nudValueAUp1.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueAUp1.Name = "nudValueAUp1";
            this.nudValueAUp1.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            // 
            // nudValueESC1
            // 
            resources.ApplyResources(this.nudValueESC1, "nudValueESC1");
            this.nudValueESC1.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueESC1.Name = "nudValueESC1";
            this.nudValueESC1.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // nudValueSET1
            // 
            resources.ApplyResources(this.nudValueSET1, "nudValueSET1");
            this.nudValueSET1.Maximum = new decimal(new int[] {
            128,
            0,
            0,
            0});
            this.nudValueSET1.Name = "nudValueSET1";
            this.nudValueSET1.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            // 
            // lblValueBtn
            // 
            resources.ApplyResources(this.lblValueBtn, "lblValueBtn");
            this.lblValueBtn.BackColor = System.Drawing.Color.Gainsboro;
            this.lblValueBtn.Name = "lblValueBtn";
            // 
            // nudRegisterADw1
            // 
            resources.ApplyResources(this.nudRegisterADw1, "nudRegisterADw1");
            this.nudRegisterADw1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterADw1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterADw1.Name = "nudRegisterADw1";
            this.nudRegisterADw1.Value = new decimal(new int[] {
            69,
            0,
            0,
            0});
            // 
            // nudRegisterAUp1
            // 
            resources.ApplyResources(this.nudRegisterAUp1, "nudRegisterAUp1");
            this.nudRegisterAUp1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterAUp1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterAUp1.Name = "nudRegisterAUp1";
            this.nudRegisterAUp1.Value = new decimal(new int[] {
            69,
            0,
            0,
            0});
            // 
            // nudRegisterESC1
            // 
            resources.ApplyResources(this.nudRegisterESC1, "nudRegisterESC1");
            this.nudRegisterESC1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterESC1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterESC1.Name = "nudRegisterESC1";
            this.nudRegisterESC1.Value = new decimal(new int[] {
            69,
            0,
            0,
            0});
            // 
            // nudRegisterSET1
            // 
            resources.ApplyResources(this.nudRegisterSET1, "nudRegisterSET1");
            this.nudRegisterSET1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSET1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSET1.Name = "nudRegisterSET1";
            this.nudRegisterSET1.Value = new decimal(new int[] {
            69,
            0,
            0,
            0});
            // 
            // nudRegisterDisableBtn0
            // 
            resources.ApplyResources(this.nudRegisterDisableBtn0, "nudRegisterDisableBtn0");
            this.nudRegisterDisableBtn0.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterDisableBtn0.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterDisableBtn0.Name = "nudRegisterDisableBtn0";
            this.nudRegisterDisableBtn0.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            // 
            // nudAddressDisableBtn
            // 
            resources.ApplyResources(this.nudAddressDisableBtn, "nudAddressDisableBtn");
            this.nudAddressDisableBtn.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressDisableBtn.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressDisableBtn.Name = "nudAddressDisableBtn";
            this.nudAddressDisableBtn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btnDisableBtn
            // 
            this.btnDisableBtn.BackColor = System.Drawing.Color.MintCream;
            this.btnDisableBtn.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDisableBtn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.btnDisableBtn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(255, 192, 192);
        }
        #endregion
    }
}
