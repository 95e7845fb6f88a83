/*
 * Talks Modbus RTU over the serial port mySerialPort for the calibration and sensor-gauging
 * screens of FormChannels, and saves the configuration panel to the registry.
 * MakeCommunicationViaModBus builds a read (function 3) or single-write (function 6) frame from
 * shared fields such as iAddress, iCommand, iStartRegister and iLengthOrValue, sends it and passes
 * the reply to MakeUpdateValuesRX. MakeUpdateValuesRX checks the CRC and copies register values
 * into column 5 of dgvRegisters or into byBufferRelay, and UpdateValuesCalibrationTest then acts
 * on the mode held in grid row 159. The gauging loop and the calibration ValueChanged handlers set
 * those shared fields before calling Command06_WriteRegister and read bAnswer afterwards, so the
 * fields must be set right before each call, and two such sequences running at once would
 * overwrite each other's values. Control updates from these paths go through Invoke so that they
 * run on the control's UI thread.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        #region RefreshTheSensorsGauging_T000_T070_T170_T200

        /// <summary>
        /// Background scan that runs while bScanning stays true. When iModoExecucao is 0 and the
        /// min/max radio choice changes, it writes the chosen set point to the MRE register, waits,
        /// then reads 25 registers and stores four sensor values as reference temperatures in
        /// column iP of decValuesTemperatureReferenceMM. It ends when bScanning goes false or an
        /// exception is thrown, and on every exit it calls Thread_StopValuesReadings_MRE_SC and
        /// clears bScanning.
        /// </summary>
        private void RefreshTheSensorsGauging_T000_T070_T170_T200()
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                ushort[] uiUpdate = new ushort[125];

                // iR cycles 0, 1, 2 through sRun to animate lblProcessSG. iAO holds the selection
                // already written and starts at 1, so a first pass with the minimum button
                // selected (iP 0) triggers a write, while a first pass with maximum selected does
                // not.
                int iR = 0;
                int iP = 0;
                int iAO = 1;
                while (bScanning)
                {
                    // sRun[iR++] reads the element before incrementing; the reset below keeps iR
                    // within 0..2.
                    lblProcessSG.Invoke(new Action(() => lblProcessSG.Text = sRun[iR++].ToString()));
                    if (iR >= 3)
                        iR = 0;

                    // When iModoExecucao is not 0, a pass only advances the label and loops again.
                    if (iModoExecucao == 0)
                    {
                        // iP is 0 for the minimum set point and 1 for the maximum; it is also the
                        // column index used in decValuesTemperatureReferenceMM.
                        iP = (rdbTemperatureSG_Min.Checked ? 0 : 1);
                        if (iP != iAO)
                        {
                            // Address, register and value are placed in the shared fields that are
                            // read when Command06_WriteRegister is called below.
                            iAddress = (int)nudAddressMRE2.Value;
                            iStartRegister = (int)nudRegisterMRE.Value;
                            if (iP == 0) iLengthOrValue = (int)nudValueMinMRE.Value;
                            if (iP == 1) iLengthOrValue = (int)nudValueMaxMRE.Value;
                            // Repeats the write until bAnswer is set by a confirmed reply or the
                            // scan is stopped.
                            while (bScanning)
                            {
                                bAnswer = false;
                                if (iP == 0) Command06_WriteRegister(nudValueMinMRE);
                                if (iP == 1) Command06_WriteRegister(nudValueMaxMRE);

                                if (bAnswer)
                                {
                                    bAnswer = false;
                                    break;
                                }
                            }

                            // A confirmed write is followed by a 20 second pause before the next
                            // read; the wait cursor is reset only after it.
                            Thread.Sleep(20000);
                            Cursor.Current = Cursors.Default;
                        }
                        // Recording iP means the write happens once per change of selection, not
                        // on every pass.
                        iAO = iP;

                        uiUpdate = new ushort[125];
                        // Reads 25 registers starting at the first sensor's register and repeats
                        // until the first one is non-zero, so a zero reading counts as no data
                        // yet, or until the scan is stopped.
                        while (bScanning)
                        {
                            uiUpdate = new ushort[125];
                            iAddress = (int)nudAddressSsrTmp1.Value;
                            iStartRegister = (int)nudRegisterSsrTmp1Min.Value;
                            iLengthOrValue = 25;
                            // Only index 0 of the returned registers decides whether the read
                            // counts as an answer.
                            uiUpdate = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                            if (uiUpdate[0] > 0)
                            {
                                bAnswer = false;
                                break;
                            }
                        }
                        // If the read loop ended because scanning stopped, the outer loop is left
                        // too, so an unconfirmed uiUpdate is never stored.
                        if (!bScanning) break;

                        // Sensor values are taken every six registers from offset 5 (indexes 5,
                        // 11, 17, 23) for sensors 1 to 3, and for sensor 4 only when the equipment
                        // is iEQUIPMENT_EP4. Each Invoke sets both the control and the matching
                        // array cell. iP 0 fills the T070 controls and column 0.
                        if (iP == 0)
                        {
                            nudTemperatureReferenceS1T070.Invoke(new Action(() => decValuesTemperatureReferenceMM[0, 0] = nudTemperatureReferenceS1T070.Value = uiUpdate[5]));
                            nudTemperatureReferenceS2T070.Invoke(new Action(() => decValuesTemperatureReferenceMM[1, 0] = nudTemperatureReferenceS2T070.Value = uiUpdate[11]));
                            nudTemperatureReferenceS3T070.Invoke(new Action(() => decValuesTemperatureReferenceMM[2, 0] = nudTemperatureReferenceS3T070.Value = uiUpdate[17]));
                            if (iIDTpEquipment == iEQUIPMENT_EP4) nudTemperatureReferenceS4T070.Invoke(new Action(() => decValuesTemperatureReferenceMM[3, 0] = nudTemperatureReferenceS4T070.Value = uiUpdate[23]));
                        }
                        // iP 1 fills the T170 controls and column 1 of the same array rows.
                        if (iP == 1)
                        {
                            nudTemperatureReferenceS1T170.Invoke(new Action(() => decValuesTemperatureReferenceMM[0, 1] = nudTemperatureReferenceS1T170.Value = uiUpdate[5]));
                            nudTemperatureReferenceS2T170.Invoke(new Action(() => decValuesTemperatureReferenceMM[1, 1] = nudTemperatureReferenceS2T170.Value = uiUpdate[11]));
                            nudTemperatureReferenceS3T170.Invoke(new Action(() => decValuesTemperatureReferenceMM[2, 1] = nudTemperatureReferenceS3T170.Value = uiUpdate[17]));
                            if (iIDTpEquipment == iEQUIPMENT_EP4) nudTemperatureReferenceS4T170.Invoke(new Action(() => decValuesTemperatureReferenceMM[3, 1] = nudTemperatureReferenceS4T170.Value = uiUpdate[23]));
                        }

                        // bUpdateReference is cleared after every stored reading, whether or not a
                        // write took place on that pass.
                        bUpdateReference = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is only kept in sMsg; execution falls through to the shutdown
                // steps below.
                sMsg = MTR("Corrompido") + ex.ToString();
            }
            // These shutdown steps run on a normal exit and after an exception alike.
            Thread_StopValuesReadings_MRE_SC();
            bScanning = false;
        }
        #endregion

        /// <summary>
        /// Opens the production test report modally. It is filled with the table from
        /// GetParameterization_Portugues, the language number read from registry key
        /// LanguageNumberGiga, dCalibragem, the firmware version and iSerialNumber.
        /// </summary>
        private void MiFilePrint_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            dt = GetParameterization_Portugues();

            // Relatório em Português
            FormProductionTestReport_01 newMDI = new FormProductionTestReport_01();
            newMDI.DT = dt;
            newMDI.ILanguage = Convert.ToInt16(cm.readRegistry("LanguageNumberGiga"));
            newMDI.DCalibragem = dCalibragem;
            // A null firmware version is passed as a single space.
            newMDI.SVersaoFirmware = (sVersaoFirmware == null) ? " " : sVersaoFirmware;
            newMDI.INumeroSerie = iSerialNumber;
            newMDI.ShowDialog();
        }

        private void pnlRelays_Paint(object sender, PaintEventArgs e)
        {

        }

        private void dgvRegisters_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Selects the first six characters of a NumericUpDown's text. The sender must be a
        /// NumericUpDown, because the as-cast gives null for anything else and the Select call
        /// would then throw.
        /// </summary>
        private void MakeSelectionAllNud(object sender)
        {
            NumericUpDown nud = sender as NumericUpDown;
            nud.Select(0, 6);
        }

        /// <summary>
        /// Sends one Modbus RTU request built from the shared fields and waits for the reply, with
        /// up to three tries per round. Rounds repeat until a reply is accepted, until a round's
        /// third try gets no bytes, or until an exception is thrown. bAnswer becomes true only on
        /// an accepted reply to function 3 or 6, and register values reach the grid through
        /// MakeUpdateValuesRX.
        /// </summary>
        private void MakeCommunicationViaModBus()
        {
            bAnswer = false;
            // On the first call only, the value cell of row iRowIndex in dgvRegisters is selected.
            if (bFirstTime)
            {
                dgvRegisters.Invoke(new Action(() => dgvRegisters.Rows[iRowIndex].Cells[5].Selected = true));
                bFirstTime = false;
            }
            // No request is sent when the port is COM1 or COM2, and bAnswer stays false.
            if (mySerialPort.PortName == "COM1" || mySerialPort.PortName == "COM2") return;
            bStop = false;
            byte[] byBuffer = new byte[255];
            string sCRC = string.Empty;
            short shI = 0;

            while (true)
            {
                try
                {
                    // The frame is rebuilt at the start of every outer round, so changes made to
                    // the shared fields between rounds are picked up.
                    Array.Clear(byBuffer, 0, 255);
                    shI = 0;
                    // Only functions 3 and 6 build a frame. For any other iCommand, shI stays 0
                    // and the send loop writes no bytes.
                    switch (iCommand)
                    {
                        case 3:
                            bAnswer = false;
                            // Function 3 takes its start register and count from nudStartRegister
                            // and nudLength rather than from iLengthOrValue.
                            iStartRegister = (int)nudStartRegister.Value;
                            iLength = (int)nudLength.Value;
                            byBuffer[shI++] = (byte)iAddress;
                            byBuffer[shI++] = (byte)iCommand;
                            // Each 16-bit field is sent high byte first: it is formatted as hex,
                            // left-padded to four digits, and each pair of digits is parsed as a
                            // byte. Register numbers are 1-based here, so 1 is subtracted. For
                            // example, iStartRegister 160 gives 159 = "9F", padded to "009F",
                            // which yields bytes 0x00 and 0x9F. Values must lie in 0..65535 to fit
                            // in the two bytes.
                            byBuffer[shI++] = Convert.ToByte((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                            byBuffer[shI++] = Convert.ToByte((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                            byBuffer[shI++] = Convert.ToByte(iLength.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                            byBuffer[shI++] = Convert.ToByte(iLength.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);

                            // The CRC is appended low byte first, as Modbus RTU requires. A CRC of
                            // 0x1A2B becomes "1A2B", so 0x2B is sent first and then 0x1A.
                            sCRC = CalculateCRCModbus(byBuffer, shI).ToString("X2");
                            byBuffer[shI++] = Convert.ToByte(sCRC.PadLeft(4, '0').Substring(2, 2), 16);
                            byBuffer[shI++] = Convert.ToByte(sCRC.PadLeft(4, '0').Substring(0, 2), 16);
                            break;

                        case 4:
                            iCommand = 4;
                            break;

                        case 6:
                            // Function 6 writes a single register. iLengthOrValue is the value to
                            // write, and it is encoded high byte first like the register address.
                            byBuffer[shI++] = (byte)iAddress;
                            byBuffer[shI++] = (byte)iCommand;
                            byBuffer[shI++] = Convert.ToByte((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                            byBuffer[shI++] = Convert.ToByte((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                            byBuffer[shI++] = Convert.ToByte(iLengthOrValue.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                            byBuffer[shI++] = Convert.ToByte(iLengthOrValue.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);

                            sCRC = CalculateCRCModbus(byBuffer, shI).ToString("X2");
                            byBuffer[shI++] = Convert.ToByte(sCRC.PadLeft(4, '0').Substring(2, 2), 16);
                            byBuffer[shI++] = Convert.ToByte(sCRC.PadLeft(4, '0').Substring(0, 2), 16);
                            break;

                        case 16:
                            iCommand = 16;
                            break;

                        case 5:
                            break;
                    }

                    // Up to three attempts are made. An empty receive buffer or a bad reply moves
                    // to the next attempt.
                    int iTentative = 0;
                    while (iTentative < 3)
                    {
                        // The port is opened on demand and left open afterwards.
                        if (!mySerialPort.IsOpen) mySerialPort.Open();
                        // Bytes go out one at a time through the one-byte buffer bNumber.
                        for (int i = 0; i < shI; i++)
                        {
                            bNumber[0] = Convert.ToByte(byBuffer[i]);
                            mySerialPort.Write(bNumber, 0, 1);
                        }
                        // The sent frame is formatted as bracketed hex, for example
                        // [01][06][00][9F]..., and appended to rtbTX only when viaModBus is set.
                        sMsg = string.Empty;
                        for (int i = 0; i < shI; i++)
                            sMsg = sMsg + "[" + byBuffer[i].ToString("X2") + "]";
                        if (viaModBus != null)
                        {
                            rtbTX.Invoke(new Action(() => rtbTX.AppendText(sMsg)));
                        }
                        // The wait before reading depends on iSectionForTimeout: 0 or above 4
                        // gives 1000 ms, 1 to 4 gives 300 ms, and a negative value keeps the
                        // previous iTimeOut. BytesToRead is checked once, so the whole reply has
                        // to arrive within this wait.
                        if (iSectionForTimeout == 0) iTimeOut = 1000;
                        if ((iSectionForTimeout <= 4) && (iSectionForTimeout >= 1)) iTimeOut = 300;
                        if (iSectionForTimeout > 4) iTimeOut = 1000;
                        Thread.Sleep(iTimeOut);

                        byte[] inBuf = null;
                        int iBytesToRead = mySerialPort.BytesToRead;

                        if (iBytesToRead != 0)
                        {
                            inBuf = new byte[iBytesToRead];
                            mySerialPort.Read(inBuf, 0, iBytesToRead);
                            sMsg = string.Empty;
                            for (int i = 0; i < iBytesToRead; i++)
                                sMsg = sMsg + "[" + inBuf[i].ToString("X2") + "]";
                            // A single-byte reply gets a 1 ms pause and is then checked like any
                            // other frame; MakeUpdateValuesRX rejects it because it is shorter
                            // than two bytes.
                            if (inBuf.Length == 1 || iBytesToRead == 1) Thread.Sleep(1);
                            // A false result means a bad frame, and the request is sent again.
                            if (!MakeUpdateValuesRX(inBuf))
                            {
                                // After three rejected frames the inner loop ends without setting
                                // bStop, so the outer loop starts a new round with a freshly built
                                // frame.
                                iTentative++;
                                continue;
                            }
                            if (viaModBus != null)
                            {
                                rtbRX.Invoke(new Action(() => rtbRX.AppendText(sMsg)));
                            }
                        }
                        else
                        {
                            // If no bytes arrive on the third try (iTentative 2), the whole method
                            // stops with bAnswer false.
                            if (iTentative == 2)
                            {
                                bStop = true;
                                break;
                            }
                            iTentative++;
                            continue;
                        }
                        // A write counts as confirmed on any accepted reply; a read also runs
                        // UpdateValuesCalibrationTest.
                        if (iCommand == 6)
                        {
                            bAnswer = true;
                            bStop = true;
                            break;
                        }
                        if (iCommand == 3)
                        {
                            UpdateValuesCalibrationTest();
                            // The remaining sleep pads each poll to iPollTime seconds. With
                            // iPollTime 2 and iTimeOut 300, it waits 1700 ms. A negative result
                            // makes Thread.Sleep throw, which the catch below turns into a stop
                            // before bAnswer is set.
                            Thread.Sleep(1000 * iPollTime - iTimeOut);
                            bAnswer = true;
                            bStop = true;
                            break;
                        }

                    }
                }
                catch (Exception)
                {
                    // Any exception, such as the port failing to open, ends the method with bStop
                    // set.
                    bStop = true;
                }
                if (bStop) break;
            }
            return;
        }
        #region CloseConfiguration
        /// <summary>
        /// Saves each configuration control to the registry through cm.saveRegistry under its own
        /// key. Check boxes and radio buttons are stored as 1 or 0, and cmbUnityBR is stored as its
        /// selected index. The panel is then collapsed to a 906x46 strip at (1, 550), hidden and
        /// sent behind the other controls.
        /// </summary>
        private void btnCloseConfiguration_Click(object sender, EventArgs e)
        {
            cm.saveRegistry("TestLimitOnTheRelay", nudNumberOfTimesRelays.Value.ToString());
            cm.saveRegistry("TestLimitOnTheButton", nudNumberOfTimesButtons.Value.ToString());
            cm.saveRegistry("ReturnTheLeverAdvance", (rdbReturnTheLeverAdvanceYes.Checked ? 1 : 0).ToString());
            cm.saveRegistry("ModeAgroupNoAgroup", (chkAgroup.Checked ? 1 : 0).ToString());

            cm.saveRegistry("LimitGigValue00mA", nudGigValue00mA.Value.ToString());
            cm.saveRegistry("LimitGigValue04mA", nudGigValue04mA.Value.ToString());
            cm.saveRegistry("LimitGigValue10mA", nudGigValue10mA.Value.ToString());
            cm.saveRegistry("LimitGigValue20mA", nudGigValue20mA.Value.ToString());
            cm.saveRegistry("LimitGigValueADmA", nudGigValueADmA.Value.ToString());
            cm.saveRegistry("LimitValueVariation00mA", nudValueVar00mA.Value.ToString());
            cm.saveRegistry("LimitValueVariation04mA", nudValueVar04mA.Value.ToString());
            cm.saveRegistry("LimitValueVariation10mA", nudValueVar10mA.Value.ToString());
            cm.saveRegistry("LimitValueVariation20mA", nudValueVar20mA.Value.ToString());
            cm.saveRegistry("LimitValueVariationADmA", nudValueVarADmA.Value.ToString());
            cm.saveRegistry("LimitMinimumBurning", nudTimeBR.Value.ToString());
            cm.saveRegistry("UnityMinimumBurning", cmbUnityBR.SelectedIndex.ToString());
            cm.saveRegistry("TestLimitOnTheCO", nudNumberOfTimesCO.Value.ToString());
            cm.saveRegistry("TestLimitOnTheSensorsCalibrationGauging", nudNumberOfTimesSC_SG.Value.ToString());
            // The sixteen reference temperatures are stored as four sensors times four set points:
            // T000, T070, T170 and T200.
            cm.saveRegistry("ReferenceTemperatureS1_T000", nudTemperatureS1_T000.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS2_T000", nudTemperatureS2_T000.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS3_T000", nudTemperatureS3_T000.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS4_T000", nudTemperatureS4_T000.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS1_T070", nudTemperatureS1_T070.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS2_T070", nudTemperatureS2_T070.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS3_T070", nudTemperatureS3_T070.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS4_T070", nudTemperatureS4_T070.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS1_T170", nudTemperatureS1_T170.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS2_T170", nudTemperatureS2_T170.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS3_T170", nudTemperatureS3_T170.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS4_T170", nudTemperatureS4_T170.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS1_T200", nudTemperatureS1_T200.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS2_T200", nudTemperatureS2_T200.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS3_T200", nudTemperatureS3_T200.Value.ToString());
            cm.saveRegistry("ReferenceTemperatureS4_T200", nudTemperatureS4_T200.Value.ToString());
            cm.saveRegistry("LimitValueTemperatureVariation", nudSCTemperatureVariation.Value.ToString());

            pnlConfiguration.Location = new Point(1, 550);
            pnlConfiguration.Size = new Size(906, 46);
            pnlConfiguration.Visible = false;
            pnlConfiguration.SendToBack();
        }
        #endregion

        /// <summary>
        /// Checks the CRC of a received frame and copies its registers into the grid or the relay
        /// buffer. Returns false on a frame shorter than two bytes, a CRC mismatch or a Modbus
        /// exception reply.
        /// </summary>
        private bool MakeUpdateValuesRX(byte[] byBuffer)
        {
            int iBytesToRead = byBuffer.Length;
            if (iBytesToRead < 2) return false;
            // The received CRC sits at the end of the frame, low byte then high byte. Joining the
            // bytes in reverse order gives a string that can be compared with the computed CRC as
            // four hex digits; for example, ending bytes 0x2B and 0x1A give "1A2B".
            string sCRC = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
            string sCRCCalc = CalculateCRCModbus(byBuffer, (short)(iBytesToRead - 2)).ToString("X2");
            if (!(sCRCCalc.PadLeft(4, '0') == sCRC)) return false;
            int iAdr = byBuffer[0];
            int iCmd = byBuffer[1];
            // For a function 3 reply the third byte is the byte count, so halving it gives the
            // number of registers: 10 bytes means 5 registers.
            int iRegWritten = byBuffer[2] / 2;
            // Modbus exception replies have the top bit of the function code set, for example 0x83
            // for a failed read.
            if ((iCmd & 0x80) != 0) return false;
            if (iCmd == 3)
            {
                int iByte = 3;
                // Registers from the relay-1 address go into grid rows iStartRegister-1 onward.
                // These are the rows of the request just sent, because iStartRegister is the
                // shared field that was set before sending.
                if (iAdr == (int)nudAddressRly1.Value)
                {
                    for (int i = iStartRegister; i < iStartRegister + iRegWritten; i++)
                    {
                        // Each pair of bytes forms one value, high byte first. Convert.ToInt16
                        // gives a signed result, and the ushort cast restores the raw bits: 0xFFFF
                        // parses as -1 and is stored as 65535.
                        int iValor = Convert.ToInt16(byBuffer[iByte++].ToString("X2") + byBuffer[iByte++].ToString("X2"), 16);
                        // In edit mode, the row being edited (iRowIndex) is skipped so that the
                        // user's pending entry is not overwritten.
                        if (bEditMode && iRowIndex == i - 1)
                        {
                        }
                        else dgvRegisters.Rows[i - 1].Cells[5].Value = (ushort)iValor;
                    }
                }
                // Replies from the DI relay address fill byBufferRelay from index 0.
                // UpdateValuesCalibrationTest later reads these words in mode 30.
                if (iAdr == (int)nudAddressRlyDI1.Value)
                {
                    for (int i = 0; i < iRegWritten; i++)
                    {
                        int iValor = Convert.ToInt16(byBuffer[iByte++].ToString("X2") + byBuffer[iByte++].ToString("X2"), 16);
                        byBufferRelay[i] = (ushort)iValor;
                    }
                }
            }
            if (iCmd == 6)
            {
                // A function 6 reply echoes the 0-based register address in bytes 2-3 and the
                // written value in bytes 4-5. The address is used directly as the row index, which
                // matches grid rows numbered as register number minus one.
                int iStartR = Convert.ToInt16(byBuffer[2].ToString("X2") + byBuffer[3].ToString("X2"), 16);
                int iValue = Convert.ToInt32(byBuffer[4].ToString("X2") + byBuffer[5].ToString("X2"), 16);
                // Row 159 holds the mode and must contain a boxed ushort for this cast. Unless the
                // mode is 10, the echoed value is stored in its row. In mode 10, only a write of 0
                // to register 159 at address 1 is stored, and that write sets the mode cell back
                // to 0.
                if (!((ushort)dgvRegisters.Rows[159].Cells[5].Value == 10))
                {
                    dgvRegisters.Rows[iStartR].Cells[5].Value = iValue;
                }
                else
                {
                    string sBin = Convert.ToString(iValue, 2).PadLeft(8, '0');

                    if (iAdr == 1 && iStartR == 159 && iValue == 0)
                        dgvRegisters.Rows[iStartR].Cells[5].Value = iValue;
                }
                // bSuccessCmd06 is set for every accepted function 6 reply, whether or not a grid
                // row was updated.
                bSuccessCmd06 = true;
            }
            return true;
        }
        /// <summary>
        /// Parses a register reply into a new 125-element array, one register per element starting
        /// at index 0. On a CRC mismatch it returns all zeros and leaves shAnswer as the caller
        /// passed it. Otherwise shAnswer is set to 1, or to 0 if parsing throws, for example when
        /// the frame is shorter than its byte count claims. Every frame that passes the CRC is
        /// parsed the same way, whatever its function code.
        /// </summary>
        private ushort[] ValidateValuesRX(byte[] byBuffer, ref short shAnswer)
        {
            ushort[] uiRegs = new ushort[125];
            try
            {
                int iBytesToRead = byBuffer.Length;
                string sCRC = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
                string sCRCCalc = CalculateCRCModbus(byBuffer, (short)(iBytesToRead - 2)).ToString("X2");
                if (!(sCRCCalc.PadLeft(4, '0') == sCRC)) return uiRegs;
                int iAdr = byBuffer[0];
                int iCmd = byBuffer[1];
                int iRegWritten = byBuffer[2] / 2;
                int iByte = 3;
                for (int i = 0; i < iRegWritten; i++)
                {
                    ushort iValor = Convert.ToUInt16(byBuffer[iByte++].ToString("X2") + byBuffer[iByte++].ToString("X2"), 16);
                    uiRegs[i] = iValor;
                }
                shAnswer = 1;
            }
            catch
            {
                shAnswer = 0;
            }
            return uiRegs;
        }
        /// <summary>
        /// Parses the reply exactly as the overload above does, and also writes each value to
        /// column 5 of grid rows shReg onward. shReg is used as a 0-based row index, so shReg 2
        /// with three registers fills rows 2, 3 and 4.
        /// </summary>
        private ushort[] ValidateValuesRX(byte[] byBuffer, short shAdr, short shReg, ref short shAnswer)
        {
            ushort[] uiRegs = new ushort[125];
            try
            {
                int iBytesToRead = byBuffer.Length;
                string sCRC = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
                string sCRCCalc = CalculateCRCModbus(byBuffer, (short)(iBytesToRead - 2)).ToString("X2");
                if (!(sCRCCalc.PadLeft(4, '0') == sCRC)) return uiRegs;
                int iAdr = byBuffer[0];
                int iCmd = byBuffer[1];
                int iRegWritten = byBuffer[2] / 2;
                int iByte = 3;
                for (int i = 0; i < iRegWritten; i++)
                {
                    ushort iValor = Convert.ToUInt16(byBuffer[iByte++].ToString("X2") + byBuffer[iByte++].ToString("X2"), 16);
                    uiRegs[i] = iValor;
                    dgvRegisters.Rows[shReg + i].Cells[5].Value = iValor;
                }
                shAnswer = 1;
            }
            catch
            {
                shAnswer = 0;
            }
            return uiRegs;
        }

        private void chkAgroup_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the NoAgroup image resource, and unchecked shows the Agroup image.
            if (chkAgroup.Checked) pcbAgroup.Image = Properties.Resources.NoAgroup;
            if (!chkAgroup.Checked) pcbAgroup.Image = Properties.Resources.Agroup;
            pcbAgroup.Refresh();
        }

        /// <summary>
        /// When chkAgroup is checked, repeats the SET, ESC, AUp and ADw button handlers in that
        /// order until iAgroupCount reaches nudNumberOfTimesButtons. sGlobalFlag names the button
        /// before each call. For example, a limit of 3 starting from 0 gives 12 handler calls.
        /// Afterwards the flag is cleared, the button is disabled and the count is reset to 0. When
        /// unchecked, nothing happens.
        /// </summary>
        private void btnAgroup_Click(object sender, EventArgs e)
        {
            if (chkAgroup.Checked)
            {
                while (iAgroupCount < (int)nudNumberOfTimesButtons.Value)
                {
                    sGlobalFlag = "btnSET";
                    btnSET_Click(sender, e);
                    sGlobalFlag = "btnESC";
                    btnESC_Click(sender, e);
                    sGlobalFlag = "btnAUp";
                    btnAUp_Click(sender, e);
                    sGlobalFlag = "btnADw";
                    btnADw_Click(sender, e);
                    iAgroupCount += 1;
                }
                sGlobalFlag = string.Empty;
                btnAgroup.Enabled = false;
                iAgroupCount = 0;
            }
        }

        /// <summary>
        /// Acts on the mode held in row 159, column 5, which must be a boxed ushort. Mode 10 runs
        /// the buttons-only update, 20 runs the relays-only update, and 30 copies relay data into
        /// the calibration rows. Modes 0 and 40, and any other value, do nothing.
        /// </summary>
        private void UpdateValuesCalibrationTest()
        {
            if ((ushort)dgvRegisters.Rows[159].Cells[5].Value != 0)
            {
                if ((ushort)dgvRegisters.Rows[159].Cells[5].Value == 10)
                {
                    UpdateValuesCalibrationTestButtonsOnly();
                }
                if ((ushort)dgvRegisters.Rows[159].Cells[5].Value == 20)
                {
                    UpdateValuesCalibrationTestRelaysOnly();
                }
                if ((ushort)dgvRegisters.Rows[159].Cells[5].Value == 30)
                {
                    // Mode 30 does nothing for address 5, or when the five words it copies
                    // (byBufferRelay[0..4]) are all zero, so an empty read does not reset the
                    // calibration controls.
                    if (iAddress == 5) return;
                    if (byBufferRelay[0] == 0 && byBufferRelay[1] == 0 && byBufferRelay[2] == 0 && byBufferRelay[3] == 0 && byBufferRelay[4] == 0) return;
                    // Words 0 to 4 go to grid rows 2 to 6 and then to the five calibration
                    // controls. A value outside a control's Minimum..Maximum makes the assignment
                    // throw, and a changed value raises that control's ValueChanged event.
                    dgvRegisters.Rows[2].Cells[5].Value = byBufferRelay[0];
                    dgvRegisters.Rows[3].Cells[5].Value = byBufferRelay[1];
                    dgvRegisters.Rows[4].Cells[5].Value = byBufferRelay[2];
                    dgvRegisters.Rows[5].Cells[5].Value = byBufferRelay[3];
                    dgvRegisters.Rows[6].Cells[5].Value = byBufferRelay[4];

                    nudCalibration00mA.Invoke(new Action(() => nudCalibration00mA.Value = (ushort)dgvRegisters.Rows[2].Cells[5].Value));
                    nudCalibration04mA.Invoke(new Action(() => nudCalibration04mA.Value = (ushort)dgvRegisters.Rows[3].Cells[5].Value));
                    nudCalibration10mA.Invoke(new Action(() => nudCalibration10mA.Value = (ushort)dgvRegisters.Rows[4].Cells[5].Value));
                    nudCalibration20mA.Invoke(new Action(() => nudCalibration20mA.Value = (ushort)dgvRegisters.Rows[5].Cells[5].Value));
                    nudCalibrationADmA.Invoke(new Action(() => nudCalibrationADmA.Value = (ushort)dgvRegisters.Rows[6].Cells[5].Value));
                }
                if ((ushort)dgvRegisters.Rows[159].Cells[5].Value == 40)
                {
                }
            }
        }

        /// <summary>
        /// Keeps the five calibration addresses and the disabled-CO address equal to the enabled-CO
        /// address. Each assignment that changes a value raises that control's own ValueChanged.
        /// </summary>
        private void nudAddressEnabledCO_ValueChanged(object sender, EventArgs e)
        {
            nudAddress00mA.Value = nudAddressEnabledCO.Value;
            nudAddress04mA.Value = nudAddressEnabledCO.Value;
            nudAddress10mA.Value = nudAddressEnabledCO.Value;
            nudAddress20mA.Value = nudAddressEnabledCO.Value;
            nudAddressADmA.Value = nudAddressEnabledCO.Value;
            nudAddressDisabledCO.Value = nudAddressEnabledCO.Value;
        }

        #region ControlsGroup - Change Color
        private void pnlControlsGroup1_MouseClick(object sender, MouseEventArgs e)
        {
            // Group 1 is marked as active, and ChangeColorControlsGroup recolors the groups to
            // match.
            iControlsGroup = 1;
            ChangeColorControlsGroup(iControlsGroup);
        }

        private void pnlControlsGroup2_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void pnlControlsGroup3_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void pnlControlsGroup4_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void pnlControlsGroup5_MouseClick(object sender, MouseEventArgs e)
        {

        }
        #endregion

        #region nud.ValueChanged
        /// <summary>
        /// Writes the 00mA calibration value with function 6 whenever the control changes, unless
        /// isFirstTimeSC is true. The address and register come from nudAddress00mA and
        /// nudRegister00mA2. The value is uiCalibration in automatic mode and the control's own
        /// value otherwise.
        /// </summary>
        private void nudCalibration00mA_ValueChanged(object sender, EventArgs e)
        {
            if (isFirstTimeSC) return;
            ushort[] uiUpdate = new ushort[125];
            iAddress = (int)nudAddress00mA.Value;
            iStartRegister = (int)nudRegister00mA2.Value;
            if (rdbAutomaticCO.Checked)
                iLengthOrValue = uiCalibration;
            else
                iLengthOrValue = (int)nudCalibration00mA.Value;
            // Up to six attempts, as in ChangeMM; each failed attempt adds a NAK row (last column
            // 0) to dtLogCO, and the success adds an ACK row (1).
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                Command06_WriteRegister(nudAddress00mA);
                if (bAnswer)
                {
                    // Escreve ACK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 1});
                    // After a confirmed write, the control is set to the written value, which
                    // changes nothing in manual mode. Focus then moves to the matching command
                    // button, and a 300 ms pause follows before shRest is set to 3. If all six
                    // tries fail, the method simply ends after the sixth NAK row.
                    nudCalibration00mA.Invoke(new Action(() => nudCalibration00mA.Value = (decimal)iLengthOrValue));
                    btnCommand00mA.Invoke(new Action(() => btnCommand00mA.Focus()));
                    Thread.Sleep(300);
                    shRest = 3;
                    bAnswer = false;
                    break;
                }
                else
                {
                    // Escreve NAK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 0});
                }
            }
        }
        /// <summary>
        /// Same write-and-log sequence as the 00mA handler, using the 04mA address, register,
        /// control and command button.
        /// </summary>
        private void nudCalibration04mA_ValueChanged(object sender, EventArgs e)
        {
            if (isFirstTimeSC) return;
            ushort[] uiUpdate = new ushort[125];
            iAddress = (int)nudAddress04mA.Value;
            iStartRegister = (int)nudRegister04mA2.Value;
            if (rdbAutomaticCO.Checked)
                iLengthOrValue = uiCalibration;
            else
                iLengthOrValue = (int)nudCalibration04mA.Value;
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                Command06_WriteRegister(nudAddress04mA);
                if (bAnswer)
                {
                    // Escreve ACK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 1});
                    nudCalibration04mA.Invoke(new Action(() => nudCalibration04mA.Value = (decimal)iLengthOrValue));
                    btnCommand04mA.Invoke(new Action(() => btnCommand04mA.Focus()));
                    Thread.Sleep(300);
                    shRest = 3;
                    bAnswer = false;
                    break;
                }
                else
                {
                    // Escreve NAK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 0});
                }
            }
        }
        /// <summary>
        /// Same write-and-log sequence as the 00mA handler, using the 10mA address, register,
        /// control and command button.
        /// </summary>
        private void nudCalibration10mA_ValueChanged(object sender, EventArgs e)
        {
            if (isFirstTimeSC) return;
            ushort[] uiUpdate = new ushort[125];
            iAddress = (int)nudAddress10mA.Value;
            iStartRegister = (int)nudRegister10mA2.Value;
            if (rdbAutomaticCO.Checked)
                iLengthOrValue = uiCalibration;
            else
                iLengthOrValue = (int)nudCalibration10mA.Value;
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                Command06_WriteRegister(nudAddress10mA);
                if (bAnswer)
                {
                    // Escreve ACK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 1});
                    nudCalibration10mA.Invoke(new Action(() => nudCalibration10mA.Value = (decimal)iLengthOrValue));
                    btnCommand10mA.Invoke(new Action(() => btnCommand10mA.Focus()));
                    Thread.Sleep(300);
                    shRest = 3;
                    bAnswer = false;
                    break;
                }
                else
                {
                    // Escreve NAK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 0});
                }
            }
        }
        /// <summary>
        /// Same write sequence as the 00mA handler for the 20mA point, except that no ACK or NAK
        /// rows are added to dtLogCO.
        /// </summary>
        private void nudCalibration20mA_ValueChanged(object sender, EventArgs e)
        {
            if (isFirstTimeSC) return;
            ushort[] uiUpdate = new ushort[125];
            iAddress = (int)nudAddress20mA.Value;
            iStartRegister = (int)nudRegister20mA2.Value;
            if (rdbAutomaticCO.Checked)
                iLengthOrValue = uiCalibration;
            else
                iLengthOrValue = (int)nudCalibration20mA.Value;
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                Command06_WriteRegister(nudAddress20mA);
                if (bAnswer)
                {
                    nudCalibration20mA.Invoke(new Action(() => nudCalibration20mA.Value = (decimal)iLengthOrValue));
                    btnCommand20mA.Invoke(new Action(() => btnCommand20mA.Focus()));
                    Thread.Sleep(300);
                    shRest = 3;
                    bAnswer = false;
                    break;
                }
            }
        }
        /// <summary>
        /// Same write-and-log sequence as the 00mA handler, using the AD point's address, register,
        /// control and command button.
        /// </summary>
        private void nudCalibrationADmA_ValueChanged(object sender, EventArgs e)
        {
            if (isFirstTimeSC) return;
            ushort[] uiUpdate = new ushort[125];
            iAddress = (int)nudAddressADmA.Value;
            iStartRegister = (int)nudRegisterADmA2.Value;
            if (rdbAutomaticCO.Checked)
                iLengthOrValue = uiCalibration;
            else
                iLengthOrValue = (int)nudCalibrationADmA.Value;
            for (int iCount = 0; iCount <= 5; iCount++)
            {
                bAnswer = false;
                Command06_WriteRegister(nudAddressADmA);
                if (bAnswer)
                {
                    // Escreve ACK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 1});
                    nudCalibrationADmA.Invoke(new Action(() => nudCalibrationADmA.Value = (decimal)iLengthOrValue));
                    btnCommandADmA.Invoke(new Action(() => btnCommandADmA.Focus()));
                    Thread.Sleep(300);
                    shRest = 3;
                    bAnswer = false;
                    break;
                }
                else
                {
                    // Escreve NAK na tabela tbLOG_CO
                    dtLogCO.Rows.Add(new object[] {System.DateTime.Now,
                        6, iAddress, iStartRegister, iLengthOrValue, 0});
                }
            }
        }
        private void nudCalibration00mA_Enter(object sender, EventArgs e)
        {
        }

        private void nudCalibration00mA_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void nudCalibration04mA_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void nudCalibration10mA_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void nudCalibration20mA_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void nudCalibrationADmA_KeyDown(object sender, KeyEventArgs e)
        {

        }
        #endregion
    }
}
