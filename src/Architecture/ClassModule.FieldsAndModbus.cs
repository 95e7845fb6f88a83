/*
 * Keeps shared state for this class (sound players, data sets, key arrays, record text fields) and
 * reads Modbus RTU holding registers over a serial port. DisplayValuesOnlyOnce builds a function
 * 03 request and appends the CRC from CalculateCRCModbus. It writes the frame one byte at a time
 * to mySerialPort, waits iTimeOut milliseconds and passes whatever arrived to ValidateValuesRX.
 * ValidateValuesRX checks the reply CRC and unpacks the 16-bit registers, and the result is kept
 * in byBufferRelay. mySerialPort has no initializer, so it must be assigned before any read.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Threading;
using MySql.Data.MySqlClient;
using System.Data.OleDb;
using System.Net.NetworkInformation;
using System.Media;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using System.Deployment.Application;

namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
        /// <summary>
        /// Each player wraps an embedded wave resource, so callers can play it without touching the
        /// file system.
        /// </summary>
        public System.Media.SoundPlayer spCriticalStop = new System.Media.SoundPlayer(Properties.Resources.Waves_Windows_Critical_Stop);
        public System.Media.SoundPlayer spSuccess = new System.Media.SoundPlayer(Properties.Resources.Waves_Windows_Exclamation);
        public System.Media.SoundPlayer spError = new System.Media.SoundPlayer(Properties.Resources.Waves_Windows_Error);
        public System.Media.SoundPlayer spErrorAliens = new System.Media.SoundPlayer(Properties.Resources.Waves_Error_Aliens);
        public System.Media.SoundPlayer spAlarms = new System.Media.SoundPlayer(Properties.Resources.Waves_Windows_Alarms);
        public System.Media.SoundPlayer spLogon = new System.Media.SoundPlayer(Properties.Resources.Waves_Windows_Logon);
        public System.Media.SoundPlayer spLogoff = new System.Media.SoundPlayer(Properties.Resources.Waves_Windows_Logoff);

        private ClassTXRXEquipments cxx = new ClassTXRXEquipments();
        private DataSet ds = new DataSet();
        private DataSet dsSyncInsert = new DataSet();
        private DataSet dsSyncUpdate = new DataSet();
        private DataTable dt = new DataTable();
        private DataTable dtUsers = new DataTable();
        DataColumn[] dcKeysSI = new DataColumn[1];
        DataColumn[] dcKeysAA = new DataColumn[2];
        DataColumn[] dcKeysAC = new DataColumn[1];
        DataColumn[] dcKeysAgRemote = new DataColumn[1];
        DataColumn[] dcKeysAgLocal = new DataColumn[1];
        DataColumn[] dcKeysCSRemote = new DataColumn[2];
        DataColumn[] dcKeysCSLocal = new DataColumn[2];

        private string sProject = "";
        private string sSystem = "";
        private string sTrain = "";
        private string sCar = "";
        private string sDepot = "";
        private string sSystemItem = "";
        private string sCustomer = "";
        private string sSummaryFault = "";
        private string sFaulireCause = "";
        private string sServicePerformed = "";
        private string sAction = "";

        private int iSerialNumber = 0;
        private int iIDTpEquipment = 0;

        int iAddress = 0;
        int iStartRegister = 0;
        int iLengthOrValue = 0;

        bool bResult = false;
        int iPollTime = 0;

        int iGetout = 0;

        string sMsg = "";

        private appWelriRa.Presentation.FormProgressBar frmProgressHere = new appWelriRa.Presentation.FormProgressBar();

        /// <summary>
        /// Holds the last decoded registers and is returned as is when no reply bytes arrive; it
        /// starts with 255 zero entries and becomes a 125-entry array after the first reply.
        /// </summary>
        ushort[] byBufferRelay = new ushort[255];
        /// <summary>
        /// One-byte scratch buffer, reused for every byte written to the port.
        /// </summary>
        byte[] bNumber = new byte[1];
        /// <summary>
        /// Milliseconds to wait after sending a request before reading the reply.
        /// </summary>
        int iTimeOut = 500;

        SerialPort mySerialPort;

        private void ClearSyncProcess()
        {
        }

        /// <summary>
        /// Sends one read request to device iAdr for iLen registers starting at register iReg. It
        /// returns byBufferRelay, which is refreshed only when at least one reply byte arrived.
        /// </summary>
        private ushort[] DisplayValuesOnlyOnce(int iAdr, int iReg, int iLen)
        {
            // ante de enviar las tramas
            try
            {
                byte[] byBufferIn = new byte[255];
                byte[] byBufferOut = new byte[255];
                string sCRC = string.Empty;

                int i = 0;

                // iAdr outside 0..255 makes Convert.ToByte throw, and the rethrow below passes
                // that on to the caller.
                byBufferIn[i++] = Convert.ToByte(iAdr);
                byBufferIn[i++] = 0x03;//function
                // Function 03 frame body: bytes 2-3 carry register address iReg - 1 and bytes 4-5
                // the register count iLen, each high byte first. Each number is padded to four hex
                // digits and split, so iReg = 10 and iLen = 2 give address "0009" (0x00, 0x09) and
                // count "0002" (0x00, 0x02). iReg must lie in 1..65535 for this split to give two
                // bytes.
                byBufferIn[i++] = Convert.ToByte(Convert.ToInt16((iReg - 1).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                byBufferIn[i++] = Convert.ToByte(Convert.ToInt16((iReg - 1).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));
                byBufferIn[i++] = Convert.ToByte(Convert.ToInt16((iLen).ToString("X2").PadLeft(4, '0').Substring(0, 2), 16));
                byBufferIn[i++] = Convert.ToByte(Convert.ToInt16((iLen).ToString("X2").PadLeft(4, '0').Substring(2, 2), 16));

                // The CRC covers only the six bytes written so far. Its hex text is padded to four
                // digits and sent low byte first, so CRC 0x1A2B goes out as 0x2B, then 0x1A.
                sCRC = CalculateCRCModbus(byBufferIn, (short)i).ToString("X2");
                byBufferIn[i++] = Convert.ToByte(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(2, 2), 16));
                byBufferIn[i++] = Convert.ToByte(Convert.ToInt16(sCRC.PadLeft(4, '0').Substring(0, 2), 16));

                // The port is opened on first use and stays open after this method returns.
                if (!mySerialPort.IsOpen)
                    mySerialPort.Open();

                for (int f = 0; f < i; f++)
                {
                    bNumber[0] = Convert.ToByte(byBufferIn[f]);
                    mySerialPort.Write(bNumber, 0, 1);
                }

                // The method does not read until a full frame arrives. A reply slower than
                // iTimeOut stays in the port's input buffer and is read by the next call.
                Thread.Sleep(iTimeOut);

                //Si llegaron valores, los saco y los leo
                byte[] buffer = null;
                int iLen2 = 0;

                iLen2 = mySerialPort.BytesToRead;

                if (iLen2 != 0)
                {
                    buffer = new byte[iLen2];
                    mySerialPort.Read(buffer, 0, iLen2);

                    if((buffer.Length == 1) ||(iLen2 == 1)) 
                        Thread.Sleep(1);

                    // The status is not checked here, so a reply with a bad CRC still replaces
                    // byBufferRelay with 125 zero entries.
                    short shAnswer = 0;
                    byBufferRelay = ValidateValuesRX(buffer, ref shAnswer);
                }
            }
            catch
            {
                throw;
            }

            // Errors from the port are passed on to the caller, so this is reached only after a
            // successful write and read attempt.
            return byBufferRelay;
        }

        /// <summary>
        /// Expects a reply laid out as address, function, byte count, data bytes, CRC low, CRC
        /// high. The 125-entry array matches the largest register count one function 03 reply can
        /// carry.
        /// </summary>
        private ushort[] ValidateValuesRX(byte[] byBuffer, ref short shAnswer)
        {
            ushort[] byBufferOut = new ushort[125];
            try
            {
                int iLength = byBuffer.Length;
                // Joins the last two bytes high byte first, so trailing bytes 0x2B, 0x1A give
                // "1A2B" and can be compared with the padded calculated CRC text.
                string sCRC = byBuffer[byBuffer.Length - 1].ToString("X2") + byBuffer[byBuffer.Length - 2].ToString("X2");
                    
                string sCRCCalculated = CalculateCRCModbus(byBuffer, (short)(iLength - 2)).ToString("X2");

                // On a CRC mismatch the zero array is returned and shAnswer keeps the value the
                // caller passed in.
                if (sCRCCalculated.PadLeft(4, '0') != sCRC)
                    return byBufferOut;

                int iNodo = byBuffer[0];
                int iFunction = byBuffer[1];
                // The address and function bytes are not compared with the request. A byte count
                // of 4 gives 2 registers, taken from bytes 3 to 6.
                int iLen = byBuffer[2] / 2;
                int k = 3;

                for (int h = 0; h < iLen; h++)
                {
                    // Two bytes are joined high byte first, so 0x01, 0x2C gives "012C", which is
                    // 300.
                    UInt16 fisso = Convert.ToUInt16(byBuffer[k++].ToString("X2") + byBuffer[k++].ToString("X2"), 16);
                    byBufferOut[h] = fisso;
                }

                shAnswer = 1;
            }
            catch
            {
                shAnswer = 0;
            }

            return byBufferOut;
        }

        /// <summary>
        /// Computes CRC-16/MODBUS over the first sLen bytes: it starts at 0xFFFF and uses the
        /// reflected polynomial 0xA001. With sLen 0 the result is 0xFFFF, and the result always
        /// fits in 16 bits.
        /// </summary>
        private static uint CalculateCRCModbus(byte[] sBuf, short sLen)
        {
            UInt32 w_xor = 0xFFFF;
            short i, j;

            for (i = 0; i < sLen; i++)
            {
                w_xor ^= sBuf[i];

                for (j = 0; j < 8; j++)
                {
                    // Each of the eight steps shifts out the lowest bit and applies the polynomial
                    // only when that bit was 1.
                    if ((w_xor & 0x0001) == 1)
                    {
                        w_xor = w_xor >> 1;
                        w_xor ^= 0xA001;
                    }
                    else
                    {
                        w_xor = w_xor >> 1;
                    }
                }
            }

            return w_xor;
        }

        /// <summary>
        /// Systems is 1 and each later member is one more, so Operators is 2 and CarsXSystems is
        /// 26.
        /// </summary>
        [Flags]
        public enum SaveTablesForSync
        {
            Systems = 1,
            Operators,
            Projects,
            Locals,
            Trains,
            Cars,
            UnitsComponents,
            Activities,
            Users,
            Contacts,
            AddressesBook,
            Telephones,
            ElectronicAddresses,
            StatusOfActivities,
            Configurations,
            TypesTelephones,
            TypesElectronicAddresses,
            CitiesStatesAndCountries,
            Privileges,
            SystemItems,
            StatusOfEquipments,
            UnusedUnits,
            SoftwareVersion,
            HistoryEquipments,
            ActivitiesXUsers,
            CarsXSystems
        }

        /// <summary>
        /// These values match the flag constants of the Win32 PlaySound function.
        /// </summary>
        [Flags]
        public enum PlaySoundFlags
        {
            SND_SYNC = 0x0,
            SND_ASYNC = 0x1,
            SND_NODEFAULT = 0x2,
            SND_LOOP = 0x8,
            SND_NOSTOP = 0x10,
            SND_NOWAIT = 0x00002000,
            SND_FILENAME = 0x00020000,
            SND_RESOURCE = 0x00040004
        }
    }
}
