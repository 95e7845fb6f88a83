/*
 * Talks Modbus RTU over a serial port: it builds request frames byte by byte, appends the CRC-16,
 * sends them, waits a fixed time, then reads whatever has arrived and checks the reply CRC.
 * Command06_WriteRegister writes one register with up to three attempts.
 * UpdateValues_DisplayValues and DisplayValuesOnlyOnce send a single function 3 read and decode
 * the returned words. All paths share mySerialPort, which must be set through MySerialPort or
 * Command06_WriteRegister before a read, and share iTimeOut and iPollTime, which the read path
 * overwrites.
 */
using System;
using System.Text;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using System.Media;

namespace appWelriRa.Architecture
{
    class ClassTXRXEquipments
    {
        #region Variaveis Locais
        private bool bAnswer = false;
        private bool bStop = false;
        /// <summary>
        /// One-byte buffer reused for every SerialPort.Write, so frames go out one byte per call.
        /// </summary>
        private byte[] bNumber = new byte[1];
        /// <summary>
        /// Wait in milliseconds between sending and reading; recomputed per attempt in
        /// MakeCommunicationViaModBus and set to 500 by DisplayValuesOnlyOnce.
        /// </summary>
        private int iTimeOut = 1000;
        private int iPollTime = 5;                          //  Tempo que o software vai picolar para pedir alteração.
        private String sMsg = String.Empty;
        /// <summary>
        /// The setter neither opens nor closes the port; the exchange methods open it on demand and
        /// leave it open.
        /// </summary>
        private SerialPort mySerialPort;
        #endregion

        #region Variaveis Publicas
        public System.IO.Ports.SerialPort MySerialPort
        {
            get { return mySerialPort; }
            set { mySerialPort = value; }
        }
        #endregion

        #region Encoding - Decoding CRC Family

        /// <summary>
        /// Sends function 6 and returns true only when a reply with a valid CRC and function code 6
        /// arrives within three attempts; an exception reaching this level becomes a beep and
        /// false.
        /// </summary>
        public bool Command06_WriteRegister(System.IO.Ports.SerialPort sp, int iAddress, int iStartRegister, int iLengthOrValue, int iSectionForTimeout, int iPollTime)
        {
            mySerialPort = sp;
            bAnswer = false;

            try
            {
                int iCommand = 6;
                bAnswer = MakeCommunicationViaModBus(iCommand, iAddress, iStartRegister, iLengthOrValue, iSectionForTimeout, iPollTime);
            }
            catch (Exception)
            {
                System.Media.SystemSounds.Beep.Play();
            }
            return bAnswer;
        }
        private bool MakeCommunicationViaModBus(int iCommand, int iAddress, int iStartRegister, int iLengthOrValue, int iSectionForTimeout, int iPollTime)
        {
            bool bReturn = false;

            // Frames are never sent on ports named COM1 or COM2; the call returns false without
            // opening the port.
            if (mySerialPort.PortName == "COM1" || mySerialPort.PortName == "COM2")
                return bReturn;

            bStop = false;
            byte[] byTXBuffer = new byte[255];
            string sTemp = String.Empty;
            Int16 InOut = 0;

            try
            {
                Array.Clear(byTXBuffer, 0, 255);
                InOut = 0;

                // Only functions 3 and 6 build a frame; for 4, 16, 5 or any other value InOut
                // stays 0, so the send loop writes nothing.
                switch (iCommand)
                {
                    case 03:
                        bReturn = false;
                        byTXBuffer[InOut++] = (byte)iAddress;
                        byTXBuffer[InOut++] = (byte)iCommand;
                        // Register numbers arrive one-based and are sent zero-based, high byte
                        // first. Example: iStartRegister 301 gives 300, printed "12C", padded to
                        // "012C", split into 0x01 and 0x2C. The split holds while the value fits
                        // in four hex digits.
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16((iLengthOrValue).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16((iLengthOrValue).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                        sTemp = CalculateCRCModbus(byTXBuffer, InOut).ToString("X2");
                        // The CRC is appended low byte first, as Modbus RTU expects. Example: CRC
                        // 0x0ABC prints as "ABC", pads to "0ABC", and goes out as 0xBC then 0x0A.
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16(sTemp.PadLeft(4, '0').Substring(2, 2), 16);
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16(sTemp.PadLeft(4, '0').Substring(0, 2), 16);
                        break;

                    case 04:
                        iCommand = 4;
                        break;

                    case 06:
                        byTXBuffer[InOut++] = (byte)iAddress;
                        byTXBuffer[InOut++] = (byte)iCommand;
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16((iStartRegister - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                        // For function 6 these two bytes carry the value to write rather than a
                        // count, split high byte then low byte the same way.
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16(iLengthOrValue.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16(iLengthOrValue.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                        sTemp = CalculateCRCModbus(byTXBuffer, InOut).ToString("X2");

                        byTXBuffer[InOut++] = (byte)Convert.ToInt16(sTemp.PadLeft(4, '0').Substring(2, 2), 16);
                        byTXBuffer[InOut++] = (byte)Convert.ToInt16(sTemp.PadLeft(4, '0').Substring(0, 2), 16);
                        break;

                    case 16:                                     //    write register
                        iCommand = 16;
                        break;
                    case 05:
                        break;
                }

                int cout = 0;
                // Up to three attempts: cout rises on a silent port or on a reply
                // MakeUpdateValuesRX rejects, which resends the same frame, and the loop ends on
                // the first accepted reply.
                while (cout < 3)
                {
                    if (!mySerialPort.IsOpen) mySerialPort.Open();

                    for (int i = 0; i < InOut; i++)
                    {
                        bNumber[0] = Convert.ToByte(byTXBuffer[i]);
                        mySerialPort.Write(bNumber, 0, 1);
                    }

                    sMsg = String.Empty;
                    for (int i = 0; i < InOut; i++)
                        sMsg += "[" + byTXBuffer[i].ToString("X2") + "]";

                    //  Aguardando resposta
                    if (iSectionForTimeout == 0) iTimeOut = 1000;
                    // iSectionForTimeout of 0, or of 5 and above, waits 1000 ms, and 1 to 4 waits
                    // 500 ms; a negative value keeps the last iTimeOut, which
                    // DisplayValuesOnlyOnce may have left at 500.
                    if (iSectionForTimeout <= 4 & iSectionForTimeout >= 1) iTimeOut = 500;
                    if (iSectionForTimeout >= 5) iTimeOut = 1000;

                    // Whatever bytes arrive during this fixed wait are treated as the whole reply,
                    // so a late or split reply fails the CRC check and costs an attempt.
                    Thread.Sleep(iTimeOut);

                    //  Verifica as respostas que chegaram na serial
                    byte[] byRXBuffer = null;
                    int bytes = mySerialPort.BytesToRead;

                    if (bytes > 0)
                    {
                    
                        //  Leitura e conversão dos dados.
                        byRXBuffer = new byte[bytes];
                        mySerialPort.Read(byRXBuffer, 0, bytes);

                    
                        sMsg = String.Empty;
                        //     Monta o texto RX com o resultado
                        for (int i = 0; i < bytes; i++)
                            sMsg += "[" + byRXBuffer[i].ToString("X2") + "]";

                        //  Proteção para que o oscilocópio não trave.
                        if (byRXBuffer.Length == 1 || bytes == 1)
                            Thread.Sleep(1);

                        if (!MakeUpdateValuesRX(byRXBuffer))
                        {
                            cout = cout + 1;
                            continue;
                        }
                    }
                    else
                    {
                        if (cout == 3)
                        {
                            bStop = true;
                            break;
                        }
                        else
                        {
                            cout = cout + 1;
                            continue;
                        }
                    }

                    if (iCommand == 06)
                    {
                        bReturn = true;
                        bStop = true;
                        break;
                    }
                    else if (iCommand == 03)
                    {
                        // Uses the iPollTime parameter, not the field, padding the cycle to
                        // iPollTime seconds after the write: iPollTime 5 with iTimeOut 1000 sleeps
                        // 4000 ms. iPollTime * 1000 must be at least iTimeOut, or Thread.Sleep
                        // receives a negative duration.
                        Thread.Sleep((1000 * iPollTime) - iTimeOut);
                        bReturn = true;
                        bStop = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a port that cannot be opened, is shown in a modal box
                // and the method returns false.
                MessageBox.Show(ex.ToString(), "Atenção", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                bStop = true;
            }
            return bReturn;
        }
        /// <summary>
        /// Accepts a reply only if it has at least two bytes, its trailing CRC matches and its
        /// function byte is 6; an exception reply, whose function byte has the high bit set, or a
        /// function 3 reply returns false.
        /// </summary>
        private bool MakeUpdateValuesRX(byte[] byBuffer)
        {
            bool bReturn = false;
            int iLength = byBuffer.Length;
            if (iLength < 2)
                return false;

            // Rebuilds the received CRC as hex text high byte first, so it compares with the
            // padded computed value. Example: a frame ending 0xBC 0x0A gives "0ABC".
            string sCRCMensageRX = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
            string sCRCValidate = CalculateCRCModbus(byBuffer, (Int16)(iLength - 2)).ToString("X2");

            if (sCRCValidate.PadLeft(4, '0') != sCRCMensageRX)
                return false;

            //  Validação da função
            int iAddress = byBuffer[0];
            int iCommand = byBuffer[1];
            int iLengthData = byBuffer[2] / 2;

            if (iCommand == 6)
            {
                int iRegister = Convert.ToInt16(byBuffer[2].ToString("X2") + byBuffer[3].ToString("X2"), 16);
                int iRegisterAndValue = Convert.ToInt32(byBuffer[4].ToString("X2") + byBuffer[5].ToString("X2"), 16);
                bReturn = true;
            }

            return bReturn;
        }

        #region CRC
        /// <summary>
        /// Modbus CRC-16 over the first sLen bytes: start at 0xFFFF, XOR in each byte, then shift
        /// right eight times, XORing 0xA001 whenever the bit shifted out is 1. The result stays
        /// within 16 bits.
        /// </summary>
        private static uint CalculateCRCModbus(byte[] sBuf, Int16 sLen)
        {
            uint wCrc16 = 0xFFFF;
            Int16 i = 0;
            Int16 j = 0;

            i = 0;
            for (; i < sLen; i++)
            {
                wCrc16 ^= sBuf[i];
                j = 0;
                for (; j < 8; j++)
                {
                    if ((wCrc16 & 0x01) == 0x01)
                    {
                        wCrc16 >>= 1;
                        wCrc16 ^= 0xA001;
                    }
                    else
                    {
                        wCrc16 >>= 1;
                    }
                }
            }

            return wCrc16;
        }
        #endregion
        #endregion

        #region Read Values

        /// <summary>
        /// Returns what DisplayValuesOnlyOnce returns: 125 words once a reply reached validation,
        /// or 255 zeros when nothing arrived or the request failed. iA, iR and iL go into the
        /// address, one-based start register and count fields of the frame.
        /// </summary>
        public ushort[] UpdateValues_DisplayValues(int iA, int iR, int iL)
        {
            short iStartReg = (short)(iR - 1);
            ushort[] iValues = new ushort[125];

            //  Ler dados instantaneos
            iValues = DisplayValuesOnlyOnce(iA, iR, iL);

            return iValues;

        }

        public ushort[] DisplayValuesOnlyOnce(int iAdr, int iReg, int iLen)
        {
            // Returned unchanged, all zeros, when no byte arrives or an exception occurs, so zeros
            // can also mean no answer.
            ushort[] iValues = new ushort[255];
            // These writes persist on the instance; iTimeOut 500 carries into a later
            // MakeCommunicationViaModBus call with a negative iSectionForTimeout.
            iPollTime = 2;
            iTimeOut = 500;

            try
            {
                byte[] byTXBuffer = new byte[255];
                byte[] byRXBuffer = new byte[255];

                String sTemp = String.Empty;
                Int16 InOut = 0;

                // Same function 3 layout as in MakeCommunicationViaModBus: address, function,
                // zero-based start register, count, then CRC low byte first.
                byTXBuffer[InOut++] = (byte)iAdr;
                byTXBuffer[InOut++] = 3;
                byTXBuffer[InOut++] = (byte)Convert.ToInt16((iReg - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                byTXBuffer[InOut++] = (byte)Convert.ToInt16((iReg - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                byTXBuffer[InOut++] = (byte)Convert.ToInt16(iLen.ToString("X2").PadLeft(4, '0').Substring(0, 2), 16);
                byTXBuffer[InOut++] = (byte)Convert.ToInt16(iLen.ToString("X2").PadLeft(4, '0').Substring(2, 2), 16);
                sTemp = CalculateCRCModbus(byTXBuffer, InOut).ToString("X2");
                byTXBuffer[InOut++] = (byte)Convert.ToInt16(sTemp.PadLeft(4, '0').Substring(2, 2), 16);
                byTXBuffer[InOut++] = (byte)Convert.ToInt16(sTemp.PadLeft(4, '0').Substring(0, 2), 16);

                // mySerialPort must already be assigned; a null port throws here, and the empty
                // catch silently returns the zero array.
                if (!mySerialPort.IsOpen) mySerialPort.Open();

                for (int i = 0; i < InOut; i++)
                {
                    bNumber[0] = Convert.ToByte(byTXBuffer[i]);
                    mySerialPort.Write(bNumber, 0, 1);
                }

                // One attempt only, after a fixed 500 ms wait, with no retry.
                Thread.Sleep(iTimeOut);

                //  Verifica as respostas que chegaram na serial
                byte[] byRX = null;
                int bytes = mySerialPort.BytesToRead;


                if (bytes != 0)
                {

                    //  Leitura e conversão dos dados.
                    byRX = new byte[bytes];
                    mySerialPort.Read(byRX, 0, bytes);

                    sMsg = String.Empty;
                    //     Monta o texto RX com o resultado
                    for (int i = 0; i < bytes; i++)
                        sMsg += "[" + byRX[i].ToString("X2") + "]";

                    //  Proteção para que o oscilocópio não trave.
                    if (byRX.Length == 1 || bytes == 1)
                        Thread.Sleep(1);

                    Int16 shAnswer = 0;
                    iValues = ValidateValuesRX(byRX, ref shAnswer);
                    // shAnswer stays 0 on a CRC mismatch or a decoding exception, so the beep
                    // marks any rejected reply.
                    if (shAnswer == 0)
                        System.Media.SystemSounds.Beep.Play();

                }
            }
            catch
            {

            }
            return iValues;
        }

        /// <summary>
        /// Decodes a function 3 reply into at most 125 words. On a CRC mismatch it returns zeros
        /// and leaves shAnswer alone. On any exception, such as a reply under two bytes, a byte
        /// count beyond the frame or more than 125 registers, it returns the partly filled array
        /// with shAnswer 0.
        /// </summary>
        private ushort[] ValidateValuesRX(byte[] byBuffer, ref Int16 shAnswer)
        {
            ushort[] iValues = new ushort[125];
            try
            {
                int iLength = byBuffer.Length;
                string sCRCMensageRX = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
                string sCRCValidate = CalculateCRCModbus(byBuffer, (Int16)(iLength - 2)).ToString("X2");
                if (sCRCValidate.PadLeft(4, '0') != sCRCMensageRX)
                    return iValues;

                //  Validação da função
                int iAddress = byBuffer[0];
                int iCommand = byBuffer[1];
                // Byte 2 of a function 3 reply is the data byte count, so halving it gives the
                // number of 16-bit registers; an odd count drops its last byte.
                int iLengthData = byBuffer[2] / 2;
                int icount = 3;

                for (int i = 0; i < iLengthData; i++)
                {
                    // Operands are evaluated left to right, so the first increment reads the high
                    // byte. Example: bytes 0x01 and 0x2C form "012C", which is 300.
                    ushort iValue = (Convert.ToUInt16(byBuffer[icount++].ToString("X2") + byBuffer[icount++].ToString("X2"), 16));
                    iValues[i] = iValue;
                }

                shAnswer = 1;
            }
            catch
            {
                shAnswer = 0;
            }
            return iValues;
        }


        #endregion

    }
}
