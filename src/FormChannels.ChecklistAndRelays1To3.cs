/*
 * Runs a relay bench test over register writes and reads, and keeps the column layout of the
 * checklist table. Each relay button handler writes a drive value to its relay, waits, reads an
 * input word from a separate address and judges the relay from a pair of bits in that word. It
 * then writes a result code back to the relay, records it in the shared iVectorPass array and
 * writes 0 to restore the drive register. All bus traffic goes through shared fields: iAddress,
 * iStartRegister and iLengthOrValue are set before each Command06_WriteRegister call, and bAnswer
 * is cleared before it and read after it as the reply flag. Relay n owns iVectorPass indices 9-2n
 * and 8-2n. Helpers mirror bits into text boxes, copy register reads into the grid and replay
 * fault codes from dtTemp.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace appWelriRa
{
    public partial class FormChannels : Form
    {
        /// <summary>
        /// Returns the shared dtChecklistOfAll with a fixed column layout and rebuilds the columns
        /// only when needed. A table that has both pr_relay4_na and IDAgent comes back unchanged,
        /// so repeated calls never add duplicate columns.
        /// </summary>
        private DataTable CreateTableChecklistOfAll()
        {
            // pr_relay4_na acts as the marker of the current layout. If it is missing, which
            // includes a table with no columns, every column is removed so the full set can be
            // added again. Only columns are removed here, not rows.
            if (dtChecklistOfAll.Columns.Contains("pr_relay4_na") == false) {
                var i = dtChecklistOfAll.Columns.Count;
                while (dtChecklistOfAll.Columns.Count>0)
                {
                    dtChecklistOfAll.Columns.RemoveAt(0);
                }
            }
            // After the wipe above, this check only succeeds when the marker was present, so a
            // complete layout is kept as it is.
            if (dtChecklistOfAll.Columns.Contains("IDAgent"))
            {
                return dtChecklistOfAll;
            }
            // Each pr_ column named with test is typed byte and sits beside value columns typed
            // Int32 or String, so a test step keeps a small result code next to its reading.
            dtChecklistOfAll.Columns.Add("IDAgent", typeof(Int32));
            dtChecklistOfAll.Columns.Add("IDAgentPR", typeof(Int32));
            dtChecklistOfAll.Columns.Add("NumeroSerie", typeof(Int32));
            dtChecklistOfAll.Columns.Add("OrderPR", typeof(Int32));
            dtChecklistOfAll.Columns.Add("DataNascimento", typeof(DateTime));
            dtChecklistOfAll.Columns.Add("DataCalibracao", typeof(DateTime));
            dtChecklistOfAll.Columns.Add("TipoTeste", typeof(Int32));
            dtChecklistOfAll.Columns.Add("StatusTeste", typeof(String));
            dtChecklistOfAll.Columns.Add("VersaoHardware", typeof(Decimal));
            dtChecklistOfAll.Columns.Add("VersaoFirmware", typeof(Decimal));
            dtChecklistOfAll.Columns.Add("TipoEquipamento", typeof(Int32));
            dtChecklistOfAll.Columns.Add("Equipamento", typeof(String));
            dtChecklistOfAll.Columns.Add("TipoProduto", typeof(Int32));
            dtChecklistOfAll.Columns.Add("Produto", typeof(String));
            dtChecklistOfAll.Columns.Add("NomeUsuario", typeof(String));
            dtChecklistOfAll.Columns.Add("Usuario", typeof(String));
            dtChecklistOfAll.Columns.Add("Active", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_burning_time", typeof(Int16));
            dtChecklistOfAll.Columns.Add("pr_button1", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_button2", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_button3", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_button4", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay1_na", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay2_na", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay3_na", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay4_na", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay1_nf", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay2_nf", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay3_nf", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_relay4_nf", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_current_00ma", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_current_04ma", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_current_10ma", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_current_20ma", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_current_adma", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_output_00ma", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_output_04ma", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_output_10ma", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_output_20ma", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_output_adma", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor1_test000_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor2_test000_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor3_test000_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor4_test000_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor1_test200_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor2_test200_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor3_test200_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor4_test200_calibration", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor1_value000_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor2_value000_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor3_value000_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor4_value000_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor1_value200_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor2_value200_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor3_value200_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor4_value200_calibration", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor1_test000", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor2_test000", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor3_test000", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor4_test000", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor1_test070", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor2_test070", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor3_test070", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor4_test070", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor1_test170", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor2_test170", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor3_test170", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor4_test170", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor1_test200", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor2_test200", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor3_test200", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor4_test200", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_sensor1_value000", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor2_value000", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor3_value000", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor4_value000", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor1_value070", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor2_value070", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor3_value070", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor4_value070", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor1_value170", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor2_value170", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor3_value170", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor4_value170", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor1_value200", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor2_value200", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor3_value200", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_sensor4_value200", typeof(Int32));
            dtChecklistOfAll.Columns.Add("pr_leds_test", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_display0_test", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_display1_test", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_display2_test", typeof(byte));
            dtChecklistOfAll.Columns.Add("pr_leds_value", typeof(String));
            dtChecklistOfAll.Columns.Add("pr_display0_value", typeof(String));
            dtChecklistOfAll.Columns.Add("pr_display1_value", typeof(String));
            dtChecklistOfAll.Columns.Add("pr_display2_value", typeof(String));
            dtChecklistOfAll.Columns.Add("CodigoProduto", typeof(String));
            dtChecklistOfAll.Columns.Add("RelatorioGravado", typeof(byte));
            dtChecklistOfAll.Columns.Add("AdjustedValues", typeof(Int32));
            // The table name is set only on a rebuild; a table returned early keeps whatever name
            // it already had.
            dtChecklistOfAll.TableName = "Checklist";
            return dtChecklistOfAll;
        }

        /// <summary>
        /// Tests relay 1 for nudNumberOfTimesRelays rounds. iVectorPass[7] and [6] end as 1 when
        /// the bits matched and the pass code was acknowledged, 2 when the fail code was
        /// acknowledged, and 0 when the fail code got no reply. When no branch assigns them, they
        /// keep any value set earlier, including one set by another relay's cross-check.
        /// </summary>
        private void btnRly1_Click(object sender, EventArgs e)
        {
            ushort[] ushortValues = new ushort[125];
            Int32 iIteration = 0;
            String strSerialNumber = String.Empty;
            String strByteAnalysis = String.Empty;

            strByteAnalysis = "10101010";

            // bContinuePass is a shared field that this loop clears itself once the round count is
            // exceeded. A count of 0 therefore runs no round at all, and the label reflects
            // whatever iVectorPass[7] already holds.
            bContinuePass = true;
            Int32 i = 0;
            // bBreak is never reset during a click. Once a pass is confirmed, every later round
            // ends after its first completed write-read-restore cycle.
            Boolean bBreak = false;

            while (bContinuePass)
            {
                iIteration += 1;
                // Rounds are numbered from 1. With a count of 3, rounds 1 to 3 run and the fourth
                // pass through this test stops the loop.
                if (iIteration > (Int32)nudNumberOfTimesRelays.Value)
                {
                    bContinuePass = false;
                }
                else
                {
                    // i counts both unanswered drive writes and completed cycles, so a round ends
                    // after three of them combined. Example: one failed write (i becomes 1), then
                    // two completed cycles, where the second sees i==2.
                    i = 0;
                    while (true)
                    {
                        bAnswer = false;
                        // These shared fields are what Command06_WriteRegister sends. They must be
                        // set again before every write because the input read below overwrites
                        // them.
                        iAddress = (Int32)nudAddressRly1.Value;
                        iStartRegister = (Int32)nudRegisterRly10.Value;
                        iLengthOrValue = (Int32)nudValueRly1.Value;

                        Command06_WriteRegister(sender);
                        // The && short-circuits, so i only advances on a missing reply. An
                        // unanswered write while i is already 2 ends the round without touching
                        // iVectorPass.
                        if (!bAnswer && i++ == 2) break;
                        if (bAnswer)
                        {
                            // Blocks the calling thread for iTimeoutRelays milliseconds between
                            // the drive write and the input read.
                            System.Threading.Thread.Sleep(iTimeoutRelays);
                            // Points the shared fields at the input module; every later write in
                            // this cycle sets them again.
                            iAddress = (Int32)nudAddressRlyDI1.Value;
                            iStartRegister = (Int32)nudRegisterRly11.Value;
                            iLengthOrValue = 1;

                            ushortValues = new ushort[125];
                            // Reads one register from the input address; only element 0 is used.
                            ushortValues = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                            // Builds a binary string of at least 8 characters with the most
                            // significant bit first, so for values up to 255 index 7 is bit 0.
                            // Example: 1 gives "00000001".
                            strByteAnalysis = Convert.ToString(ushortValues[0], 2).PadLeft(8, '0');

                            // Relay 1 is judged by characters 6 and 7, that is bits 1 and 0. It
                            // passes only when bit 1 is 0 and bit 0 is 1. Example: 1 or 5 passes,
                            // while 3 ("00000011") fails.
                            if (strByteAnalysis.Substring(6, 2) == "01")
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly1.Value;
                                // Pass path writes 1 to the relay's result register. Only an
                                // acknowledged write marks both contacts 1 and lets the round end;
                                // an unanswered one leaves iVectorPass as it was.
                                iStartRegister = (Int32)nudRegisterRly1T1.Value;
                                iLengthOrValue = 1;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[7] = 1;     // na
                                    iVectorPass[6] = 1;     // nf
                                    bBreak = true;
                                }
                            }
                            else
                            {
                                // Fail path writes 2 to the same result register. The contact
                                // codes become 2 if the write is acknowledged and 0 if not, so 0
                                // means the fail code never reached the relay.
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly1.Value;
                                iStartRegister = (Int32)nudRegisterRly1T1.Value;
                                iLengthOrValue = 2;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[7] = 2;     // na
                                    iVectorPass[6] = 2;     // nf
                                }
                                else
                                {
                                    iVectorPass[7] = 0;     // na
                                    iVectorPass[6] = 0;     // nf
                                }
                            }

                            int[] iFault = new int[4];
                            // Checks the same byte for other relays. A 2 at index n of the result
                            // marks relay n+1, that is iVectorPass[7-2n] and [6-2n], as failed,
                            // overriding a pass recorded earlier. Index 0 is relay 1 itself and is
                            // skipped here.
                            iFault = CheckIfMoreThanOneRelayWasActived(1, strByteAnalysis);
                            if (iFault.Contains(2))
                            {
                                if (iFault[1] ==2)
                                {
                                    iVectorPass[5] = 2; iVectorPass[4] = 2;
                                }
                                if (iFault[2] ==2)
                                {
                                    iVectorPass[3] = 2; iVectorPass[2] = 2;
                                }
                                if (iFault[3] ==2)
                                {
                                    iVectorPass[1] = 2; iVectorPass[0] = 2;
                                }
                            }
                            //Voltando para dado analisado
                            Int32 k = 0;
                            // Restore step: writes 0 to the drive register until acknowledged. k
                            // advances only on a failure, so the third failed write shows the
                            // error and returns from the handler. That return skips the label
                            // update and leaves bContinuePass set.
                            while (true)
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly1.Value;
                                iStartRegister = (Int32)nudRegisterRly10.Value;
                                iLengthOrValue = 0;

                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    break;
                                }
                                if (k++ == 2)
                                {
                                    sMsg = "No Relé 1 não volta ao valor original,...";
                                    MessageBox.Show("   " + sMsg, MTR("Erro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            // Counts the completed cycle; together with failed writes, the third
                            // count ends the round even if the relay never passed.
                            if (i++ == 2) bBreak = true;
                            if (bBreak == true)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // Only codes 1 and 2 change the label; 0 leaves its text and colour as they were.
            // Control.Invoke runs each setter on the thread that owns the label.
            if (iVectorPass[7] == 1)
            {
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.Text = "Aprovado"));
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.ForeColor = Color.Green));
            }
            if (iVectorPass[7] == 2)
            {
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.Text = "Falha"));
                lblStatusRly1.Invoke(new Action(() => lblStatusRly1.ForeColor = Color.Red));
            }
        }

        /// <summary>
        /// C# remainders keep the sign of the dividend, so the check still works for negatives: -4
        /// gives true and -3 gives false.
        /// </summary>
        public static Boolean IsEven(Int32 value)
        {
            return (value % 2 == 0);
        }
        /// <summary>
        /// Reads iL registers from address iA starting at register iR and writes each one into
        /// column 5 of dgvRegisters, where row iR-1 holds register iR. Example: iR=10 and iL=3 fill
        /// rows 9, 10 and 11. The grid must have those rows and the returned array at least iL
        /// elements, otherwise indexing throws. The whole array is returned.
        /// </summary>
        private ushort[] UpdateValues_DisplayValues(Int32 iA, Int32 iR, Int32 iL)
        {
            var iIndex = (Int16)(iR - 1);
            ushort[] ushortValues = new ushort[125];
            ushortValues = DisplayValuesOnlyOnce(iA, iR, iL);
            var iIteration = 0;
            for (; iIteration < iL; iIteration++)
                dgvRegisters.Rows[iIndex++].Cells[5].Value = ushortValues[iIteration];
            return ushortValues;
        }

        /// <summary>
        /// Replays the fault codes listed in sFault and marks the relays they name as failed. Each
        /// character selects a dtTemp row by its low four bits; for '0' to '9' that is the digit
        /// itself, so '3' (0x33) gives row 3. An empty string returns true with nothing written.
        /// </summary>
        private Boolean DisplayAnotherFaultRelays(String sFault, object sender)
        {
            int f = sFault.Length;
            char[] array = sFault.ToCharArray();
            try
            {
                for (int l = 0; l < f; l++)
                {
                    int i = (int)(array[l] & 0x0f);

                    Int32 k = 0;
                    while (true)
                    {
                        bAnswer = false;
                        iAddress = (Int32)nudAddressRly1.Value;
						// Column 1 of the row gives the register and column 4 the value, and both
						// go to the relay 1 address whichever relay the character names. Values
						// outside the Int16 range throw OverflowException, which the catch turns
						// into false.
						iStartRegister = Convert.ToInt16(dtTemp.Rows[i][1]);
						iLengthOrValue = Convert.ToInt16(dtTemp.Rows[i][4]);
						Command06_WriteRegister(sender);
						// k advances only on unanswered writes. The third one returns false at
						// once, and relays from earlier characters stay marked.
						if (!bAnswer && k++ == 2) return false;
                        if (bAnswer)
                        {
                            bAnswer = false;
                            break;
                        }   
                    }
                    // Rows 1 to 4 map to relays 1 to 4. Any other row still has its register
                    // written but changes no label.
                    if (i == 1)
                    {
                        lblStatus0Rly1.ForeColor = Color.Red;
                        lblStatus1Rly1.ForeColor = Color.Red;
                        lblStatusRly1.Invoke(new Action(() => lblStatusRly1.Text = "Falha"));
                        lblStatusRly1.Invoke(new Action(() => lblStatusRly1.ForeColor = Color.Red));
                    }
                    if (i == 2)
                    {
                        lblStatus0Rly2.ForeColor = Color.Red;
                        lblStatus1Rly2.ForeColor = Color.Red;
                        lblStatusRly2.Invoke(new Action(() => lblStatusRly2.Text = "Falha"));
                        lblStatusRly2.Invoke(new Action(() => lblStatusRly2.ForeColor = Color.Red));
                    }
                    if (i == 3)
                    {
                        lblStatus0Rly3.ForeColor = Color.Red;
                        lblStatus1Rly3.ForeColor = Color.Red;
                        lblStatusRly3.Invoke(new Action(() => lblStatusRly3.Text = "Falha"));
                        lblStatusRly3.Invoke(new Action(() => lblStatusRly3.ForeColor = Color.Red));
                    }
                    if (i == 4)
                    {
                        lblStatus0Rly4.ForeColor = Color.Red;
                        lblStatus1Rly4.ForeColor = Color.Red;
                        lblStatusRly4.Invoke(new Action(() => lblStatusRly4.Text = "Falha"));
                        lblStatusRly4.Invoke(new Action(() => lblStatusRly4.ForeColor = Color.Red));
                    }
                }
            }
            catch
            {
                // Any exception, such as a missing dtTemp row or a failed conversion, is reported
                // as false. Labels already turned red stay red.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows the eight characters of sByte on all four relay panels alike, with character k
        /// going to the Bin k box of each relay. sByte must have at least eight characters or
        /// Substring throws. For a string from Convert.ToString(value, 2).PadLeft(8, '0'),
        /// character 0 is bit 7 and character 7 is bit 0.
        /// </summary>
        private void UpdateValuesRelaysDI(String sByte)
        {
            // The chained assignment gives all four boxes the same one-character substring.
            txtRly1Bin0.Invoke(new Action(() => txtRly1Bin0.Text = txtRly2Bin0.Text = txtRly3Bin0.Text = txtRly4Bin0.Text = sByte.Substring(0, 1)));
            String strBitAnalysis = sByte.Substring(1, 1);
            txtRly1Bin1.Text = txtRly2Bin1.Text = txtRly3Bin1.Text = txtRly4Bin1.Text = strBitAnalysis;
            strBitAnalysis = sByte.Substring(2, 1);
            txtRly1Bin2.Text = txtRly2Bin2.Text = txtRly3Bin2.Text = txtRly4Bin2.Text = strBitAnalysis;
            strBitAnalysis = sByte.Substring(3, 1);
            txtRly1Bin3.Text = txtRly2Bin3.Text = txtRly3Bin3.Text = txtRly4Bin3.Text = strBitAnalysis;
            strBitAnalysis = sByte.Substring(4, 1);
            txtRly1Bin4.Text = txtRly2Bin4.Text = txtRly3Bin4.Text = txtRly4Bin4.Text = strBitAnalysis;
            strBitAnalysis = sByte.Substring(5, 1);
            txtRly1Bin5.Text = txtRly2Bin5.Text = txtRly3Bin5.Text = txtRly4Bin5.Text = strBitAnalysis;
            txtRly1Bin6.Invoke(new Action(() => txtRly1Bin6.Text = txtRly2Bin6.Text = txtRly3Bin6.Text = txtRly4Bin6.Text = sByte.Substring(6, 1)));
            txtRly1Bin7.Invoke(new Action(() => txtRly1Bin7.Text = txtRly2Bin7.Text = txtRly3Bin7.Text = txtRly4Bin7.Text = sByte.Substring(7, 1)));
        }

        /// <summary>
        /// Same procedure as relay 1, using relay 2's own address, drive, input and result
        /// registers. The result goes to iVectorPass[5] and [4].
        /// </summary>
        private void btnRly2_Click(object sender, EventArgs e)
        {
            ushort[] ushortValues = new ushort[125];
            Int32 iIteration = 0;
            String strSerialNumber = String.Empty;
            String strByteAnalysis = String.Empty;

            strByteAnalysis = "10101010";

            bContinuePass = true;
            Int32 i = 0;
            Boolean bBreak = false;

            while (bContinuePass)
            {
                iIteration += 1;
                if (iIteration > (Int32)nudNumberOfTimesRelays.Value)
                {
                    bContinuePass = false;
                }
                else
                {
                    // As for relay 1, failed writes and completed cycles share i, so their third
                    // count ends the round.
                    i = 0;
                    while (true)
                    {
                        bAnswer = false;
                        iAddress = (Int32)nudAddressRly2.Value;
                        iStartRegister = (Int32)nudRegisterRly20.Value;
                        iLengthOrValue = (Int32)nudValueRly2.Value;
                        Command06_WriteRegister(sender);
                        if (!bAnswer && i++ == 2) break;
                        if (bAnswer)
                        {
                            System.Threading.Thread.Sleep(iTimeoutRelays);
                            iAddress = (Int32)nudAddressRlyDI2.Value;
                            iStartRegister = (Int32)nudRegisterRly21.Value;
                            iLengthOrValue = 1;
                            ushortValues = new ushort[125];
                            ushortValues = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                            strByteAnalysis = Convert.ToString(ushortValues[0], 2).PadLeft(8, '0');
                            // Relay 2 is judged by characters 4 and 5, that is bits 3 and 2.
                            // Example: 4 ("00000100") passes, while 12 ("00001100") fails.
                            if (strByteAnalysis.Substring(4, 2) == "01")
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly2.Value;
                                iStartRegister = (Int32)nudRegisterRly2T1.Value;
                                iLengthOrValue = 1;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[5] = 1;     // na
                                    iVectorPass[4] = 1;     // nf
                                    bBreak = true;
                                }
                            }
                            else
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly2.Value;
                                iStartRegister = (Int32)nudRegisterRly2T1.Value;
                                iLengthOrValue = 2;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[5] = 2;     // na
                                    iVectorPass[4] = 2;     // nf
                                }
                                else
                                {
                                    iVectorPass[5] = 0;     // na
                                    iVectorPass[4] = 0;     // nf
                                }
                            }

                            int[] iFault = new int[4];
                            // Index 0 marks relay 1's pair [7] and [6], index 2 marks relay 3 and
                            // index 3 marks relay 4. Index 1 is relay 2 itself and is skipped.
                            iFault = CheckIfMoreThanOneRelayWasActived(2, strByteAnalysis);
                            if (iFault.Contains(2))
                            {
                                if (iFault[0] == 2)
                                {
                                    iVectorPass[7] = 2; iVectorPass[6] = 2;
                                }
                                if (iFault[2] == 2)
                                {
                                    iVectorPass[3] = 2; iVectorPass[2] = 2;
                                }
                                if (iFault[3] == 2)
                                {
                                    iVectorPass[1] = 2; iVectorPass[0] = 2;
                                }
                            }

                            //Voltando para dado analisado
                            Int32 k = 0;
                            // Restores relay 2's drive register to 0 with up to three attempts. A
                            // third failure returns before the status label is updated.
                            while (true)
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly2.Value;
                                iStartRegister = (Int32)nudRegisterRly20.Value;
                                iLengthOrValue = 0;

                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    break;
                                }
                                if (k++ == 2)
                                {
                                    sMsg = "No Relé 2 não volta ao valor original,...";
                                    MessageBox.Show("   " + sMsg, MTR("Erro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            if (i++ == 2) bBreak = true;
                            if (bBreak == true)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // iVectorPass[5] may also have been set to 2 by the relay 1 or relay 3 cross-check;
            // only codes 1 and 2 change the label.
            if (iVectorPass[5] == 1)
            {
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.Text = "Aprovado"));
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.ForeColor = Color.Green));
            }
            if (iVectorPass[5] == 2)
            {
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.Text = "Falha"));
                lblStatusRly2.Invoke(new Action(() => lblStatusRly2.ForeColor = Color.Red));
            }
        }
        /// <summary>
        /// Relay 3 version of the same procedure. The result goes to iVectorPass[3] and [2].
        /// </summary>
        private void btnRly3_Click(object sender, EventArgs e)
        {
            ushort[] ushortValues = new ushort[125];
            Int32 iIteration = 0;
            String strSerialNumber = String.Empty;
            String strByteAnalysis = String.Empty;

            strByteAnalysis = "10101010";

            bContinuePass = true;
            Int32 i = 0;
            Boolean bBreak = false;

            while (bContinuePass)
            {
                iIteration += 1;
                if (iIteration > (Int32)nudNumberOfTimesRelays.Value)
                {
                    bContinuePass = false;
                }
                else
                {
                    i = 0;
                    while (true)
                    {
                        bAnswer = false;
                        iAddress = (Int32)nudAddressRly3.Value;
                        iStartRegister = (Int32)nudRegisterRly30.Value;
                        iLengthOrValue = (Int32)nudValueRly3.Value;

                        Command06_WriteRegister(sender);
                        if (!bAnswer && i++ == 2) break;
                        if (bAnswer)
                        {
                            System.Threading.Thread.Sleep(iTimeoutRelays);
                            iAddress = (Int32)nudAddressRlyDI3.Value;
                            iStartRegister = (Int32)nudRegisterRly31.Value;
                            iLengthOrValue = 1;

                            ushortValues = new ushort[125];
                            ushortValues = DisplayValuesOnlyOnce(iAddress, iStartRegister, iLengthOrValue);
                            strByteAnalysis = Convert.ToString(ushortValues[0], 2).PadLeft(8, '0');
                            // Relay 3 is judged by characters 2 and 3, that is bits 5 and 4.
                            // Example: 16 ("00010000") passes, while 48 ("00110000") fails.
                            if (strByteAnalysis.Substring(2, 2) == "01")
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly3.Value;
                                iStartRegister = (Int32)nudRegisterRly3T1.Value;
                                iLengthOrValue = 1;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[3] = 1;     // na
                                    iVectorPass[2] = 1;     // nf
                                    bBreak = true;
                                }
                            }
                            else
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly3.Value;
                                iStartRegister = (Int32)nudRegisterRly3T1.Value;
                                iLengthOrValue = 2;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    iVectorPass[3] = 2;     // na
                                    iVectorPass[2] = 2;     // nf
                                }
                                else
                                {
                                    iVectorPass[3] = 0;     // na
                                    iVectorPass[2] = 0;     // nf
                                }
                            }

                            int[] iFault = new int[4];
                            // Index 2 is relay 3 itself and is skipped; indices 0, 1 and 3 mark
                            // relays 1, 2 and 4 as failed.
                            iFault = CheckIfMoreThanOneRelayWasActived(3, strByteAnalysis);
                            if (iFault.Contains(2))
                            {
                                if (iFault[0] == 2)
                                {
                                    iVectorPass[7] = 2; iVectorPass[6] = 2;
                                }
                                if (iFault[1] == 2)
                                {
                                    iVectorPass[5] = 2; iVectorPass[4] = 2;
                                }
                                if (iFault[3] == 2)
                                {
                                    iVectorPass[1] = 2; iVectorPass[0] = 2;
                                }
                            }
                            //Voltando para dado analisado
                            Int32 k = 0;
                            // Restore step for relay 3, with the same three-attempt limit and
                            // early return as the other relays.
                            while (true)
                            {
                                bAnswer = false;
                                iAddress = (Int32)nudAddressRly3.Value;
                                iStartRegister = (Int32)nudRegisterRly30.Value;
                                iLengthOrValue = 0;
                                Command06_WriteRegister(sender);
                                if (bAnswer)
                                {
                                    break;
                                }
                                if (k++ == 2)
                                {
                                    sMsg = "No Relé 3 não volta ao valor original,...";
                                    MessageBox.Show("   " + sMsg, MTR("Erro"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                            }
                            if (i++ == 2) bBreak = true;
                            if (bBreak == true)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            // The relay 1 and relay 2 cross-checks can also leave a 2 in iVectorPass[3]. A 0
            // leaves the label untouched.
            if (iVectorPass[3] == 1)
            {
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.Text = "Aprovado"));
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.ForeColor = Color.Green));
            }
            if (iVectorPass[3] == 2)
            {
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.Text = "Falha"));
                lblStatusRly3.Invoke(new Action(() => lblStatusRly3.ForeColor = Color.Red));
            }
        }

    }
}
