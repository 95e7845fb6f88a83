namespace appWelriRa
{
    partial class FormChannels
    {
        private void InitializeComponentPart6()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannels));
            this.nudCalibrationSsrAD2Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD2Min_KeyDown);
            this.nudCalibrationSsrAD2Min.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Max_MouseClick);
            this.nudCalibrationSsrAD1Min.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD1Min, "nudCalibrationSsrAD1Min");
            this.nudCalibrationSsrAD1Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD1Min.Name = "nudCalibrationSsrAD1Min";
            this.nudCalibrationSsrAD1Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD1Min_KeyDown);
            this.nudCalibrationSsrAD1Min.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Min_MouseClick);
            this.nudCalibrationSsrAD4Min.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD4Min, "nudCalibrationSsrAD4Min");
            this.nudCalibrationSsrAD4Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD4Min.Name = "nudCalibrationSsrAD4Min";
            this.nudCalibrationSsrAD4Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD4Min_KeyDown);
            this.nudCalibrationSsrAD4Min.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Max_MouseClick);
            this.nudCalibrationSsrAD3Min.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD3Min, "nudCalibrationSsrAD3Min");
            this.nudCalibrationSsrAD3Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD3Min.Name = "nudCalibrationSsrAD3Min";
            this.nudCalibrationSsrAD3Min.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD3Min_KeyDown);
            this.nudCalibrationSsrAD3Min.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Max_MouseClick);
            this.nudCalibrationSsrTmp2Max.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp2Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp2Max, "nudCalibrationSsrTmp2Max");
            this.nudCalibrationSsrTmp2Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp2Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp2Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp2Max.Name = "nudCalibrationSsrTmp2Max";
            this.nudCalibrationSsrTmp2Max.ReadOnly = true;
            this.nudCalibrationSsrTmp2Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCurrentTmp4Max.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp4Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp4Max, "nudCurrentTmp4Max");
            this.nudCurrentTmp4Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp4Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp4Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp4Max.Name = "nudCurrentTmp4Max";
            this.nudCurrentTmp4Max.ReadOnly = true;
            this.nudCurrentTmp4Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp4Max.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp4Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp4Max, "nudCalibrationSsrTmp4Max");
            this.nudCalibrationSsrTmp4Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp4Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp4Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp4Max.Name = "nudCalibrationSsrTmp4Max";
            this.nudCalibrationSsrTmp4Max.ReadOnly = true;
            this.nudCalibrationSsrTmp4Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp3Max.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp3Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp3Max, "nudCalibrationSsrTmp3Max");
            this.nudCalibrationSsrTmp3Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp3Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp3Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp3Max.Name = "nudCalibrationSsrTmp3Max";
            this.nudCalibrationSsrTmp3Max.ReadOnly = true;
            this.nudCalibrationSsrTmp3Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCurrentAD4Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD4Max, "nudCurrentAD4Max");
            this.nudCurrentAD4Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD4Max.Name = "nudCurrentAD4Max";
            this.nudCurrentAD4Max.ReadOnly = true;
            this.nudCurrentTmp3Max.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp3Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp3Max, "nudCurrentTmp3Max");
            this.nudCurrentTmp3Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp3Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp3Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp3Max.Name = "nudCurrentTmp3Max";
            this.nudCurrentTmp3Max.ReadOnly = true;
            this.nudCurrentTmp3Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCurrentTmp2Max.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp2Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp2Max, "nudCurrentTmp2Max");
            this.nudCurrentTmp2Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp2Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp2Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp2Max.Name = "nudCurrentTmp2Max";
            this.nudCurrentTmp2Max.ReadOnly = true;
            this.nudCurrentTmp2Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCurrentAD2Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD2Max, "nudCurrentAD2Max");
            this.nudCurrentAD2Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD2Max.Name = "nudCurrentAD2Max";
            this.nudCurrentAD2Max.ReadOnly = true;
            this.nudCurrentAD3Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD3Max, "nudCurrentAD3Max");
            this.nudCurrentAD3Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD3Max.Name = "nudCurrentAD3Max";
            this.nudCurrentAD3Max.ReadOnly = true;
            this.nudCurrentTmp3Min.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp3Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp3Min, "nudCurrentTmp3Min");
            this.nudCurrentTmp3Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp3Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp3Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp3Min.Name = "nudCurrentTmp3Min";
            this.nudCurrentTmp3Min.ReadOnly = true;
            this.nudCurrentTmp4Min.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp4Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp4Min, "nudCurrentTmp4Min");
            this.nudCurrentTmp4Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp4Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp4Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp4Min.Name = "nudCurrentTmp4Min";
            this.nudCurrentTmp4Min.ReadOnly = true;
            this.nudCalibrationSsrTmp4Min.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp4Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp4Min, "nudCalibrationSsrTmp4Min");
            this.nudCalibrationSsrTmp4Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp4Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp4Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp4Min.Name = "nudCalibrationSsrTmp4Min";
            this.nudCalibrationSsrTmp4Min.ReadOnly = true;
            this.nudCalibrationSsrTmp3Min.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp3Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp3Min, "nudCalibrationSsrTmp3Min");
            this.nudCalibrationSsrTmp3Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp3Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp3Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp3Min.Name = "nudCalibrationSsrTmp3Min";
            this.nudCalibrationSsrTmp3Min.ReadOnly = true;
            this.nudCurrentTmp2Min.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp2Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp2Min, "nudCurrentTmp2Min");
            this.nudCurrentTmp2Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp2Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp2Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp2Min.Name = "nudCurrentTmp2Min";
            this.nudCurrentTmp2Min.ReadOnly = true;
            this.nudCurrentAD3Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD3Min, "nudCurrentAD3Min");
            this.nudCurrentAD3Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD3Min.Name = "nudCurrentAD3Min";
            this.nudCurrentAD3Min.ReadOnly = true;
            this.nudCurrentAD2Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD2Min, "nudCurrentAD2Min");
            this.nudCurrentAD2Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD2Min.Name = "nudCurrentAD2Min";
            this.nudCurrentAD2Min.ReadOnly = true;
            this.nudCurrentAD4Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD4Min, "nudCurrentAD4Min");
            this.nudCurrentAD4Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD4Min.Name = "nudCurrentAD4Min";
            this.nudCurrentAD4Min.ReadOnly = true;
            resources.ApplyResources(this.label40, "label40");
            this.label40.BackColor = System.Drawing.Color.Gainsboro;
            this.label40.Name = "label40";
            resources.ApplyResources(this.label41, "label41");
            this.label41.BackColor = System.Drawing.Color.Gainsboro;
            this.label41.Name = "label41";
            this.nudCalibrationSsrTmp2Min.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp2Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp2Min, "nudCalibrationSsrTmp2Min");
            this.nudCalibrationSsrTmp2Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp2Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp2Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp2Min.Name = "nudCalibrationSsrTmp2Min";
            this.nudCalibrationSsrTmp2Min.ReadOnly = true;
            this.nudCurrentAD1Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD1Max, "nudCurrentAD1Max");
            this.nudCurrentAD1Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD1Max.Name = "nudCurrentAD1Max";
            this.nudCurrentAD1Max.ReadOnly = true;
            this.nudCurrentAD1Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD1Min, "nudCurrentAD1Min");
            this.nudCurrentAD1Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCurrentAD1Min.Name = "nudCurrentAD1Min";
            this.nudCurrentAD1Min.ReadOnly = true;
            this.nudCurrentTmp1Max.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp1Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp1Max, "nudCurrentTmp1Max");
            this.nudCurrentTmp1Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp1Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp1Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp1Max.Name = "nudCurrentTmp1Max";
            this.nudCurrentTmp1Max.ReadOnly = true;
            this.nudCurrentTmp1Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCurrentTmp1Min.BackColor = System.Drawing.SystemColors.Control;
            this.nudCurrentTmp1Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCurrentTmp1Min, "nudCurrentTmp1Min");
            this.nudCurrentTmp1Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCurrentTmp1Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCurrentTmp1Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCurrentTmp1Min.Name = "nudCurrentTmp1Min";
            this.nudCurrentTmp1Min.ReadOnly = true;
            resources.ApplyResources(this.label32, "label32");
            this.label32.BackColor = System.Drawing.Color.Gainsboro;
            this.label32.Name = "label32";
            resources.ApplyResources(this.label39, "label39");
            this.label39.BackColor = System.Drawing.Color.Gainsboro;
            this.label39.Name = "label39";
            this.panel15.BackColor = System.Drawing.Color.Gainsboro;
            this.panel15.Controls.Add(this.rdbTmpADCurrentMin);
            this.panel15.Controls.Add(this.rdbTmpADCurrentMax);
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            resources.ApplyResources(this.rdbTmpADCurrentMin, "rdbTmpADCurrentMin");
            this.rdbTmpADCurrentMin.BackColor = System.Drawing.Color.LightCyan;
            this.rdbTmpADCurrentMin.Checked = true;
            this.rdbTmpADCurrentMin.Name = "rdbTmpADCurrentMin";
            this.rdbTmpADCurrentMin.TabStop = true;
            this.rdbTmpADCurrentMin.UseVisualStyleBackColor = false;
            this.rdbTmpADCurrentMin.CheckedChanged += new System.EventHandler(this.rdbTmpADCurrentMin_CheckedChanged);
            resources.ApplyResources(this.rdbTmpADCurrentMax, "rdbTmpADCurrentMax");
            this.rdbTmpADCurrentMax.BackColor = System.Drawing.Color.LightCyan;
            this.rdbTmpADCurrentMax.Name = "rdbTmpADCurrentMax";
            this.rdbTmpADCurrentMax.UseVisualStyleBackColor = false;
            this.rdbTmpADCurrentMax.CheckedChanged += new System.EventHandler(this.rdbTmpADCurrentMax_CheckedChanged);
            this.nudCurrentAD3MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD3MM, "nudCurrentAD3MM");
            this.nudCurrentAD3MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentAD3MM.Name = "nudCurrentAD3MM";
            this.nudCurrentAD3MM.ReadOnly = true;
            this.nudCurrentAD3MM.Value = new decimal(new int[] {
            118,
            0,
            0,
            0});
            this.nudCurrentAD4MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD4MM, "nudCurrentAD4MM");
            this.nudCurrentAD4MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentAD4MM.Name = "nudCurrentAD4MM";
            this.nudCurrentAD4MM.ReadOnly = true;
            this.nudCurrentAD4MM.Value = new decimal(new int[] {
            124,
            0,
            0,
            0});
            this.nudCurrentTmp4MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentTmp4MM, "nudCurrentTmp4MM");
            this.nudCurrentTmp4MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentTmp4MM.Name = "nudCurrentTmp4MM";
            this.nudCurrentTmp4MM.ReadOnly = true;
            this.nudCurrentTmp4MM.Value = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.nudCurrentTmp3MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentTmp3MM, "nudCurrentTmp3MM");
            this.nudCurrentTmp3MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentTmp3MM.Name = "nudCurrentTmp3MM";
            this.nudCurrentTmp3MM.ReadOnly = true;
            this.nudCurrentTmp3MM.Value = new decimal(new int[] {
            119,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp1Max.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp1Max.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp1Max, "nudCalibrationSsrTmp1Max");
            this.nudCalibrationSsrTmp1Max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp1Max.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp1Max.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp1Max.Name = "nudCalibrationSsrTmp1Max";
            this.nudCalibrationSsrTmp1Max.ReadOnly = true;
            this.nudCalibrationSsrTmp1Max.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp1Min.BackColor = System.Drawing.Color.FloralWhite;
            this.nudCalibrationSsrTmp1Min.DecimalPlaces = 1;
            resources.ApplyResources(this.nudCalibrationSsrTmp1Min, "nudCalibrationSsrTmp1Min");
            this.nudCalibrationSsrTmp1Min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudCalibrationSsrTmp1Min.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudCalibrationSsrTmp1Min.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
            this.nudCalibrationSsrTmp1Min.Name = "nudCalibrationSsrTmp1Min";
            this.nudCalibrationSsrTmp1Min.ReadOnly = true;
            this.nudCurrentAD1MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD1MM, "nudCurrentAD1MM");
            this.nudCurrentAD1MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentAD1MM.Name = "nudCurrentAD1MM";
            this.nudCurrentAD1MM.ReadOnly = true;
            this.nudCurrentAD1MM.Value = new decimal(new int[] {
            106,
            0,
            0,
            0});
            this.nudCurrentAD2MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentAD2MM, "nudCurrentAD2MM");
            this.nudCurrentAD2MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentAD2MM.Name = "nudCurrentAD2MM";
            this.nudCurrentAD2MM.ReadOnly = true;
            this.nudCurrentAD2MM.Value = new decimal(new int[] {
            112,
            0,
            0,
            0});
            this.nudCurrentTmp1MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentTmp1MM, "nudCurrentTmp1MM");
            this.nudCurrentTmp1MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentTmp1MM.Name = "nudCurrentTmp1MM";
            this.nudCurrentTmp1MM.ReadOnly = true;
            this.nudCurrentTmp1MM.Value = new decimal(new int[] {
            107,
            0,
            0,
            0});
            this.nudCurrentTmp2MM.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.nudCurrentTmp2MM, "nudCurrentTmp2MM");
            this.nudCurrentTmp2MM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudCurrentTmp2MM.Name = "nudCurrentTmp2MM";
            this.nudCurrentTmp2MM.ReadOnly = true;
            this.nudCurrentTmp2MM.Value = new decimal(new int[] {
            113,
            0,
            0,
            0});
            this.lblStatusS3Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS3Max, "lblStatusS3Max");
            this.lblStatusS3Max.Name = "lblStatusS3Max";
            this.lblStatusS4Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS4Max, "lblStatusS4Max");
            this.lblStatusS4Max.Name = "lblStatusS4Max";
            this.lblStatusS4Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS4Min, "lblStatusS4Min");
            this.lblStatusS4Min.Name = "lblStatusS4Min";
            this.lblStatusS3Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS3Min, "lblStatusS3Min");
            this.lblStatusS3Min.Name = "lblStatusS3Min";
            this.lblStatusS2Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS2Max, "lblStatusS2Max");
            this.lblStatusS2Max.Name = "lblStatusS2Max";
            this.lblStatusS2Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS2Min, "lblStatusS2Min");
            this.lblStatusS2Min.Name = "lblStatusS2Min";
            this.lblStatusS1Max.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS1Max, "lblStatusS1Max");
            this.lblStatusS1Max.Name = "lblStatusS1Max";
            this.lblStatusS1Min.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.lblStatusS1Min, "lblStatusS1Min");
            this.lblStatusS1Min.Name = "lblStatusS1Min";
            this.lblStatusFinal.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblStatusFinal, "lblStatusFinal");
            this.lblStatusFinal.Name = "lblStatusFinal";
            resources.ApplyResources(this.label33, "label33");
            this.label33.BackColor = System.Drawing.Color.Gainsboro;
            this.label33.Name = "label33";
            resources.ApplyResources(this.label34, "label34");
            this.label34.BackColor = System.Drawing.Color.Gainsboro;
            this.label34.Name = "label34";
            resources.ApplyResources(this.label35, "label35");
            this.label35.BackColor = System.Drawing.Color.Gainsboro;
            this.label35.Name = "label35";
            this.label36.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            resources.ApplyResources(this.nudValueMaxMRE, "nudValueMaxMRE");
            this.nudValueMaxMRE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueMaxMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueMaxMRE.Name = "nudValueMaxMRE";
            this.nudValueMaxMRE.Value = new decimal(new int[] {
            240,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueMinMRE, "nudValueMinMRE");
            this.nudValueMinMRE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueMinMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueMinMRE.Name = "nudValueMinMRE";
            this.nudValueMinMRE.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterMRE, "nudRegisterMRE");
            this.nudRegisterMRE.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterMRE.Name = "nudRegisterMRE";
            this.nudRegisterMRE.Value = new decimal(new int[] {
            69,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressMRE, "nudAddressMRE");
            this.nudAddressMRE.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressMRE.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressMRE.Name = "nudAddressMRE";
            this.nudAddressMRE.Value = new decimal(new int[] {
            153,
            0,
            0,
            0});
            this.lblTmpAD.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblTmpAD, "lblTmpAD");
            this.lblTmpAD.Name = "lblTmpAD";
            this.lblTitleSensors.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.lblTitleSensors, "lblTitleSensors");
            this.lblTitleSensors.ForeColor = System.Drawing.Color.White;
            this.lblTitleSensors.Name = "lblTitleSensors";
            this.panel14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel14.Controls.Add(this.btnCloseSensors);
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            this.btnCloseSensors.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCloseSensors.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseSensors.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCloseSensors.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCloseSensors, "btnCloseSensors");
            this.btnCloseSensors.ForeColor = System.Drawing.Color.Black;
            this.btnCloseSensors.Name = "btnCloseSensors";
            this.btnCloseSensors.UseVisualStyleBackColor = false;
            this.btnCloseSensors.Click += new System.EventHandler(this.btnCloseSensors_Click);
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            resources.ApplyResources(this.lblRegisterSsrMin, "lblRegisterSsrMin");
            this.lblRegisterSsrMin.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRegisterSsrMin.Name = "lblRegisterSsrMin";
            resources.ApplyResources(this.nudRegisterSsrAD3Max, "nudRegisterSsrAD3Max");
            this.nudRegisterSsrAD3Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD3Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD3Max.Name = "nudRegisterSsrAD3Max";
            this.nudRegisterSsrAD3Max.ReadOnly = true;
            this.nudRegisterSsrAD3Max.Value = new decimal(new int[] {
            117,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrAD4Max, "nudRegisterSsrAD4Max");
            this.nudRegisterSsrAD4Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD4Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD4Max.Name = "nudRegisterSsrAD4Max";
            this.nudRegisterSsrAD4Max.ReadOnly = true;
            this.nudRegisterSsrAD4Max.Value = new decimal(new int[] {
            123,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrTmp4Max, "nudRegisterSsrTmp4Max");
            this.nudRegisterSsrTmp4Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp4Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp4Max.Name = "nudRegisterSsrTmp4Max";
            this.nudRegisterSsrTmp4Max.ReadOnly = true;
            this.nudRegisterSsrTmp4Max.Value = new decimal(new int[] {
            121,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrTmp3Max, "nudRegisterSsrTmp3Max");
            this.nudRegisterSsrTmp3Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp3Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp3Max.Name = "nudRegisterSsrTmp3Max";
            this.nudRegisterSsrTmp3Max.ReadOnly = true;
            this.nudRegisterSsrTmp3Max.Value = new decimal(new int[] {
            115,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrAD2Max, "nudRegisterSsrAD2Max");
            this.nudRegisterSsrAD2Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD2Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD2Max.Name = "nudRegisterSsrAD2Max";
            this.nudRegisterSsrAD2Max.ReadOnly = true;
            this.nudRegisterSsrAD2Max.Value = new decimal(new int[] {
            111,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrTmp2Max, "nudRegisterSsrTmp2Max");
            this.nudRegisterSsrTmp2Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp2Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp2Max.Name = "nudRegisterSsrTmp2Max";
            this.nudRegisterSsrTmp2Max.ReadOnly = true;
            this.nudRegisterSsrTmp2Max.Value = new decimal(new int[] {
            109,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrAD1Max, "nudRegisterSsrAD1Max");
            this.nudRegisterSsrAD1Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD1Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD1Max.Name = "nudRegisterSsrAD1Max";
            this.nudRegisterSsrAD1Max.ReadOnly = true;
            this.nudRegisterSsrAD1Max.Value = new decimal(new int[] {
            105,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrTmp1Max, "nudRegisterSsrTmp1Max");
            this.nudRegisterSsrTmp1Max.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp1Max.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp1Max.Name = "nudRegisterSsrTmp1Max";
            this.nudRegisterSsrTmp1Max.ReadOnly = true;
            this.nudRegisterSsrTmp1Max.Value = new decimal(new int[] {
            103,
            0,
            0,
            0});
            resources.ApplyResources(this.lblRegisterSsrMax, "lblRegisterSsrMax");
            this.lblRegisterSsrMax.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRegisterSsrMax.Name = "lblRegisterSsrMax";
            resources.ApplyResources(this.nudValueBitsS3Max, "nudValueBitsS3Max");
            this.nudValueBitsS3Max.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS3Max.Name = "nudValueBitsS3Max";
            this.nudValueBitsS3Max.ReadOnly = true;
            this.nudValueBitsS3Max.Value = new decimal(new int[] {
            32,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrAD3, "nudAddressSsrAD3");
            this.nudAddressSsrAD3.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrAD3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrAD3.Name = "nudAddressSsrAD3";
            this.nudAddressSsrAD3.ReadOnly = true;
            this.nudAddressSsrAD3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrAD3Min, "nudRegisterSsrAD3Min");
            this.nudRegisterSsrAD3Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD3Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD3Min.Name = "nudRegisterSsrAD3Min";
            this.nudRegisterSsrAD3Min.ReadOnly = true;
            this.nudRegisterSsrAD3Min.Value = new decimal(new int[] {
            116,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueBitsS4Max, "nudValueBitsS4Max");
            this.nudValueBitsS4Max.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS4Max.Name = "nudValueBitsS4Max";
            this.nudValueBitsS4Max.ReadOnly = true;
            this.nudValueBitsS4Max.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueBitsS4Min, "nudValueBitsS4Min");
            this.nudValueBitsS4Min.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS4Min.Name = "nudValueBitsS4Min";
            this.nudValueBitsS4Min.ReadOnly = true;
            this.nudValueBitsS4Min.Value = new decimal(new int[] {
            8,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrAD4Min, "nudRegisterSsrAD4Min");
            this.nudRegisterSsrAD4Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD4Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD4Min.Name = "nudRegisterSsrAD4Min";
            this.nudRegisterSsrAD4Min.ReadOnly = true;
            this.nudRegisterSsrAD4Min.Value = new decimal(new int[] {
            122,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrAD4, "nudAddressSsrAD4");
            this.nudAddressSsrAD4.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrAD4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrAD4.Name = "nudAddressSsrAD4";
            this.nudAddressSsrAD4.ReadOnly = true;
            this.nudAddressSsrAD4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrTmp4Min, "nudRegisterSsrTmp4Min");
            this.nudRegisterSsrTmp4Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp4Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp4Min.Name = "nudRegisterSsrTmp4Min";
            this.nudRegisterSsrTmp4Min.ReadOnly = true;
            this.nudRegisterSsrTmp4Min.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrTmp4, "nudAddressSsrTmp4");
            this.nudAddressSsrTmp4.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrTmp4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrTmp4.Name = "nudAddressSsrTmp4";
            this.nudAddressSsrTmp4.ReadOnly = true;
            this.nudAddressSsrTmp4.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lblStatusMax.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblStatusMax, "lblStatusMax");
            this.lblStatusMax.Name = "lblStatusMax";
            this.lblStatusMin.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblStatusMin, "lblStatusMin");
            this.lblStatusMin.Name = "lblStatusMin";
            resources.ApplyResources(this.nudValueBitsS3Min, "nudValueBitsS3Min");
            this.nudValueBitsS3Min.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS3Min.Name = "nudValueBitsS3Min";
            this.nudValueBitsS3Min.ReadOnly = true;
            this.nudValueBitsS3Min.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrTmp3, "nudAddressSsrTmp3");
            this.nudAddressSsrTmp3.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrTmp3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrTmp3.Name = "nudAddressSsrTmp3";
            this.nudAddressSsrTmp3.ReadOnly = true;
            this.nudAddressSsrTmp3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueSsrDisabled, "nudValueSsrDisabled");
            this.nudValueSsrDisabled.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudValueSsrDisabled.Name = "nudValueSsrDisabled";
            this.nudValueSsrDisabled.ReadOnly = true;
            resources.ApplyResources(this.nudValueSsrEnabled, "nudValueSsrEnabled");
            this.nudValueSsrEnabled.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueSsrEnabled.Name = "nudValueSsrEnabled";
            this.nudValueSsrEnabled.ReadOnly = true;
            this.nudValueSsrEnabled.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueBitsS2Max, "nudValueBitsS2Max");
            this.nudValueBitsS2Max.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS2Max.Name = "nudValueBitsS2Max";
            this.nudValueBitsS2Max.ReadOnly = true;
            this.nudValueBitsS2Max.Value = new decimal(new int[] {
            64,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueBitsS2Min, "nudValueBitsS2Min");
            this.nudValueBitsS2Min.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS2Min.Name = "nudValueBitsS2Min";
            this.nudValueBitsS2Min.ReadOnly = true;
            this.nudValueBitsS2Min.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueBitsS1Max, "nudValueBitsS1Max");
            this.nudValueBitsS1Max.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS1Max.Name = "nudValueBitsS1Max";
            this.nudValueBitsS1Max.ReadOnly = true;
            this.nudValueBitsS1Max.Value = new decimal(new int[] {
            128,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueBitsS1Min, "nudValueBitsS1Min");
            this.nudValueBitsS1Min.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueBitsS1Min.Name = "nudValueBitsS1Min";
            this.nudValueBitsS1Min.ReadOnly = true;
            this.nudValueBitsS1Min.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.lblValueSsr, "lblValueSsr");
            this.lblValueSsr.BackColor = System.Drawing.Color.Gainsboro;
            this.lblValueSsr.Name = "lblValueSsr";
            resources.ApplyResources(this.nudRegisterSsrTmp3Min, "nudRegisterSsrTmp3Min");
            this.nudRegisterSsrTmp3Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp3Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp3Min.Name = "nudRegisterSsrTmp3Min";
            this.nudRegisterSsrTmp3Min.ReadOnly = true;
            this.nudRegisterSsrTmp3Min.Value = new decimal(new int[] {
            114,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrDisabled, "nudRegisterSsrDisabled");
            this.nudRegisterSsrDisabled.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrDisabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrDisabled.Name = "nudRegisterSsrDisabled";
            this.nudRegisterSsrDisabled.ReadOnly = true;
            this.nudRegisterSsrDisabled.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrDisabled, "nudAddressSsrDisabled");
            this.nudAddressSsrDisabled.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrDisabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrDisabled.Name = "nudAddressSsrDisabled";
            this.nudAddressSsrDisabled.ReadOnly = true;
            this.nudAddressSsrDisabled.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrEnabled, "nudRegisterSsrEnabled");
            this.nudRegisterSsrEnabled.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrEnabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrEnabled.Name = "nudRegisterSsrEnabled";
            this.nudRegisterSsrEnabled.ReadOnly = true;
            this.nudRegisterSsrEnabled.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrEnabled, "nudAddressSsrEnabled");
            this.nudAddressSsrEnabled.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrEnabled.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrEnabled.Name = "nudAddressSsrEnabled";
            this.nudAddressSsrEnabled.ReadOnly = true;
            this.nudAddressSsrEnabled.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rdbAutomaticSC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.rdbAutomaticSC, "rdbAutomaticSC");
            this.rdbAutomaticSC.Name = "rdbAutomaticSC";
            this.rdbAutomaticSC.UseVisualStyleBackColor = false;
            this.rdbAutomaticSC.CheckedChanged += new System.EventHandler(this.rdbAutomaticSsr_CheckedChanged);
            this.rdbManualSC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rdbManualSC.Checked = true;
            resources.ApplyResources(this.rdbManualSC, "rdbManualSC");
            this.rdbManualSC.Name = "rdbManualSC";
            this.rdbManualSC.TabStop = true;
            this.rdbManualSC.UseVisualStyleBackColor = false;
            this.rdbManualSC.CheckedChanged += new System.EventHandler(this.rdbManualSsr_CheckedChanged);
            this.lblOptionSsr.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblOptionSsr, "lblOptionSsr");
            this.lblOptionSsr.Name = "lblOptionSsr";
            resources.ApplyResources(this.nudRegisterSsrAD2Min, "nudRegisterSsrAD2Min");
            this.nudRegisterSsrAD2Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD2Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD2Min.Name = "nudRegisterSsrAD2Min";
            this.nudRegisterSsrAD2Min.ReadOnly = true;
            this.nudRegisterSsrAD2Min.Value = new decimal(new int[] {
            110,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrAD2, "nudAddressSsrAD2");
            this.nudAddressSsrAD2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrAD2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrAD2.Name = "nudAddressSsrAD2";
            this.nudAddressSsrAD2.ReadOnly = true;
            this.nudAddressSsrAD2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrTmp2Min, "nudRegisterSsrTmp2Min");
            this.nudRegisterSsrTmp2Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp2Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp2Min.Name = "nudRegisterSsrTmp2Min";
            this.nudRegisterSsrTmp2Min.ReadOnly = true;
            this.nudRegisterSsrTmp2Min.Value = new decimal(new int[] {
            108,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrTmp2, "nudAddressSsrTmp2");
            this.nudAddressSsrTmp2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrTmp2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrTmp2.Name = "nudAddressSsrTmp2";
            this.nudAddressSsrTmp2.ReadOnly = true;
            this.nudAddressSsrTmp2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrAD1Min, "nudRegisterSsrAD1Min");
            this.nudRegisterSsrAD1Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrAD1Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrAD1Min.Name = "nudRegisterSsrAD1Min";
            this.nudRegisterSsrAD1Min.ReadOnly = true;
            this.nudRegisterSsrAD1Min.Value = new decimal(new int[] {
            104,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrAD1, "nudAddressSsrAD1");
            this.nudAddressSsrAD1.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrAD1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrAD1.Name = "nudAddressSsrAD1";
            this.nudAddressSsrAD1.ReadOnly = true;
            this.nudAddressSsrAD1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterSsrTmp1Min, "nudRegisterSsrTmp1Min");
            this.nudRegisterSsrTmp1Min.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterSsrTmp1Min.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterSsrTmp1Min.Name = "nudRegisterSsrTmp1Min";
            this.nudRegisterSsrTmp1Min.ReadOnly = true;
            this.nudRegisterSsrTmp1Min.Value = new decimal(new int[] {
            102,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressSsrTmp1, "nudAddressSsrTmp1");
            this.nudAddressSsrTmp1.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressSsrTmp1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressSsrTmp1.Name = "nudAddressSsrTmp1";
            this.nudAddressSsrTmp1.ReadOnly = true;
            this.nudAddressSsrTmp1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lblCurrentTmpADMin.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblCurrentTmpADMin, "lblCurrentTmpADMin");
            this.lblCurrentTmpADMin.Name = "lblCurrentTmpADMin";
            resources.ApplyResources(this.lblRegisterSsr, "lblRegisterSsr");
            this.lblRegisterSsr.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRegisterSsr.Name = "lblRegisterSsr";
            this.lblAddressSsr.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblAddressSsr, "lblAddressSsr");
            this.lblAddressSsr.Name = "lblAddressSsr";
            this.panel13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            this.btnGauging.BackColor = System.Drawing.Color.LightCyan;
            this.btnGauging.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnGauging.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnGauging.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnGauging, "btnGauging");
            this.btnGauging.Name = "btnGauging";
            this.btnGauging.UseVisualStyleBackColor = false;
            this.btnGauging.Click += new System.EventHandler(this.btnGauging_Click);
            this.lblCronometerSCG.BackColor = System.Drawing.Color.Black;
            this.lblCronometerSCG.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.lblCronometerSCG, "lblCronometerSCG");
            this.lblCronometerSCG.Name = "lblCronometerSCG";
            this.label97.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label97.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.label97, "label97");
            this.label97.Name = "label97";
            this.lblGaugingTestS3.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingTestS3, "lblGaugingTestS3");
            this.lblGaugingTestS3.ForeColor = System.Drawing.Color.White;
            this.lblGaugingTestS3.Name = "lblGaugingTestS3";
            this.lblGaugingTestS4.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingTestS4, "lblGaugingTestS4");
            this.lblGaugingTestS4.ForeColor = System.Drawing.Color.White;
            this.lblGaugingTestS4.Name = "lblGaugingTestS4";
            this.label100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label100, "label100");
            this.label100.ForeColor = System.Drawing.Color.White;
            this.label100.Name = "label100";
            this.lblGaugingTestS1.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingTestS1, "lblGaugingTestS1");
            this.lblGaugingTestS1.ForeColor = System.Drawing.Color.White;
            this.lblGaugingTestS1.Name = "lblGaugingTestS1";
            this.lblGaugingTestS2.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingTestS2, "lblGaugingTestS2");
            this.lblGaugingTestS2.ForeColor = System.Drawing.Color.White;
            this.lblGaugingTestS2.Name = "lblGaugingTestS2";
            this.lblGaugingS3_200.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS3_200, "lblGaugingS3_200");
            this.lblGaugingS3_200.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS3_200.Name = "lblGaugingS3_200";
            this.lblGaugingS4_200.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS4_200, "lblGaugingS4_200");
            this.lblGaugingS4_200.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS4_200.Name = "lblGaugingS4_200";
            this.label106.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label106.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label106, "label106");
            this.label106.ForeColor = System.Drawing.Color.White;
            this.label106.Name = "label106";
            this.lblGaugingS1_200.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS1_200, "lblGaugingS1_200");
            this.lblGaugingS1_200.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS1_200.Name = "lblGaugingS1_200";
            this.lblGaugingS2_200.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS2_200, "lblGaugingS2_200");
            this.lblGaugingS2_200.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS2_200.Name = "lblGaugingS2_200";
            this.lblGaugingS3_170.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS3_170, "lblGaugingS3_170");
            this.lblGaugingS3_170.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS3_170.Name = "lblGaugingS3_170";
            this.lblGaugingS4_170.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS4_170, "lblGaugingS4_170");
            this.lblGaugingS4_170.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS4_170.Name = "lblGaugingS4_170";
            this.label112.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label112, "label112");
            this.label112.ForeColor = System.Drawing.Color.White;
            this.label112.Name = "label112";
            this.lblGaugingS1_170.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS1_170, "lblGaugingS1_170");
            this.lblGaugingS1_170.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS1_170.Name = "lblGaugingS1_170";
            this.lblGaugingS2_170.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS2_170, "lblGaugingS2_170");
            this.lblGaugingS2_170.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS2_170.Name = "lblGaugingS2_170";
            this.lblGaugingS3_070.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS3_070, "lblGaugingS3_070");
            this.lblGaugingS3_070.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS3_070.Name = "lblGaugingS3_070";
            this.lblGaugingS4_070.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS4_070, "lblGaugingS4_070");
            this.lblGaugingS4_070.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS4_070.Name = "lblGaugingS4_070";
            this.label118.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label118.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label118, "label118");
            this.label118.ForeColor = System.Drawing.Color.White;
            this.label118.Name = "label118";
            this.lblGaugingS1_070.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS1_070, "lblGaugingS1_070");
            this.lblGaugingS1_070.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS1_070.Name = "lblGaugingS1_070";
            this.lblGaugingS2_070.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS2_070, "lblGaugingS2_070");
            this.lblGaugingS2_070.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS2_070.Name = "lblGaugingS2_070";
            this.lblGaugingS3_000.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS3_000, "lblGaugingS3_000");
            this.lblGaugingS3_000.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS3_000.Name = "lblGaugingS3_000";
            this.lblGaugingS4_000.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS4_000, "lblGaugingS4_000");
            this.lblGaugingS4_000.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS4_000.Name = "lblGaugingS4_000";
            this.label127.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label127, "label127");
            this.label127.ForeColor = System.Drawing.Color.White;
            this.label127.Name = "label127";
            this.lblGaugingS1_000.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS1_000, "lblGaugingS1_000");
            this.lblGaugingS1_000.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS1_000.Name = "lblGaugingS1_000";
            this.lblGaugingS2_000.BackColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblGaugingS2_000, "lblGaugingS2_000");
            this.lblGaugingS2_000.ForeColor = System.Drawing.Color.White;
            this.lblGaugingS2_000.Name = "lblGaugingS2_000";
            this.label133.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label133.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label133, "label133");
            this.label133.ForeColor = System.Drawing.Color.White;
            this.label133.Name = "label133";
            this.label134.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label134.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label134, "label134");
            this.label134.ForeColor = System.Drawing.Color.White;
            this.label134.Name = "label134";
            this.label135.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label135.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label135, "label135");
            this.label135.ForeColor = System.Drawing.Color.White;
            this.label135.Name = "label135";
            this.label136.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label136.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label136, "label136");
            this.label136.ForeColor = System.Drawing.Color.White;
            this.label136.Name = "label136";
            this.label137.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(51)))), ((int)(((byte)(57)))));
            this.label137.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label137, "label137");
            this.label137.ForeColor = System.Drawing.Color.White;
            this.label137.Name = "label137";
            this.pnlConfiguration.BackColor = System.Drawing.Color.White;
            this.pnlConfiguration.Controls.Add(this.panel17);
            this.pnlConfiguration.Controls.Add(this.pnlSectionAll);
            this.pnlConfiguration.Controls.Add(this.label13);
            this.pnlConfiguration.Controls.Add(this.lblTitleConfiguration);
            this.pnlConfiguration.Controls.Add(this.panel16);
            this.pnlConfiguration.Controls.Add(this.label44);
            resources.ApplyResources(this.pnlConfiguration, "pnlConfiguration");
            this.pnlConfiguration.Name = "pnlConfiguration";
            this.panel17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel17.Controls.Add(this.btnCloseConfiguration);
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            this.btnCloseConfiguration.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCloseConfiguration.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseConfiguration.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCloseConfiguration.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCloseConfiguration, "btnCloseConfiguration");
            this.btnCloseConfiguration.ForeColor = System.Drawing.Color.Black;
            this.btnCloseConfiguration.Name = "btnCloseConfiguration";
            this.btnCloseConfiguration.UseVisualStyleBackColor = false;
            this.btnCloseConfiguration.Click += new System.EventHandler(this.btnCloseConfiguration_Click);
            resources.ApplyResources(this.pnlSectionAll, "pnlSectionAll");
            this.pnlSectionAll.Controls.Add(this.lblTemperatureNotice);
            this.pnlSectionAll.Controls.Add(this.panel34);
            this.pnlSectionAll.Controls.Add(this.panel33);
            this.pnlSectionAll.Controls.Add(this.label3);
            this.pnlSectionAll.Controls.Add(this.nudValueVar00mA);
            this.pnlSectionAll.Controls.Add(this.lblReportShowValues);
            this.pnlSectionAll.Controls.Add(this.label20);
            this.pnlSectionAll.Controls.Add(this.label21);
            this.pnlSectionAll.Controls.Add(this.label22);
            this.pnlSectionAll.Controls.Add(this.label23);
            this.pnlSectionAll.Controls.Add(this.nudTemperature3);
            this.pnlSectionAll.Controls.Add(this.nudTemperature2);
            this.pnlSectionAll.Controls.Add(this.nudTemperature4);
            this.pnlSectionAll.Controls.Add(this.nudTemperature1);
            this.pnlSectionAll.Controls.Add(this.label24);
            this.pnlSectionAll.Controls.Add(this.label25);
            this.pnlSectionAll.Controls.Add(this.label26);
            this.pnlSectionAll.Controls.Add(this.label29);
            this.pnlSectionAll.Controls.Add(this.lblT200);
            this.pnlSectionAll.Controls.Add(this.lblT170);
            this.pnlSectionAll.Controls.Add(this.lblT070);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS4_T200);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS3_T200);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS2_T200);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS1_T200);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS4_T170);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS3_T170);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS2_T170);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS1_T170);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS4_T070);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS3_T070);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS2_T070);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS1_T070);
            this.pnlSectionAll.Controls.Add(this.lblT000);
            this.pnlSectionAll.Controls.Add(this.lblNumberOfTimesSC_SG);
            this.pnlSectionAll.Controls.Add(this.nudNumberOfTimesSC_SG);
            this.pnlSectionAll.Controls.Add(this.label138);
            this.pnlSectionAll.Controls.Add(this.lblNumberOfTimesCO);
            this.pnlSectionAll.Controls.Add(this.nudNumberOfTimesCO);
            this.pnlSectionAll.Controls.Add(this.label117);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS4_T000);
            this.pnlSectionAll.Controls.Add(this.label119);
            this.pnlSectionAll.Controls.Add(this.label115);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS3_T000);
            this.pnlSectionAll.Controls.Add(this.label116);
            this.pnlSectionAll.Controls.Add(this.label103);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS2_T000);
            this.pnlSectionAll.Controls.Add(this.label113);
            this.pnlSectionAll.Controls.Add(this.label98);
            this.pnlSectionAll.Controls.Add(this.nudTemperatureS1_T000);
            this.pnlSectionAll.Controls.Add(this.label102);
            this.pnlSectionAll.Controls.Add(this.cmbUnityBR);
            this.pnlSectionAll.Controls.Add(this.lblUnitBR);
            this.pnlSectionAll.Controls.Add(this.nudTimeBR);
            this.pnlSectionAll.Controls.Add(this.label147);
            this.pnlSectionAll.Controls.Add(this.lblSectionBurning);
            this.pnlSectionAll.Controls.Add(this.label144);
            this.pnlSectionAll.Controls.Add(this.label64);
            this.pnlSectionAll.Controls.Add(this.label63);
            this.pnlSectionAll.Controls.Add(this.label62);
            this.pnlSectionAll.Controls.Add(this.label43);
            this.pnlSectionAll.Controls.Add(this.label42);
            this.pnlSectionAll.Controls.Add(this.label30);
            this.pnlSectionAll.Controls.Add(this.nudSCTemperatureVariation);
            this.pnlSectionAll.Controls.Add(this.label72);
            this.pnlSectionAll.Controls.Add(this.label73);
            this.pnlSectionAll.Controls.Add(this.label38);
            this.pnlSectionAll.Controls.Add(this.nudValueVarADmA);
            this.pnlSectionAll.Controls.Add(this.nudValueMaxADmA);
            this.pnlSectionAll.Controls.Add(this.nudGigValueADmA);
            this.pnlSectionAll.Controls.Add(this.label105);
            this.pnlSectionAll.Controls.Add(this.nudValueVar20mA);
            this.pnlSectionAll.Controls.Add(this.nudValueMax20mA);
            this.pnlSectionAll.Controls.Add(this.label122);
            this.pnlSectionAll.Controls.Add(this.nudGigValue20mA);
            this.pnlSectionAll.Controls.Add(this.label166);
            this.pnlSectionAll.Controls.Add(this.nudValueVar10mA);
        }

        private System.Windows.Forms.Panel pnlConfiguration;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Button btnCloseConfiguration;
        private System.Windows.Forms.Panel pnlSectionAll;
        private System.Windows.Forms.Label lblNumberOfTimesSC_SG;
        private System.Windows.Forms.NumericUpDown nudNumberOfTimesSC_SG;
        private System.Windows.Forms.NumericUpDown nudNumberOfTimesCO;
        private System.Windows.Forms.Label lblNumberOfTimesCO;
        private System.Windows.Forms.ComboBox cmbUnityBR;
        private System.Windows.Forms.NumericUpDown nudTimeBR;
        private System.Windows.Forms.Label lblUnitBR;
        private System.Windows.Forms.Label lblSectionBurning;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.NumericUpDown nudSCTemperatureVariation;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.NumericUpDown nudValueVarADmA;
        private System.Windows.Forms.NumericUpDown nudValueMaxADmA;
        private System.Windows.Forms.NumericUpDown nudGigValueADmA;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.NumericUpDown nudValueVar20mA;
        private System.Windows.Forms.NumericUpDown nudValueMax20mA;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.NumericUpDown nudGigValue20mA;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.NumericUpDown nudValueVar10mA;
    }
}
