namespace appWelriRa
{
    partial class FormChannels
    {
        /// <summary>
        /// Part 5 of InitializeComponent: the current-output panel pnlCO's children and the sensor
        /// panel pnlSensors with its sub-panels, up to the start of nudCalibrationSsrAD2Min (Part 6 goes on
        /// from there). The current-output registers follow the device: slave 1, page register 160 (30 =
        /// current output, 50 = back to the data page), command register 1, calibration words 3 to 7, meter
        /// at slave 5.
        /// </summary>
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChannels));
            this.panel10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            this.panel11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel11.Controls.Add(this.btnCloseCO);
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            this.btnCloseCO.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCloseCO.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseCO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCloseCO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCloseCO, "btnCloseCO");
            this.btnCloseCO.ForeColor = System.Drawing.Color.Black;
            this.btnCloseCO.Name = "btnCloseCO";
            this.btnCloseCO.UseVisualStyleBackColor = false;
            this.btnCloseCO.Click += new System.EventHandler(this.btnCloseCO_Click);
            this.pnlControlsGroup4.Controls.Add(this.btnCommand20mA);
            this.pnlControlsGroup4.Controls.Add(this.nudRegister20mA2);
            this.pnlControlsGroup4.Controls.Add(this.nudCalibration20mA);
            this.pnlControlsGroup4.Controls.Add(this.lblGig20mA);
            this.pnlControlsGroup4.Controls.Add(this.lblStatus20mA);
            resources.ApplyResources(this.pnlControlsGroup4, "pnlControlsGroup4");
            this.pnlControlsGroup4.Name = "pnlControlsGroup4";
            this.pnlControlsGroup4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlControlsGroup4_MouseClick);
            this.btnCommand20mA.BackColor = System.Drawing.Color.MintCream;
            this.btnCommand20mA.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCommand20mA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCommand20mA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCommand20mA, "btnCommand20mA");
            this.btnCommand20mA.ForeColor = System.Drawing.Color.Black;
            this.btnCommand20mA.Name = "btnCommand20mA";
            this.btnCommand20mA.UseVisualStyleBackColor = false;
            this.btnCommand20mA.Click += new System.EventHandler(this.btnCommand20mA_Click);
            resources.ApplyResources(this.nudRegister20mA2, "nudRegister20mA2");
            this.nudRegister20mA2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister20mA2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister20mA2.Name = "nudRegister20mA2";
            this.nudRegister20mA2.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.nudCalibration20mA.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibration20mA, "nudCalibration20mA");
            this.nudCalibration20mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCalibration20mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalibration20mA.Name = "nudCalibration20mA";
            this.nudCalibration20mA.ValueChanged += new System.EventHandler(this.nudCalibration20mA_ValueChanged);
            this.nudCalibration20mA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibration20mA_KeyDown);
            this.lblGig20mA.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblGig20mA, "lblGig20mA");
            this.lblGig20mA.Name = "lblGig20mA";
            resources.ApplyResources(this.lblStatus20mA, "lblStatus20mA");
            this.lblStatus20mA.Name = "lblStatus20mA";
            this.pnlControlsGroup3.Controls.Add(this.btnCommand10mA);
            this.pnlControlsGroup3.Controls.Add(this.nudRegister10mA2);
            this.pnlControlsGroup3.Controls.Add(this.nudCalibration10mA);
            this.pnlControlsGroup3.Controls.Add(this.lblGig10mA);
            this.pnlControlsGroup3.Controls.Add(this.lblStatus10mA);
            resources.ApplyResources(this.pnlControlsGroup3, "pnlControlsGroup3");
            this.pnlControlsGroup3.Name = "pnlControlsGroup3";
            this.pnlControlsGroup3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlControlsGroup3_MouseClick);
            this.btnCommand10mA.BackColor = System.Drawing.Color.MintCream;
            this.btnCommand10mA.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCommand10mA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCommand10mA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCommand10mA, "btnCommand10mA");
            this.btnCommand10mA.ForeColor = System.Drawing.Color.Black;
            this.btnCommand10mA.Name = "btnCommand10mA";
            this.btnCommand10mA.UseVisualStyleBackColor = false;
            this.btnCommand10mA.Click += new System.EventHandler(this.btnCommand10mA_Click);
            resources.ApplyResources(this.nudRegister10mA2, "nudRegister10mA2");
            this.nudRegister10mA2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister10mA2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister10mA2.Name = "nudRegister10mA2";
            this.nudRegister10mA2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudCalibration10mA.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibration10mA, "nudCalibration10mA");
            this.nudCalibration10mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCalibration10mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalibration10mA.Name = "nudCalibration10mA";
            this.nudCalibration10mA.ValueChanged += new System.EventHandler(this.nudCalibration10mA_ValueChanged);
            this.nudCalibration10mA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibration10mA_KeyDown);
            this.lblGig10mA.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblGig10mA, "lblGig10mA");
            this.lblGig10mA.Name = "lblGig10mA";
            resources.ApplyResources(this.lblStatus10mA, "lblStatus10mA");
            this.lblStatus10mA.Name = "lblStatus10mA";
            this.pnlControlsGroup2.Controls.Add(this.btnCommand04mA);
            this.pnlControlsGroup2.Controls.Add(this.nudRegister04mA2);
            this.pnlControlsGroup2.Controls.Add(this.nudCalibration04mA);
            this.pnlControlsGroup2.Controls.Add(this.lblGig04mA);
            this.pnlControlsGroup2.Controls.Add(this.lblStatus04mA);
            resources.ApplyResources(this.pnlControlsGroup2, "pnlControlsGroup2");
            this.pnlControlsGroup2.Name = "pnlControlsGroup2";
            this.pnlControlsGroup2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlControlsGroup2_MouseClick);
            this.btnCommand04mA.BackColor = System.Drawing.Color.MintCream;
            this.btnCommand04mA.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCommand04mA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCommand04mA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCommand04mA, "btnCommand04mA");
            this.btnCommand04mA.ForeColor = System.Drawing.Color.Black;
            this.btnCommand04mA.Name = "btnCommand04mA";
            this.btnCommand04mA.UseVisualStyleBackColor = false;
            this.btnCommand04mA.Click += new System.EventHandler(this.btnCommand04mA_Click);
            resources.ApplyResources(this.nudRegister04mA2, "nudRegister04mA2");
            this.nudRegister04mA2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister04mA2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister04mA2.Name = "nudRegister04mA2";
            this.nudRegister04mA2.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.nudCalibration04mA.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibration04mA, "nudCalibration04mA");
            this.nudCalibration04mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCalibration04mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalibration04mA.Name = "nudCalibration04mA";
            this.nudCalibration04mA.ValueChanged += new System.EventHandler(this.nudCalibration04mA_ValueChanged);
            this.nudCalibration04mA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibration04mA_KeyDown);
            this.lblGig04mA.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblGig04mA, "lblGig04mA");
            this.lblGig04mA.Name = "lblGig04mA";
            resources.ApplyResources(this.lblStatus04mA, "lblStatus04mA");
            this.lblStatus04mA.Name = "lblStatus04mA";
            this.pnlControlsGroup5.Controls.Add(this.btnCommandADmA);
            this.pnlControlsGroup5.Controls.Add(this.nudRegisterADmA2);
            this.pnlControlsGroup5.Controls.Add(this.nudCalibrationADmA);
            this.pnlControlsGroup5.Controls.Add(this.lblGigADmA);
            this.pnlControlsGroup5.Controls.Add(this.lblStatusADmA);
            resources.ApplyResources(this.pnlControlsGroup5, "pnlControlsGroup5");
            this.pnlControlsGroup5.Name = "pnlControlsGroup5";
            this.pnlControlsGroup5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlControlsGroup5_MouseClick);
            this.btnCommandADmA.BackColor = System.Drawing.Color.MintCream;
            this.btnCommandADmA.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCommandADmA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCommandADmA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCommandADmA, "btnCommandADmA");
            this.btnCommandADmA.ForeColor = System.Drawing.Color.Black;
            this.btnCommandADmA.Name = "btnCommandADmA";
            this.btnCommandADmA.UseVisualStyleBackColor = false;
            this.btnCommandADmA.Click += new System.EventHandler(this.btnCommandADmA_Click);
            resources.ApplyResources(this.nudRegisterADmA2, "nudRegisterADmA2");
            this.nudRegisterADmA2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterADmA2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterADmA2.Name = "nudRegisterADmA2";
            this.nudRegisterADmA2.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.nudCalibrationADmA.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationADmA, "nudCalibrationADmA");
            this.nudCalibrationADmA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCalibrationADmA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalibrationADmA.Name = "nudCalibrationADmA";
            this.nudCalibrationADmA.ValueChanged += new System.EventHandler(this.nudCalibrationADmA_ValueChanged);
            this.nudCalibrationADmA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationADmA_KeyDown);
            this.lblGigADmA.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblGigADmA, "lblGigADmA");
            this.lblGigADmA.Name = "lblGigADmA";
            resources.ApplyResources(this.lblStatusADmA, "lblStatusADmA");
            this.lblStatusADmA.Name = "lblStatusADmA";
            this.pnlControlsGroup1.Controls.Add(this.btnCommand00mA);
            this.pnlControlsGroup1.Controls.Add(this.nudRegister00mA2);
            this.pnlControlsGroup1.Controls.Add(this.nudCalibration00mA);
            this.pnlControlsGroup1.Controls.Add(this.lblGig00mA);
            this.pnlControlsGroup1.Controls.Add(this.lblStatus00mA);
            resources.ApplyResources(this.pnlControlsGroup1, "pnlControlsGroup1");
            this.pnlControlsGroup1.Name = "pnlControlsGroup1";
            this.pnlControlsGroup1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlControlsGroup1_MouseClick);
            this.btnCommand00mA.BackColor = System.Drawing.Color.MintCream;
            this.btnCommand00mA.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCommand00mA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCommand00mA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnCommand00mA, "btnCommand00mA");
            this.btnCommand00mA.ForeColor = System.Drawing.Color.Black;
            this.btnCommand00mA.Name = "btnCommand00mA";
            this.btnCommand00mA.UseVisualStyleBackColor = false;
            this.btnCommand00mA.Click += new System.EventHandler(this.btnCommand00mA_Click);
            resources.ApplyResources(this.nudRegister00mA2, "nudRegister00mA2");
            this.nudRegister00mA2.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister00mA2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister00mA2.Name = "nudRegister00mA2";
            this.nudRegister00mA2.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.nudCalibration00mA.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibration00mA, "nudCalibration00mA");
            this.nudCalibration00mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudCalibration00mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCalibration00mA.Name = "nudCalibration00mA";
            this.nudCalibration00mA.ValueChanged += new System.EventHandler(this.nudCalibration00mA_ValueChanged);
            this.nudCalibration00mA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibration00mA_KeyDown);
            this.nudCalibration00mA.Enter += new System.EventHandler(this.nudCalibration00mA_Enter);
            this.lblGig00mA.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblGig00mA, "lblGig00mA");
            this.lblGig00mA.Name = "lblGig00mA";
            resources.ApplyResources(this.lblStatus00mA, "lblStatus00mA");
            this.lblStatus00mA.Name = "lblStatus00mA";
            resources.ApplyResources(this.nudAddress00mA, "nudAddress00mA");
            this.nudAddress00mA.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddress00mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddress00mA.Name = "nudAddress00mA";
            this.nudAddress00mA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegister00mA1, "nudRegister00mA1");
            this.nudRegister00mA1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister00mA1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister00mA1.Name = "nudRegister00mA1";
            this.nudRegister00mA1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValue00mA, "nudValue00mA");
            this.nudValue00mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValue00mA.Name = "nudValue00mA";
            resources.ApplyResources(this.nudAddress04mA, "nudAddress04mA");
            this.nudAddress04mA.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddress04mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddress04mA.Name = "nudAddress04mA";
            this.nudAddress04mA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegister04mA1, "nudRegister04mA1");
            this.nudRegister04mA1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister04mA1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister04mA1.Name = "nudRegister04mA1";
            this.nudRegister04mA1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValue04mA, "nudValue04mA");
            this.nudValue04mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValue04mA.Name = "nudValue04mA";
            this.nudValue04mA.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddress10mA, "nudAddress10mA");
            this.nudAddress10mA.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddress10mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddress10mA.Name = "nudAddress10mA";
            this.nudAddress10mA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegister10mA1, "nudRegister10mA1");
            this.nudRegister10mA1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister10mA1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister10mA1.Name = "nudRegister10mA1";
            this.nudRegister10mA1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValue10mA, "nudValue10mA");
            this.nudValue10mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValue10mA.Name = "nudValue10mA";
            this.nudValue10mA.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddress20mA, "nudAddress20mA");
            this.nudAddress20mA.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddress20mA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddress20mA.Name = "nudAddress20mA";
            this.nudAddress20mA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegister20mA1, "nudRegister20mA1");
            this.nudRegister20mA1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegister20mA1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegister20mA1.Name = "nudRegister20mA1";
            this.nudRegister20mA1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValue20mA, "nudValue20mA");
            this.nudValue20mA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValue20mA.Name = "nudValue20mA";
            this.nudValue20mA.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressADmA, "nudAddressADmA");
            this.nudAddressADmA.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressADmA.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressADmA.Name = "nudAddressADmA";
            this.nudAddressADmA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterADmA1, "nudRegisterADmA1");
            this.nudRegisterADmA1.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterADmA1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterADmA1.Name = "nudRegisterADmA1";
            this.nudRegisterADmA1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueADmA, "nudValueADmA");
            this.nudValueADmA.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudValueADmA.Name = "nudValueADmA";
            this.nudValueADmA.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterEnabledCO, "nudRegisterEnabledCO");
            this.nudRegisterEnabledCO.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterEnabledCO.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterEnabledCO.Name = "nudRegisterEnabledCO";
            this.nudRegisterEnabledCO.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueEnabledCO, "nudValueEnabledCO");
            this.nudValueEnabledCO.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueEnabledCO.Name = "nudValueEnabledCO";
            this.nudValueEnabledCO.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressDisabledCO, "nudAddressDisabledCO");
            this.nudAddressDisabledCO.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressDisabledCO.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressDisabledCO.Name = "nudAddressDisabledCO";
            this.nudAddressDisabledCO.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterDisabledCO, "nudRegisterDisabledCO");
            this.nudRegisterDisabledCO.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterDisabledCO.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterDisabledCO.Name = "nudRegisterDisabledCO";
            this.nudRegisterDisabledCO.Value = new decimal(new int[] {
            160,
            0,
            0,
            0});
            resources.ApplyResources(this.nudValueDisabledCO, "nudValueDisabledCO");
            this.nudValueDisabledCO.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudValueDisabledCO.Name = "nudValueDisabledCO";
            this.nudValueDisabledCO.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            resources.ApplyResources(this.nudAddressEnabledCO, "nudAddressEnabledCO");
            this.nudAddressEnabledCO.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressEnabledCO.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressEnabledCO.Name = "nudAddressEnabledCO";
            this.nudAddressEnabledCO.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressEnabledCO.ValueChanged += new System.EventHandler(this.nudAddressEnabledCO_ValueChanged);
            resources.ApplyResources(this.nudAddressReadAD, "nudAddressReadAD");
            this.nudAddressReadAD.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressReadAD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressReadAD.Name = "nudAddressReadAD";
            this.nudAddressReadAD.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            resources.ApplyResources(this.nudRegisterReadAD, "nudRegisterReadAD");
            this.nudRegisterReadAD.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudRegisterReadAD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudRegisterReadAD.Name = "nudRegisterReadAD";
            this.nudRegisterReadAD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            resources.ApplyResources(this.nudLengthReadAD, "nudLengthReadAD");
            this.nudLengthReadAD.Maximum = new decimal(new int[] {
            125,
            0,
            0,
            0});
            this.nudLengthReadAD.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudLengthReadAD.Name = "nudLengthReadAD";
            this.nudLengthReadAD.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.btnEnabledCO.BackColor = System.Drawing.Color.MintCream;
            this.btnEnabledCO.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnEnabledCO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnEnabledCO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnEnabledCO, "btnEnabledCO");
            this.btnEnabledCO.ForeColor = System.Drawing.Color.Black;
            this.btnEnabledCO.Name = "btnEnabledCO";
            this.btnEnabledCO.UseVisualStyleBackColor = false;
            this.btnEnabledCO.Click += new System.EventHandler(this.btnEnabledCO_Click);
            this.btnDisabledCO.BackColor = System.Drawing.Color.MintCream;
            this.btnDisabledCO.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnDisabledCO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnDisabledCO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            resources.ApplyResources(this.btnDisabledCO, "btnDisabledCO");
            this.btnDisabledCO.ForeColor = System.Drawing.Color.Black;
            this.btnDisabledCO.Name = "btnDisabledCO";
            this.btnDisabledCO.UseVisualStyleBackColor = false;
            this.btnDisabledCO.Click += new System.EventHandler(this.btnDisabledCO_Click);
            this.rdbAutomaticCO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            resources.ApplyResources(this.rdbAutomaticCO, "rdbAutomaticCO");
            this.rdbAutomaticCO.Name = "rdbAutomaticCO";
            this.rdbAutomaticCO.UseVisualStyleBackColor = false;
            this.rdbAutomaticCO.CheckedChanged += new System.EventHandler(this.rdbAutomaticCO_CheckedChanged);
            this.rdbManualCO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.rdbManualCO.Checked = true;
            resources.ApplyResources(this.rdbManualCO, "rdbManualCO");
            this.rdbManualCO.Name = "rdbManualCO";
            this.rdbManualCO.TabStop = true;
            this.rdbManualCO.UseVisualStyleBackColor = false;
            this.rdbManualCO.CheckedChanged += new System.EventHandler(this.rdbManualCO_CheckedChanged);
            this.lblTitleCO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            resources.ApplyResources(this.lblTitleCO, "lblTitleCO");
            this.lblTitleCO.ForeColor = System.Drawing.Color.White;
            this.lblTitleCO.Name = "lblTitleCO";
            this.lblAddressCO.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblAddressCO, "lblAddressCO");
            this.lblAddressCO.Name = "lblAddressCO";
            this.lblRegisterCO.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblRegisterCO, "lblRegisterCO");
            this.lblRegisterCO.Name = "lblRegisterCO";
            this.lblValueCO.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblValueCO, "lblValueCO");
            this.lblValueCO.Name = "lblValueCO";
            this.lblStatusCO.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblStatusCO, "lblStatusCO");
            this.lblStatusCO.Name = "lblStatusCO";
            this.lblOptionCO.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblOptionCO, "lblOptionCO");
            this.lblOptionCO.Name = "lblOptionCO";
            this.lblCommandCO.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblCommandCO, "lblCommandCO");
            this.lblCommandCO.Name = "lblCommandCO";
            this.lblCalibrationCO.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.lblCalibrationCO, "lblCalibrationCO");
            this.lblCalibrationCO.Name = "lblCalibrationCO";
            this.label18.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            this.label19.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.label27.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            this.label28.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.label31.BackColor = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            resources.ApplyResources(this.lblStatusEnabledCO, "lblStatusEnabledCO");
            this.lblStatusEnabledCO.Name = "lblStatusEnabledCO";
            resources.ApplyResources(this.lblStatusDisabledCO, "lblStatusDisabledCO");
            this.lblStatusDisabledCO.Name = "lblStatusDisabledCO";
            resources.ApplyResources(this.lblProcessCO, "lblProcessCO");
            this.lblProcessCO.Name = "lblProcessCO";
            resources.ApplyResources(this.lblPass, "lblPass");
            this.lblPass.Name = "lblPass";
            resources.ApplyResources(this.lblCronometer, "lblCronometer");
            this.lblCronometer.Name = "lblCronometer";
            this.pnlSensors.BackColor = System.Drawing.Color.White;
            this.pnlSensors.Controls.Add(this.pnlGigaCalibration);
            this.pnlSensors.Controls.Add(this.pnlCurrentMax);
            this.pnlSensors.Controls.Add(this.pnlCurrentMin);
            this.pnlSensors.Controls.Add(this.nudAddressMRE2);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp2Max);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp4Max);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp4Max);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp3Max);
            this.pnlSensors.Controls.Add(this.nudCurrentAD4Max);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp3Max);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp2Max);
            this.pnlSensors.Controls.Add(this.nudCurrentAD2Max);
            this.pnlSensors.Controls.Add(this.nudCurrentAD3Max);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp3Min);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp4Min);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp4Min);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp3Min);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp2Min);
            this.pnlSensors.Controls.Add(this.nudCurrentAD3Min);
            this.pnlSensors.Controls.Add(this.nudCurrentAD2Min);
            this.pnlSensors.Controls.Add(this.nudCurrentAD4Min);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp2Min);
            this.pnlSensors.Controls.Add(this.nudCurrentAD1Max);
            this.pnlSensors.Controls.Add(this.nudCurrentAD1Min);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp1Max);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp1Min);
            this.pnlSensors.Controls.Add(this.panel15);
            this.pnlSensors.Controls.Add(this.nudCurrentAD3MM);
            this.pnlSensors.Controls.Add(this.nudCurrentAD4MM);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp4MM);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp3MM);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp1Max);
            this.pnlSensors.Controls.Add(this.nudCalibrationSsrTmp1Min);
            this.pnlSensors.Controls.Add(this.nudCurrentAD1MM);
            this.pnlSensors.Controls.Add(this.nudCurrentAD2MM);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp1MM);
            this.pnlSensors.Controls.Add(this.nudCurrentTmp2MM);
            this.pnlSensors.Controls.Add(this.nudValueMaxMRE);
            this.pnlSensors.Controls.Add(this.nudValueMinMRE);
            this.pnlSensors.Controls.Add(this.nudRegisterMRE);
            this.pnlSensors.Controls.Add(this.nudAddressMRE);
            this.pnlSensors.Controls.Add(this.panel14);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD3Max);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD4Max);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp4Max);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp3Max);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD2Max);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp2Max);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD1Max);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp1Max);
            this.pnlSensors.Controls.Add(this.nudValueBitsS3Max);
            this.pnlSensors.Controls.Add(this.nudAddressSsrAD3);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD3Min);
            this.pnlSensors.Controls.Add(this.nudValueBitsS4Max);
            this.pnlSensors.Controls.Add(this.nudValueBitsS4Min);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD4Min);
            this.pnlSensors.Controls.Add(this.nudAddressSsrAD4);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp4Min);
            this.pnlSensors.Controls.Add(this.nudAddressSsrTmp4);
            this.pnlSensors.Controls.Add(this.nudValueBitsS3Min);
            this.pnlSensors.Controls.Add(this.nudAddressSsrTmp3);
            this.pnlSensors.Controls.Add(this.nudValueSsrDisabled);
            this.pnlSensors.Controls.Add(this.nudValueSsrEnabled);
            this.pnlSensors.Controls.Add(this.nudValueBitsS2Max);
            this.pnlSensors.Controls.Add(this.nudValueBitsS2Min);
            this.pnlSensors.Controls.Add(this.nudValueBitsS1Max);
            this.pnlSensors.Controls.Add(this.nudValueBitsS1Min);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp3Min);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrDisabled);
            this.pnlSensors.Controls.Add(this.nudAddressSsrDisabled);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrEnabled);
            this.pnlSensors.Controls.Add(this.nudAddressSsrEnabled);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD2Min);
            this.pnlSensors.Controls.Add(this.nudAddressSsrAD2);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp2Min);
            this.pnlSensors.Controls.Add(this.nudAddressSsrTmp2);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrAD1Min);
            this.pnlSensors.Controls.Add(this.nudAddressSsrAD1);
            this.pnlSensors.Controls.Add(this.nudRegisterSsrTmp1Min);
            this.pnlSensors.Controls.Add(this.nudAddressSsrTmp1);
            this.pnlSensors.Controls.Add(this.label40);
            this.pnlSensors.Controls.Add(this.label41);
            this.pnlSensors.Controls.Add(this.label32);
            this.pnlSensors.Controls.Add(this.label39);
            this.pnlSensors.Controls.Add(this.lblStatusS3Max);
            this.pnlSensors.Controls.Add(this.lblStatusS4Max);
            this.pnlSensors.Controls.Add(this.lblStatusS4Min);
            this.pnlSensors.Controls.Add(this.lblStatusS3Min);
            this.pnlSensors.Controls.Add(this.lblStatusS2Max);
            this.pnlSensors.Controls.Add(this.lblStatusS2Min);
            this.pnlSensors.Controls.Add(this.lblStatusS1Max);
            this.pnlSensors.Controls.Add(this.lblStatusS1Min);
            this.pnlSensors.Controls.Add(this.lblStatusFinal);
            this.pnlSensors.Controls.Add(this.label33);
            this.pnlSensors.Controls.Add(this.label34);
            this.pnlSensors.Controls.Add(this.label35);
            this.pnlSensors.Controls.Add(this.label36);
            this.pnlSensors.Controls.Add(this.lblTmpAD);
            this.pnlSensors.Controls.Add(this.lblTitleSensors);
            this.pnlSensors.Controls.Add(this.label2);
            this.pnlSensors.Controls.Add(this.lblRegisterSsrMin);
            this.pnlSensors.Controls.Add(this.lblRegisterSsrMax);
            this.pnlSensors.Controls.Add(this.lblStatusMax);
            this.pnlSensors.Controls.Add(this.lblStatusMin);
            this.pnlSensors.Controls.Add(this.lblValueSsr);
            this.pnlSensors.Controls.Add(this.rdbAutomaticSC);
            this.pnlSensors.Controls.Add(this.rdbManualSC);
            this.pnlSensors.Controls.Add(this.lblOptionSsr);
            this.pnlSensors.Controls.Add(this.lblCurrentTmpADMin);
            this.pnlSensors.Controls.Add(this.lblRegisterSsr);
            this.pnlSensors.Controls.Add(this.lblAddressSsr);
            this.pnlSensors.Controls.Add(this.panel13);
            this.pnlSensors.Controls.Add(this.lblCronometerSC);
            this.pnlSensors.Controls.Add(this.lblProcessSC);
            resources.ApplyResources(this.pnlSensors, "pnlSensors");
            this.pnlSensors.Name = "pnlSensors";
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS4T200);
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS3T200);
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS2T200);
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS1T200);
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS4T000);
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS3T000);
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS2T000);
            this.pnlGigaCalibration.Controls.Add(this.nudTemperatureReferenceS1T000);
            resources.ApplyResources(this.pnlGigaCalibration, "pnlGigaCalibration");
            this.pnlGigaCalibration.Name = "pnlGigaCalibration";
            this.nudTemperatureReferenceS4T200.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS4T200, "nudTemperatureReferenceS4T200");
            this.nudTemperatureReferenceS4T200.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS4T200.Name = "nudTemperatureReferenceS4T200";
            this.nudTemperatureReferenceS4T200.ReadOnly = true;
            this.nudTemperatureReferenceS3T200.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS3T200, "nudTemperatureReferenceS3T200");
            this.nudTemperatureReferenceS3T200.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS3T200.Name = "nudTemperatureReferenceS3T200";
            this.nudTemperatureReferenceS3T200.ReadOnly = true;
            this.nudTemperatureReferenceS2T200.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS2T200, "nudTemperatureReferenceS2T200");
            this.nudTemperatureReferenceS2T200.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS2T200.Name = "nudTemperatureReferenceS2T200";
            this.nudTemperatureReferenceS2T200.ReadOnly = true;
            this.nudTemperatureReferenceS1T200.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS1T200, "nudTemperatureReferenceS1T200");
            this.nudTemperatureReferenceS1T200.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS1T200.Name = "nudTemperatureReferenceS1T200";
            this.nudTemperatureReferenceS1T200.ReadOnly = true;
            this.nudTemperatureReferenceS4T000.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS4T000, "nudTemperatureReferenceS4T000");
            this.nudTemperatureReferenceS4T000.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS4T000.Name = "nudTemperatureReferenceS4T000";
            this.nudTemperatureReferenceS4T000.ReadOnly = true;
            this.nudTemperatureReferenceS3T000.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS3T000, "nudTemperatureReferenceS3T000");
            this.nudTemperatureReferenceS3T000.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS3T000.Name = "nudTemperatureReferenceS3T000";
            this.nudTemperatureReferenceS3T000.ReadOnly = true;
            this.nudTemperatureReferenceS2T000.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS2T000, "nudTemperatureReferenceS2T000");
            this.nudTemperatureReferenceS2T000.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS2T000.Name = "nudTemperatureReferenceS2T000";
            this.nudTemperatureReferenceS2T000.ReadOnly = true;
            this.nudTemperatureReferenceS1T000.BackColor = System.Drawing.Color.FloralWhite;
            resources.ApplyResources(this.nudTemperatureReferenceS1T000, "nudTemperatureReferenceS1T000");
            this.nudTemperatureReferenceS1T000.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudTemperatureReferenceS1T000.Name = "nudTemperatureReferenceS1T000";
            this.nudTemperatureReferenceS1T000.ReadOnly = true;
            resources.ApplyResources(this.nudAddressMRE2, "nudAddressMRE2");
            this.nudAddressMRE2.Maximum = new decimal(new int[] {
            256,
            0,
            0,
            0});
            this.nudAddressMRE2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudAddressMRE2.Name = "nudAddressMRE2";
            this.nudAddressMRE2.Value = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.pnlCurrentMax.Controls.Add(this.nudCalibrationSsrAD2Max);
            this.pnlCurrentMax.Controls.Add(this.nudCalibrationSsrAD1Max);
            this.pnlCurrentMax.Controls.Add(this.nudCalibrationSsrAD4Max);
            this.pnlCurrentMax.Controls.Add(this.nudCalibrationSsrAD3Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentAD1Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentAD2Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentAD3Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentAD4Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentTmp1Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentTmp2Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentTmp3Max);
            this.pnlCurrentMax.Controls.Add(this.lblCurrentTmp4Max);
            resources.ApplyResources(this.pnlCurrentMax, "pnlCurrentMax");
            this.pnlCurrentMax.Name = "pnlCurrentMax";
            this.nudCalibrationSsrAD2Max.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD2Max, "nudCalibrationSsrAD2Max");
            this.nudCalibrationSsrAD2Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD2Max.Name = "nudCalibrationSsrAD2Max";
            this.nudCalibrationSsrAD2Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD1Max_KeyDown);
            this.nudCalibrationSsrAD2Max.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Max_MouseClick);
            this.nudCalibrationSsrAD1Max.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD1Max, "nudCalibrationSsrAD1Max");
            this.nudCalibrationSsrAD1Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD1Max.Name = "nudCalibrationSsrAD1Max";
            this.nudCalibrationSsrAD1Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD1Max_KeyDown);
            this.nudCalibrationSsrAD1Max.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Max_MouseClick);
            this.nudCalibrationSsrAD4Max.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD4Max, "nudCalibrationSsrAD4Max");
            this.nudCalibrationSsrAD4Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD4Max.Name = "nudCalibrationSsrAD4Max";
            this.nudCalibrationSsrAD4Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD1Max_KeyDown);
            this.nudCalibrationSsrAD4Max.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Max_MouseClick);
            this.nudCalibrationSsrAD3Max.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD3Max, "nudCalibrationSsrAD3Max");
            this.nudCalibrationSsrAD3Max.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD3Max.Name = "nudCalibrationSsrAD3Max";
            this.nudCalibrationSsrAD3Max.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nudCalibrationSsrAD1Max_KeyDown);
            this.nudCalibrationSsrAD3Max.MouseClick += new System.Windows.Forms.MouseEventHandler(this.nudCalibrationSsrAD1Max_MouseClick);
            this.pnlCurrentMin.Controls.Add(this.nudCalibrationSsrAD2Min);
            this.pnlCurrentMin.Controls.Add(this.nudCalibrationSsrAD1Min);
            this.pnlCurrentMin.Controls.Add(this.nudCalibrationSsrAD4Min);
            this.pnlCurrentMin.Controls.Add(this.nudCalibrationSsrAD3Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentAD1Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentAD2Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentAD3Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentAD4Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentTmp1Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentTmp2Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentTmp3Min);
            this.pnlCurrentMin.Controls.Add(this.lblCurrentTmp4Min);
            resources.ApplyResources(this.pnlCurrentMin, "pnlCurrentMin");
            this.pnlCurrentMin.Name = "pnlCurrentMin";
            resources.ApplyResources(this.lblCurrentAD1Max, "lblCurrentAD1Max");
            this.lblCurrentAD1Max.Name = "lblCurrentAD1Max";
            resources.ApplyResources(this.lblCurrentAD2Max, "lblCurrentAD2Max");
            this.lblCurrentAD2Max.Name = "lblCurrentAD2Max";
            resources.ApplyResources(this.lblCurrentAD3Max, "lblCurrentAD3Max");
            this.lblCurrentAD3Max.Name = "lblCurrentAD3Max";
            resources.ApplyResources(this.lblCurrentAD4Max, "lblCurrentAD4Max");
            this.lblCurrentAD4Max.Name = "lblCurrentAD4Max";
            resources.ApplyResources(this.lblCurrentTmp1Max, "lblCurrentTmp1Max");
            this.lblCurrentTmp1Max.Name = "lblCurrentTmp1Max";
            resources.ApplyResources(this.lblCurrentTmp2Max, "lblCurrentTmp2Max");
            this.lblCurrentTmp2Max.Name = "lblCurrentTmp2Max";
            resources.ApplyResources(this.lblCurrentTmp3Max, "lblCurrentTmp3Max");
            this.lblCurrentTmp3Max.Name = "lblCurrentTmp3Max";
            resources.ApplyResources(this.lblCurrentTmp4Max, "lblCurrentTmp4Max");
            this.lblCurrentTmp4Max.Name = "lblCurrentTmp4Max";
            resources.ApplyResources(this.lblCurrentAD1Min, "lblCurrentAD1Min");
            this.lblCurrentAD1Min.Name = "lblCurrentAD1Min";
            resources.ApplyResources(this.lblCurrentAD2Min, "lblCurrentAD2Min");
            this.lblCurrentAD2Min.Name = "lblCurrentAD2Min";
            resources.ApplyResources(this.lblCurrentAD3Min, "lblCurrentAD3Min");
            this.lblCurrentAD3Min.Name = "lblCurrentAD3Min";
            resources.ApplyResources(this.lblCurrentAD4Min, "lblCurrentAD4Min");
            this.lblCurrentAD4Min.Name = "lblCurrentAD4Min";
            resources.ApplyResources(this.lblCurrentTmp1Min, "lblCurrentTmp1Min");
            this.lblCurrentTmp1Min.Name = "lblCurrentTmp1Min";
            resources.ApplyResources(this.lblCurrentTmp2Min, "lblCurrentTmp2Min");
            this.lblCurrentTmp2Min.Name = "lblCurrentTmp2Min";
            resources.ApplyResources(this.lblCurrentTmp3Min, "lblCurrentTmp3Min");
            this.lblCurrentTmp3Min.Name = "lblCurrentTmp3Min";
            resources.ApplyResources(this.lblCurrentTmp4Min, "lblCurrentTmp4Min");
            this.lblCurrentTmp4Min.Name = "lblCurrentTmp4Min";
            resources.ApplyResources(this.lblProcessSC, "lblProcessSC");
            this.lblProcessSC.Name = "lblProcessSC";
            resources.ApplyResources(this.lblCronometerSC, "lblCronometerSC");
            this.lblCronometerSC.Name = "lblCronometerSC";
            this.nudCalibrationSsrAD2Min.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.nudCalibrationSsrAD2Min, "nudCalibrationSsrAD2Min");
            this.nudCalibrationSsrAD2Min.Maximum = new decimal(new int[] {
            60000,
            0,
            0,
            0});
            this.nudCalibrationSsrAD2Min.Name = "nudCalibrationSsrAD2Min";
        }
    }
}
