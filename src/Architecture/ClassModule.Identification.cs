/*
 * Gathers three kinds of work on the shared ClassModule state: writing the first row of the
 * "Config" table in ds back to MySQL through one stored procedure call, talking Modbus RTU over a
 * serial port to select a device's data page and read its identification block, and small WinForms
 * and DataTable helpers. The serial path starts in WorksWithPage50AndIdentification, which stores
 * the port in the mySerialPort field and then alternates register writes through
 * cxx.Command06_WriteRegister with reads through UpdateValues_DisplayValues, which hands off to
 * DisplayValuesOnlyOnce to build the request, wait and validate the reply. The read methods report
 * success only through the ref bResult flag and return the shared byBufferRelay array, so callers
 * must check the flag before trusting the data, and mySerialPort must be set before any read.
 * Results land in fields such as iDataPage, dCalibrationDate, iSerialNumber, iIDTpEquipment and
 * sProductCode rather than in return values.
 */
using MySql.Data.MySqlClient;
using appWelriRa.Architecture;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
namespace appWelriRa.Architecture
{
    partial class ClassModule
    {
        //Atualiza os dados do Smallwin
        public void UpdateRecord()
        {
            // Copies the columns of row 0 of ds.Tables["Config"] into typed parameters and runs
            // the stored procedure pUpdateConfiguration once, with the connection string taken
            // from readRegistry("Host"). The table must hold at least one row, and a DBNull in any
            // numeric or date column makes its Convert call throw before anything is sent.
            MySqlConnection myConnection = new MySqlConnection(readRegistry("Host"));
            MySqlCommand myCommand = new MySqlCommand("pUpdateConfiguration", myConnection);
            myCommand.CommandType = CommandType.StoredProcedure;
            // Each parameter's name and MySqlDbType is declared here, its value is filled from the
            // matching Config column below, and it is attached to the command further down, so
            // adding a field means touching all three blocks.
            MySqlParameter myParam_sDirectory = new MySqlParameter("sDirectory", MySqlDbType.VarChar);
            MySqlParameter myParam_iRelatory = new MySqlParameter("iRelatory", MySqlDbType.Int16);
            MySqlParameter myParam_bShowActiver = new MySqlParameter("bShowActive", MySqlDbType.Bit);
            MySqlParameter myParam_dtUpdateDate = new MySqlParameter("dtUpdateDate", MySqlDbType.DateTime);
            MySqlParameter myParam_iTimeBR = new MySqlParameter("iTimeBR", MySqlDbType.Int16);
            MySqlParameter myParam_iUnityBR = new MySqlParameter("iUnityBR", MySqlDbType.Int16);
            MySqlParameter myParam_iTestsBT = new MySqlParameter("iTestsBT", MySqlDbType.Int16);
            MySqlParameter myParam_iReturnBT = new MySqlParameter("iReturnBT", MySqlDbType.Int16);
            MySqlParameter myParam_bAgroupBT = new MySqlParameter("bAgroupBT", MySqlDbType.Bit);
            MySqlParameter myParam_iTestsRL = new MySqlParameter("iTestsRL", MySqlDbType.Int16);
            MySqlParameter myParam_iTestsCO = new MySqlParameter("iTestsCO", MySqlDbType.Int16);
            MySqlParameter myParam_i00mA = new MySqlParameter("i00mA", MySqlDbType.Int32);
            MySqlParameter myParam_i04mA = new MySqlParameter("i04mA", MySqlDbType.Int32);
            MySqlParameter myParam_i10mA = new MySqlParameter("i10mA", MySqlDbType.Int32);
            MySqlParameter myParam_i20mA = new MySqlParameter("i20mA", MySqlDbType.Int32);
            MySqlParameter myParam_iADmA = new MySqlParameter("iADmA", MySqlDbType.Int32);
            MySqlParameter myParam_iVar00mA = new MySqlParameter("iVar00mA", MySqlDbType.Int32);
            MySqlParameter myParam_iVar04mA = new MySqlParameter("iVar04mA", MySqlDbType.Int32);
            MySqlParameter myParam_iVar10mA = new MySqlParameter("iVar10mA", MySqlDbType.Int32);
            MySqlParameter myParam_iVar20mA = new MySqlParameter("iVar20mA", MySqlDbType.Int32);
            MySqlParameter myParam_iVarADmA = new MySqlParameter("iVarADmA", MySqlDbType.Int32);
            MySqlParameter myParam_iTestsSC = new MySqlParameter("iTestsSC", MySqlDbType.Int32);
            MySqlParameter myParam_iT000_S1 = new MySqlParameter("iT000_S1", MySqlDbType.Int32);
            MySqlParameter myParam_iT000_S2 = new MySqlParameter("iT000_S2", MySqlDbType.Int32);
            MySqlParameter myParam_iT000_S3 = new MySqlParameter("iT000_S3", MySqlDbType.Int32);
            MySqlParameter myParam_iT000_S4 = new MySqlParameter("iT000_S4", MySqlDbType.Int32);
            MySqlParameter myParam_iT070_S1 = new MySqlParameter("iT070_S1", MySqlDbType.Int32);
            MySqlParameter myParam_iT070_S2 = new MySqlParameter("iT070_S2", MySqlDbType.Int32);
            MySqlParameter myParam_iT070_S3 = new MySqlParameter("iT070_S3", MySqlDbType.Int32);
            MySqlParameter myParam_iT070_S4 = new MySqlParameter("iT070_S4", MySqlDbType.Int32);
            MySqlParameter myParam_iT170_S1 = new MySqlParameter("iT170_S1", MySqlDbType.Int32);
            MySqlParameter myParam_iT170_S2 = new MySqlParameter("iT170_S2", MySqlDbType.Int32);
            MySqlParameter myParam_iT170_S3 = new MySqlParameter("iT170_S3", MySqlDbType.Int32);
            MySqlParameter myParam_iT170_S4 = new MySqlParameter("iT170_S4", MySqlDbType.Int32);
            MySqlParameter myParam_iT200_S1 = new MySqlParameter("iT200_S1", MySqlDbType.Int32);
            MySqlParameter myParam_iT200_S2 = new MySqlParameter("iT200_S2", MySqlDbType.Int32);
            MySqlParameter myParam_iT200_S3 = new MySqlParameter("iT200_S3", MySqlDbType.Int32);
            MySqlParameter myParam_iT200_S4 = new MySqlParameter("iT200_S4", MySqlDbType.Int32);
            MySqlParameter myParam_iVarTemp = new MySqlParameter("iVarTemp", MySqlDbType.Int32);
            MySqlParameter myParam_iTemperature1 = new MySqlParameter("iTemperature1", MySqlDbType.Int16);
            MySqlParameter myParam_iTemperature2 = new MySqlParameter("iTemperature2", MySqlDbType.Int16);
            MySqlParameter myParam_iTemperature3 = new MySqlParameter("iTemperature3", MySqlDbType.Int16);
            MySqlParameter myParam_iTemperature4 = new MySqlParameter("iTemperature4", MySqlDbType.Int16);
            MySqlParameter myParam_iAdjustedValues = new MySqlParameter("iAdjustedValues", MySqlDbType.Int16);
            myParam_sDirectory.Value = ds.Tables["Config"].Rows[0]["Directory"].ToString();
            myParam_iRelatory.Value = Convert.ToInt16(ds.Tables["Config"].Rows[0]["Relatory"]);
            // The bit parameters receive Convert.ToByte of the column, so the stored value must
            // convert to a number from 0 to 255 or an OverflowException is thrown; a boolean
            // converts to 0 or 1.
            myParam_bShowActiver.Value = Convert.ToByte(ds.Tables["Config"].Rows[0]["Show Active"]);
            myParam_dtUpdateDate.Value = Convert.ToDateTime(ds.Tables["Config"].Rows[0]["Update Date"]);
            myParam_iTimeBR.Value = Convert.ToInt16(ds.Tables["Config"].Rows[0]["Burning Time"]);
            myParam_iUnityBR.Value = Convert.ToInt16(ds.Tables["Config"].Rows[0]["Burning Unity"]);
            myParam_iTestsBT.Value = Convert.ToInt16(ds.Tables["Config"].Rows[0]["LT - Buttons"]);
            myParam_iReturnBT.Value = Convert.ToInt16(ds.Tables["Config"].Rows[0]["Return Lever"]);
            myParam_bAgroupBT.Value = Convert.ToByte(ds.Tables["Config"].Rows[0]["Agroups Buttons"]);
            myParam_iTestsRL.Value = Convert.ToInt16(ds.Tables["Config"].Rows[0]["LT - Relay"]);
            myParam_iTestsCO.Value = Convert.ToInt16(ds.Tables["Config"].Rows[0]["LT - Current Output"]);
            myParam_i00mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["00mA"]);
            myParam_i04mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["04mA"]);
            myParam_i10mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["10mA"]);
            myParam_i20mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["20mA"]);
            myParam_iADmA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["ADmA"]);
            myParam_iVar00mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["00mA Variation"]);
            myParam_iVar04mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["04mA Variation"]);
            myParam_iVar10mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["10mA Variation"]);
            myParam_iVar20mA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["20mA Variation"]);
            myParam_iVarADmA.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["ADmA Variation"]);
            myParam_iTestsSC.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["LT - Sensors Calibration"]);
            myParam_iT000_S1.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T000_S1"]);
            myParam_iT000_S2.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T000_S2"]);
            myParam_iT000_S3.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T000_S3"]);
            myParam_iT000_S4.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T000_S4"]);
            myParam_iT070_S1.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T070_S1"]);
            myParam_iT070_S2.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T070_S2"]);
            myParam_iT070_S3.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T070_S3"]);
            myParam_iT070_S4.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T070_S4"]);
            myParam_iT170_S1.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T170_S1"]);
            myParam_iT170_S2.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T170_S2"]);
            myParam_iT170_S3.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T170_S3"]);
            myParam_iT170_S4.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T170_S4"]);
            myParam_iT200_S1.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T200_S1"]);
            myParam_iT200_S2.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T200_S2"]);
            myParam_iT200_S3.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T200_S3"]);
            myParam_iT200_S4.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["T200_S4"]);
            myParam_iVarTemp.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["Temperature Variation"]);
            myParam_iTemperature1.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["Temperature1"]);
            myParam_iTemperature2.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["Temperature2"]);
            myParam_iTemperature3.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["Temperature3"]);
            myParam_iTemperature4.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["Temperature4"]);
            myParam_iAdjustedValues.Value = Convert.ToInt32(ds.Tables["Config"].Rows[0]["AdjustedValues"]);
            myCommand.Parameters.Add(myParam_sDirectory);
            myCommand.Parameters.Add(myParam_iRelatory);
            myCommand.Parameters.Add(myParam_bShowActiver);
            myCommand.Parameters.Add(myParam_dtUpdateDate);
            myCommand.Parameters.Add(myParam_iTimeBR);
            myCommand.Parameters.Add(myParam_iUnityBR);
            myCommand.Parameters.Add(myParam_iTestsBT);
            myCommand.Parameters.Add(myParam_iReturnBT);
            myCommand.Parameters.Add(myParam_bAgroupBT);
            myCommand.Parameters.Add(myParam_iTestsRL);
            myCommand.Parameters.Add(myParam_iTestsCO);
            myCommand.Parameters.Add(myParam_i00mA);
            myCommand.Parameters.Add(myParam_i04mA);
            myCommand.Parameters.Add(myParam_i10mA);
            myCommand.Parameters.Add(myParam_i20mA);
            myCommand.Parameters.Add(myParam_iADmA);
            myCommand.Parameters.Add(myParam_iVar00mA);
            myCommand.Parameters.Add(myParam_iVar04mA);
            myCommand.Parameters.Add(myParam_iVar10mA);
            myCommand.Parameters.Add(myParam_iVar20mA);
            myCommand.Parameters.Add(myParam_iVarADmA);
            myCommand.Parameters.Add(myParam_iTestsSC);
            myCommand.Parameters.Add(myParam_iT000_S1);
            myCommand.Parameters.Add(myParam_iT000_S2);
            myCommand.Parameters.Add(myParam_iT000_S3);
            myCommand.Parameters.Add(myParam_iT000_S4);
            myCommand.Parameters.Add(myParam_iT070_S1);
            myCommand.Parameters.Add(myParam_iT070_S2);
            myCommand.Parameters.Add(myParam_iT070_S3);
            myCommand.Parameters.Add(myParam_iT070_S4);
            myCommand.Parameters.Add(myParam_iT170_S1);
            myCommand.Parameters.Add(myParam_iT170_S2);
            myCommand.Parameters.Add(myParam_iT170_S3);
            myCommand.Parameters.Add(myParam_iT170_S4);
            myCommand.Parameters.Add(myParam_iT200_S1);
            myCommand.Parameters.Add(myParam_iT200_S2);
            myCommand.Parameters.Add(myParam_iT200_S3);
            myCommand.Parameters.Add(myParam_iT200_S4);
            myCommand.Parameters.Add(myParam_iVarTemp);
            myCommand.Parameters.Add(myParam_iTemperature1);
            myCommand.Parameters.Add(myParam_iTemperature2);
            myCommand.Parameters.Add(myParam_iTemperature3);
            myCommand.Parameters.Add(myParam_iTemperature4);
            myCommand.Parameters.Add(myParam_iAdjustedValues);
            // A freshly constructed MySqlConnection starts closed, so this check opens it on every
            // call; the command is disposed and the connection closed after ExecuteNonQuery
            // returns.
            if (myConnection.State.ToString() != "Open") myConnection.Open();
            myCommand.ExecuteNonQuery();
            myCommand.Dispose();
            myConnection.Close();
        }

        public string mTranslate(string sValue)
        {
            // Passes sValue to ClassLanguages.RetornaMensagem and returns its result unchanged;
            // used below to translate message box titles.
            return ClassLanguages.RetornaMensagem(sValue);
        }

        /// <summary>
        /// The warning ClassProduction.ViewData shows when the database fails.
        /// </summary>
        public void WarnDatabaseFailure()
        {
            // Only the title passes through mTranslate; the body text is fixed and shown as
            // written, with a single OK button.
            MessageBox.Show("   Houve uma falha na comunicação com o banco de dados,...\n\n   Tente de novo!", mTranslate("Erro") + "...", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void exitDirectory(string sPath)
        {
            // Creates sPath when it is missing, including any missing parent folders, and does
            // nothing when it already exists.
            if (!System.IO.Directory.Exists(sPath)) System.IO.Directory.CreateDirectory(sPath);
        }

        private string mTR(string sStr)
        {
            // Short private alias for mTranslate, used by the serial identification code for its
            // message box titles.
            return mTranslate(sStr);
        }

        /// <summary>
        /// Drives the device at slave address 1 through a fixed sequence: set page register 160 to
        /// 0, write 15 to register 43, select page 50 in register 160, then read 24 registers from
        /// 136. Returns true only when that final read succeeds with a nonzero first register;
        /// dCalibrationDate, iSerialNumber, iIDTpEquipment and sProductCode are set only on that
        /// success.
        /// </summary>
        public bool WorksWithPage50AndIdentification(SerialPort sp)
        {
            ushort[] uSerialValues;
            int iFunction;
            int iIndex;
            bool bExit;
            try
            {
                // The port is kept in the mySerialPort field because DisplayValuesOnlyOnce and the
                // register writes below read it from there rather than from a parameter.
                mySerialPort = sp;
            }
            catch (Exception ex)
            {
                sMsg = "   Não encontrou nenhum equipamento.\n\n";
                sMsg += "   Tente de novo!";
                System.Windows.Forms.MessageBox.Show(sMsg, mTR("Atencao") + "...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return false;
            }
            uSerialValues = new ushort[125];
            iFunction = 1;
            // iIndex counts failed write attempts; a retry loop gives up when a write fails with
            // iIndex already at 5, that is after six failed tries.
            iIndex = 0;
            bExit = false;
            uSerialValues = new ushort[125];
            //Grava Data Page 0.
            while (true)
            {
                // Reads the single register 160 (sent as address 159) to learn the current page; a
                // failed read aborts the whole identification at once.
                bResult = false;
                iAddress = 1;
                iStartRegister = 160;
                iLengthOrValue = 1;
                uSerialValues = UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue, ref bResult);
                if (bResult == false) return false;
                // A nonzero page is written back to 0 before the later steps, while a page already
                // at 0 needs no write; the outer while loop always leaves on its first pass
                // through one of its breaks.
                if (uSerialValues[0] != 0)
                {
                    iAddress = 1;
                    iStartRegister = 160;
                    iLengthOrValue = 0;
                    while (true)
                    {
                        if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iFunction, iPollTime))
                        {
                            iDataPage = 0;
                            break;
                        }
                        else
                        {
                            if (iIndex >= 5)
                            {
                                bExit = true;
                                break;
                            }
                            iIndex++;
                        }
                    }
                    // bExit is set only after six failed writes, and returning here skips every
                    // later step.
                    if (bExit) return false;
                    break;
                }
                else
                {
                    iDataPage = 0;
                    break;
                }
            }
            /*---------------------------------------------------------------------------------------------------------------------------------------------------*/
            Thread.Sleep(100);
            // Writes the value 15 to register 43. iIndex is not reset after the first step, so
            // failures spent there reduce the tries left for this write; giving up here returns
            // false.
            uSerialValues = new ushort[125];
            bResult = false;
            iAddress = 1;
            iStartRegister = 43; // 2b h
            iLengthOrValue = 15; // 0f

            while (true)
            {
                if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iFunction, iPollTime))
                {
                    break;
                }
                else
                {
                    if (iIndex >= 5)
                    {
                        bExit = true;
                        break;
                    }
                    iIndex++;
                }
            }
            if (bExit) return false;

            //Grava Data Page 50.
            Thread.Sleep(100);
            uSerialValues = new ushort[125];
            while (true)
            {
                bResult = false;
                iAddress = 1;
                iStartRegister = 160;
                iLengthOrValue = 1;
                uSerialValues = UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue, ref bResult);
                // The read outcome is saved in bReadOk because bResult is cleared on the next line
                // and not set again on the write path, and iIndex is reset so the page write gets
                // its own six tries.
                bool bReadOk = bResult;
                bResult = false;
                iIndex = 0;
                // An unreadable page or any value other than 50 leads to writing 50 into register
                // 160; iDataPage becomes 50 only when that write is accepted, and if all tries
                // fail bExit is set while iDataPage keeps the 0 from the first step.
                if (!bReadOk || uSerialValues[0] != 50)
                {
                    iAddress = 1;
                    iStartRegister = 160;
                    iLengthOrValue = 50;
                    while (true)
                    {
                        if (cxx.Command06_WriteRegister(mySerialPort, iAddress, iStartRegister, iLengthOrValue, iFunction, iPollTime))
                        {
                            iDataPage = 50;
                            break;
                        }
                        else
                        {
                            if (iIndex >= 5)
                            {
                                bExit = true;
                                break;
                            }
                            iIndex++;
                        }
                    }
                }
                else
                {
                    //Dia 3.08.2016.
                    iDataPage = uSerialValues[0];
                    if (iDataPage != 0 && iDataPage != 50)
                    {
                        sMsg = "   Conflito de valores na programação.\n\n";
                        sMsg += "   Deve ser informado ao Administrador!";
                        System.Windows.Forms.MessageBox.Show(sMsg, mTR("Atencao") + "...", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return false;
                    }
                    // A successful read of 50 means the page is already selected, so no write is
                    // made and the loop ends.
                    break;
                }
                // bResult is still false here on every path, so after a write attempt, accepted or
                // not, the loop ends after this one pass.
                if (bResult == false)
                {
                    // Dia 3.08.2016. Deixei tentar capturar dados da Data Page abaixo. Falou-se que este método sempre dá certo...Na prática não funcionou.                    
                    break;
                }
            }
            // Because bResult is always false at this point, this returns false exactly when page
            // 50 was neither read back nor written. Example: the read fails and all six writes
            // fail, iDataPage stays 0, and the method stops here.
            if (bResult == false && iDataPage != 50) return false;
            /*---------------------------------------------------------------------------------------------------------------------------------------------------*/
            //Captura os dados do equipamento.
            Thread.Sleep(100);
            // Reads 24 registers starting at register 136 (address 135) and retries until a
            // successful read with a nonzero first register arrives; each try waits about one
            // second inside DisplayValuesOnlyOnce.
            while (true)
            {
                bResult = false;
                iAddress = 1;
                iStartRegister = 136;
                iLengthOrValue = 24;
                uSerialValues = UpdateValues_DisplayValues(iAddress, iStartRegister, iLengthOrValue, ref bResult);
                if (bResult == true && uSerialValues[0] != 0)
                {
                    // The first three registers are day, month and year, joined with "/" and read
                    // in that order; an invalid combination throws out of this method.
                    dCalibrationDate = DateTime.ParseExact(uSerialValues[0] + "/" + uSerialValues[1] + "/" + uSerialValues[2], "d/M/y", System.Globalization.CultureInfo.InvariantCulture);
                    // Registers 3 and 4 form one 32-bit serial number with register 3 as the high
                    // half: each is written as 16 binary digits, the two are joined and parsed in
                    // base 2. Example: registers 1 and 2 give 0000000000000001 followed by
                    // 0000000000000010, which is 65538.
                    iSerialNumber = System.Convert.ToInt32(System.Convert.ToString(Convert.ToInt32(uSerialValues[3]), 2).PadLeft(16, '0') + Convert.ToString(Convert.ToInt32(uSerialValues[4]), 2).PadLeft(16, '0'), 2);
                    // Register 21 holds the equipment type; types 22 and 33 map to product codes
                    // "11" and "41", and any other type leaves sProductCode as it was.
                    iIDTpEquipment = uSerialValues[21];
                    if (iIDTpEquipment == 22) sProductCode = "11";
                    if (iIDTpEquipment == 33) sProductCode = "41";
                    break;
                }
                // iGetout is a field that is not reset in this method; the comparison uses its
                // value before the increment, so starting from 0 the sixth failed read returns
                // false.
                if (iGetout++ >= 5) return false;
            }
            return true;
        }

        /// <summary>
        /// Forwards the slave address, one-based register and register count to
        /// DisplayValuesOnlyOnce and returns its array, passing bResult through by reference.
        /// </summary>
        public ushort[] UpdateValues_DisplayValues(int iA, int iR, int iL, ref bool bResult)
        {
            short iCellIndex = (short)(iR - 1);
            ushort[] uSerialValues = new ushort[125];
            return uSerialValues = DisplayValuesOnlyOnce(iA, iR, iL, ref bResult);
        }

        private ushort[] DisplayValuesOnlyOnce(int iAdr, int iReg, int iLen, ref bool bResult)
        {
            // These set shared fields: iPollTime also feeds the Command06_WriteRegister calls in
            // WorksWithPage50AndIdentification, and iTimeOut is the fixed wait before the reply is
            // read.
            iPollTime = 5;
            iTimeOut = 1000;
            try
            {
                // Builds a Modbus RTU read-holding-registers request: slave address, function 3,
                // zero-based start address and register count as big-endian 16-bit words, then the
                // CRC.
                byte[] bNumbers = new byte[255];
                string sHexaCRC = string.Empty;
                //Function 3 - Reading Holding Registers.
                short i = 0;
                bNumbers[i++] = (byte)iAdr;
                bNumbers[i++] = (byte)3;
                // The one-based register becomes a zero-based address split into high and low
                // bytes through a four-digit hex string. Example: register 160 gives 159, "9F",
                // padded to "009F", so the bytes are 0x00 and 0x9F.
                bNumbers[i++] = Convert.ToByte(Convert.ToInt16(((iReg - 1).ToString("X2")).PadLeft(4, '0').Substring(0, 2), 16));
                bNumbers[i++] = Convert.ToByte(Convert.ToInt16(((iReg - 1).ToString("X2")).PadLeft(4, '0').Substring(2, 2), 16));
                // The register count is split the same way without the minus one; 24 becomes
                // "0018", bytes 0x00 and 0x18.
                bNumbers[i++] = Convert.ToByte(Convert.ToInt16(((iLen).ToString("X2")).PadLeft(4, '0').Substring(0, 2), 16));
                bNumbers[i++] = Convert.ToByte(Convert.ToInt16(((iLen).ToString("X2")).PadLeft(4, '0').Substring(2, 2), 16));
                // The CRC covers the six bytes built so far; passing i keeps the unused rest of
                // the 255-byte buffer out of it.
                sHexaCRC = CalculateCRCModbus(bNumbers, i).ToString("X2");
                // Modbus RTU sends the CRC low byte first, so the last two hex digits go out
                // before the first two. Example: a CRC of 0x1234 becomes "1234" and is sent as
                // 0x34, then 0x12.
                bNumbers[i++] = Convert.ToByte(Convert.ToInt16((sHexaCRC).PadLeft(4, '0').Substring(2, 2), 16));
                bNumbers[i++] = Convert.ToByte(Convert.ToInt16((sHexaCRC).PadLeft(4, '0').Substring(0, 2), 16));
                // Opens the stored port on first use; an exception from opening, writing or
                // reading falls into the empty catch below, and the method returns byBufferRelay
                // without setting bResult.
                if (!mySerialPort.IsOpen) mySerialPort.Open();
                // Bytes go out one at a time through the one-byte bNumber buffer field, eight
                // bytes in all for this frame.
                for (int ii = 0; ii < i; ii++)
                {
                    bNumber[0] = Convert.ToByte(bNumbers[ii]);
                    mySerialPort.Write(bNumber, 0, 1);
                }
                // The reply is not polled: the method waits the full iTimeOut of 1000 ms and then
                // takes whatever the port has buffered at that moment.
                Thread.Sleep(iTimeOut);
                byte[] bNumbersRead = null;
                int inumBytes = mySerialPort.BytesToRead;
                // When no bytes arrived, bResult is left as the caller set it and the previous
                // contents of byBufferRelay are returned, which is why callers clear bResult
                // before each read.
                if (inumBytes > 0)
                {
                    bNumbersRead = new byte[inumBytes];
                    mySerialPort.Read(bNumbersRead, 0, inumBytes);
                    sMsg = string.Empty;
                    // sMsg gets a hex dump of the raw reply, each byte as [XX], replacing whatever
                    // message text the field held.
                    for (int n = 0; n < inumBytes; n++) sMsg += "[" + bNumbersRead[n].ToString("X2") + "]";
                    if (bNumbersRead.Length == 1 || inumBytes == 1) Thread.Sleep(1);
                    short TXRXRet = 0;
                    // ValidateValuesRX gives the array stored in byBufferRelay and a status in
                    // TXRXRet: 0 plays the spError sound, 1 marks the read as successful, and any
                    // other code changes nothing.
                    byBufferRelay = ValidateValuesRX(bNumbersRead, ref TXRXRet);
                    if (TXRXRet == 0) spError.Play();
                    if (TXRXRet == 1) bResult = true;
                }
            }
            catch
            {
            }
            return byBufferRelay;
        }
        //Converte Caixa de texto em Label
        public void Txt2Lbl(ref Control grpActual)
        {
            // Walks only the direct child controls of grpActual and records the name of each
            // TextBox and CheckBox with its kind; nested controls are not visited, two matching
            // children with the same Name make Dictionary.Add throw an ArgumentException, and no
            // control is changed.
            List<object> list = new List<object>();
            System.Collections.Generic.Dictionary<object, string> tipo_obj = new System.Collections.Generic.Dictionary<object, string>();
            foreach (Control ctrl in grpActual.Controls) 
            {
                if (ctrl is TextBox)  
                {
                    list.Add(ctrl.Name);                    
                    tipo_obj.Add(ctrl.Name, "TextBox");
                }

                if (ctrl is CheckBox)
                {
                    list.Add(ctrl.Name);
                    tipo_obj.Add(ctrl.Name, "CheckBox");
                }
            }
            Int32 i = 0;
            while (i < tipo_obj.Count)
            {
                i++;
            }
        }
        //Torna TextBox editável
        public void MyEnabled(System.Windows.Forms.TextBox txtActual)
        {
            // Lets the user type in the box again; MyDisable below reverses it.
            txtActual.ReadOnly = false;
        }
        //Torna TextBox somente leitura
        public void MyDisable(System.Windows.Forms.TextBox txtActual)
        {
            // A read-only TextBox still allows selecting and copying its text but blocks typing.
            txtActual.ReadOnly = true;
        }
        //Dataset temporario para tabelas auxiliares na edição de dados.
        public DataSet DataSetTemporary()
        {
            // Builds a new data set with two empty tables, tablePhone and tableEAddress, that
            // share the IdAgent, IdType and DsType columns and differ only in their last string
            // column.
            DataSet ds = new DataSet();
            
            //initialize datatable
            DataTable dtPhone = new DataTable();
            DataTable dtEAddress = new DataTable();

            //column definition

            dtPhone.Columns.Add("IdAgent", System.Type.GetType("System.Int32"));
            dtPhone.Columns.Add("IdType", System.Type.GetType("System.Int32"));
            dtPhone.Columns.Add("DsType", System.Type.GetType("System.String"));
            dtPhone.Columns.Add("NrPhone", System.Type.GetType("System.String"));
            dtPhone.TableName = "tablePhone";

            dtEAddress.Columns.Add("IdAgent", System.Type.GetType("System.Int32"));
            dtEAddress.Columns.Add("IdType", System.Type.GetType("System.Int32"));
            dtEAddress.Columns.Add("DsType", System.Type.GetType("System.String"));
            dtEAddress.Columns.Add("EAddress", System.Type.GetType("System.String"));
            dtEAddress.TableName = "tableEAddress";
            ds.Tables.Add(dtPhone);
            ds.Tables.Add(dtEAddress);
            return ds;
        }
        //Dataset temporario para usar o Car na inserção das tabelas.
        public DataTable DataSetCars() 
        {            
            // Returns a new empty table named tableCars on each call, so rows are never shared
            // between callers.
            DataTable dtCars = new DataTable();
            dtCars.Columns.Add("IdAgent", System.Type.GetType("System.Int32"));
            dtCars.Columns.Add("OrderCar", System.Type.GetType("System.Int32"));
            dtCars.Columns.Add("NumberCar", System.Type.GetType("System.String"));
            dtCars.TableName = "tableCars";
            return dtCars;
        }
        //Habilita itens do menu captura parâmetros para gravação .
        public void EnableMenuItem(string MenuName, string MenuItemName) 
        {
            // Enables one drop-down item under the top-level item MenuName in the menuMC strip of
            // the open form named FormMain. If that form is not open or a name matches nothing, a
            // null lookup result leads to a NullReferenceException; nothing here ever disables an
            // item.
            Form frmPrincipal = Application.OpenForms["FormMain"];
            MenuStrip mnsPrincipal = (MenuStrip)frmPrincipal.Controls["menuMC"];
            ToolStripMenuItem tspnGravacao = (ToolStripMenuItem)mnsPrincipal.Items[MenuName];
            tspnGravacao.DropDownItems[MenuItemName].Enabled = true;
        }
        /// <summary>
        /// The static overload looks in a different form, Form1 with its menuStrip1, and goes one
        /// level deeper, enabling MenuItemName under L1MenuItem and then L2MenuItem; a missing name
        /// at any level throws the same way.
        /// </summary>
        public static void EnableMenuItem(string L1MenuItem, string L2MenuItem, string MenuItemName)
        {
            Form frmPrincipal = Application.OpenForms["Form1"];
            MenuStrip mnsPrincipal = (MenuStrip)frmPrincipal.Controls["menuStrip1"];
            ToolStripMenuItem tsmnL1MenuItem = (ToolStripMenuItem)mnsPrincipal.Items[L1MenuItem];
            ToolStripMenuItem tsmnL2MenuItem = (ToolStripMenuItem)tsmnL1MenuItem.DropDownItems[L2MenuItem];
            tsmnL2MenuItem.DropDownItems[MenuItemName].Enabled = true;
        }
        //Busca Empresas pelo ID Agente
        public DataTable SearchByIDAgent(DataTable dt, int iIDAgent)
        {
            // Copies the rows whose IDAgent equals iIDAgent into a new table with the same
            // columns, leaving dt unchanged; the filter is the text "IDAgent = 7" for iIDAgent 7,
            // so dt needs a column of that name.
            DataRow[] dr = dt.Select("IDAgent = " + iIDAgent);
            // Clone copies only the schema, so the result starts empty and stays empty when no row
            // matches.
            DataTable table = dt.Clone();
            foreach (var item in dr)
            {
                table.ImportRow(item);
            }
            return table;                
        }
        //Gera carro seqüencial.
        public string moreOne(string sCar)
        {
            // Increments the run of digits at the end of sCar and keeps its width by left-padding
            // with zeros. Example: in "AB009" the digits start at index 2, 9 becomes 10, and the
            // result is "AB010".
            int iLen = sCar.Length;
            int iVal = 0;
            int iStart = iLen;
            while (iStart > 0 && char.IsDigit(sCar[iStart - 1])) iStart--;
            // When the first character is a letter only the trailing number is parsed; otherwise
            // the whole string must be a number, so "0099" gives 100 and then "0100". An empty
            // string, a letter-led code with no trailing digits, or a digit-led code with letters
            // inside throws.
            if (char.IsLetter(char.Parse(sCar.Substring(0, 1))))
            {
                //Usado Convert.ToInt32 em vez de char.parse Dia 15/09/2016.
                iVal = Convert.ToInt32(sCar.Substring(iStart));
            }
            else
            {
                iVal = Convert.ToInt32(sCar);
            }
            iVal++;
            // PadLeft never shortens, so when the number gains a digit the code grows: "A9"
            // becomes "A10".
            return sCar.Substring(0, iStart) + iVal.ToString().PadLeft(iLen - iStart, '0');
        }
        //Cria Datatable para registar a unidade, os components e os seus; Serial Number, Dt Chegada e sua Garantia.
        public DataTable dataTableUnitsComponents()
        {
            // Returns a new empty tableUC table with IDCar, IDUnit, IDISystem and IDNCM as Int32,
            // Serial Number as string, and Arrival Date and Warranty Date as DateTime; names with
            // spaces must be bracketed in DataTable expressions.
            DataTable dtUnitsComponents = new DataTable();
            dtUnitsComponents.Columns.Add("IDCar", System.Type.GetType("System.Int32"));
            dtUnitsComponents.Columns.Add("IDUnit", System.Type.GetType("System.Int32"));
            dtUnitsComponents.Columns.Add("IDISystem", System.Type.GetType("System.Int32"));
            dtUnitsComponents.Columns.Add("IDNCM", System.Type.GetType("System.Int32"));
            dtUnitsComponents.Columns.Add("Serial Number", System.Type.GetType("System.String"));
            dtUnitsComponents.Columns.Add("Arrival Date", System.Type.GetType("System.DateTime"));
            dtUnitsComponents.Columns.Add("Warranty Date", System.Type.GetType("System.DateTime"));
            dtUnitsComponents.TableName = "tableUC";
            return dtUnitsComponents;
        }
        //FormLoginSmallAtualmente à partir de 12/05/2017 utilizar FnLogin.
        public bool fnLogin()
        {
            // Shows FormLoginSmall modally and returns true only when it closed with
            // DialogResult.OK; any other result, such as closing the window, gives false.
            bool bPass = false;
            Presentation.FormLoginSmall FormLoginSmall = new Presentation.FormLoginSmall();
            FormLoginSmall.ShowDialog();
            if (FormLoginSmall.DialogResult == System.Windows.Forms.DialogResult.OK) bPass = true;
            return bPass;
        }
    }
}
