/*
 * Builds one part of the form's layout by placing controls in their panels, applying localized
 * resources, setting the numeric limits and defaults, and hooking up the event handlers.
 */
namespace appWelriRa
{
    public partial class FormChannels : System.Windows.Forms.Form
    {
        private void InitializeComponentPart7()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(appWelriRa.FormChannels));
            this.pnlSectionAll.Controls.Add(this.nudValueMax10mA);
            this.pnlSectionAll.Controls.Add(this.label167);
            this.pnlSectionAll.Controls.Add(this.nudGigValue10mA);
            this.pnlSectionAll.Controls.Add(this.label168);
            this.pnlSectionAll.Controls.Add(this.nudValueVar04mA);
            this.pnlSectionAll.Controls.Add(this.nudValueMax04mA);
            this.pnlSectionAll.Controls.Add(this.label171);
            this.pnlSectionAll.Controls.Add(this.nudGigValue04mA);
            this.pnlSectionAll.Controls.Add(this.label173);
            this.pnlSectionAll.Controls.Add(this.lblColumnVariation);
            this.pnlSectionAll.Controls.Add(this.lblColumnMax);
            this.pnlSectionAll.Controls.Add(this.lblColumnMin);
            this.pnlSectionAll.Controls.Add(this.nudValueVariationmA);
            this.pnlSectionAll.Controls.Add(this.nudValueMax00mA);
            this.pnlSectionAll.Controls.Add(this.lblSectionCurrentOutput);
            this.pnlSectionAll.Controls.Add(this.lblLimitMinMax00mA);
            this.pnlSectionAll.Controls.Add(this.nudGigValue00mA);
            this.pnlSectionAll.Controls.Add(this.lblSectionRelays);
            this.pnlSectionAll.Controls.Add(this.lblNumberOfTimesRL);
            this.pnlSectionAll.Controls.Add(this.pcbAgroup);
            this.pnlSectionAll.Controls.Add(this.nudNumberOfTimesRelays);
            this.pnlSectionAll.Controls.Add(this.label175);
            this.pnlSectionAll.Controls.Add(this.lblSectionButtons);
            this.pnlSectionAll.Controls.Add(this.chkAgroup);
            this.pnlSectionAll.Controls.Add(this.lblNumberOfTimesBT);
            this.pnlSectionAll.Controls.Add(this.nudNumberOfTimesButtons);
            this.pnlSectionAll.Controls.Add(this.lblReturnTheLeverAdvance);
            this.pnlSectionAll.Controls.Add(this.panel29);
            this.pnlSectionAll.Controls.Add(this.panel32);
            this.pnlSectionAll.Name = "pnlSectionAll";
            resources.ApplyResources(this.lblTemperatureNotice, "lblTemperatureNotice");
            this.lblTemperatureNotice.Name = "lblTemperatureNotice";
            this.panel34.Controls.Add(this.rdbReturnTheLeverAdvanceYes);
            this.panel34.Controls.Add(this.rdbReturnTheLeverAdvanceNo);
            resources.ApplyResources(this.panel34, "panel34");
            this.panel34.Name = "panel34";
            resources.ApplyResources(this.rdbReturnTheLeverAdvanceYes, "rdbReturnTheLeverAdvanceYes");
            this.rdbReturnTheLeverAdvanceYes.Checked = true;
            this.rdbReturnTheLeverAdvanceYes.Name = "rdbReturnTheLeverAdvanceYes";
            this.rdbReturnTheLeverAdvanceYes.TabStop = true;
            this.rdbReturnTheLeverAdvanceYes.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.rdbReturnTheLeverAdvanceNo, "rdbReturnTheLeverAdvanceNo");
            this.rdbReturnTheLeverAdvanceNo.Name = "rdbReturnTheLeverAdvanceNo";
            this.rdbReturnTheLeverAdvanceNo.UseVisualStyleBackColor = true;
            this.panel33.Controls.Add(this.rdbReportShowValuesAdjusted);
            this.panel33.Controls.Add(this.rdbReportShowValuesReal);
            resources.ApplyResources(this.panel33, "panel33");
            this.panel33.Name = "panel33";
            resources.ApplyResources(this.rdbReportShowValuesAdjusted, "rdbReportShowValuesAdjusted");
            this.rdbReportShowValuesAdjusted.Checked = true;
            this.rdbReportShowValuesAdjusted.Name = "rdbReportShowValuesAdjusted";
            this.rdbReportShowValuesAdjusted.TabStop = true;
            this.rdbReportShowValuesAdjusted.UseVisualStyleBackColor = true;
            this.rdbReportShowValuesAdjusted.CheckedChanged += new System.EventHandler(this.rdbReportShowValuesAdjusted_CheckedChanged);
            resources.ApplyResources(this.rdbReportShowValuesReal, "rdbReportShowValuesReal");
            this.rdbReportShowValuesReal.Name = "rdbReportShowValuesReal";
            this.rdbReportShowValuesReal.UseVisualStyleBackColor = true;
            this.rdbReportShowValuesReal.CheckedChanged += new System.EventHandler(this.rdbReportShowValuesReal_CheckedChanged);
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.nudValueVar00mA.DecimalPlaces = 3;
            this.nudValueVar00mA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueVar00mA, "nudValueVar00mA");
            this.nudValueVar00mA.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudValueVar00mA.Name = "nudValueVar00mA";
            this.nudValueVar00mA.Value = new decimal(new int[] {
            25,
            0,
            0,
            196608});
            resources.ApplyResources(this.lblReportShowValues, "lblReportShowValues");
            this.lblReportShowValues.Name = "lblReportShowValues";
            this.label20.BackColor = System.Drawing.Color.Gray;
            this.label20.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            this.label21.BackColor = System.Drawing.Color.Gray;
            this.label21.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            this.label22.BackColor = System.Drawing.Color.Gray;
            this.label22.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.label23.BackColor = System.Drawing.Color.Gray;
            this.label23.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            resources.ApplyResources(this.nudTemperature3, "nudTemperature3");
            this.nudTemperature3.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudTemperature3.Name = "nudTemperature3";
            this.nudTemperature3.Value = new decimal(new int[] {
            158,
            0,
            0,
            0});
            resources.ApplyResources(this.nudTemperature2, "nudTemperature2");
            this.nudTemperature2.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudTemperature2.Name = "nudTemperature2";
            this.nudTemperature2.Value = new decimal(new int[] {
            65,
            0,
            0,
            0});
            resources.ApplyResources(this.nudTemperature4, "nudTemperature4");
            this.nudTemperature4.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudTemperature4.Name = "nudTemperature4";
            this.nudTemperature4.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            resources.ApplyResources(this.nudTemperature1, "nudTemperature1");
            this.nudTemperature1.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudTemperature1.Name = "nudTemperature1";
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.label26.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.lblT200.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblT200, "lblT200");
            this.lblT200.Name = "lblT200";
            this.lblT170.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblT170, "lblT170");
            this.lblT170.Name = "lblT170";
            this.lblT070.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblT070, "lblT070");
            this.lblT070.Name = "lblT070";
            this.nudTemperatureS4_T200.DecimalPlaces = 1;
            this.nudTemperatureS4_T200.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS4_T200, "nudTemperatureS4_T200");
            this.nudTemperatureS4_T200.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS4_T200.Name = "nudTemperatureS4_T200";
            this.nudTemperatureS4_T200.Value = new decimal(new int[] {
            2000,
            0,
            0,
            65536});
            this.nudTemperatureS3_T200.DecimalPlaces = 1;
            this.nudTemperatureS3_T200.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS3_T200, "nudTemperatureS3_T200");
            this.nudTemperatureS3_T200.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS3_T200.Name = "nudTemperatureS3_T200";
            this.nudTemperatureS3_T200.Value = new decimal(new int[] {
            1700,
            0,
            0,
            65536});
            this.nudTemperatureS2_T200.DecimalPlaces = 1;
            this.nudTemperatureS2_T200.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS2_T200, "nudTemperatureS2_T200");
            this.nudTemperatureS2_T200.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS2_T200.Name = "nudTemperatureS2_T200";
            this.nudTemperatureS2_T200.Value = new decimal(new int[] {
            700,
            0,
            0,
            65536});
            this.nudTemperatureS1_T200.DecimalPlaces = 1;
            this.nudTemperatureS1_T200.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS1_T200, "nudTemperatureS1_T200");
            this.nudTemperatureS1_T200.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS1_T200.Name = "nudTemperatureS1_T200";
            this.nudTemperatureS4_T170.DecimalPlaces = 1;
            this.nudTemperatureS4_T170.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS4_T170, "nudTemperatureS4_T170");
            this.nudTemperatureS4_T170.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS4_T170.Name = "nudTemperatureS4_T170";
            this.nudTemperatureS4_T170.Value = new decimal(new int[] {
            2000,
            0,
            0,
            65536});
            this.nudTemperatureS3_T170.DecimalPlaces = 1;
            this.nudTemperatureS3_T170.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS3_T170, "nudTemperatureS3_T170");
            this.nudTemperatureS3_T170.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS3_T170.Name = "nudTemperatureS3_T170";
            this.nudTemperatureS3_T170.Value = new decimal(new int[] {
            1700,
            0,
            0,
            65536});
            this.nudTemperatureS2_T170.DecimalPlaces = 1;
            this.nudTemperatureS2_T170.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS2_T170, "nudTemperatureS2_T170");
            this.nudTemperatureS2_T170.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS2_T170.Name = "nudTemperatureS2_T170";
            this.nudTemperatureS2_T170.Value = new decimal(new int[] {
            700,
            0,
            0,
            65536});
            this.nudTemperatureS1_T170.DecimalPlaces = 1;
            this.nudTemperatureS1_T170.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS1_T170, "nudTemperatureS1_T170");
            this.nudTemperatureS1_T170.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS1_T170.Name = "nudTemperatureS1_T170";
            this.nudTemperatureS4_T070.DecimalPlaces = 1;
            this.nudTemperatureS4_T070.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS4_T070, "nudTemperatureS4_T070");
            this.nudTemperatureS4_T070.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS4_T070.Name = "nudTemperatureS4_T070";
            this.nudTemperatureS4_T070.Value = new decimal(new int[] {
            2000,
            0,
            0,
            65536});
            this.nudTemperatureS3_T070.DecimalPlaces = 1;
            this.nudTemperatureS3_T070.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS3_T070, "nudTemperatureS3_T070");
            this.nudTemperatureS3_T070.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS3_T070.Name = "nudTemperatureS3_T070";
            this.nudTemperatureS3_T070.Value = new decimal(new int[] {
            1700,
            0,
            0,
            65536});
            this.nudTemperatureS2_T070.DecimalPlaces = 1;
            this.nudTemperatureS2_T070.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS2_T070, "nudTemperatureS2_T070");
            this.nudTemperatureS2_T070.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS2_T070.Name = "nudTemperatureS2_T070";
            this.nudTemperatureS2_T070.Value = new decimal(new int[] {
            700,
            0,
            0,
            65536});
            this.nudTemperatureS1_T070.DecimalPlaces = 1;
            this.nudTemperatureS1_T070.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS1_T070, "nudTemperatureS1_T070");
            this.nudTemperatureS1_T070.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS1_T070.Name = "nudTemperatureS1_T070";
            this.lblT000.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblT000, "lblT000");
            this.lblT000.Name = "lblT000";
            resources.ApplyResources(this.lblNumberOfTimesSC_SG, "lblNumberOfTimesSC_SG");
            this.lblNumberOfTimesSC_SG.Name = "lblNumberOfTimesSC_SG";
            resources.ApplyResources(this.nudNumberOfTimesSC_SG, "nudNumberOfTimesSC_SG");
            this.nudNumberOfTimesSC_SG.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudNumberOfTimesSC_SG.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfTimesSC_SG.Name = "nudNumberOfTimesSC_SG";
            this.nudNumberOfTimesSC_SG.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.label138.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.label138, "label138");
            this.label138.Name = "label138";
            resources.ApplyResources(this.lblNumberOfTimesCO, "lblNumberOfTimesCO");
            this.lblNumberOfTimesCO.Name = "lblNumberOfTimesCO";
            resources.ApplyResources(this.nudNumberOfTimesCO, "nudNumberOfTimesCO");
            this.nudNumberOfTimesCO.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudNumberOfTimesCO.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfTimesCO.Name = "nudNumberOfTimesCO";
            this.nudNumberOfTimesCO.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.label117.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label117, "label117");
            this.label117.Name = "label117";
            this.nudTemperatureS4_T000.DecimalPlaces = 1;
            this.nudTemperatureS4_T000.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS4_T000, "nudTemperatureS4_T000");
            this.nudTemperatureS4_T000.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS4_T000.Name = "nudTemperatureS4_T000";
            this.nudTemperatureS4_T000.Value = new decimal(new int[] {
            2000,
            0,
            0,
            65536});
            resources.ApplyResources(this.label119, "label119");
            this.label119.Name = "label119";
            this.label115.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label115, "label115");
            this.label115.Name = "label115";
            this.nudTemperatureS3_T000.DecimalPlaces = 1;
            this.nudTemperatureS3_T000.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS3_T000, "nudTemperatureS3_T000");
            this.nudTemperatureS3_T000.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS3_T000.Name = "nudTemperatureS3_T000";
            this.nudTemperatureS3_T000.Value = new decimal(new int[] {
            1700,
            0,
            0,
            65536});
            resources.ApplyResources(this.label116, "label116");
            this.label116.Name = "label116";
            this.label103.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label103, "label103");
            this.label103.Name = "label103";
            this.nudTemperatureS2_T000.DecimalPlaces = 1;
            this.nudTemperatureS2_T000.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS2_T000, "nudTemperatureS2_T000");
            this.nudTemperatureS2_T000.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS2_T000.Name = "nudTemperatureS2_T000";
            this.nudTemperatureS2_T000.Value = new decimal(new int[] {
            700,
            0,
            0,
            65536});
            resources.ApplyResources(this.label113, "label113");
            this.label113.Name = "label113";
            this.label98.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label98, "label98");
            this.label98.Name = "label98";
            this.nudTemperatureS1_T000.DecimalPlaces = 1;
            this.nudTemperatureS1_T000.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudTemperatureS1_T000, "nudTemperatureS1_T000");
            this.nudTemperatureS1_T000.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.nudTemperatureS1_T000.Name = "nudTemperatureS1_T000";
            resources.ApplyResources(this.label102, "label102");
            this.label102.Name = "label102";
            this.cmbUnityBR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnityBR.FormattingEnabled = true;
            this.cmbUnityBR.Items.AddRange(new object[] {
            resources.GetString("cmbUnityBR.Items"),
            resources.GetString("cmbUnityBR.Items1"),
            resources.GetString("cmbUnityBR.Items2")});
            resources.ApplyResources(this.cmbUnityBR, "cmbUnityBR");
            this.cmbUnityBR.Name = "cmbUnityBR";
            resources.ApplyResources(this.lblUnitBR, "lblUnitBR");
            this.lblUnitBR.Name = "lblUnitBR";
            resources.ApplyResources(this.nudTimeBR, "nudTimeBR");
            this.nudTimeBR.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudTimeBR.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudTimeBR.Name = "nudTimeBR";
            this.nudTimeBR.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.label147.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.label147, "label147");
            this.label147.Name = "label147";
            this.lblSectionBurning.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblSectionBurning, "lblSectionBurning");
            this.lblSectionBurning.Name = "lblSectionBurning";
            resources.ApplyResources(this.label144, "label144");
            this.label144.ForeColor = System.Drawing.Color.Black;
            this.label144.Name = "label144";
            this.label64.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            this.label63.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            this.label62.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.label62, "label62");
            this.label62.Name = "label62";
            this.label43.BackColor = System.Drawing.Color.Orange;
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            this.label30.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.nudSCTemperatureVariation.DecimalPlaces = 1;
            this.nudSCTemperatureVariation.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudSCTemperatureVariation, "nudSCTemperatureVariation");
            this.nudSCTemperatureVariation.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudSCTemperatureVariation.Name = "nudSCTemperatureVariation";
            this.nudSCTemperatureVariation.Value = new decimal(new int[] {
            10,
            0,
            0,
            65536});
            this.label72.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label72, "label72");
            this.label72.Name = "label72";
            resources.ApplyResources(this.label73, "label73");
            this.label73.Name = "label73";
            this.label38.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            this.nudValueVarADmA.DecimalPlaces = 3;
            this.nudValueVarADmA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueVarADmA, "nudValueVarADmA");
            this.nudValueVarADmA.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudValueVarADmA.Name = "nudValueVarADmA";
            this.nudValueVarADmA.Value = new decimal(new int[] {
            25,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueMaxADmA, "nudValueMaxADmA");
            this.nudValueMaxADmA.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.nudValueMaxADmA.Name = "nudValueMaxADmA";
            this.nudValueMaxADmA.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            resources.ApplyResources(this.nudGigValueADmA, "nudGigValueADmA");
            this.nudGigValueADmA.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudGigValueADmA.Name = "nudGigValueADmA";
            this.label105.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label105, "label105");
            this.label105.Name = "label105";
            this.nudValueVar20mA.DecimalPlaces = 3;
            this.nudValueVar20mA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueVar20mA, "nudValueVar20mA");
            this.nudValueVar20mA.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudValueVar20mA.Name = "nudValueVar20mA";
            this.nudValueVar20mA.Value = new decimal(new int[] {
            25,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueMax20mA, "nudValueMax20mA");
            this.nudValueMax20mA.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.nudValueMax20mA.Name = "nudValueMax20mA";
            this.nudValueMax20mA.Value = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            resources.ApplyResources(this.label122, "label122");
            this.label122.Name = "label122";
            resources.ApplyResources(this.nudGigValue20mA, "nudGigValue20mA");
            this.nudGigValue20mA.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudGigValue20mA.Name = "nudGigValue20mA";
            this.nudGigValue20mA.Value = new decimal(new int[] {
            900,
            0,
            0,
            0});
            this.label166.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label166, "label166");
            this.label166.Name = "label166";
            this.nudValueVar10mA.DecimalPlaces = 3;
            this.nudValueVar10mA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueVar10mA, "nudValueVar10mA");
            this.nudValueVar10mA.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudValueVar10mA.Name = "nudValueVar10mA";
            this.nudValueVar10mA.Value = new decimal(new int[] {
            25,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueMax10mA, "nudValueMax10mA");
            this.nudValueMax10mA.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.nudValueMax10mA.Name = "nudValueMax10mA";
            this.nudValueMax10mA.Value = new decimal(new int[] {
            550,
            0,
            0,
            0});
            resources.ApplyResources(this.label167, "label167");
            this.label167.Name = "label167";
            resources.ApplyResources(this.nudGigValue10mA, "nudGigValue10mA");
            this.nudGigValue10mA.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudGigValue10mA.Name = "nudGigValue10mA";
            this.nudGigValue10mA.Value = new decimal(new int[] {
            450,
            0,
            0,
            0});
            this.label168.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label168, "label168");
            this.label168.Name = "label168";
            this.nudValueVar04mA.DecimalPlaces = 3;
            this.nudValueVar04mA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueVar04mA, "nudValueVar04mA");
            this.nudValueVar04mA.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudValueVar04mA.Name = "nudValueVar04mA";
            this.nudValueVar04mA.Value = new decimal(new int[] {
            25,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueMax04mA, "nudValueMax04mA");
            this.nudValueMax04mA.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.nudValueMax04mA.Name = "nudValueMax04mA";
            this.nudValueMax04mA.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            resources.ApplyResources(this.label171, "label171");
            this.label171.Name = "label171";
            resources.ApplyResources(this.nudGigValue04mA, "nudGigValue04mA");
            this.nudGigValue04mA.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudGigValue04mA.Name = "nudGigValue04mA";
            this.nudGigValue04mA.Value = new decimal(new int[] {
            150,
            0,
            0,
            0});
            this.label173.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.label173, "label173");
            this.label173.Name = "label173";
            this.lblColumnVariation.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblColumnVariation, "lblColumnVariation");
            this.lblColumnVariation.Name = "lblColumnVariation";
            this.lblColumnMax.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblColumnMax, "lblColumnMax");
            this.lblColumnMax.Name = "lblColumnMax";
            this.lblColumnMin.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblColumnMin, "lblColumnMin");
            this.lblColumnMin.Name = "lblColumnMin";
            this.nudValueVariationmA.DecimalPlaces = 3;
            this.nudValueVariationmA.Increment = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueVariationmA, "nudValueVariationmA");
            this.nudValueVariationmA.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudValueVariationmA.Name = "nudValueVariationmA";
            this.nudValueVariationmA.Value = new decimal(new int[] {
            25,
            0,
            0,
            196608});
            resources.ApplyResources(this.nudValueMax00mA, "nudValueMax00mA");
            this.nudValueMax00mA.Maximum = new decimal(new int[] {
            1023,
            0,
            0,
            0});
            this.nudValueMax00mA.Name = "nudValueMax00mA";
            this.nudValueMax00mA.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.lblSectionCurrentOutput.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblSectionCurrentOutput, "lblSectionCurrentOutput");
            this.lblSectionCurrentOutput.Name = "lblSectionCurrentOutput";
            resources.ApplyResources(this.lblLimitMinMax00mA, "lblLimitMinMax00mA");
            this.lblLimitMinMax00mA.Name = "lblLimitMinMax00mA";
            resources.ApplyResources(this.nudGigValue00mA, "nudGigValue00mA");
            this.nudGigValue00mA.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            this.nudGigValue00mA.Name = "nudGigValue00mA";
            this.lblSectionRelays.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblSectionRelays, "lblSectionRelays");
            this.lblSectionRelays.Name = "lblSectionRelays";
            resources.ApplyResources(this.lblNumberOfTimesRL, "lblNumberOfTimesRL");
            this.lblNumberOfTimesRL.Name = "lblNumberOfTimesRL";
            resources.ApplyResources(this.pcbAgroup, "pcbAgroup");
            this.pcbAgroup.Name = "pcbAgroup";
            this.pcbAgroup.TabStop = false;
            resources.ApplyResources(this.nudNumberOfTimesRelays, "nudNumberOfTimesRelays");
            this.nudNumberOfTimesRelays.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudNumberOfTimesRelays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfTimesRelays.Name = "nudNumberOfTimesRelays";
            this.nudNumberOfTimesRelays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.label175, "label175");
            this.label175.Name = "label175";
            this.lblSectionButtons.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblSectionButtons, "lblSectionButtons");
            this.lblSectionButtons.Name = "lblSectionButtons";
            this.chkAgroup.Checked = true;
            this.chkAgroup.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.chkAgroup, "chkAgroup");
            this.chkAgroup.Name = "chkAgroup";
            this.chkAgroup.UseVisualStyleBackColor = true;
            this.chkAgroup.CheckedChanged += new System.EventHandler(this.chkAgroup_CheckedChanged);
            resources.ApplyResources(this.lblNumberOfTimesBT, "lblNumberOfTimesBT");
            this.lblNumberOfTimesBT.Name = "lblNumberOfTimesBT";
            resources.ApplyResources(this.nudNumberOfTimesButtons, "nudNumberOfTimesButtons");
            this.nudNumberOfTimesButtons.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudNumberOfTimesButtons.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfTimesButtons.Name = "nudNumberOfTimesButtons";
            this.nudNumberOfTimesButtons.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.lblReturnTheLeverAdvance, "lblReturnTheLeverAdvance");
            this.lblReturnTheLeverAdvance.Name = "lblReturnTheLeverAdvance";
            this.panel29.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.Name = "panel29";
            this.panel32.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.panel32, "panel32");
            this.panel32.Name = "panel32";
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.lblTitleConfiguration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.lblTitleConfiguration, "lblTitleConfiguration");
            this.lblTitleConfiguration.ForeColor = System.Drawing.Color.White;
            this.lblTitleConfiguration.Name = "lblTitleConfiguration";
            this.panel16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            resources.ApplyResources(this.pnlSingle, "pnlSingle");
            this.pnlSingle.Controls.Add(this.pnlHeader);
            this.pnlSingle.Controls.Add(this.pnlTestsArea);
            this.pnlSingle.Controls.Add(this.lblTitleSeccion);
            this.pnlSingle.ForeColor = System.Drawing.Color.Black;
            this.pnlSingle.Name = "pnlSingle";
            this.pnlHeader.Controls.Add(this.label48);
            this.pnlHeader.Controls.Add(this.btnCV);
            this.pnlHeader.Controls.Add(this.lblResultFinal);
            this.pnlHeader.Controls.Add(this.btnStartTests);
            this.pnlHeader.Controls.Add(this.btnTestsSave);
            this.pnlHeader.Controls.Add(this.lblTermined);
            this.pnlHeader.Controls.Add(this.lblScrollBox);
            this.pnlHeader.Controls.Add(this.lblSaved);
            this.pnlHeader.Controls.Add(this.label47);
            this.pnlHeader.Controls.Add(this.lblSerialPortSave);
            this.pnlHeader.Controls.Add(this.picEP3_EP4);
            this.pnlHeader.Controls.Add(this.label52);
            this.pnlHeader.Controls.Add(this.label53);
            this.pnlHeader.Controls.Add(this.btnEmergencyStop);
            this.pnlHeader.Controls.Add(this.picProcess);
            this.pnlHeader.Controls.Add(this.label54);
            this.pnlHeader.Controls.Add(this.label55);
            this.pnlHeader.Controls.Add(this.cmbCalibrationGaugnigMode);
            this.pnlHeader.Controls.Add(this.label56);
            this.pnlHeader.Controls.Add(this.lblTestsTimer);
            this.pnlHeader.Controls.Add(this.pnlSetID);
            this.pnlHeader.Controls.Add(this.btnSerialPort);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            resources.ApplyResources(this.label48, "label48");
            this.label48.ForeColor = System.Drawing.Color.White;
            this.label48.Name = "label48";
            this.btnCV.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnCV, "btnCV");
            this.btnCV.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            this.btnCV.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.btnCV.Name = "btnCV";
            this.btnCV.UseVisualStyleBackColor = false;
            this.lblResultFinal.BackColor = System.Drawing.Color.Orange;
            this.lblResultFinal.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblResultFinal, "lblResultFinal");
            this.lblResultFinal.Name = "lblResultFinal";
            this.btnStartTests.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnStartTests, "btnStartTests");
            this.btnStartTests.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            this.btnStartTests.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.btnStartTests.Name = "btnStartTests";
            this.btnStartTests.UseVisualStyleBackColor = false;
            this.btnStartTests.Click += new System.EventHandler(this.btnStartTests_Click);
            this.btnTestsSave.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnTestsSave, "btnTestsSave");
            this.btnTestsSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            this.btnTestsSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.btnTestsSave.Name = "btnTestsSave";
            this.btnTestsSave.UseVisualStyleBackColor = false;
            this.btnTestsSave.Click += new System.EventHandler(this.btnTestsSave_Click);
            this.lblTermined.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblTermined, "lblTermined");
            this.lblTermined.ForeColor = System.Drawing.Color.Lime;
            this.lblTermined.Name = "lblTermined";
            this.lblScrollBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblScrollBox, "lblScrollBox");
            this.lblScrollBox.ForeColor = System.Drawing.Color.White;
            this.lblScrollBox.Name = "lblScrollBox";
            this.lblSaved.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblSaved, "lblSaved");
            this.lblSaved.ForeColor = System.Drawing.Color.Lime;
            this.lblSaved.Name = "lblSaved";
            resources.ApplyResources(this.label47, "label47");
            this.label47.ForeColor = System.Drawing.Color.White;
            this.label47.Name = "label47";
            this.lblSerialPortSave.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblSerialPortSave, "lblSerialPortSave");
            this.lblSerialPortSave.ForeColor = System.Drawing.Color.Lime;
            this.lblSerialPortSave.Name = "lblSerialPortSave";
            this.picEP3_EP4.Image = global::appWelriRa.Properties.Resources.EP4;
            resources.ApplyResources(this.picEP3_EP4, "picEP3_EP4");
            this.picEP3_EP4.Name = "picEP3_EP4";
            this.picEP3_EP4.TabStop = false;
            resources.ApplyResources(this.label52, "label52");
            this.label52.ForeColor = System.Drawing.Color.White;
            this.label52.Name = "label52";
            resources.ApplyResources(this.label53, "label53");
            this.label53.ForeColor = System.Drawing.Color.White;
            this.label53.Name = "label53";
            this.btnEmergencyStop.BackColor = System.Drawing.Color.Red;
            this.btnEmergencyStop.FlatAppearance.BorderColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnEmergencyStop, "btnEmergencyStop");
            this.btnEmergencyStop.ForeColor = System.Drawing.Color.White;
            this.btnEmergencyStop.Name = "btnEmergencyStop";
            this.btnEmergencyStop.UseVisualStyleBackColor = false;
            this.btnEmergencyStop.Click += new System.EventHandler(this.btnEmergencyStop_Click);
            resources.ApplyResources(this.picProcess, "picProcess");
            this.picProcess.Name = "picProcess";
            this.picProcess.TabStop = false;
            resources.ApplyResources(this.label54, "label54");
            this.label54.ForeColor = System.Drawing.Color.White;
            this.label54.Name = "label54";
            resources.ApplyResources(this.label55, "label55");
            this.label55.ForeColor = System.Drawing.Color.White;
            this.label55.Name = "label55";
            this.cmbCalibrationGaugnigMode.DisplayMember = "0";
            this.cmbCalibrationGaugnigMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbCalibrationGaugnigMode, "cmbCalibrationGaugnigMode");
            this.cmbCalibrationGaugnigMode.FormattingEnabled = true;
            this.cmbCalibrationGaugnigMode.Name = "cmbCalibrationGaugnigMode";
            this.cmbCalibrationGaugnigMode.SelectedIndexChanged += new System.EventHandler(this.cmbCalibrationGaugnigMode_SelectedIndexChanged);
            resources.ApplyResources(this.label56, "label56");
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Name = "label56";
            this.lblTestsTimer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.lblTestsTimer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblTestsTimer, "lblTestsTimer");
            this.lblTestsTimer.ForeColor = System.Drawing.Color.White;
            this.lblTestsTimer.Name = "lblTestsTimer";
            this.pnlSetID.Controls.Add(this.dtpTestDTC);
            this.pnlSetID.Controls.Add(this.label92);
            this.pnlSetID.Controls.Add(this.label46);
            this.pnlSetID.Controls.Add(this.cmbTestNEQ);
            this.pnlSetID.Controls.Add(this.nudTestSNB);
            this.pnlSetID.Controls.Add(this.panel5);
            this.pnlSetID.Controls.Add(this.nudTestTSB);
            this.pnlSetID.Controls.Add(this.panel6);
            this.pnlSetID.Controls.Add(this.nudTestTFD);
            this.pnlSetID.Controls.Add(this.txtProductCode);
            this.pnlSetID.Controls.Add(this.panel23);
            this.pnlSetID.Controls.Add(this.panel19);
            this.pnlSetID.Controls.Add(this.panel20);
            this.pnlSetID.Controls.Add(this.panel18);
            this.pnlSetID.Controls.Add(this.label51);
            resources.ApplyResources(this.pnlSetID, "pnlSetID");
            this.pnlSetID.Name = "pnlSetID";
            resources.ApplyResources(this.dtpTestDTC, "dtpTestDTC");
            this.dtpTestDTC.CalendarMonthBackground = System.Drawing.Color.Black;
            this.dtpTestDTC.CalendarTitleBackColor = System.Drawing.SystemColors.ControlText;
            this.dtpTestDTC.CalendarTitleForeColor = System.Drawing.Color.Navy;
            this.dtpTestDTC.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTestDTC.Name = "dtpTestDTC";
            this.dtpTestDTC.Value = new System.DateTime(2019, 4, 3, 0, 0, 0, 0);
            resources.ApplyResources(this.label92, "label92");
            this.label92.ForeColor = System.Drawing.Color.White;
            this.label92.Name = "label92";
            resources.ApplyResources(this.label46, "label46");
            this.label46.ForeColor = System.Drawing.Color.White;
            this.label46.Name = "label46";
            this.cmbTestNEQ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbTestNEQ, "cmbTestNEQ");
            this.cmbTestNEQ.FormattingEnabled = true;
            this.cmbTestNEQ.Name = "cmbTestNEQ";
            this.nudTestSNB.BackColor = System.Drawing.Color.White;
            this.nudTestSNB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudTestSNB, "nudTestSNB");
            this.nudTestSNB.ForeColor = System.Drawing.Color.Black;
            this.nudTestSNB.Maximum = new decimal(new int[] {
            -16,
            0,
            0,
            0});
            this.nudTestSNB.Name = "nudTestSNB";
            this.nudTestSNB.ValueChanged += new System.EventHandler(this.nudTestSNB_ValueChanged);
            this.nudTestSNB.Enter += new System.EventHandler(this.nudTestSNB_Enter);
            this.nudTestSNB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChannels_KeyDown);
            this.nudTestSNB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudTestSNB_MouseClick);
            this.nudTestTSB.BackColor = System.Drawing.Color.White;
            this.nudTestTSB.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudTestTSB, "nudTestTSB");
            this.nudTestTSB.ForeColor = System.Drawing.Color.Black;
            this.nudTestTSB.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudTestTSB.Name = "nudTestTSB";
            this.nudTestTSB.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudTestTSB.Enter += new System.EventHandler(this.nudTestTFD_Enter);
            this.nudTestTSB.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudTestSNB_MouseClick);
            this.nudTestTFD.BackColor = System.Drawing.Color.White;
            this.nudTestTFD.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.nudTestTFD, "nudTestTFD");
            this.nudTestTFD.ForeColor = System.Drawing.Color.Black;
            this.nudTestTFD.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudTestTFD.Name = "nudTestTFD";
            this.nudTestTFD.Value = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.nudTestTFD.Enter += new System.EventHandler(this.nudTestTFD_Enter);
            this.nudTestTFD.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudTestSNB_MouseClick);
            this.txtProductCode.BackColor = System.Drawing.Color.White;
            this.txtProductCode.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtProductCode, "txtProductCode");
            this.txtProductCode.ForeColor = System.Drawing.Color.Black;
            this.txtProductCode.Name = "txtProductCode";
            this.panel23.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";
            this.panel19.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            this.panel20.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            this.panel18.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            resources.ApplyResources(this.label51, "label51");
            this.label51.ForeColor = System.Drawing.Color.White;
            this.label51.Name = "label51";
            this.btnSerialPort.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnSerialPort, "btnSerialPort");
            this.btnSerialPort.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Green;
            this.btnSerialPort.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LimeGreen;
            this.btnSerialPort.Name = "btnSerialPort";
            this.btnSerialPort.UseVisualStyleBackColor = false;
            this.btnSerialPort.Click += new System.EventHandler(this.btnSerialPort_Click);
            resources.ApplyResources(this.pnlTestsArea, "pnlTestsArea");
            this.pnlTestsArea.BackColor = System.Drawing.Color.Black;
            this.pnlTestsArea.Controls.Add(this.label184);
            this.pnlTestsArea.Controls.Add(this.label183);
            this.pnlTestsArea.Controls.Add(this.label165);
            this.pnlTestsArea.Controls.Add(this.panel28);
            this.pnlTestsArea.Controls.Add(this.pnlProcessLD);
            this.pnlTestsArea.Controls.Add(this.pnlProcessCO);
            this.pnlTestsArea.Controls.Add(this.pnlProcessRL);
            this.pnlTestsArea.Controls.Add(this.pnlProcessSC);
            this.pnlTestsArea.Controls.Add(this.pnlProcessSG);
            this.pnlTestsArea.Controls.Add(this.pnlProcessBT);
            this.pnlTestsArea.Controls.Add(this.pnlProcessBR);
            this.pnlTestsArea.Controls.Add(this.label74);
            this.pnlTestsArea.Controls.Add(this.label45);
            this.pnlTestsArea.Controls.Add(this.label83);
            this.pnlTestsArea.Name = "pnlTestsArea";
            this.pnlTestsArea.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlTestsArea_Scroll);
            resources.ApplyResources(this.label184, "label184");
            this.label184.ForeColor = System.Drawing.Color.Orange;
            this.label184.Name = "label184";
            resources.ApplyResources(this.label183, "label183");
            this.label183.ForeColor = System.Drawing.Color.White;
            this.label183.Name = "label183";
            resources.ApplyResources(this.label165, "label165");
            this.label165.ForeColor = System.Drawing.Color.White;
            this.label165.Name = "label165";
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.Name = "panel28";
            this.pnlProcessLD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnlProcessLD.Controls.Add(this.lblViewNumber);
            this.pnlProcessLD.Controls.Add(this.pnlDisplayZoom);
            this.pnlProcessLD.Controls.Add(this.lblTestLD);
            this.pnlProcessLD.Controls.Add(this.chkTestLD);
            this.pnlProcessLD.Controls.Add(this.label162);
            this.pnlProcessLD.Controls.Add(this.label163);
            this.pnlProcessLD.Controls.Add(this.label164);
            this.pnlProcessLD.Controls.Add(this.lblTestLEDs);
            this.pnlProcessLD.Controls.Add(this.lblDisplay0);
            this.pnlProcessLD.Controls.Add(this.lblDisplay1);
            this.pnlProcessLD.Controls.Add(this.lblLEDs);
            this.pnlProcessLD.Controls.Add(this.lblDisplay2);
            this.pnlProcessLD.Controls.Add(this.lblTestLED_D0);
            this.pnlProcessLD.Controls.Add(this.lblTestLED_D2);
            this.pnlProcessLD.Controls.Add(this.lblTestLED_D1);
            resources.ApplyResources(this.pnlProcessLD, "pnlProcessLD");
            this.pnlProcessLD.Name = "pnlProcessLD";
            this.pnlProcessLD.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlProcessLD_Paint);
            this.lblViewNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblViewNumber.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblViewNumber, "lblViewNumber");
            this.lblViewNumber.Name = "lblViewNumber";
            this.pnlDisplayZoom.BackColor = System.Drawing.Color.White;
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_ALARM);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_ALARME);
            this.pnlDisplayZoom.Controls.Add(this.picSmall_EP3_EP4);
            this.pnlDisplayZoom.Controls.Add(this.label191);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_FAULT);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_FALHA);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_FAN);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_RESFR);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_TRIP);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_DESL);
            this.pnlDisplayZoom.Controls.Add(this.label182);
            this.pnlDisplayZoom.Controls.Add(this.label181);
            this.pnlDisplayZoom.Controls.Add(this.label180);
            this.pnlDisplayZoom.Controls.Add(this.label179);
            this.pnlDisplayZoom.Controls.Add(this.label178);
            this.pnlDisplayZoom.Controls.Add(this.label177);
            this.pnlDisplayZoom.Controls.Add(this.label176);
            this.pnlDisplayZoom.Controls.Add(this.lblTitle_TAMB);
            this.pnlDisplayZoom.Controls.Add(this.panel27);
            this.pnlDisplayZoom.Controls.Add(this.lblLED04);
            this.pnlDisplayZoom.Controls.Add(this.lblLED05);
            this.pnlDisplayZoom.Controls.Add(this.lblLED11);
            this.pnlDisplayZoom.Controls.Add(this.lblLED06);
            this.pnlDisplayZoom.Controls.Add(this.lblLED03);
            this.pnlDisplayZoom.Controls.Add(this.lblLED10);
            this.pnlDisplayZoom.Controls.Add(this.lblLED07);
            this.pnlDisplayZoom.Controls.Add(this.lblLED02);
            this.pnlDisplayZoom.Controls.Add(this.lblLED09);
            this.pnlDisplayZoom.Controls.Add(this.lblLED01);
            this.pnlDisplayZoom.Controls.Add(this.lblLED08);
            this.pnlDisplayZoom.Controls.Add(this.lblLED00);
            resources.ApplyResources(this.pnlDisplayZoom, "pnlDisplayZoom");
            this.pnlDisplayZoom.Name = "pnlDisplayZoom";
            resources.ApplyResources(this.lblTitle_ALARM, "lblTitle_ALARM");
            this.lblTitle_ALARM.Name = "lblTitle_ALARM";
            resources.ApplyResources(this.lblTitle_ALARME, "lblTitle_ALARME");
            this.lblTitle_ALARME.Name = "lblTitle_ALARME";
            this.picSmall_EP3_EP4.Image = global::appWelriRa.Properties.Resources.EP4_Logo;
            resources.ApplyResources(this.picSmall_EP3_EP4, "picSmall_EP3_EP4");
            this.picSmall_EP3_EP4.Name = "picSmall_EP3_EP4";
            this.picSmall_EP3_EP4.TabStop = false;
            resources.ApplyResources(this.label191, "label191");
            this.label191.Name = "label191";
            resources.ApplyResources(this.lblTitle_FAULT, "lblTitle_FAULT");
            this.lblTitle_FAULT.Name = "lblTitle_FAULT";
            resources.ApplyResources(this.lblTitle_FALHA, "lblTitle_FALHA");
            this.lblTitle_FALHA.Name = "lblTitle_FALHA";
            resources.ApplyResources(this.lblTitle_FAN, "lblTitle_FAN");
            this.lblTitle_FAN.Name = "lblTitle_FAN";
            resources.ApplyResources(this.lblTitle_RESFR, "lblTitle_RESFR");
            this.lblTitle_RESFR.Name = "lblTitle_RESFR";
            resources.ApplyResources(this.lblTitle_TRIP, "lblTitle_TRIP");
            this.lblTitle_TRIP.Name = "lblTitle_TRIP";
            resources.ApplyResources(this.lblTitle_DESL, "lblTitle_DESL");
            this.lblTitle_DESL.Name = "lblTitle_DESL";
            resources.ApplyResources(this.label182, "label182");
            this.label182.Name = "label182";
            resources.ApplyResources(this.label181, "label181");
            this.label181.Name = "label181";
            resources.ApplyResources(this.label180, "label180");
            this.label180.Name = "label180";
            resources.ApplyResources(this.label179, "label179");
            this.label179.Name = "label179";
            resources.ApplyResources(this.label178, "label178");
            this.label178.Name = "label178";
            resources.ApplyResources(this.label177, "label177");
            this.label177.Name = "label177";
            resources.ApplyResources(this.label176, "label176");
            this.label176.Name = "label176";
            resources.ApplyResources(this.lblTitle_TAMB, "lblTitle_TAMB");
            this.lblTitle_TAMB.Name = "lblTitle_TAMB";
            this.panel27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.panel27.Controls.Add(this.lblLED20);
            this.panel27.Controls.Add(this.lblLED19);
            this.panel27.Controls.Add(this.lblLED33);
            this.panel27.Controls.Add(this.lblLED12);
            this.panel27.Controls.Add(this.lblLED30);
            this.panel27.Controls.Add(this.lblLED18);
            this.panel27.Controls.Add(this.lblLED32);
            this.panel27.Controls.Add(this.lblLED15);
            this.panel27.Controls.Add(this.lblLED29);
            this.panel27.Controls.Add(this.lblLED13);
            this.panel27.Controls.Add(this.lblLED31);
            this.panel27.Controls.Add(this.lblLED16);
            this.panel27.Controls.Add(this.lblLED34);
            this.panel27.Controls.Add(this.lblLED14);
            this.panel27.Controls.Add(this.lblLED28);
            this.panel27.Controls.Add(this.lblLED17);
            this.panel27.Controls.Add(this.lblLED35);
            this.panel27.Controls.Add(this.lblLED27);
            this.panel27.Controls.Add(this.lblLED25);
            this.panel27.Controls.Add(this.lblLED22);
            this.panel27.Controls.Add(this.lblLED26);
            this.panel27.Controls.Add(this.lblLED24);
            this.panel27.Controls.Add(this.lblLED23);
            this.panel27.Controls.Add(this.lblLED21);
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Name = "panel27";
            resources.ApplyResources(this.lblLED20, "lblLED20");
            this.lblLED20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED20.Name = "lblLED20";
            resources.ApplyResources(this.lblLED19, "lblLED19");
            this.lblLED19.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED19.Name = "lblLED19";
            resources.ApplyResources(this.lblLED33, "lblLED33");
            this.lblLED33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED33.Name = "lblLED33";
            resources.ApplyResources(this.lblLED12, "lblLED12");
            this.lblLED12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED12.Name = "lblLED12";
            resources.ApplyResources(this.lblLED30, "lblLED30");
            this.lblLED30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED30.Name = "lblLED30";
            resources.ApplyResources(this.lblLED18, "lblLED18");
            this.lblLED18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED18.Name = "lblLED18";
            resources.ApplyResources(this.lblLED32, "lblLED32");
            this.lblLED32.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED32.Name = "lblLED32";
            resources.ApplyResources(this.lblLED15, "lblLED15");
            this.lblLED15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED15.Name = "lblLED15";
            resources.ApplyResources(this.lblLED29, "lblLED29");
            this.lblLED29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED29.Name = "lblLED29";
            resources.ApplyResources(this.lblLED13, "lblLED13");
            this.lblLED13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED13.Name = "lblLED13";
            resources.ApplyResources(this.lblLED31, "lblLED31");
            this.lblLED31.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED31.Name = "lblLED31";
            resources.ApplyResources(this.lblLED16, "lblLED16");
            this.lblLED16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED16.Name = "lblLED16";
            resources.ApplyResources(this.lblLED34, "lblLED34");
            this.lblLED34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED34.Name = "lblLED34";
            resources.ApplyResources(this.lblLED14, "lblLED14");
            this.lblLED14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED14.Name = "lblLED14";
            resources.ApplyResources(this.lblLED28, "lblLED28");
            this.lblLED28.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED28.Name = "lblLED28";
            resources.ApplyResources(this.lblLED17, "lblLED17");
            this.lblLED17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED17.Name = "lblLED17";
            resources.ApplyResources(this.lblLED35, "lblLED35");
            this.lblLED35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED35.Name = "lblLED35";
            resources.ApplyResources(this.lblLED27, "lblLED27");
            this.lblLED27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED27.Name = "lblLED27";
            resources.ApplyResources(this.lblLED25, "lblLED25");
            this.lblLED25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED25.Name = "lblLED25";
            resources.ApplyResources(this.lblLED22, "lblLED22");
            this.lblLED22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED22.Name = "lblLED22";
            resources.ApplyResources(this.lblLED26, "lblLED26");
            this.lblLED26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED26.Name = "lblLED26";
            resources.ApplyResources(this.lblLED24, "lblLED24");
            this.lblLED24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED24.Name = "lblLED24";
            resources.ApplyResources(this.lblLED23, "lblLED23");
            this.lblLED23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED23.Name = "lblLED23";
            resources.ApplyResources(this.lblLED21, "lblLED21");
            this.lblLED21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblLED21.Name = "lblLED21";
            resources.ApplyResources(this.lblLED04, "lblLED04");
            this.lblLED04.ForeColor = System.Drawing.Color.Black;
            this.lblLED04.Name = "lblLED04";
            resources.ApplyResources(this.lblLED05, "lblLED05");
            this.lblLED05.ForeColor = System.Drawing.Color.Black;
            this.lblLED05.Name = "lblLED05";
            resources.ApplyResources(this.lblLED11, "lblLED11");
            this.lblLED11.ForeColor = System.Drawing.Color.Black;
            this.lblLED11.Name = "lblLED11";
            resources.ApplyResources(this.lblLED06, "lblLED06");
            this.lblLED06.ForeColor = System.Drawing.Color.Black;
            this.lblLED06.Name = "lblLED06";
            resources.ApplyResources(this.lblLED03, "lblLED03");
            this.lblLED03.ForeColor = System.Drawing.Color.Black;
            this.lblLED03.Name = "lblLED03";
            resources.ApplyResources(this.lblLED10, "lblLED10");
            this.lblLED10.ForeColor = System.Drawing.Color.Black;
            this.lblLED10.Name = "lblLED10";
            resources.ApplyResources(this.lblLED07, "lblLED07");
            this.lblLED07.ForeColor = System.Drawing.Color.Black;
            this.lblLED07.Name = "lblLED07";
            resources.ApplyResources(this.lblLED02, "lblLED02");
            this.lblLED02.ForeColor = System.Drawing.Color.Black;
            this.lblLED02.Name = "lblLED02";
            resources.ApplyResources(this.lblLED09, "lblLED09");
            this.lblLED09.ForeColor = System.Drawing.Color.Black;
            this.lblLED09.Name = "lblLED09";
            resources.ApplyResources(this.lblLED01, "lblLED01");
            this.lblLED01.ForeColor = System.Drawing.Color.Black;
            this.lblLED01.Name = "lblLED01";
            resources.ApplyResources(this.lblLED08, "lblLED08");
            this.lblLED08.ForeColor = System.Drawing.Color.Black;
            this.lblLED08.Name = "lblLED08";
            resources.ApplyResources(this.lblLED00, "lblLED00");
            this.lblLED00.ForeColor = System.Drawing.Color.Black;
            this.lblLED00.Name = "lblLED00";
            this.lblTestLD.BackColor = System.Drawing.Color.LimeGreen;

        }

    }
}
