namespace appWelriRa.Presentation
{
    partial class FormBurning
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlBurning = new System.Windows.Forms.Panel();
            this.label126 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.nudRegisterTimeDD = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterTimeHH = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterTimeMM = new System.Windows.Forms.NumericUpDown();
            this.nudAddressTime = new System.Windows.Forms.NumericUpDown();
            this.lblStatusTime = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.lblStatusBurningValues = new System.Windows.Forms.Label();
            this.lblStatusBurning = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCloseBurning = new System.Windows.Forms.Button();
            this.lblTitleBurning = new System.Windows.Forms.Label();
            this.lblCommandBurning = new System.Windows.Forms.Label();
            this.nudRegisterStop = new System.Windows.Forms.NumericUpDown();
            this.nudAddressStop = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterResetStart = new System.Windows.Forms.NumericUpDown();
            this.nudAddressResetStart = new System.Windows.Forms.NumericUpDown();
            this.nudValueStop = new System.Windows.Forms.NumericUpDown();
            this.nudValueResetStart = new System.Windows.Forms.NumericUpDown();
            this.nudValueStart = new System.Windows.Forms.NumericUpDown();
            this.nudRegisterStart = new System.Windows.Forms.NumericUpDown();
            this.nudAddressStart = new System.Windows.Forms.NumericUpDown();
            this.lblValueBurning = new System.Windows.Forms.Label();
            this.lblRegisterBurning = new System.Windows.Forms.Label();
            this.lblAddressBurning = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnResetStart = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.pnlBurning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeHH)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeMM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressTime)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterResetStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressResetStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueResetStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressStart)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBurning
            // 
            this.pnlBurning.BackColor = System.Drawing.Color.White;
            this.pnlBurning.Controls.Add(this.panel2);
            this.pnlBurning.Controls.Add(this.label126);
            this.pnlBurning.Controls.Add(this.label132);
            this.pnlBurning.Controls.Add(this.nudRegisterTimeDD);
            this.pnlBurning.Controls.Add(this.nudRegisterTimeHH);
            this.pnlBurning.Controls.Add(this.nudRegisterTimeMM);
            this.pnlBurning.Controls.Add(this.nudAddressTime);
            this.pnlBurning.Controls.Add(this.lblStatusTime);
            this.pnlBurning.Controls.Add(this.label69);
            this.pnlBurning.Controls.Add(this.lblStatusBurningValues);
            this.pnlBurning.Controls.Add(this.lblStatusBurning);
            this.pnlBurning.Controls.Add(this.lblTitleBurning);
            this.pnlBurning.Controls.Add(this.lblCommandBurning);
            this.pnlBurning.Controls.Add(this.nudRegisterStop);
            this.pnlBurning.Controls.Add(this.nudAddressStop);
            this.pnlBurning.Controls.Add(this.nudRegisterResetStart);
            this.pnlBurning.Controls.Add(this.nudAddressResetStart);
            this.pnlBurning.Controls.Add(this.nudValueStop);
            this.pnlBurning.Controls.Add(this.nudValueResetStart);
            this.pnlBurning.Controls.Add(this.nudValueStart);
            this.pnlBurning.Controls.Add(this.nudRegisterStart);
            this.pnlBurning.Controls.Add(this.nudAddressStart);
            this.pnlBurning.Controls.Add(this.lblValueBurning);
            this.pnlBurning.Controls.Add(this.lblRegisterBurning);
            this.pnlBurning.Controls.Add(this.lblAddressBurning);
            this.pnlBurning.Controls.Add(this.btnStop);
            this.pnlBurning.Controls.Add(this.btnResetStart);
            this.pnlBurning.Controls.Add(this.btnStart);
            this.pnlBurning.Controls.Add(this.panel1);
            this.pnlBurning.Controls.Add(this.label10);
            this.pnlBurning.Location = new System.Drawing.Point(0, 0);
            this.pnlBurning.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.pnlBurning.Name = "pnlBurning";
            this.pnlBurning.Size = new System.Drawing.Size(942, 427);
            this.pnlBurning.TabIndex = 14;
            // 
            // label126
            // 
            this.label126.AccessibleDescription = "";
            this.label126.BackColor = System.Drawing.Color.Gainsboro;
            this.label126.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label126.Location = new System.Drawing.Point(651, 228);
            this.label126.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(125, 37);
            this.label126.TabIndex = 367;
            this.label126.Text = "Endereço do Modbus";
            this.label126.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label126.Visible = false;
            // 
            // label132
            // 
            this.label132.BackColor = System.Drawing.Color.Gainsboro;
            this.label132.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label132.Location = new System.Drawing.Point(518, 228);
            this.label132.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(125, 37);
            this.label132.TabIndex = 366;
            this.label132.Text = "Endereço do equipamento";
            this.label132.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label132.Visible = false;
            // 
            // nudRegisterTimeDD
            // 
            this.nudRegisterTimeDD.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudRegisterTimeDD.Location = new System.Drawing.Point(651, 320);
            this.nudRegisterTimeDD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudRegisterTimeDD.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudRegisterTimeDD.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRegisterTimeDD.Name = "nudRegisterTimeDD";
            this.nudRegisterTimeDD.Size = new System.Drawing.Size(125, 23);
            this.nudRegisterTimeDD.TabIndex = 365;
            this.nudRegisterTimeDD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRegisterTimeDD.Value = new decimal(new int[] { 91, 0, 0, 0 });
            this.nudRegisterTimeDD.Visible = false;
            // 
            // nudRegisterTimeHH
            // 
            this.nudRegisterTimeHH.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudRegisterTimeHH.Location = new System.Drawing.Point(651, 294);
            this.nudRegisterTimeHH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudRegisterTimeHH.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudRegisterTimeHH.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRegisterTimeHH.Name = "nudRegisterTimeHH";
            this.nudRegisterTimeHH.Size = new System.Drawing.Size(125, 23);
            this.nudRegisterTimeHH.TabIndex = 364;
            this.nudRegisterTimeHH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRegisterTimeHH.Value = new decimal(new int[] { 90, 0, 0, 0 });
            this.nudRegisterTimeHH.Visible = false;
            // 
            // nudRegisterTimeMM
            // 
            this.nudRegisterTimeMM.Enabled = false;
            this.nudRegisterTimeMM.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudRegisterTimeMM.Location = new System.Drawing.Point(651, 268);
            this.nudRegisterTimeMM.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudRegisterTimeMM.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudRegisterTimeMM.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRegisterTimeMM.Name = "nudRegisterTimeMM";
            this.nudRegisterTimeMM.Size = new System.Drawing.Size(125, 23);
            this.nudRegisterTimeMM.TabIndex = 363;
            this.nudRegisterTimeMM.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRegisterTimeMM.Value = new decimal(new int[] { 89, 0, 0, 0 });
            this.nudRegisterTimeMM.Visible = false;
            // 
            // nudAddressTime
            // 
            this.nudAddressTime.Enabled = false;
            this.nudAddressTime.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudAddressTime.Location = new System.Drawing.Point(518, 268);
            this.nudAddressTime.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudAddressTime.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.nudAddressTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressTime.Name = "nudAddressTime";
            this.nudAddressTime.Size = new System.Drawing.Size(125, 23);
            this.nudAddressTime.TabIndex = 362;
            this.nudAddressTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAddressTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressTime.Visible = false;
            // 
            // lblStatusTime
            // 
            this.lblStatusTime.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lblStatusTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStatusTime.Location = new System.Drawing.Point(360, 196);
            this.lblStatusTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatusTime.Name = "lblStatusTime";
            this.lblStatusTime.Size = new System.Drawing.Size(150, 28);
            this.lblStatusTime.TabIndex = 360;
            this.lblStatusTime.Text = "...";
            this.lblStatusTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label69.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label69.Location = new System.Drawing.Point(188, 55);
            this.label69.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(91, 13);
            this.label69.TabIndex = 359;
            this.label69.Text = "Size: 980; 500";
            this.label69.Visible = false;
            // 
            // lblStatusBurningValues
            // 
            this.lblStatusBurningValues.BackColor = System.Drawing.SystemColors.Control;
            this.lblStatusBurningValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.lblStatusBurningValues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStatusBurningValues.Location = new System.Drawing.Point(360, 132);
            this.lblStatusBurningValues.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatusBurningValues.Name = "lblStatusBurningValues";
            this.lblStatusBurningValues.Size = new System.Drawing.Size(150, 64);
            this.lblStatusBurningValues.TabIndex = 358;
            this.lblStatusBurningValues.Text = "...";
            this.lblStatusBurningValues.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblStatusBurning
            // 
            this.lblStatusBurning.BackColor = System.Drawing.Color.Gainsboro;
            this.lblStatusBurning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStatusBurning.Location = new System.Drawing.Point(360, 70);
            this.lblStatusBurning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatusBurning.Name = "lblStatusBurning";
            this.lblStatusBurning.Size = new System.Drawing.Size(150, 56);
            this.lblStatusBurning.TabIndex = 336;
            this.lblStatusBurning.Text = "Status";
            this.lblStatusBurning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel2.Controls.Add(this.btnCloseBurning);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 375);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(942, 52);
            this.panel2.TabIndex = 334;
            // 
            // btnCloseBurning
            // 
            this.btnCloseBurning.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.btnCloseBurning.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnCloseBurning.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnCloseBurning.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnCloseBurning.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseBurning.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCloseBurning.ForeColor = System.Drawing.Color.Black;
            this.btnCloseBurning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCloseBurning.Location = new System.Drawing.Point(360, 10);
            this.btnCloseBurning.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCloseBurning.Name = "btnCloseBurning";
            this.btnCloseBurning.Size = new System.Drawing.Size(150, 30);
            this.btnCloseBurning.TabIndex = 30;
            this.btnCloseBurning.Text = "Fechar";
            this.btnCloseBurning.UseVisualStyleBackColor = false;
            this.btnCloseBurning.Click += new System.EventHandler(this.btnCloseBurning_Click);
            // 
            // lblTitleBurning
            // 
            this.lblTitleBurning.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.lblTitleBurning.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitleBurning.ForeColor = System.Drawing.Color.White;
            this.lblTitleBurning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTitleBurning.Location = new System.Drawing.Point(18, 9);
            this.lblTitleBurning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitleBurning.Name = "lblTitleBurning";
            this.lblTitleBurning.Size = new System.Drawing.Size(412, 34);
            this.lblTitleBurning.TabIndex = 22;
            this.lblTitleBurning.Text = "Burning...";
            this.lblTitleBurning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCommandBurning
            // 
            this.lblCommandBurning.BackColor = System.Drawing.Color.Gainsboro;
            this.lblCommandBurning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCommandBurning.Location = new System.Drawing.Point(40, 70);
            this.lblCommandBurning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCommandBurning.Name = "lblCommandBurning";
            this.lblCommandBurning.Size = new System.Drawing.Size(312, 56);
            this.lblCommandBurning.TabIndex = 45;
            this.lblCommandBurning.Text = "Comando";
            this.lblCommandBurning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudRegisterStop
            // 
            this.nudRegisterStop.Enabled = false;
            this.nudRegisterStop.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudRegisterStop.Location = new System.Drawing.Point(651, 197);
            this.nudRegisterStop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudRegisterStop.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudRegisterStop.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRegisterStop.Name = "nudRegisterStop";
            this.nudRegisterStop.Size = new System.Drawing.Size(125, 23);
            this.nudRegisterStop.TabIndex = 44;
            this.nudRegisterStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRegisterStop.Value = new decimal(new int[] { 159, 0, 0, 0 });
            this.nudRegisterStop.Visible = false;
            // 
            // nudAddressStop
            // 
            this.nudAddressStop.Enabled = false;
            this.nudAddressStop.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudAddressStop.Location = new System.Drawing.Point(518, 197);
            this.nudAddressStop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudAddressStop.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.nudAddressStop.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressStop.Name = "nudAddressStop";
            this.nudAddressStop.Size = new System.Drawing.Size(125, 23);
            this.nudAddressStop.TabIndex = 43;
            this.nudAddressStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAddressStop.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressStop.Visible = false;
            // 
            // nudRegisterResetStart
            // 
            this.nudRegisterResetStart.Enabled = false;
            this.nudRegisterResetStart.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudRegisterResetStart.Location = new System.Drawing.Point(651, 164);
            this.nudRegisterResetStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudRegisterResetStart.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudRegisterResetStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRegisterResetStart.Name = "nudRegisterResetStart";
            this.nudRegisterResetStart.Size = new System.Drawing.Size(125, 23);
            this.nudRegisterResetStart.TabIndex = 42;
            this.nudRegisterResetStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRegisterResetStart.Value = new decimal(new int[] { 159, 0, 0, 0 });
            this.nudRegisterResetStart.Visible = false;
            // 
            // nudAddressResetStart
            // 
            this.nudAddressResetStart.Enabled = false;
            this.nudAddressResetStart.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudAddressResetStart.Location = new System.Drawing.Point(518, 164);
            this.nudAddressResetStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudAddressResetStart.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.nudAddressResetStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressResetStart.Name = "nudAddressResetStart";
            this.nudAddressResetStart.Size = new System.Drawing.Size(125, 23);
            this.nudAddressResetStart.TabIndex = 41;
            this.nudAddressResetStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAddressResetStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressResetStart.Visible = false;
            // 
            // nudValueStop
            // 
            this.nudValueStop.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudValueStop.Location = new System.Drawing.Point(784, 197);
            this.nudValueStop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudValueStop.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudValueStop.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudValueStop.Name = "nudValueStop";
            this.nudValueStop.Size = new System.Drawing.Size(125, 23);
            this.nudValueStop.TabIndex = 40;
            this.nudValueStop.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudValueStop.Value = new decimal(new int[] { 256, 0, 0, 0 });
            this.nudValueStop.Visible = false;
            // 
            // nudValueResetStart
            // 
            this.nudValueResetStart.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudValueResetStart.Location = new System.Drawing.Point(784, 164);
            this.nudValueResetStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudValueResetStart.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudValueResetStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudValueResetStart.Name = "nudValueResetStart";
            this.nudValueResetStart.Size = new System.Drawing.Size(125, 23);
            this.nudValueResetStart.TabIndex = 38;
            this.nudValueResetStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudValueResetStart.Value = new decimal(new int[] { 258, 0, 0, 0 });
            this.nudValueResetStart.Visible = false;
            // 
            // nudValueStart
            // 
            this.nudValueStart.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudValueStart.Location = new System.Drawing.Point(784, 132);
            this.nudValueStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudValueStart.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudValueStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudValueStart.Name = "nudValueStart";
            this.nudValueStart.Size = new System.Drawing.Size(125, 23);
            this.nudValueStart.TabIndex = 36;
            this.nudValueStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudValueStart.Value = new decimal(new int[] { 257, 0, 0, 0 });
            this.nudValueStart.Visible = false;
            // 
            // nudRegisterStart
            // 
            this.nudRegisterStart.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudRegisterStart.Location = new System.Drawing.Point(651, 132);
            this.nudRegisterStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudRegisterStart.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudRegisterStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRegisterStart.Name = "nudRegisterStart";
            this.nudRegisterStart.Size = new System.Drawing.Size(125, 23);
            this.nudRegisterStart.TabIndex = 35;
            this.nudRegisterStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudRegisterStart.Value = new decimal(new int[] { 159, 0, 0, 0 });
            this.nudRegisterStart.Visible = false;
            // 
            // nudAddressStart
            // 
            this.nudAddressStart.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.nudAddressStart.Location = new System.Drawing.Point(518, 132);
            this.nudAddressStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.nudAddressStart.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.nudAddressStart.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressStart.Name = "nudAddressStart";
            this.nudAddressStart.Size = new System.Drawing.Size(125, 23);
            this.nudAddressStart.TabIndex = 34;
            this.nudAddressStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudAddressStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudAddressStart.Visible = false;
            // 
            // lblValueBurning
            // 
            this.lblValueBurning.BackColor = System.Drawing.Color.Gainsboro;
            this.lblValueBurning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblValueBurning.Location = new System.Drawing.Point(784, 70);
            this.lblValueBurning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValueBurning.Name = "lblValueBurning";
            this.lblValueBurning.Size = new System.Drawing.Size(125, 56);
            this.lblValueBurning.TabIndex = 33;
            this.lblValueBurning.Text = "Valor";
            this.lblValueBurning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblValueBurning.Visible = false;
            // 
            // lblRegisterBurning
            // 
            this.lblRegisterBurning.AccessibleDescription = "";
            this.lblRegisterBurning.BackColor = System.Drawing.Color.Gainsboro;
            this.lblRegisterBurning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRegisterBurning.Location = new System.Drawing.Point(651, 70);
            this.lblRegisterBurning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRegisterBurning.Name = "lblRegisterBurning";
            this.lblRegisterBurning.Size = new System.Drawing.Size(125, 56);
            this.lblRegisterBurning.TabIndex = 32;
            this.lblRegisterBurning.Text = "Endereço do Modbus";
            this.lblRegisterBurning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRegisterBurning.Visible = false;
            // 
            // lblAddressBurning
            // 
            this.lblAddressBurning.BackColor = System.Drawing.Color.Gainsboro;
            this.lblAddressBurning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAddressBurning.Location = new System.Drawing.Point(518, 70);
            this.lblAddressBurning.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAddressBurning.Name = "lblAddressBurning";
            this.lblAddressBurning.Size = new System.Drawing.Size(125, 56);
            this.lblAddressBurning.TabIndex = 31;
            this.lblAddressBurning.Text = "Endereço do equipamento";
            this.lblAddressBurning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblAddressBurning.Visible = false;
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.MintCream;
            this.btnStop.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnStop.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnStop.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStop.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnStop.ForeColor = System.Drawing.Color.Black;
            this.btnStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnStop.Location = new System.Drawing.Point(40, 197);
            this.btnStop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(312, 26);
            this.btnStop.TabIndex = 29;
            this.btnStop.Text = "Parar o modo burning";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnResetStart
            // 
            this.btnResetStart.BackColor = System.Drawing.Color.MintCream;
            this.btnResetStart.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnResetStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnResetStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnResetStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetStart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnResetStart.ForeColor = System.Drawing.Color.Black;
            this.btnResetStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnResetStart.Location = new System.Drawing.Point(40, 164);
            this.btnResetStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnResetStart.Name = "btnResetStart";
            this.btnResetStart.Size = new System.Drawing.Size(312, 26);
            this.btnResetStart.TabIndex = 28;
            this.btnResetStart.Text = "Zerar/Iniciar o modo burning";
            this.btnResetStart.UseVisualStyleBackColor = false;
            this.btnResetStart.Click += new System.EventHandler(this.btnResetStart_Click);
            // 
            // btnStart
            // 
            this.btnStart.BackColor = System.Drawing.Color.MintCream;
            this.btnStart.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnStart.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.btnStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.btnStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStart.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnStart.ForeColor = System.Drawing.Color.Black;
            this.btnStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnStart.Location = new System.Drawing.Point(40, 132);
            this.btnStart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(312, 26);
            this.btnStart.TabIndex = 27;
            this.btnStart.Text = "Iniciar o modo burning";
            this.btnStart.UseVisualStyleBackColor = false;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(57)))), ((int)(((byte)(85)))));
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(942, 52);
            this.panel1.TabIndex = 333;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(4, 55);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 335;
            this.label10.Text = "Size: 700; 500";
            this.label10.Visible = false;
            // 
            // FormBurning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1057, 507);
            this.Controls.Add(this.pnlBurning);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormBurning";
            this.Text = "Burning";
            this.Load += new System.EventHandler(this.FormBurning_Load);
            this.pnlBurning.ResumeLayout(false);
            this.pnlBurning.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeHH)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterTimeMM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressTime)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterResetStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressResetStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueResetStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudValueStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRegisterStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAddressStart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlBurning;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnCloseBurning;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.NumericUpDown nudRegisterTimeDD;
        private System.Windows.Forms.NumericUpDown nudRegisterTimeHH;
        private System.Windows.Forms.NumericUpDown nudRegisterTimeMM;
        private System.Windows.Forms.NumericUpDown nudAddressTime;
        private System.Windows.Forms.Label lblStatusTime;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label lblStatusBurningValues;
        private System.Windows.Forms.Label lblStatusBurning;
        private System.Windows.Forms.Label lblTitleBurning;
        private System.Windows.Forms.Label lblCommandBurning;
        private System.Windows.Forms.NumericUpDown nudRegisterStop;
        private System.Windows.Forms.NumericUpDown nudAddressStop;
        private System.Windows.Forms.NumericUpDown nudRegisterResetStart;
        private System.Windows.Forms.NumericUpDown nudAddressResetStart;
        private System.Windows.Forms.NumericUpDown nudValueStop;
        private System.Windows.Forms.NumericUpDown nudValueResetStart;
        private System.Windows.Forms.NumericUpDown nudValueStart;
        private System.Windows.Forms.NumericUpDown nudRegisterStart;
        private System.Windows.Forms.NumericUpDown nudAddressStart;
        private System.Windows.Forms.Label lblValueBurning;
        private System.Windows.Forms.Label lblRegisterBurning;
        private System.Windows.Forms.Label lblAddressBurning;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnResetStart;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label10;
    }
}
