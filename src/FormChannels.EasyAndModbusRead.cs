/*
 * Runs the simplified ("Easy") test screen of the form and does a one-shot Modbus register read
 * over the serial port. The serial-number Leave handler checks the value and copies the easy-mode
 * inputs into the full-mode test controls. The stop button hides its own controls and then hands
 * off to the full-mode emergency stop. The three UpdateValuesCalibrationTest...Only methods read
 * fixed rows of dgvRegisters (column 5), then set status labels, numeric boxes and the shared
 * lstPass array through Invoke. DisplayValuesOnlyOnce builds a function-3 request with the CRC
 * from CalculateCRCModbus, writes it through the shared bNumber buffer, waits, then validates and
 * stores the reply in byBufferRelay.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region Atributos
        // Used to store the last RX/TX byte 
        private static byte[] bNumber = new byte[1];
        #endregion

        #region Eventos

        /// <summary>
        /// evento para testar a entrada do número de série no modo - Calibração
        /// </summary>
        private void nudEasyTestSNB_Leave(object sender, EventArgs e)
        {
            // A serial number is accepted only when it is strictly above 67000; 67000 itself and
            // anything lower fall into the reset branch.
            if (nudEasyTestSNB.Value > 67000)
            {
                // The easy-mode values are copied into the full-mode controls so the rest of the
                // test run reads the same serial number, date and equipment selection.
                nudTestSNB.Value = nudEasyTestSNB.Value;
                dtpTestDTC.Value = dtpEasyTestDTC.Value;
                cmbTestNEQ.SelectedIndex = cmbEasyTestNEQ.SelectedIndex;
                txtProductCode.Text = sProductCode;

                btnEasyStartTests.Enabled = true;
            }
            else
            {
                // A rejected value is forced to 0, copied through as 0, and the start button is
                // disabled, so tests cannot begin without a valid serial number.
                nudEasyTestSNB.Value = 0;
                nudTestSNB.Value = nudEasyTestSNB.Value;
                // On rejection the date is reset to the current time rather than copied from the
                // easy-mode picker.
                dtpTestDTC.Value = DateTime.Now;
                cmbTestNEQ.SelectedIndex = cmbEasyTestNEQ.SelectedIndex;
                txtProductCode.Text = sProductCode;

                btnEasyStartTests.Enabled = false;
                nudEasyTestSNB.Focus();
            }
        }

        /// <summary>
        /// evento para parar os teste simples
        /// </summary>
        private void btnEasyEmergencyStop_Click(object sender, EventArgs e)
        {
            // The hide and Refresh calls repaint the controls at once, before the full-mode stop
            // handler does its work on the same thread.
            btnEasyEmergencyStop.Invoke(new Action(() => btnEasyEmergencyStop.Visible = false));
            btnEasyEmergencyStop.Invoke(new Action(() => btnEasyEmergencyStop.Refresh()));
            picEasyProcess.Invoke(new Action(() => picEasyProcess.Visible = false));
            picEasyProcess.Invoke(new Action(() => picEasyProcess.Refresh()));

            // Passes the same sender and event args on, so the full-mode stop logic is shared and
            // not duplicated here.
            btnEmergencyStop_Click(sender, e);
        }
        private void pnlSimpleEasy_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rdbReportShowValuesAdjusted_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both the button that becomes checked and the one that
            // becomes unchecked; the guard lets only the checked one set the notice.
            if (rdbReportShowValuesAdjusted.Checked) lblTemperatureNotice.Invoke(new Action(() => lblTemperatureNotice.Text = "(Somente os novos relatório com as temperaturas Ajustadas)"));
        }

        private void rdbReportShowValuesReal_CheckedChanged(object sender, EventArgs e)
        {
            // Same guard as the adjusted-values button, so the two handlers never overwrite each
            // other's notice.
            if (rdbReportShowValuesReal.Checked) lblTemperatureNotice.Invoke(new Action(() => lblTemperatureNotice.Text = "(Somente os novos relatório com as temperaturas Reais)"));
        }

        /// <summary>
        /// evento para atualizar os valores no gridview - Calibração
        /// </summary>
        private void UpdateValuesCalibrationTestIDOnly()
        {
            // Rows 135 to 139 of column 5 hold the date parts and the two serial-number halves; a
            // null cell makes ToString throw here.
            string sDay = dgvRegisters.Rows[135].Cells[5].Value.ToString();
            string sMount = dgvRegisters.Rows[136].Cells[5].Value.ToString();
            string sYear = dgvRegisters.Rows[137].Cells[5].Value.ToString();
            // This is an unboxing cast, so the cell must hold a boxed ushort exactly; an int or
            // string value throws InvalidCastException.
            ushort bySN1 = (ushort)dgvRegisters.Rows[138].Cells[5].Value;
            ushort bySN2 = (ushort)dgvRegisters.Rows[139].Cells[5].Value;

            // The date label changes only when all three parts are nonzero; otherwise it keeps
            // whatever it showed before.
            if (sDay != "0" && sMount != "0" && sYear != "0")
            {
                DateTime dDateCalibration = new DateTime();
                // The text is built as day/month/year and read in that order whatever the
                // thread's culture.
                dDateCalibration = DateTime.ParseExact(sDay + "/" + sMount + "/" + sYear, "d/M/y", System.Globalization.CultureInfo.InvariantCulture);
                // Parsing is culture-invariant but display uses the current culture's short date;
                // for example parts 5, 3 and 24 parse as "5/3/24" to 5 March 2024.
                lblStatusDateCalibration.Invoke(new Action(() => lblStatusDateCalibration.Text = dDateCalibration.ToShortDateString()));
                lblStatusDateCalibration.Invoke(new Action(() => lblStatusDateCalibration.ForeColor = Color.Green));
            };

            // Each half becomes a 16-digit binary string with bySN1 as the high half, so the
            // result equals (bySN1 << 16) | bySN2; for example bySN1 = 1 and bySN2 = 5 give
            // "65541".
            string sNumber = (Convert.ToUInt32(Convert.ToString(bySN1, 2).PadLeft(16, '0') + Convert.ToString(bySN2, 2).PadLeft(16, '0'), 2)).ToString();
            // The serial number is shown even when the date was skipped.
            lblStatusSerialNumber.Invoke(new Action(() => lblStatusSerialNumber.Text = sNumber));
            lblStatusSerialNumber.Invoke(new Action(() => lblStatusSerialNumber.ForeColor = Color.Green));
        }

        /// <summary>
        /// evento para atualizar os valores no gridview - Calibração
        /// </summary>
        private void UpdateValuesCalibrationTestRelaysOnly()
        {
            // Rows 97 to 100 hold one status value per relay; each cell must contain a boxed
            // ushort for the cast to succeed.
            int iTestRly1 = (ushort)dgvRegisters.Rows[97].Cells[5].Value;
            int iTestRly2 = (ushort)dgvRegisters.Rows[98].Cells[5].Value;
            int iTestRly3 = (ushort)dgvRegisters.Rows[99].Cells[5].Value;
            int iTestRly4 = (ushort)dgvRegisters.Rows[100].Cells[5].Value;

            // A NumericUpDown throws ArgumentOutOfRangeException if the value lies outside its
            // Minimum/Maximum, so those limits must cover every status code the device can report.
            nudStatusRly1.Invoke(new Action(() => nudStatusRly1.Value = iTestRly1));
            nudStatusRly2.Invoke(new Action(() => nudStatusRly2.Value = iTestRly2));
            nudStatusRly3.Invoke(new Action(() => nudStatusRly3.Value = iTestRly3));
            nudStatusRly4.Invoke(new Action(() => nudStatusRly4.Value = iTestRly4));


            // Each status code maps as follows: 0 or 4 is not tested, 1 or 5 is passed, and 2 or 6
            // is failed; any other value, such as 3, leaves the label and lstPass entry as the
            // previous call left them.
            if (iTestRly1 == 0 || iTestRly1 == 4)
            {
                // lstPass[0..3] is also written by UpdateValuesCalibrationTestButtonsOnly, so
                // whichever method runs last decides these four entries.
                lstPass[0] = false;
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.Text = "Não testado"));
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.ForeColor = Color.Red));

                // The two secondary labels of each relay take the same colour as its main status
                // label.
                lblStatus0Rly1.Invoke(new Action(() => lblStatus0Rly1.ForeColor = Color.Red));
                lblStatus1Rly1.Invoke(new Action(() => lblStatus1Rly1.ForeColor = Color.Red));
            };

            if (iTestRly1 == 1 || iTestRly1 == 5)
            {
                lstPass[0] = true;
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.Text = "Aprovado"));
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.ForeColor = Color.Green));

                lblStatus0Rly1.Invoke(new Action(() => lblStatus0Rly1.ForeColor = Color.Green));
                lblStatus1Rly1.Invoke(new Action(() => lblStatus1Rly1.ForeColor = Color.Green));
            };

            if (iTestRly1 == 2 || iTestRly1 == 6)
            {
                lstPass[0] = false;
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.Text = "Falha"));
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.ForeColor = Color.Red));

                lblStatus0Rly1.Invoke(new Action(() => lblStatus0Rly1.ForeColor = Color.Red));
                lblStatus1Rly1.Invoke(new Action(() => lblStatus1Rly1.ForeColor = Color.Red));
            };

            if (iTestRly2 == 0 || iTestRly2 == 4)
            {
                lstPass[1] = false;
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.Text = "Não testado"));
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.ForeColor = Color.Red));

                lblStatus0Rly2.Invoke(new Action(() => lblStatus0Rly2.ForeColor = Color.Red));
                lblStatus1Rly2.Invoke(new Action(() => lblStatus1Rly2.ForeColor = Color.Red));
            };

            if (iTestRly2 == 1 || iTestRly2 == 5)
            {
                lstPass[1] = true;
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.Text = "Aprovado"));
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.ForeColor = Color.Green));

                lblStatus0Rly2.Invoke(new Action(() => lblStatus0Rly2.ForeColor = Color.Green));
                lblStatus1Rly2.Invoke(new Action(() => lblStatus1Rly2.ForeColor = Color.Green));
            };

            if (iTestRly2 == 2 || iTestRly2 == 6)
            {
                lstPass[1] = false;
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.Text = "Falha"));
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.ForeColor = Color.Red));

                lblStatus0Rly2.Invoke(new Action(() => lblStatus0Rly2.ForeColor = Color.Red));
                lblStatus1Rly2.Invoke(new Action(() => lblStatus1Rly2.ForeColor = Color.Red));
            };

            if (iTestRly3 == 0 || iTestRly3 == 4)
            {
                lstPass[2] = false;
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.Text = "Não testado"));
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.ForeColor = Color.Red));

                lblStatus0Rly3.Invoke(new Action(() => lblStatus0Rly3.ForeColor = Color.Red));
                lblStatus1Rly3.Invoke(new Action(() => lblStatus1Rly3.ForeColor = Color.Red));
            };

            if (iTestRly3 == 1 || iTestRly3 == 5)
            {
                lstPass[2] = true;
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.Text = "Aprovado"));
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.ForeColor = Color.Green));

                lblStatus0Rly3.Invoke(new Action(() => lblStatus0Rly3.ForeColor = Color.Green));
                lblStatus1Rly3.Invoke(new Action(() => lblStatus1Rly3.ForeColor = Color.Green));
            };

            if (iTestRly3 == 2 || iTestRly3 == 6)
            {
                lstPass[2] = false;
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.Text = "Falha"));
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.ForeColor = Color.Red));

                lblStatus0Rly3.Invoke(new Action(() => lblStatus0Rly3.ForeColor = Color.Red));
                lblStatus1Rly3.Invoke(new Action(() => lblStatus1Rly3.ForeColor = Color.Red));
            };

            if (iTestRly4 == 0 || iTestRly4 == 4)
            {
                lstPass[3] = false;
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.Text = "Não testado"));
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.ForeColor = Color.Red));

                lblStatus0Rly4.Invoke(new Action(() => lblStatus0Rly4.ForeColor = Color.Red));
                lblStatus1Rly4.Invoke(new Action(() => lblStatus1Rly4.ForeColor = Color.Red));
            };

            if (iTestRly4 == 1 || iTestRly4 == 5)
            {
                lstPass[3] = true;
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.Text = "Aprovado"));
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.ForeColor = Color.Green));

                lblStatus0Rly4.Invoke(new Action(() => lblStatus0Rly4.ForeColor = Color.Green));
                lblStatus1Rly4.Invoke(new Action(() => lblStatus1Rly4.ForeColor = Color.Green));
            };

            if (iTestRly4 == 2 || iTestRly4 == 6)
            {
                lstPass[3] = false;
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.Text = "Falha"));
                lblStatusRly4.Invoke(new Action(() => lblStatusRly4.ForeColor = Color.Red));

                lblStatus0Rly4.Invoke(new Action(() => lblStatus0Rly4.ForeColor = Color.Red));
                lblStatus1Rly4.Invoke(new Action(() => lblStatus1Rly4.ForeColor = Color.Red));
            };
        }

        /// <summary>
        /// evento para atualizar os valores no gridview - Calibração
        /// </summary>
        private void UpdateValuesCalibrationTestButtonsOnly()
        {
            // Rows 92 to 95 hold the status codes for SET, ESC, AUp and ADw, with the same ushort
            // unboxing rule.
            int iTest1 = (ushort)dgvRegisters.Rows[92].Cells[5].Value;
            int iTest2 = (ushort)dgvRegisters.Rows[93].Cells[5].Value;
            int iTest3 = (ushort)dgvRegisters.Rows[94].Cells[5].Value;
            int iTest4 = (ushort)dgvRegisters.Rows[95].Cells[5].Value;

            nudStatusSET.Invoke(new Action(() => nudStatusSET.Value = iTest1));
            nudStatusESC.Invoke(new Action(() => nudStatusESC.Value = iTest2));
            nudStatusAUp.Invoke(new Action(() => nudStatusAUp.Value = iTest3));
            nudStatusADw.Invoke(new Action(() => nudStatusADw.Value = iTest4));

            // Same code mapping as the relay method (0/4, 1/5, 2/6), but only the main status
            // label is updated here.
            if (iTest1 == 0 || iTest1 == 4)
            {
                // This writes the same lstPass indices as the relay method, so after both run only
                // the later method's results remain.
                lstPass[0] = false;
                lblStatusSET.Invoke(new Action(() => lblStatusSET.Text = "Não testado"));
                lblStatusSET.Invoke(new Action(() => lblStatusSET.ForeColor = Color.Red));
            };

            if (iTest1 == 1 || iTest1 == 5)
            {
                lstPass[0] = true;
                lblStatusSET.Invoke(new Action(() => lblStatusSET.Text = "Aprovado"));
                lblStatusSET.Invoke(new Action(() => lblStatusSET.ForeColor = Color.Green));
            };

            if (iTest1 == 2 || iTest1 == 6)
            {
                lstPass[0] = false;
                lblStatusSET.Invoke(new Action(() => lblStatusSET.Text = "Falha"));
                lblStatusSET.Invoke(new Action(() => lblStatusSET.ForeColor = Color.Red));
            };

            if (iTest2 == 0 || iTest2 == 4)
            {
                lstPass[1] = false;
                lblStatusESC.Invoke(new Action(() => lblStatusESC.Text = "Não testado"));
                lblStatusESC.Invoke(new Action(() => lblStatusESC.ForeColor = Color.Red));
            };

            if (iTest2 == 1 || iTest2 == 5)
            {
                lstPass[1] = true;
                lblStatusESC.Invoke(new Action(() => lblStatusESC.Text = "Aprovado"));
                lblStatusESC.Invoke(new Action(() => lblStatusESC.ForeColor = Color.Green));
            };

            if (iTest2 == 2 || iTest2 == 6)
            {
                lstPass[1] = false;
                lblStatusESC.Invoke(new Action(() => lblStatusESC.Text = "Falha"));
                lblStatusESC.Invoke(new Action(() => lblStatusESC.ForeColor = Color.Red));
            };

            if (iTest3 == 0 || iTest3 == 4)
            {
                lstPass[2] = false;
                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.Text = "Não testado"));
                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.ForeColor = Color.Red));
            };

            if (iTest3 == 1 || iTest3 == 5)
            {
                lstPass[2] = true;
                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.Text = "Aprovado"));
                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.ForeColor = Color.Green));
            };

            if (iTest3 == 2 || iTest3 == 6)
            {
                lstPass[2] = false;
                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.Text = "Falha"));
                lblStatusAUp.Invoke(new Action(() => lblStatusAUp.ForeColor = Color.Red));
            };

            if (iTest4 == 0 || iTest4 == 4)
            {
                lstPass[3] = false;
                lblStatusADw.Invoke(new Action(() => lblStatusADw.Text = "Não testado"));
                lblStatusADw.Invoke(new Action(() => lblStatusADw.ForeColor = Color.Red));
            };

            if (iTest4 == 1 || iTest4 == 5)
            {
                lstPass[3] = true;
                lblStatusADw.Invoke(new Action(() => lblStatusADw.Text = "Aprovado"));
                lblStatusADw.Invoke(new Action(() => lblStatusADw.ForeColor = Color.Green));
            };

            if (iTest4 == 2 || iTest4 == 6)
            {
                lstPass[3] = false;
                lblStatusADw.Invoke(new Action(() => lblStatusADw.Text = "Falha"));
                lblStatusADw.Invoke(new Action(() => lblStatusADw.ForeColor = Color.Red));
            }
        }

        /// <summary>
        /// método para ler os relés uma única vez
        /// </summary>
        /// <param name="iAdr"></param>
        /// <param name="iReg"></param>
        /// <param name="iLen"></param>
        /// <returns></returns>
        private ushort[] DisplayValuesOnlyOnce(int iAdr, int iReg, int iLen)
        {
            // Sets the shared fields iPollTime and iTimeOut; this method uses iTimeOut as its wait
            // before reading the reply.
            iPollTime = 2;
            iTimeOut = 500;

            // A fresh zeroed buffer is assigned first, so when no reply or an exception occurs the
            // caller gets 255 zeros.
            byBufferRelay = new ushort[255];
            try
            {
                // Only the first nIndex bytes (8 for this request) are sent; the rest of the
                // 255-byte arrays stays unused.
                byte[] Command = new byte[255];
                byte[] Response = new byte[255];
                string sCrcHex = string.Empty;
                short nIndex = 0;

                // Frame layout: slave address, function 3, start register (high then low byte),
                // register count (high then low byte), then the CRC.
                Command[nIndex++] = (byte)iAdr;                                            //Adr
                Command[nIndex++] = 3;                                                     //Func
                // The register number is reduced by one and split into bytes through a 4-digit hex
                // string; for example iReg = 101 gives 100 = "0064", so the bytes sent are 0x00
                // and 0x64.
                Command[nIndex++] = Convert.ToByte(((iReg - 1)).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16); // valor inicial Hex (2 primeiro char)
                Command[nIndex++] = Convert.ToByte(((iReg - 1)).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16); // valor inicial Hex (2 ultimo char)
                // The count uses the same split; iLen = 4 becomes "0004", so the bytes sent are
                // 0x00 and 0x04.
                Command[nIndex++] = Convert.ToByte(iLen.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);          // comprimento de ler Hex (2 primeiro char)
                Command[nIndex++] = Convert.ToByte(iLen.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);          // comprimento de ler Hex (2 ultimo char)

                // The CRC covers the six bytes written so far; X2 on a value up to 0xFFFF yields 2
                // to 4 hex digits, which are padded to 4.
                sCrcHex = (CalculateCRCModbus(Command, nIndex).ToString("X2"));
                // The low CRC byte goes first and then the high byte, as Modbus RTU requires; for
                // example CRC 0x1A2B is sent as 0x2B, 0x1A.
                Command[nIndex++] = Convert.ToByte((sCrcHex.PadLeft(4, '0').Substring(2, 2)), 16);
                Command[nIndex++] = Convert.ToByte((sCrcHex.PadLeft(4, '0').Substring(0, 2)), 16);

                // The port is opened only if closed; its baud rate and other settings come from
                // wherever mySerialPort is configured.
                if (!mySerialPort.IsOpen) mySerialPort.Open();

                // Bytes go out one Write call at a time through the shared static bNumber buffer.
                for (int j = 0; j < nIndex; j++)
                {
                    bNumber[0] = Convert.ToByte(Command[j]);
                    mySerialPort.Write(bNumber, 0, 1);
                }

                // The wait is fixed, with no framing check; only bytes that arrived within
                // iTimeOut are read, and a slower reply stays in the port buffer for the next
                // read.
                Thread.Sleep(iTimeOut);

                byte[] readBuffer = null;
                int iByteCount = mySerialPort.BytesToRead;

                // With nothing received, the method skips validation and returns the zeroed
                // buffer.
                if (iByteCount != 0)
                {
                    readBuffer = new byte[iByteCount];
                    mySerialPort.Read(readBuffer, 0, iByteCount);
                    // The shared sMsg field receives a hex dump of the reply, such as
                    // "[01][03][08]...".
                    sMsg = string.Empty;
                    for (int iCont = 0; iCont < iByteCount; iCont++)
                        sMsg += "[" + readBuffer[iCont].ToString("X2") + "]";

                    if (readBuffer.Length == 1 || iByteCount == 1) Thread.Sleep(1);

                    short sCheck = 0;
                    // ValidateValuesRX returns the decoded registers and reports its result
                    // through sCheck.
                    byBufferRelay = ValidateValuesRX(readBuffer, ref sCheck);

                    if (sCheck == 0)
                    {
                        sCheck--;
                    }
                    // The form-wide calibration update runs only when validation reports 1; a zero
                    // result is first turned into -1, so it never triggers it.
                    if (sCheck == 1) UpdateValuesCalibrationTest();
                }
            }
            catch
            {
            };

            // The empty catch swallows every exception, so the caller gets whichever buffer was
            // assigned last: the zeroed one or the validated reply.
            return byBufferRelay;
        }

        /// <summary>
        /// Appends text to rtbTX from any thread; a call made off the UI thread re-enters this
        /// method on the UI thread.
        /// </summary>
        public void AppendTextBoxTX(string sText)
        {
            // InvokeRequired required compares the thread ID of the
            // calling thread to the thread ID of the creating thread.
            // If these threads are different, it returns true.
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run the append.
                this.Invoke(new Action<string>(AppendTextBoxTX), new object[] { sText });
            }
            else rtbTX.Text += sText;
        }


        /// <summary>
        /// método para calcular o CRC do modbus original
        /// </summary>
        /// <param name="sBuf"></param>
        /// <param name="sLen"></param>
        /// <returns></returns>
        private static uint CalculateCRCModbus(byte[] sBuf, short sLen)
        {
            // Standard CRC-16/MODBUS: start at 0xFFFF, shift bits right with the reflected
            // polynomial 0xA001; for the ASCII bytes "123456789" it yields 0x4B37.
            UInt32 dwCrc = 0xFFFF;
            short i = 0;
            short j = 0;

            for (i = 0; i < sLen; i++)
            {
                // Each byte is XORed into the low 8 bits before its 8 bit steps run.
                dwCrc ^= sBuf[i];
                for (j = 0; j < 8; j++)
                {
                    // When the low bit is set, the value is shifted and then XORed with the
                    // polynomial; otherwise it is only shifted.
                    if ((dwCrc & 0x0001) == 1)
                    {
                        dwCrc >>= 1;
                        dwCrc ^= 0xA001;
                    }
                    else
                    {
                        dwCrc >>= 1;
                    }
                }
            }
            // The value starts at 16 bits and is only shifted right or XORed with 0xA001, so the
            // upper 16 bits of the uint stay zero.
            return dwCrc; // Return
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, not during finalization,
            // before the base Form disposes itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
