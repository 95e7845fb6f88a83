/*
 * Talks Modbus RTU over a serial port. It builds read-holding-registers (function 3) and
 * write-single-register (function 6) frames, sends them one byte at a time, waits a fixed time and
 * reads whatever bytes have arrived. It then checks the reply's trailing CRC.
 * DisplayValuesOnlyOnce does one read and decodes the reply into a 125-word array.
 * Command06_WriteRegister stores the register and value in fields, lets SelectionVariableType pick
 * the command, timings and slave address, then hands off to MakeCommunicationViaModBus, which
 * sends with up to three attempts. MySerialPort must be assigned before any call, and calls must
 * not overlap because they share these fields.
 */
using Renci.SshNet.Messages.Transport;
using System;
using System.IO.Ports;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace appWelriRa.Architecture
{
    class ClassCommunication
    {
        private ClassModule cm = new ClassModule();
        /// <summary>
        /// One-byte static buffer reused to write every frame byte separately, shared by all
        /// instances.
        /// </summary>
        private static byte[] bNumber = new byte[1];
        /// <summary>
        /// Hex dump of the last frame sent or received, each byte written as "[XX]".
        /// </summary>
        private static string sMsg = string.Empty;

        /// <summary>
        /// Poll period in seconds; MakeCommunicationViaModBus uses it to pad a function-3 cycle to
        /// this length.
        /// </summary>
        private int iPollTime = 2;
        private int iTimeOut = 200;
        private int iCommand = 0;
        private int iVariableType = 0;
        private int iStartRegister = 0;
        private int iLength = 0;
        private int iLengthOrValue = 0;
        private int iRowIndex = 0;
        private int iColIndex = 0;
        private int iMyTurn = 0;

        /// <summary>
        /// Slave addresses that the "Reg", "Val" and "Add" cases of SelectionVariableType compare
        /// iAddress against.
        /// </summary>
        private int iFirstMRESensor = 153;
        private int iSecondMRESensor = 21;
        private int iSectionForTimeout = 0;
        /// <summary>
        /// Last decoded register words; DisplayValuesOnlyOnce returns this field, so a read that
        /// gets no reply returns the previous values.
        /// </summary>
        private ushort[] byBufferRelay = new ushort[255];
        private string sGlobalFlag = string.Empty;
        private bool bAnswer = false;
        private bool bFirstTime = false;
        private bool bSuccessCmd06 = false;

        private SerialPort mySerialPort;
        /// <summary>
        /// Each player loads a wave resource; spError plays on a failed read decode and
        /// spErrorAliens when a register write throws.
        /// </summary>
        public SoundPlayer spErrorAliens = new SoundPlayer((System.IO.Stream)Properties.Resources.Waves_Error_Aliens);
        public SoundPlayer spError = new SoundPlayer((System.IO.Stream)Properties.Resources.Waves_Windows_Error);
        public SoundPlayer spAlarms = new SoundPlayer((System.IO.Stream)Properties.Resources.Waves_Windows_Alarms);
        public SoundPlayer spCriticalStop = new SoundPlayer((System.IO.Stream)Properties.Resources.Waves_Windows_Critical_Stop );
        public SoundPlayer spSuccess = new SoundPlayer((System.IO.Stream)Properties.Resources.Waves_Windows_Exclamation );
        public SoundPlayer spLogon = new SoundPlayer((System.IO.Stream)Properties.Resources.Waves_Windows_Logon );
        public SoundPlayer spLogoff = new SoundPlayer((System.IO.Stream)Properties.Resources.Waves_Windows_Logoff );

        /// <summary>
        /// Static, so the slave address is shared by every instance and survives between calls.
        /// </summary>
        private static int iAddress;
        private static bool bStop = false;

        private const int IPOLLTIME = 5;
        private const int ITIMEOUT = 500;
        private const int IADDRESS = 01;
        private const int ISTART_REGISTER = 01;
        private const int ILENGTH = 100;
        /// <summary>
        /// Address chosen for the SET, ESC, AUp and ADw controls when iMyTurn is 1.
        /// </summary>
        private const int IADDRESS_BUTTONS1 = 0xD5;
        private const int IADDRESS_BUTTONS2 = 01;
        private Thread viaModBus;


        public ClassCommunication()
        {

        }
        public SerialPort MySerialPort
        {
            get { return mySerialPort; }
            set { mySerialPort = value; }
        }
        /// <summary>
        /// Passes straight through to DisplayValuesOnlyOnce; bResult is only ever set to true
        /// there, so callers should preset it to false.
        /// </summary>
        public ushort[] UpdateValues_DisplayValues(int iA, int iR, int iL, ref bool bResult)
        {
            short shReg = (short)(iR - 1);
            ushort[] ushtBuffer = new ushort[125];
            return ushtBuffer = DisplayValuesOnlyOnce(iA, iR, iL, ref bResult);
        }
        /// <summary>
        /// Sends one function-3 request; iReg is 1-based and goes on the wire as iReg - 1.
        /// </summary>
        private ushort[] DisplayValuesOnlyOnce(int iAdr, int iReg, int iLen, ref bool bResult)
        {
            iPollTime = 5;
            iTimeOut = 1000;
            try
            {
                byte[] byTx = new byte[255];
                byte[] byRx = new byte[255];
                string sCRC = string.Empty;
                short shIndex = 0;
                byTx[shIndex++] = (byte)iAdr;
                byTx[shIndex++] = (byte)3;
                // Each 16-bit field is split by formatting it as hex padded to four digits; for
                // example iReg = 1 gives 0 -> "0000" -> bytes 00 00, and iLen = 10 gives "000A" ->
                // 00 0A. Values must stay within 0..0xFFFF.
                byTx[shIndex++] = (byte)(Convert.ToInt16((iReg - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                byTx[shIndex++] = (byte)(Convert.ToInt16((iReg - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));
                byTx[shIndex++] = (byte)(Convert.ToInt16(iLen.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                byTx[shIndex++] = (byte)(Convert.ToInt16(iLen.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));
                // The CRC goes out low byte first: 0x1234 pads to "1234" and is sent as 34 then
                // 12, while 0x0A pads to "000A" and is sent as 0A then 00.
                sCRC = CalculateCRCModbus(byTx, shIndex).ToString("X2");
                byTx[shIndex++] = (byte)(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(2, 2), 16));
                byTx[shIndex++] = (byte)(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(0, 2), 16));
                if (!mySerialPort.IsOpen)
                    mySerialPort.Open();
                for (int iCount = 0; iCount < shIndex; iCount++)
                {
                    bNumber[0] = Convert.ToByte(byTx[iCount]);
                    mySerialPort.Write(bNumber, 0, 1);
                }
                // Fixed 200 ms wait with no length check: only bytes buffered by then are read,
                // and a reply that arrives late or in parts fails the CRC test.
                Thread.Sleep(200);
                byte[] byBuffer = null;
                int iLength = mySerialPort.BytesToRead;
                if (iLength != 0)
                {
                    byBuffer = new byte[iLength];
                    mySerialPort.Read(byBuffer, 0, iLength);
                    sMsg = string.Empty;
                    for (int i = 0; i <= iLength - 1; i++)
                        sMsg = sMsg + "[" + byBuffer[i].ToString("X2") + "]";
                    if (byBuffer.Length == 1 || iLength == 1)
                        Thread.Sleep(1);
                    short shAnswer = 0;
                    // A CRC mismatch returns without touching shAnswer and an exception sets it to
                    // 0, so both play spError and leave bResult unchanged.
                    byBufferRelay = ValidateValuesRX(byBuffer, ref shAnswer);
                    if (shAnswer == 0)
                        spError.Play();
                    if (shAnswer == 1)
                        bResult = true;
                }
            }
            catch
            {

            }
            return byBufferRelay;
        }
        /// <summary>
        /// Modbus CRC-16: it starts at 0xFFFF and XORs each of the first sLen bytes in, then shifts
        /// right eight times, XORing 0xA001 whenever the dropped bit was 1; the result always fits
        /// in 16 bits.
        /// </summary>
        private static UInt32 CalculateCRCModbus(byte[] sBuf, short sLen)
        {
            UInt32 CRC = 0xFFFF;
            short i = 0;
            short j = 0;

            for (i = 0; i < sLen; i++)
            {
                CRC ^= sBuf[i];

                for (j = 0; j < 8; j++)
                {
                    if ((CRC & 0x0001) == 1)
                    {
                        CRC >>= 1;
                        CRC ^= 0xA001;
                    }
                    else
                    {
                        CRC >>= 1;
                    }
                }
            }
            return CRC;
        }
        /// <summary>
        /// iAddress is only a starting value: SelectionVariableType may replace it based on sender
        /// before the frame is built.
        /// </summary>
        public void Command06_WriteRegister(object sender, int iAddress, int iRegister, int iValue, ref bool bResult)
        {
            try
            {
                iStartRegister = iRegister;
                iLengthOrValue = iValue;

                ClassCommunication.iAddress = iAddress;
                SelectionVariableType(06, sender);
                MakeCommunicationViaModBus(ref bResult);
            }
            catch (Exception e)
            {
                // Any exception from address selection or sending, such as a control name shorter
                // than five characters, ends here with a sound and no rethrow.
                spErrorAliens.Play();
            }
           
        }
        /// <summary>
        /// For case 6, three characters from index 3 of sGlobalFlag or the control's name choose
        /// the address, so a control named "btnSET" yields "SET". A null sender gives "abc", which
        /// falls to the default case.
        /// </summary>
        private void SelectionVariableType(short shValue, object sender)
        {
            switch (shValue)
            {
                case 3:
                    iCommand = 03;
                    iVariableType = Convert.ToInt16("03", 16);
                    iPollTime = IPOLLTIME;
                    iTimeOut = ITIMEOUT;
                    // A read always targets slave IADDRESS, register 1, 100 registers.
                    iAddress = IADDRESS;
                    iStartRegister = ISTART_REGISTER;
                    iLength = ILENGTH;
                    break;
                case 6:
                    iCommand = 06;
                    iVariableType = Convert.ToInt16("06", 16);
                    iPollTime = IPOLLTIME;
                    iTimeOut = ITIMEOUT;
                    string sName = string.Empty;
                    if (sender == null)
                    {
                        sName = "abc";
                    }
                    else
                    {
                        if (sGlobalFlag != string.Empty)
                            sName = sGlobalFlag.Substring(3, 3);
                        else
                        {
                            if (((Control)sender).Name.Length >= 6)
                                sName = ((Control)sender).Name.Substring(3, 3);
                            else
                                sName = ((Control)sender).Name.Substring(3, 2);
                        }
                    }
                    if (iMyTurn == 2)
                        Thread.Sleep(1);
                    switch (sName)
                    {
                        case "SET":
                            // With iMyTurn at its starting value of 0, these button cases resolve
                            // to IADDRESS.
                            iAddress = iMyTurn == 1 ? IADDRESS_BUTTONS1 : IADDRESS;
                            break;
                        case "ESC":
                            iAddress = iMyTurn == 1 ? IADDRESS_BUTTONS1 : IADDRESS;
                            break;
                        case "AUp":
                            iAddress = iMyTurn == 1 ? IADDRESS_BUTTONS1 : IADDRESS;
                            break;
                        case "ADw":
                            iAddress = iMyTurn == 1 ? IADDRESS_BUTTONS1 : IADDRESS;
                            break;
                        case "Reg":
                        case "Val":
                            if (iAddress == iFirstMRESensor)
                                iAddress = iFirstMRESensor;
                            if (iAddress == iSecondMRESensor)
                                iAddress = iSecondMRESensor;
                            break;
                        case "Add":
                            if (iAddress == iFirstMRESensor)
                                iAddress = iFirstMRESensor;
                            if (iAddress == iSecondMRESensor)
                                iAddress = iSecondMRESensor;
                            break;
                        // Any unrecognised name keeps 0xD5 if that is the current address and
                        // otherwise resets it to IADDRESS.
                        default:
                            if (iAddress == IADDRESS_BUTTONS1)
                                iAddress = IADDRESS_BUTTONS1;
                            else
                                iAddress = IADDRESS;
                            break;
                    }
                    iLength = 1;
                    break;
            }
        }
        /// <summary>
        /// Builds the frame for iCommand and sends it. bResult is cleared first, so a port named
        /// COM1 or COM2, which returns right after opening, reports failure. Codes 4, 16 and 5
        /// build no bytes, so nothing is written for them.
        /// </summary>
        private void MakeCommunicationViaModBus(ref bool bResult)
        {
            bResult = false;
            if (!mySerialPort.IsOpen)
            {
                mySerialPort.Open();
            }
            if (mySerialPort.PortName == "COM1" || mySerialPort.PortName == "COM2")
                return;
            bStop = false;
            byte[] byInput = new byte[255];
            string sCRC = string.Empty;
            short shIndex = 0;

            while (true)
            {
                try
                {
                    Array.Clear(byInput, 0, 255);
                    shIndex = 0;
                    switch (iCommand)
                    {
                        case 3:
                            bAnswer = false;
                            iStartRegister = 01;
                            iLength = 100;
                            byInput[shIndex++] = (byte)iAddress;
                            byInput[shIndex++] = (byte)iCommand;
                            byInput[shIndex++] = (byte)(Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16(iLength.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16(iLength.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));
                            sCRC = CalculateCRCModbus(byInput, shIndex).ToString("X2");
                            byInput[shIndex++] = (byte)(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(2, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(0, 2), 16));
                            // iSectionForTimeout selects the reply wait below: 0 gives 1000 ms for
                            // a read, and 1 gives 300 ms for a write.
                            iSectionForTimeout = 0;
                            break;
                        case 4:
                            iCommand = 04;
                            break;
                        case 6:
                            byInput[shIndex++] = (byte)iAddress;
                            byInput[shIndex++] = (byte)iCommand;
                            byInput[shIndex++] = (byte)(Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16((iLengthOrValue).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16((iLengthOrValue).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));
                            sCRC = CalculateCRCModbus(byInput, shIndex).ToString("X2");
                            byInput[shIndex++] = (byte)(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(2, 2), 16));
                            byInput[shIndex++] = (byte)(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(0, 2), 16));
                            iSectionForTimeout = 1;
                            break;
                        case 16:
                            iCommand = 16;
                            break;
                        case 5:
                            break;
                    }
                    int iContVal = 0;
                    // Up to three send attempts: a reply that fails MakeUpdateValuesRX beeps and
                    // retries, and no reply at all also counts as an attempt. Three failures leave
                    // bResult false.
                    while (iContVal < 3)
                    {
                        if (!mySerialPort.IsOpen)
                            mySerialPort.Open();
                        for (int i = 0; i < shIndex; i++)
                        {
                            bNumber[0] = Convert.ToByte(byInput[i]);
                            mySerialPort.Write(bNumber, 0, 1);
                        }
                        sMsg = string.Empty;
                        for (int i = 0; i < shIndex; i++)
                            sMsg = sMsg + "[" + byInput[i].ToString("X2") + "]";

                        if (viaModBus != null)
                        {

                        }
                        if (iSectionForTimeout == 0) 
                            iTimeOut = 1000;
                        if (iSectionForTimeout <= 4 && iSectionForTimeout >= 1)
                            iTimeOut = 300;
                        if (iSectionForTimeout >= 5)
                            iTimeOut = 1000;
                        Thread.Sleep(iTimeOut);
                        byte[] byBuffer = null;
                        int iLength = mySerialPort.BytesToRead;
                        if (iLength != 0)
                        {
                            byBuffer = new byte[iLength];
                            mySerialPort.Read(byBuffer, 0, iLength);
                            sMsg = string.Empty;
                            for (int i = 0; i <= iLength - 1; i++)
                                sMsg = sMsg + "[" + byBuffer[i].ToString("X2") + "]";
                            if (byBuffer.Length == 1 || iLength == 1)
                                Thread.Sleep(1);
                            if (!MakeUpdateValuesRX(byBuffer))
                            {
                                SystemSounds.Beep.Play();
                                iContVal = iContVal + 1;
                                continue;
                            }
                        }
                        else
                        {
                            if (iContVal == 3)
                            {
                                bStop = true;
                                break;
                            }
                            else
                            {
                                iContVal = iContVal + 1;
                                continue;
                            }
                        }
                        if (iCommand == 06)
                        {
                            bResult = true;
                            bStop = true;
                            break;
                        }
                        if (iCommand == 3)
                        {
                            // Pads a read to the full poll period: with iPollTime 5 and iTimeOut
                            // 1000 it sleeps 5000 - 1000 = 4000 ms more.
                            System.Threading.Thread.Sleep(1000 * iPollTime - iTimeOut);
                            bResult = true;
                            bStop = true;
                            break;
                        }
                    }
                }
                catch 
                {

                }
                finally
                {
                    // Setting bStop in finally makes the outer loop run exactly once, whether the
                    // attempt succeeded, failed or threw.
                    bStop = true;
                }
                if (bStop)
                    return;
            }
        }
        /// <summary>
        /// Accepts a reply when its CRC matches and the function byte lacks 0x80, the Modbus
        /// exception flag; any other function code with a valid CRC also returns true.
        /// </summary>
        private bool MakeUpdateValuesRX(byte[] byBuffer)
        {
            int iLength = byBuffer.Length;
            if (iLength < 2)
                return false;
            // The received CRC bytes are reversed into a high-first string so it can compare with
            // the computed value: bytes 34 12 give "1234", matching 0x1234.
            string sCRC = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
            string sCRCResult = CalculateCRCModbus(byBuffer, (short) (iLength - 2)).ToString("X2");
            if (sCRCResult.PadLeft(4, '0') != sCRC)
                return false;
            int iBuffer0 = byBuffer[0];
            int iBuffer1 = byBuffer[1];
            int iBuffer2 = byBuffer[2] / 2;
            if ((iBuffer1 & 0x80) != 0)
                return false;
            if (iBuffer1 == 03)
            {
                int iInc = 03;
            }
            if (iBuffer1 == 06)
            {
                int iStartRegister = Convert.ToInt16(byBuffer[2].ToString("X2") + byBuffer[3].ToString("X2"), 16);
                int iDataValue = Convert.ToInt32(byBuffer[4].ToString("X2") + byBuffer[5].ToString("X2"), 16);
                bSuccessCmd06 = true;

            }
            return true;
        }

        /// <summary>
        /// Decodes a function-3 reply into big-endian words starting at index 3. Reply 01 03 04 00
        /// 0A 01 F4 plus CRC has byte count 4, so it gives two words, 10 and 500. A byte count
        /// above 250 overruns the 125-word array and reports shAnswer 0.
        /// </summary>
        private ushort[] ValidateValuesRX(byte[] byBuffer, ref short shAnswer)
        {
            ushort[] ushtData = new ushort[125];
            try
            {
                int iLength = byBuffer.Length;
                string sCRC = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
                string sCRCResult = CalculateCRCModbus(byBuffer, (short)(iLength - 2)).ToString("X2");
                if (sCRCResult.PadLeft(4, '0') != sCRC)
                    return ushtData;
                int iAddress = byBuffer[0];
                int iFunctionCode = byBuffer[1];
                int iByteCount = byBuffer[2] / 2;
                int iIndexBuffer = 0x03;
                for (int i = 0; i < iByteCount; i++)
                {
                    ushort ushtValue = Convert.ToUInt16(byBuffer[iIndexBuffer++].ToString("X2") + byBuffer[iIndexBuffer++].ToString("X2"), 16);
                    ushtData[i] = ushtValue;
                }
                shAnswer = 1;
            }
            catch
            {
                shAnswer = 0;
            }
            return ushtData;
        }

        private ushort[] ValidateValuesRX(byte[] byBuffer, short shAdr, short shReg, ref short shAnswer)
        {
            ushort[] ushtData = new ushort[125];
            try
            {
                int iLength = byBuffer.Length;
                string sCRC = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
                string sCRCResult = CalculateCRCModbus(byBuffer, (short)(iLength - 2)).ToString("X2");
                if (sCRCResult.PadLeft(4, '0') != sCRC)
                    return ushtData;
                int iAddress = byBuffer[0];
                int iFunctionCode = byBuffer[1];
                int iByteCount = byBuffer[2] / 2;
                int iIndexBuffer = 0x03;
                shAnswer = 1;
            }
            catch
            {
                shAnswer = 0;
            }
            return ushtData;
        }
    }
}
