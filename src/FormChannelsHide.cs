/*
 * Event handlers for a register test panel. They send values to a device one register at a time
 * through Command06_WriteRegister and read registers back through DisplayValuesOnlyOnce and
 * UpdateValues_DisplayValues. Each write is addressed through the static iAddress, iStartRegister
 * and iLengthOrValue fields, which every handler loads from its own numeric controls just before
 * the call. Success is judged from the shared bAnswer flag, cleared before a write and tested
 * after it. Enabling the ID or the key test is confirmed from grid row 159, column 5, and swaps
 * the main polling settings for a fixed block starting at register 93. The SET, ESC and AUp
 * handlers each run a press, read-back and release cycle, store pass or fail in iVectorPass, and
 * btnCloseBtn copies those results into dtChecklistOfAll.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Data;           //Agregado DataTable
using System.Data.SqlClient;
using System.Data.OleDb;
using MySql.Data.MySqlClient;

namespace appWelriRa
{
	public partial class FormChannels : Form
	{
		/// <summary>
		/// Error sound played each time a key test reads back a value outside 4, 5 and 6. It is
		/// built once per form from an embedded wave resource.
		/// </summary>
		public System.Media.SoundPlayer spErrorAliens = new System.Media.SoundPlayer(Properties.Resources.Waves_Error_Aliens);

		/// <summary>
		/// Device address for the next Command06_WriteRegister call. Being static, it is shared by
		/// every instance of the form, so each handler reloads it right before each write.
		/// </summary>
		private static int iAddress;
		/// <summary>
		/// Register number for the next write, loaded alongside iAddress from the handler's own
		/// register control.
		/// </summary>
		private static int iStartRegister;
		/// <summary>
		/// Value written by the next Command06_WriteRegister call. For the reads in this file, the
		/// same name is passed as the register count.
		/// </summary>
		private static int iLengthOrValue;

		/// <summary>
		/// Register grid. Column 5 holds the value read back for each register. The handlers select
		/// row (register - 1), so row 159 is the status register at number 160 in that numbering.
		/// </summary>
		private System.Windows.Forms.DataGridView dgvRegisters;

		/// <summary>
		/// Main polling settings: device address, first register, register count, timeout and poll
		/// time. The enable handlers save these into the ...Old fields and overwrite them, and
		/// btnIDDisable puts them back.
		/// </summary>
		private System.Windows.Forms.NumericUpDown nudLength;
		private System.Windows.Forms.NumericUpDown nudStartRegister;
		private System.Windows.Forms.NumericUpDown nudAddress;
		private System.Windows.Forms.NumericUpDown nudTimeout;
		private System.Windows.Forms.NumericUpDown nudPollTime;
		/// <summary>
		/// Receive and transmit log panels. Each one keeps its clear button pinned to its top-right
		/// corner through the SizeChanged handlers below.
		/// </summary>
		private System.Windows.Forms.Panel pnlRX;
		private System.Windows.Forms.Panel pnlTX;
		private System.Windows.Forms.Button btnClearRX;
		private System.Windows.Forms.Button btnClearTX;
        private Panel pnlButtons;
        private NumericUpDown nudSerialNumber;
        private DateTimePicker dtpCalibrationDate;
        private NumericUpDown nudValueIDDisable;
        private NumericUpDown nudRegisterIDDisable;
        private NumericUpDown nudAddressDisable;
        private Button btnDisabledID;
        /// <summary>
        /// Address and register for the two 16-bit halves of the serial number, written one after
        /// the other by btnSerialNumber_Click.
        /// </summary>
        private NumericUpDown nudRegisterIDNSMSB;
        private NumericUpDown nudAddressIDNSMSB;
        private NumericUpDown nudRegisterIDNSLSB;
        private NumericUpDown nudAddressIDNSLSB;
        private Button btnSerialNumber;
        /// <summary>
        /// Address and register for the day, month and year of the calibration date. The address
        /// controls are kept equal to nudAddressEnabled by nudAddressIDEnable_ValueChanged.
        /// </summary>
        private NumericUpDown nudRegisterIDYear;
        private NumericUpDown nudAddressIDYear;
        private NumericUpDown nudRegisterIDMonth;
        private NumericUpDown nudAddressIDMonth;
        private NumericUpDown nudRegisterIDDay;
        private NumericUpDown nudAddressIDDay;
        private NumericUpDown nudValueIDEnabled;
        private NumericUpDown nudRegisterIDEnabled;
        private NumericUpDown nudAddressEnabled;
        private Button btnCalibrationDate;
        private Button btnEnabledID;
        private Button btnADw;
        private Button btnAUp;
        /// <summary>
        /// Each key test uses two address/register/value groups. Group 1 is the register written to
        /// press and release the key. Group 2 is the register read back to confirm the press, which
        /// is then written with 1.
        /// </summary>
        private NumericUpDown nudRegisterAUp2;
        private NumericUpDown nudAddressAUp1;
        private NumericUpDown nudRegisterESC2;
        private NumericUpDown nudAddressESC1;
        private NumericUpDown nudRegisterSET2;
        private NumericUpDown nudAddressSET1;
        private Button btnESC;
        private Button btnSET;
        private NumericUpDown nudValueEnableBtn;
        private NumericUpDown nudValueAUp1;
        private NumericUpDown nudValueESC1;
        private NumericUpDown nudValueSET1;
        private NumericUpDown nudRegisterAUp1;
        private NumericUpDown nudRegisterESC1;
        private NumericUpDown nudRegisterSET1;
        private NumericUpDown nudRegisterEnableBtn0;
        private NumericUpDown nudAddressEnableBtn;
        private NumericUpDown nudValueAUp2;
        private NumericUpDown nudValueESC2;
        private NumericUpDown nudValueSET2;
        private Label lblStatusAUp;
        private Label lblStatusESC;
        private Label lblStatusSET;
        private NumericUpDown nudAddressAUp2;
        private NumericUpDown nudAddressESC2;
        private NumericUpDown nudAddressSET2;
        /// <summary>
        /// Button for the grouped key test. It is shown only when chkAgroup is checked at the
        /// moment the key test is enabled.
        /// </summary>
        private Button btnAgroup;
        private Label lblStatusDisabledID;
        private Label lblStatusEnabledID;
        private CheckBox chkAgroup;
        /// <summary>
        /// Number of press cycles per key when chkAgroup is unchecked. When it is checked, exactly
        /// one cycle runs.
        /// </summary>
        private NumericUpDown nudNumberOfTimesButtons;
        /// <summary>
        /// When checked, each confirmed press is followed by a second press using the key's group-2
        /// value, then a release.
        /// </summary>
        private RadioButton rdbReturnTheLeverAdvanceYes;


        /// <summary>
        /// Closes the key-test panel after copying the results into the checklist's first row. The
        /// indices copied are 7, 5, 3 and 1: SET writes 7, ESC writes 5 and AUp writes 3.
        /// </summary>
        private void btnCloseBtn_Click(object sender, EventArgs e)
        {
            // The empty catch swallows any failure. If dtChecklistOfAll has no row, for example,
            // the first assignment throws and the panel is left visible and in place.
            try 
            { 
            dtChecklistOfAll.Rows[0]["pr_button1"] = iVectorPass[7];
            dtChecklistOfAll.Rows[0]["pr_button2"] = iVectorPass[5];
            dtChecklistOfAll.Rows[0]["pr_button3"] = iVectorPass[3];
            dtChecklistOfAll.Rows[0]["pr_button4"] = iVectorPass[1];
            // Moves the panel to (1, 350), resizes it to 1006 × 46, then hides it behind the other
            // controls.
            pnlButtons.Location = new Point(1, 350);
            pnlButtons.Size = new Size(1006, 46);
            pnlButtons.Visible = false;
            pnlButtons.SendToBack();
            // Reopens the serial port if it is closed, and only then clears iSectionForTimeout.
            if (!mySerialPort.IsOpen) UpdateSerialPort();
                iSectionForTimeout = 0;
            }
            catch { }
        }

        private void pnlTX_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the clear button 36 pixels in from the panel's right edge. For a
            // 400-pixel-wide panel, the button sits at x = 364, y = 2.
            btnClearTX.Location = new System.Drawing.Point(pnlTX.Size.Width - 36, 2);
        }

        private void pnlRX_SizeChanged(object sender, EventArgs e)
        {
            btnClearRX.Location = new System.Drawing.Point(pnlRX.Size.Width - 36, 2);
        }

        /// <summary>
        /// Writes the ID-enable value and then reads the status register to decide which ID
        /// controls to unlock. The read value is expected to be 50 when the enable took effect.
        /// </summary>
        private void btnIDEnable_Click(object sender, EventArgs e)
        {
            // The port is reopened only when closed, so the write below always has an open port to
            // use.
            if(!mySerialPort.IsOpen) UpdateSerialPort();
            iAddress = (int)nudAddressEnabled.Value;
            iStartRegister = (int)nudRegisterIDEnabled.Value;
            iLengthOrValue = (int)nudValueIDEnabled.Value;
            // The result is not read from bAnswer here. It is taken from the grid cell below, so
            // this write is not retried.
            Command06_WriteRegister(sender);
            // The cast unboxes the cell value, which must be a boxed UInt16, otherwise it throws
            // InvalidCastException.
            if( (UInt16)dgvRegisters.Rows[159].Cells[5].Value == 50 ) //bloqueio da Enable
            {
                // Sets a 1 poll time and 300 timeout, then calls UpdateSerialPort unconditionally
                // so those settings are applied before the read that follows.
                nudPollTime.Value = 1;
                nudTimeout.Value = 300;
				UpdateSerialPort();
                // Reads 100 registers from 61 on address 1, which is registers 61 to 160. This
                // refreshes the status row 159 along with the ID fields shown by
                // UpdateValuesCalibrationTestIDOnly.
                iAddress = 1;
                iStartRegister = 61;
                iLengthOrValue = 100;
                UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue);
                UpdateValuesCalibrationTestIDOnly();
                btnEnabledID.Enabled = false;
                btnDisabledID.Enabled = true;
                // Both status labels always show the same state. The date and serial-number
                // buttons are unlocked only while the ID is enabled.
                lblStatusEnabledID.ForeColor = System.Drawing.Color.Green;
                lblStatusEnabledID.Text = "Habilitado";
                lblStatusDisabledID.ForeColor = System.Drawing.Color.Green;
                lblStatusDisabledID.Text = "Habilitado";
                btnCalibrationDate.Enabled = true;
                btnSerialNumber.Enabled = true;
            }
            else
            {
                btnEnabledID.Enabled = true;
                btnDisabledID.Enabled = false;
                lblStatusEnabledID.ForeColor = System.Drawing.Color.Red;
                lblStatusEnabledID.Text = "Desabilitado";
                lblStatusDisabledID.ForeColor = System.Drawing.Color.Red;
                lblStatusDisabledID.Text = "Desabilitado";
                btnCalibrationDate.Enabled = false;
                btnSerialNumber.Enabled = false;
            }
            // The settings are saved only once: while bDataBlocked is set, a second enable does
            // not overwrite the saved values. Because this block runs after the one above, the
            // saved timeout and poll time are the 300 and 1 just set there.
            if (!bDataBlocked && (UInt16)dgvRegisters.Rows[159].Cells[5].Value == 50 ) //bloqueio da Enable
            {
                bDataBlocked = true;
                iAddressOld = (int)nudAddress.Value;
                iTimeOutOld = (int)nudTimeout.Value;
                iPollTimeOld = (int)nudPollTime.Value;
                iStartRegisterOld = (int)nudStartRegister.Value;
                iLengthOld = (int)nudLength.Value;
                // Polls address 1, registers 93 to 96 (start 93, count 4). SET, ESC and AUp later
                // read their results from 93, 94 and 95.
                nudAddress.Value = 1;
                nudTimeout.Value = 300;
                nudPollTime.Value = 2;
                nudStartRegister.Value = 93;
                nudLength.Value = 4;
            }
            // Selects the grid row for the start register. Rows are zero-based, so start 93
            // selects row 92.
            dgvRegisters.Rows[(int)nudStartRegister.Value - 1].Cells[5].Selected = true;
        }

        /// <summary>
        /// Writes the ID-disable value and sets the controls from the status register in the same
        /// way as the enable handler. The test is inverted, so anything other than 50 counts as
        /// disabled.
        /// </summary>
        private void btnIDDisable_Click(object sender, EventArgs e)
        {
            iAddress = (int)nudAddressDisable.Value;
            iStartRegister = (int)nudRegisterIDDisable.Value;
            iLengthOrValue = (int)nudValueIDDisable.Value;
            // Unlike the enable handler, this one does not reopen a closed port before writing.
            Command06_WriteRegister(sender);
            if ((UInt16)dgvRegisters.Rows[159].Cells[5].Value != 50) //bloqueio da Enable
            {
                btnEnabledID.Enabled = true;
                btnDisabledID.Enabled = false;
                lblStatusEnabledID.ForeColor = System.Drawing.Color.Red;
                lblStatusEnabledID.Text = "Desabilitado";
                lblStatusDisabledID.ForeColor = System.Drawing.Color.Red;
                lblStatusDisabledID.Text = "Desabilitado";
                btnCalibrationDate.Enabled = false;
                btnSerialNumber.Enabled = false;
            }
            else
            {
                btnEnabledID.Enabled = false;
                btnDisabledID.Enabled = true;
                lblStatusEnabledID.ForeColor = System.Drawing.Color.Green;
                lblStatusEnabledID.Text = "Habilitado";
                lblStatusDisabledID.ForeColor = System.Drawing.Color.Green;
                lblStatusDisabledID.Text = "Habilitado";
                btnCalibrationDate.Enabled = true;
                btnSerialNumber.Enabled = true;
            }
            // Puts back the main polling settings saved at enable time and clears the flag, so the
            // next enable saves them again.
            if (bDataBlocked )
            {
                bDataBlocked = false;
                nudAddress.Value = iAddressOld;
                nudTimeout.Value = iTimeOutOld;
                nudPollTime.Value = iPollTimeOld;
                nudStartRegister.Value = iStartRegisterOld;
                nudLength.Value = iLengthOld;
            }
            // Selects row iStartRegisterOld, one row below the row the enable handlers select for
            // the same register (start - 1). This runs even when nothing was restored, using the
            // last saved value.
            dgvRegisters.Rows[(int)iStartRegisterOld].Cells[5].Selected = true;
        }

        /// <summary>
        /// Writes the calibration date as three registers (day, month, two-digit year), then reads
        /// three registers back from the day register to show the result.
        /// </summary>
        private void btnCalibrationDate_Click(object sender, EventArgs e)
        {
            int iCounter = 0;
            bool bEnd = false;

            // The date is written as dd/MM/yyyy whatever the culture and split on sSeparators2:
            // day is field 0, month field 1 and the four-digit year field 2.
            string sDate = dtpCalibrationDate.Value.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
            // Convert.ToInt16 turns leading-zero fields such as "08" into 8.
            string[] sVector = sDate.Split(sSeparators2);

            // Each field is written by one pass of the loop. Once the retry budget runs out, bEnd
            // stops the remaining fields from being written.
            for (int i = 0; i < 3; i++)
            {
                if (i == 0)
                {
                    iAddress = (int)nudAddressIDDay.Value;
                    iStartRegister = (int)nudRegisterIDDay.Value;
                    iLengthOrValue = Convert.ToInt16(sVector[0]);
                }
                if (i == 1)
                {
                    iAddress = (int)nudAddressIDMonth.Value;
                    iStartRegister = (int)nudRegisterIDMonth.Value;
                    iLengthOrValue = Convert.ToInt16(sVector[1]);
                }
                if (i == 2)
                {
                    iAddress = (int)nudAddressIDYear.Value;
                    iStartRegister = (int)nudRegisterIDYear.Value;
                    // Only the last two digits of the four-digit year are written, so the register
                    // holds 0 to 99.
                    iLengthOrValue = Convert.ToInt16(sVector[2].Substring(2, 2));
                }
                // iCounter is not reset between fields, so all three writes share six attempts in
                // total. A failure at iCounter 5 sets bEnd.
                while (true)
                {
                    bAnswer = false;
                    Command06_WriteRegister(sender);
                    if (bAnswer) 
                    { 
                        bAnswer = false; 
                        break; 
                    }                
                    if (iCounter >= 5) 
                    { 
                        bEnd = true; 
                        break; 
                    }
                    iCounter++;
                }
                if (bEnd) { break; }
            }
            // The count of 3 assumes day, month and year sit in consecutive registers starting at
            // the day register.
            iAddress = (int)nudAddressIDDay.Value;
            iStartRegister = (int)nudRegisterIDDay.Value;
            iLengthOrValue = 3;
            UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue);
            UpdateValuesCalibrationTestIDOnly();
        }

        /// <summary>
        /// Splits the 32-bit serial number into two 16-bit registers and writes each with up to six
        /// attempts shared by both writes, then refreshes the ID display.
        /// </summary>
        private void btnSerialNumber_Click(object sender, EventArgs e)
        {
            int iCounter = 0;
            bool bEnd = false;

            // The number is turned into a 32-character binary string padded with leading zeros.
            // The cast from the control's decimal value throws if the value does not fit in a
            // UInt32.
            string sBinary32 = Convert.ToString((UInt32)nudSerialNumber.Value, 2).PadLeft(32, '0');
            // The first 16 characters are the upper half of the number and go to the LSB controls.
            // For 70000 (0x00011170), iRegisterLSB is 1 and iRegisterMSB is 0x1170, which is 4464.
            int iRegisterLSB = Convert.ToUInt16(sBinary32.Substring(0, 16), 2);
            int iRegisterMSB = Convert.ToUInt16(sBinary32.Substring(16, 16), 2);

            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    iAddress = (int)nudAddressIDNSLSB.Value;
                    iStartRegister = (int)nudRegisterIDNSLSB.Value;
                    iLengthOrValue = (UInt16)iRegisterLSB;
                }
                if (i == 1)
                {
                    iAddress = (int)nudAddressIDNSMSB.Value;
                    iStartRegister = (int)nudRegisterIDNSMSB.Value;
                    iLengthOrValue = (UInt16)iRegisterMSB;
                }
                while (true)
                {
                    bAnswer = false;
                    Command06_WriteRegister(sender);
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                    if (iCounter >= 5)
                    {
                        bEnd = true;
                        break;
                    }
                    iCounter++;
                }
                if (bEnd) { break; }
            }
            UpdateValuesCalibrationTestIDOnly();
        }

        /// <summary>
        /// Copies the enable address into the five date and serial-number address controls, so
        /// every ID write goes to the same device as the enable.
        /// </summary>
        private void nudAddressIDEnable_ValueChanged(object sender, EventArgs e)
        {
            nudAddressIDDay.Value = nudAddressIDMonth.Value = nudAddressIDYear.Value = nudAddressEnabled.Value;
            nudAddressIDNSMSB.Value = nudAddressIDNSLSB.Value = nudAddressEnabled.Value;
        }

        /// <summary>
        /// Writes the key-test enable value and, when the status register reads 10, prepares and
        /// unlocks the key-test buttons. Either way, it then switches polling to registers 93 to
        /// 96.
        /// </summary>
        private void btnEnableBtn_Click(object sender, EventArgs e)
        {
            
            if (!mySerialPort.IsOpen) UpdateSerialPort();
            iAddress = (int)nudAddressEnableBtn.Value;
            iStartRegister = (int)nudRegisterEnableBtn0.Value;
            iLengthOrValue = (int)nudValueEnableBtn.Value;
            Command06_WriteRegister(sender);
            // A status value of 10 in the same grid cell, row 159, means the key test mode was
            // accepted. This is a different value from the ID-enable check, which uses 50.
            if ((UInt16)dgvRegisters.Rows[159].Cells[5].Value == 10) //bloqueio da Enable Btn
            {
                // In grouped mode only btnAgroup is moved to (370, 161), shown and enabled, and
                // the four single-key buttons keep their current Enabled state. Otherwise
                // btnAgroup is parked at (858, 161) and hidden, and the four keys are enabled.
                PreparationForTheButtonsTests(sender, e);
                
                if (chkAgroup.Checked)
                {
                    btnAgroup.Location = new System.Drawing.Point(370, 161);
                    btnAgroup.Visible = true;
                    btnAgroup.BringToFront();
                    btnAgroup.Enabled = true;
                }
                else
                {
                    btnAgroup.Location = new System.Drawing.Point(858, 161);
                    btnAgroup.Visible = false;
                    btnAgroup.SendToBack();
                    btnSET.Enabled = true;
                    btnESC.Enabled = true;
                    btnAUp.Enabled = true;
                    btnADw.Enabled = true;
                }
            }
            else
            {
                btnSET.Enabled = false;
                btnESC.Enabled = false;
                btnAUp.Enabled = false;
                btnADw.Enabled = false;
                btnAgroup.Enabled = false;
            }
            // Unlike the ID enable, this swap does not depend on the status value: it runs
            // whenever the settings are not already saved.
            if (!bDataBlocked)
            {
                bDataBlocked = true;
                iAddressOld = (int)nudAddress.Value;
                iTimeOutOld = (int)nudTimeout.Value;
                iPollTimeOld = (int)nudPollTime.Value;
                iStartRegisterOld = (int)nudStartRegister.Value;
                iLengthOld = (int)nudLength.Value;
                nudAddress.Value = 1;
                nudTimeout.Value = 300;
                nudPollTime.Value = 2;
                nudStartRegister.Value = 93;
                nudLength.Value = 4;
            }
            dgvRegisters.Rows[(int)nudStartRegister.Value - 1].Cells[5].Selected = true;
        }

        /// <summary>
        /// Runs the SET key test: it presses the key by writing a register, reads a confirmation
        /// register, releases the key, and then reads register 93 on address 1 for the final pass
        /// or fail.
        /// </summary>
        private void btnSET_Click(object sender, EventArgs e)
        {
            UInt16[] uaaMsg = new UInt16[125];
            int iCounter1 = 0;
            int iCounter0 = 0;
            string sMessage = string.Empty;

            // Key 0 holds the press value, and key 1 holds the value for the optional second
            // press.
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            dictionary.Add(0, (int)nudValueSET1.Value);
            dictionary.Add(1, (int)nudValueSET2.Value);
            dictionary.Add(2, 0);
            bool bTeste = false;

            bool bEnd = false;
            // bContinuePass is a field. It is set true here and cleared by the pass-count check
            // below.
            bContinuePass = true;
            // With chkAgroup checked, exactly one pass runs. Otherwise passes run until iCounter0
            // exceeds the count. With a count of 3, passes 1 to 3 run and the 4th check ends the
            // loop. A count of 0 runs no pass.
            while (bContinuePass)
            {
                iCounter0++;
                if (chkAgroup.Checked)
                {
                    bContinuePass = false;
                }
                else
                {
                    if (iCounter0 > (int)nudNumberOfTimesButtons.Value)
                    {
                        bContinuePass = false;
                        // continue goes straight to the while test, which now fails, so the loop
                        // ends without another press.
                        continue;
                    }
                }
                iCounter1 = 0;
                // Press: writes the group-1 value up to seven times (iCounter1 0 to 6) until
                // bAnswer is set. If none is confirmed, bEnd aborts the test before anything is
                // read.
                while (true)
                {
                    iMyTurn = 1;
                    bAnswer = false;
                    iAddress = (int)nudAddressSET1.Value;
                    iStartRegister = (int)nudRegisterSET1.Value;
                    iLengthOrValue = dictionary[0];
                    Command06_WriteRegister(sender);
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                    if (iCounter1 > 5)
                    {
                        bEnd = true;
                        break;
                    }
                    iCounter1++;
                }
                if (bEnd) { break; }
                iCounter1 = 0;

                // Each round waits 500 ms, reads the confirmation register once, releases the key,
                // and then checks the value that was read.
                while (true)
                {
                    Thread.Sleep(500);
                    iAddress = (int)nudAddressSET2.Value;
                    iStartRegister = (int)nudRegisterSET2.Value;
                    iLengthOrValue = 1;
                    uaaMsg = new UInt16[125];
                    uaaMsg = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                    int iCounter00 = 0;

                    // Release: writes 0 to the press register with up to seven attempts 100 ms
                    // apart. A failed release only sets bEnd, which is checked after the read-back
                    // decision.
                    while (true)
                    {
                        Thread.Sleep(100);
                        bAnswer = false;
                        iAddress = (int)nudAddressSET1.Value;
                        iStartRegister = (int)nudRegisterSET1.Value;
                        iLengthOrValue = 0;
                        Command06_WriteRegister(sender);
                        if (bAnswer)
                        {
                            bAnswer = false;
                            break;
                        }
                        if (iCounter00 > 5)
                        {
                            bEnd = true;
                            break;
                        }
                        iCounter00++;
                    }

                    // The condition is true for 4, 5 or 6. On success, 1 is written to the
                    // confirmation register, bTeste records the confirmed press, and the read loop
                    // ends.
                    if (!(uaaMsg[0] != 4 && uaaMsg[0] != 5) || uaaMsg[0] == 6)
                    {
                        int iCounter000 = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressSET2.Value;
                            iStartRegister = (int)nudRegisterSET2.Value;
                            iLengthOrValue = 1;
                            // The confirmation control is passed as the sender here instead of the
                            // clicked button.
                            Command06_WriteRegister(nudAddressSET2);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter000 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter000++;
                        }
                        bTeste = true;
                        break;
                    }
                    else
                    {
                        // Wrong value: the error sound plays and the read is retried. Counting
                        // from 0, the seventh wrong read (iCounter1 = 6) sends a final release and
                        // ends the test.
                        spErrorAliens.Play();
                        if (iCounter1 > 5)
                        {
                            int iCounter000 = 0;
                            while (true)
                            {
                                Thread.Sleep(100);
                                bAnswer = false;
                                iAddress = (int)nudAddressSET1.Value;
                                iStartRegister = (int)nudRegisterSET1.Value;
                                iLengthOrValue = 0;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    bAnswer = false;
                                    break;
                                }
                                if (iCounter000 > 5)
                                {
                                    bEnd = true;
                                    break;
                                }
                                iCounter000++;
                            }

                            bEnd = true;
                            break;
                        }
                        else
                        {
                            iCounter1++;
                        }
                    }

                }
                // Second press: runs only if the last read-back was confirmed. It writes the
                // group-2 value to the press register and then releases with 0, each with up to
                // seven attempts.
                if (rdbReturnTheLeverAdvanceYes.Checked)
                {
                    iCounter1 = 0;
                    if (bTeste)
                    {
                        bTeste = false;
                        Thread.Sleep(100);
                        while (true)
                        {
                            bAnswer = false;
                            iAddress = (int)nudAddressSET1.Value;
                            iStartRegister = (int)nudRegisterSET1.Value;
                            iLengthOrValue = dictionary[1];
                            Command06_WriteRegister(sender);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter1 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter1++;
                        }
                        iCounter1 = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressSET1.Value;
                            iStartRegister = (int)nudRegisterSET1.Value;
                            iLengthOrValue = 0;
                            Command06_WriteRegister(sender);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter1 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter1++;
                        }
                    }
                    if (bEnd) { break; }
                }
                // Any retry budget that ran out ends all passes. In grouped mode, the cleared
                // bContinuePass ends the loop after the first pass.
                if (bEnd) { break; }
                if (!bContinuePass) { break; }
            }

            // The final result is read from register 93 on address 1. A value of 0 or 2 records
            // failure (2) and 1 records pass (1) in iVectorPass[7]. Any other value leaves the
            // previous entry unchanged.
            uaaMsg = UpdateValues_DisplayValues(1, 93, 1);
            if (uaaMsg[0] == 0 || uaaMsg[0] == 2)
                iVectorPass[7] = 2;
            if (uaaMsg[0] == 1)
                iVectorPass[7] = 1;
            // iMyTurn is set to 1 during every press and to 2 once the result is stored.
            iMyTurn = 2;

            if (iVectorPass[7] == 2)
            {
                // Invoke runs each label update on the thread that owns the label, so these
                // updates also work when this method runs off the UI thread.
                lblStatusSET.Invoke((Action)(() => lblStatusSET.ForeColor = Color.Red));
                lblStatusSET.Invoke((Action)(() => lblStatusSET.Text = "Falha"));
                lblStatusSET.Invoke((Action)(() => lblStatusSET.Refresh()));
            }
            if (iVectorPass[7] == 1)
            {
                lblStatusSET.Invoke((Action)(() => lblStatusSET.ForeColor = Color.Lime));
                lblStatusSET.Invoke((Action)(() => lblStatusSET.Text = "Aprovado"));
                lblStatusSET.Invoke((Action)(() => lblStatusSET.Refresh()));
            }
            // Waits 500 ms after showing the result before returning.
            Thread.Sleep(500);
        }

        /// <summary>
        /// Runs the ESC key test. It follows the same press, read-back and release cycle as SET,
        /// but uses the ESC controls, reads its result from register 94, and stores it in
        /// iVectorPass[5].
        /// </summary>
        private void btnESC_Click(object sender, EventArgs e)
        {

            UInt16[] uaaMsg = new UInt16[125];
            int iCounter1 = 0;
            int iCounter0 = 0;
            string sMessage = string.Empty;

            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            dictionary.Add(0, (int)nudValueESC1.Value);
            dictionary.Add(1, (int)nudValueESC2.Value);
            dictionary.Add(2, 0);
            bool bTeste = false;
            bool bEnd = false;
            bContinuePass = true;
            // One pass when chkAgroup is checked, otherwise nudNumberOfTimesButtons passes.
            while (bContinuePass)
            {
                iCounter0++;
                if (chkAgroup.Checked)
                {
                    bContinuePass = false;
                }
                else
                {
                    if (iCounter0 > (int)nudNumberOfTimesButtons.Value)
                    {
                        bContinuePass = false;
                        continue;
                    }
                }
                iCounter1 = 0;
                // Press with up to seven attempts. Failure aborts the test before any read-back.
                while (true)
                {
                    iMyTurn = 1;
                    bAnswer = false;
                    iAddress = (int)nudAddressESC1.Value;
                    iStartRegister = (int)nudRegisterESC1.Value;
                    iLengthOrValue = dictionary[0];
                    Command06_WriteRegister(sender);
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                    if (iCounter1 > 5)
                    {
                        bEnd = true;
                        break;
                    }
                    iCounter1++;
                }
                if (bEnd) { break; }
                iCounter1 = 0;

                while (true)
                {
                    Thread.Sleep(500);
                    iAddress = (int)nudAddressESC2.Value;
                    iStartRegister = (int)nudRegisterESC2.Value;
                    iLengthOrValue = 1;
                    uaaMsg = new UInt16[125];
                    // A single read of one confirmation register, taken 500 ms after the press.
                    // The release below follows whatever value was read.
                    uaaMsg = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                    int iCounter00 = 0;

                    while (true)
                    {
                        Thread.Sleep(100);
                        bAnswer = false;
                        iAddress = (int)nudAddressESC1.Value;
                        iStartRegister = (int)nudRegisterESC1.Value;
                        iLengthOrValue = 0;
                        Command06_WriteRegister(sender);
                        if (bAnswer)
                        {
                            bAnswer = false;
                            break;
                        }
                        if (iCounter00 > 5)
                        {
                            bEnd = true;
                            break;
                        }
                        iCounter00++;
                    }

                    // Accepts 4, 5 or 6. It then writes 1 to the confirmation register, with the
                    // ESC confirmation control as sender.
                    if (!(uaaMsg[0] != 4 && uaaMsg[0] != 5) || uaaMsg[0] == 6)
                    {
                        int iCounter000 = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressESC2.Value;
                            iStartRegister = (int)nudRegisterESC2.Value;
                            iLengthOrValue = 1;
                            Command06_WriteRegister(nudAddressESC2);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter000 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter000++;
                        }
                        bTeste = true;
                        break;
                    }
                    else
                    {
                        // The seventh wrong value in a row sends a last release and sets bEnd,
                        // which skips the remaining passes.
                        spErrorAliens.Play();
                        if (iCounter1 > 5)
                        {
                            int iCounter000 = 0;
                            while (true)
                            {
                                Thread.Sleep(100);
                                bAnswer = false;
                                iAddress = (int)nudAddressESC1.Value;
                                iStartRegister = (int)nudRegisterESC1.Value;
                                iLengthOrValue = 0;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    bAnswer = false;
                                    break;
                                }
                                if (iCounter000 > 5)
                                {
                                    bEnd = true;
                                    break;
                                }
                                iCounter000++;
                            }

                            bEnd = true;
                            break;
                        }
                        else
                        {
                            iCounter1++;
                        }
                    }

                }
                // Optional second press with the group-2 value followed by a release, only after a
                // confirmed read-back.
                if (rdbReturnTheLeverAdvanceYes.Checked)
                {
                    iCounter1 = 0;
                    if (bTeste)
                    {
                        bTeste = false;
                        Thread.Sleep(100);
                        while (true)
                        {
                            bAnswer = false;
                            iAddress = (int)nudAddressESC1.Value;
                            iStartRegister = (int)nudRegisterESC1.Value;
                            iLengthOrValue = dictionary[1];
                            Command06_WriteRegister(sender);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter1 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter1++;
                        }
                        iCounter1 = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressESC1.Value;
                            iStartRegister = (int)nudRegisterESC1.Value;
                            iLengthOrValue = 0;
                            Command06_WriteRegister(sender);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter1 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter1++;
                        }
                    }
                    if (bEnd) { break; }
                }
                if (bEnd) { break; }
                if (!bContinuePass) { break; }
            }

            // A value of 0 or 2 in register 94 stores failure and 1 stores pass. btnCloseBtn
            // copies this entry into pr_button2.
            uaaMsg = UpdateValues_DisplayValues(1, 94, 1);
            if (uaaMsg[0] == 0 || uaaMsg[0] == 2)
                iVectorPass[5] = 2;
            if (uaaMsg[0] == 1)
                iVectorPass[5] = 1;
            iMyTurn = 2;

            if (iVectorPass[5] == 2)
            {
                lblStatusESC.Invoke((Action)(() => lblStatusESC.ForeColor = Color.Red));
                lblStatusESC.Invoke((Action)(() => lblStatusESC.Text = "Falha"));
                lblStatusESC.Invoke((Action)(() => lblStatusESC.Refresh()));
            }
            if (iVectorPass[5] == 1)
            {
                lblStatusESC.Invoke((Action)(() => lblStatusESC.ForeColor = Color.Lime));
                lblStatusESC.Invoke((Action)(() => lblStatusESC.Text = "Aprovado"));
                lblStatusESC.Invoke((Action)(() => lblStatusESC.Refresh()));
            }
            Thread.Sleep(500);
        }

        /// <summary>
        /// Runs the AUp key test. It follows the same cycle as SET and ESC with the AUp controls,
        /// reads register 95, and stores the result in iVectorPass[3], which btnCloseBtn copies
        /// into pr_button3.
        /// </summary>
        private void btnAUp_Click(object sender, EventArgs e)
        {
            UInt16[] uaaMsg = new UInt16[125];
            int iCounter1 = 0;
            int iCounter0 = 0;
            string sMessage = string.Empty;

            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            dictionary.Add(0, (int)nudValueAUp1.Value);
            dictionary.Add(1, (int)nudValueAUp2.Value);
            dictionary.Add(2, 0);
            bool bTeste = false;
            bool bEnd = false;
            bContinuePass = true;
            // As in the other key tests, one pass in grouped mode, otherwise the configured number
            // of passes. bEnd from any exhausted retry ends the loop early.
            while (bContinuePass)
            {
                iCounter0++;
                if (chkAgroup.Checked)
                {
                    bContinuePass = false;
                }
                else
                {
                    if (iCounter0 > (int)nudNumberOfTimesButtons.Value)
                    {
                        bContinuePass = false;
                        continue;
                    }
                }
                iCounter1 = 0;
                // Press by writing the group-1 value to the AUp register, retried until bAnswer is
                // set or seven attempts have failed.
                while (true)
                {
                    iMyTurn = 1;
                    bAnswer = false;
                    iAddress = (int)nudAddressAUp1.Value;
                    iStartRegister = (int)nudRegisterAUp1.Value;
                    iLengthOrValue = dictionary[0];
                    Command06_WriteRegister(sender);
                    if (bAnswer)
                    {
                        bAnswer = false;
                        break;
                    }
                    if (iCounter1 > 5)
                    {
                        bEnd = true;
                        break;
                    }
                    iCounter1++;
                }
                if (bEnd) { break; }
                iCounter1 = 0;

                while (true)
                {
                    Thread.Sleep(500);
                    iAddress = (int)nudAddressAUp2.Value;
                    iStartRegister = (int)nudRegisterAUp2.Value;
                    iLengthOrValue = 1;
                    uaaMsg = new UInt16[125];
                    // Reads the AUp confirmation register once after a 500 ms wait. The release
                    // loop that follows always runs before the value is checked.
                    uaaMsg = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                    int iCounter00 = 0;

                    while (true)
                    {
                        Thread.Sleep(100);
                        bAnswer = false;
                        iAddress = (int)nudAddressAUp1.Value;
                        iStartRegister = (int)nudRegisterAUp1.Value;
                        iLengthOrValue = 0;
                        Command06_WriteRegister(sender);
                        if (bAnswer)
                        {
                            bAnswer = false;
                            break;
                        }
                        if (iCounter00 > 5)
                        {
                            bEnd = true;
                            break;
                        }
                        iCounter00++;
                    }

                    // True only for 4, 5 or 6. A confirmed press writes 1 back to the confirmation
                    // register and sets bTeste for the optional second press.
                    if (!(uaaMsg[0] != 4 && uaaMsg[0] != 5) || uaaMsg[0] == 6)
                    {
                        int iCounter000 = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressAUp2.Value;
                            iStartRegister = (int)nudRegisterAUp2.Value;
                            iLengthOrValue = 1;
                            Command06_WriteRegister(nudAddressAUp2);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter000 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter000++;
                        }
                        bTeste = true;
                        break;
                    }
                    else
                    {
                        // Each wrong read plays the error sound. After seven in a row, the key is
                        // released and the test ends.
                        spErrorAliens.Play();
                        if (iCounter1 > 5)
                        {
                            int iCounter000 = 0;
                            while (true)
                            {
                                Thread.Sleep(100);
                                bAnswer = false;
                                iAddress = (int)nudAddressAUp1.Value;
                                iStartRegister = (int)nudRegisterAUp1.Value;
                                iLengthOrValue = 0;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    bAnswer = false;
                                    break;
                                }
                                if (iCounter000 > 5)
                                {
                                    bEnd = true;
                                    break;
                                }
                                iCounter000++;
                            }

                            bEnd = true;
                            break;
                        }
                        else
                        {
                            iCounter1++;
                        }
                    }

                }
                // With the radio button checked, a confirmed press is followed by a press using
                // the AUp group-2 value and then a release with 0.
                if (rdbReturnTheLeverAdvanceYes.Checked)
                {
                    iCounter1 = 0;
                    if (bTeste)
                    {
                        bTeste = false;
                        Thread.Sleep(100);
                        while (true)
                        {
                            bAnswer = false;
                            iAddress = (int)nudAddressAUp1.Value;
                            iStartRegister = (int)nudRegisterAUp1.Value;
                            iLengthOrValue = dictionary[1];
                            Command06_WriteRegister(sender);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter1 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter1++;
                        }
                        iCounter1 = 0;
                        while (true)
                        {
                            Thread.Sleep(100);
                            bAnswer = false;
                            iAddress = (int)nudAddressAUp1.Value;
                            iStartRegister = (int)nudRegisterAUp1.Value;
                            iLengthOrValue = 0;
                            Command06_WriteRegister(sender);
                            if (bAnswer)
                            {
                                bAnswer = false;
                                break;
                            }
                            if (iCounter1 > 5)
                            {
                                bEnd = true;
                                break;
                            }
                            iCounter1++;
                        }
                    }
                    if (bEnd) { break; }
                }
                if (bEnd) { break; }
                if (!bContinuePass) { break; }
            }

            // A value of 0 or 2 in register 95 stores failure and 1 stores pass. Any other value
            // keeps the earlier result in iVectorPass[3].
            uaaMsg = UpdateValues_DisplayValues(1, 95, 1);
            if (uaaMsg[0] == 0 || uaaMsg[0] == 2)
                iVectorPass[3] = 2;
            if (uaaMsg[0] == 1)
                iVectorPass[3] = 1;
            iMyTurn = 2;

            // Red "Falha" for failure, lime "Aprovado" for pass, each set through Invoke on the
            // label's thread.
            if (iVectorPass[3] == 2)
            {
                lblStatusAUp.Invoke((Action)(() => lblStatusAUp.ForeColor = Color.Red));
                lblStatusAUp.Invoke((Action)(() => lblStatusAUp.Text = "Falha"));
                lblStatusAUp.Invoke((Action)(() => lblStatusAUp.Refresh()));
            }
            if (iVectorPass[3] == 1)
            {
                lblStatusAUp.Invoke((Action)(() => lblStatusAUp.ForeColor = Color.Lime));
                lblStatusAUp.Invoke((Action)(() => lblStatusAUp.Text = "Aprovado"));
                lblStatusAUp.Invoke((Action)(() => lblStatusAUp.Refresh()));
            }
            Thread.Sleep(500);
        }
    }
}
